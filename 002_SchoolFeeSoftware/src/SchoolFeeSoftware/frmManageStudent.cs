/*
 * Provides a Windows Forms dialog for adding a student or editing the one selected in the main
 * form's grid, backed by a SQLite data-access object. Load opens the connection, lays out the
 * buttons and fills the fields, from the first selected grid row when there is one, otherwise with
 * defaults. The add and edit buttons both run validateInput first, then call InsertStudent or
 * UpdateStudent and treat an empty returned string as success. Closing the dialog shuts the
 * connection and hands the selected row indexes back to the main form through ReloadData.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SchoolFeeSoftware
{
    /// <summary>
    /// Serves two modes: an empty parent_form_selected_rows collection means a new student is
    /// entered, and a non-empty one pre-fills the fields from its first row for editing.
    /// </summary>
    public class frmManageStudent : Form
    {
        /// <summary>
        /// Main form that receives ReloadData calls after a successful add and when this dialog
        /// closes.
        /// </summary>
        frmMain form_main;
        /// <summary>
        /// Rows selected in the main grid; only the row at index 0 is read for values, but every
        /// row's Index is passed back on close.
        /// </summary>
        DataGridViewSelectedRowCollection parent_form_selected_rows;
        frmCustomMessageBox frmMessage;
        /// <summary>
        /// Created in Load rather than in the constructor, so every button handler assumes Load has
        /// already run.
        /// </summary>
        DataAccess.SqliteDatabase obj_schoolFeeFunction;

        private System.Windows.Forms.Panel pnAllContent;
        private System.Windows.Forms.Panel pnBottomCliendSize;
        private System.Windows.Forms.Button btUpdateStudentInfor;
        private System.Windows.Forms.Panel pnFirst;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lbFirstName;
        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.Label lbHeadLabel;
        private System.Windows.Forms.TextBox txtIdCardNumber;
        private System.Windows.Forms.Label lbIdCardNumber;
        private System.Windows.Forms.Label lbDateOfBirth;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Label lbNo;
        private System.Windows.Forms.Label lbRoom;
        private System.Windows.Forms.Label lbGender;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lbSurname;
        private System.Windows.Forms.ComboBox cbRoom;
        private System.Windows.Forms.ComboBox cbGender;
        private System.Windows.Forms.DateTimePicker dtpDateOfBirth;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Button btAddStudent;
        private System.Windows.Forms.Button btClearForm;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// จัดการข้อมูลนักเรียน
        /// </summary>
        /// <param name="form_main">หน้าหลัก</param>
        /// <param name="parent_form_selected_rows">แถวที่เลือก</param>
        public frmManageStudent(
            frmMain form_main,
            DataGridViewSelectedRowCollection parent_form_selected_rows)
        {
            InitializeComponent();
            this.form_main = form_main;
            this.parent_form_selected_rows = parent_form_selected_rows;
            // The message box is created once here and reused for every alert this dialog shows.
            frmMessage = new frmCustomMessageBox();
        }


        #region "Action"


        /// <summary>
        /// กดเพิ่มรายชื่อนักเรียนใหม่
        /// </summary>
        private void BtAddStudent_Click(object s, EventArgs e)
        {

            try
            {
                // Adding stops once CountRows returns 20 or more; that branch shows an alert and
                // clears the form instead of inserting.
                if (obj_schoolFeeFunction.CountRows() < 20)
                {
                    /* ตรวจสอบ format ตัวเลขก่อน */
                    string alert_wrong_input = validateInput();
                    // validateInput returns an empty string when all checks pass, so any text here
                    // is the alert to show.
                    if (string.IsNullOrWhiteSpace(alert_wrong_input))
                    {
                        /* add data */
                        string first_name = txtFirstName.Text.ToString().Trim();
                        string last_name = txtLastName.Text.ToString().Trim();
                        string address = txtAddress.Text.ToString().Trim();
                        string gender = cbGender.Text.ToString();
                        // SelectedValue is the ROOM_ID of the chosen row; if no room is selected
                        // this throws, and the catch below reports the exception message.
                        int room_id = Convert.ToInt32(cbRoom.SelectedValue.ToString());
                        int no = Convert.ToInt32(txtNo.Text.ToString().Trim());
                        string date_of_birth = dtpDateOfBirth.Text.ToString();
                        string id_card_number = txtIdCardNumber.Text.ToString().Trim();
                        // The number must be unique within the chosen room, so the insert only
                        // runs when StudentNumberExists is false for this (room_id, no) pair.
                        if (!(obj_schoolFeeFunction.StudentNumberExists(room_id, no)))
                        {
                            // InsertStudent signals success with an empty or whitespace string;
                            // any other text is shown as the error.
                            string message = obj_schoolFeeFunction.InsertStudent(first_name, last_name, address, gender, room_id, no, date_of_birth, id_card_number);
                            if (!string.IsNullOrWhiteSpace(message))
                            {

                                // Every alert follows the same pattern: the text is passed to
                                // Show, then ShowDialog opens the box modally.
                                frmMessage.Show(message);
                                frmMessage.ShowDialog();

                            }
                            else
                            {

                                frmMessage.Show("การเพิ่มรายชื่อนักเรียน เสร็จสิ้น");
                                frmMessage.ShowDialog();
                                // The form is cleared before the main grid reloads, and the reload
                                // asks for row 0 to be selected.
                                resetForm();
                                reloadMainForm();
                            }
                        }
                        else
                        {
                            // The duplicate message includes the number and the room's display
                            // text, for example number 5 of the room shown in cbRoom.
                            frmMessage.Show("ไม่สามารถเพิ่มรายชื่อได้" + "\n" + "เลขที่ " + no + " ของห้อง " + cbRoom.Text.ToString() + " มีอยู่ในห้องนี้แล้ว");
                            frmMessage.ShowDialog();
                        }
                    }
                    else
                    {
                        frmMessage.Show(alert_wrong_input);
                        frmMessage.ShowDialog();
                    }
                }
                else
                {
                    frmMessage.Show("ไม่สามารถบันทึกข้อมูลได้" + "\n" + "กรุณาขยายพื้นที่ในการเก็บข้อมูลฐาน" + "\n" + "กรุณาติดต่อผู้สร้างโปรแกรม");
                    frmMessage.ShowDialog();
                    resetForm();
                }
            }
            catch (Exception ex)
            {
                frmMessage.Show("ไม่สามารถบันทึกข้อมูลได้" + "\n" + "เนื่องจาก : " + ex.Message);
                frmMessage.ShowDialog();
            }
        }


        /// <summary>
        /// กดกลับ
        /// </summary>
        private void BtBack_Click(object s, EventArgs e)
        {
            // Closing raises FormClosing, which closes the connection and reloads the main form.
            Close();
        }


        /// <summary>
        /// กดแก้ไขข้อมูลนักเรียน
        /// </summary>
        private void BtUpdateStudentInfor_Click(object s, EventArgs e)
        {
            try
            {
                /* เช็คว่ามีการเลือกนักเรียนไหมก่อน */
                if (parent_form_selected_rows.Count != 0)
                {
                    /* ตรวจสอบ format ตัวเลขก่อน */
                    string alert_wrong_input = validateInput();
                    if (string.IsNullOrWhiteSpace(alert_wrong_input))
                    {
                        /* add data */
                        int student_id = Convert.ToInt32(parent_form_selected_rows[0].Cells["STUDENT_ID"].Value.ToString());
                        string first_name = txtFirstName.Text.ToString().Trim();
                        string last_name = txtLastName.Text.ToString().Trim();
                        string address = txtAddress.Text.ToString().Trim();
                        string gender = cbGender.Text.ToString();
                        int room_id = Convert.ToInt32(cbRoom.SelectedValue.ToString());
                        int no = Convert.ToInt32(txtNo.Text.ToString().Trim());
                        string date_of_birth = dtpDateOfBirth.Text.ToString();
                        string id_card_number = txtIdCardNumber.Text.ToString().Trim();
                        /* ไม่ต้องอัพเดท */
                        if (!(first_name == parent_form_selected_rows[0].Cells["FIRST_NAME"].Value.ToString() &&
                       last_name == parent_form_selected_rows[0].Cells["LAST_NAME"].Value.ToString() &&
                       address == parent_form_selected_rows[0].Cells["ADDRESS"].Value.ToString() &&
                       gender == parent_form_selected_rows[0].Cells["GENDER"].Value.ToString() &&
                       room_id == Convert.ToInt32(parent_form_selected_rows[0].Cells["ROOM_ID"].Value.ToString()) &&
                       no == Convert.ToInt32(parent_form_selected_rows[0].Cells["NO"].Value.ToString()) &&
                       date_of_birth == parent_form_selected_rows[0].Cells["DATE_OF_BIRTH"].Value.ToString()) || id_card_number != parent_form_selected_rows[0].Cells["ID_CARD_NUMBER"].Value.ToString())
                        {
                            // Reached when any of the eight values differs from the grid row. The
                            // date is compared as text, so the picker's dd/MM/yyyy output must
                            // match the cell string exactly; for example, changing only the ID
                            // card number is enough to update.
                            string message = obj_schoolFeeFunction.UpdateStudent(student_id, first_name, last_name, address, gender, room_id, no, date_of_birth, id_card_number);
                            if (!string.IsNullOrWhiteSpace(message))
                            {

                                frmMessage.Show(message);
                                frmMessage.ShowDialog();

                            }
                            else
                            {

                                frmMessage.Show("การแก้ไขข้อมูลนักเรียน เสร็จสิ้น");
                                frmMessage.ShowDialog();
                                // Only the fields are cleared; the main grid is not reloaded here
                                // but when the dialog closes.
                                resetForm();
                            }
                        }
                        else
                        {
                            frmMessage.Show("ไม่มีการแก้ไขใด ๆ");
                            frmMessage.ShowDialog();
                        }
                    }
                    else
                    {
                        frmMessage.Show(alert_wrong_input);
                        frmMessage.ShowDialog();
                    }
                }
                else
                {
                    frmMessage.Show("กรุณาเลือกนักเรียนที่ต้องการแก้ไขก่อน");
                    frmMessage.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                frmMessage.Show("ไม่สามารถบันทึกข้อมูลได้" + "\n" + "เนื่องจาก : " + ex.Message);
                frmMessage.ShowDialog();
            }
        }


        /// <summary>
        /// กดเคลียร์
        /// </summary>
        private void BtClearForm_Click(object s, EventArgs e)
        {
            // Clears the text fields and resets the date; the gender and room selections keep
            // their current values.
            resetForm();
        }

        #endregion

        #region "Method"

        /// <summary>
        /// รีเซ็ต Form
        /// </summary>
        private void resetForm()
        {
            // Resets the five text boxes to empty and the birth date to the current moment.
            txtFirstName.Text = "";
            txtLastName.Text = "";
            txtAddress.Text = "";
            txtNo.Text = "";
            txtIdCardNumber.Text = "";
            dtpDateOfBirth.Value = DateTime.Now;
        }

        #endregion




        #region "not to write's code"




        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on every close path, including the back button, so the connection is closed here
        /// rather than in each handler.
        /// </summary>
        private void FrmManageStudent_FormClosing(object sender, FormClosingEventArgs e)
        {
            obj_schoolFeeFunction.CloseConnection();
            /* หาแถวที่เลือกแล้วเก็บใน  list */
            System.Collections.Generic.List<int> list_row = new System.Collections.Generic.List<int>();
            /* เลือก cell ใน grid */
            for (int i = 0; i < parent_form_selected_rows.Count; i++)
                list_row.Add(parent_form_selected_rows[i].Index);
            /* เอา list ไปส่งให้ form หลัก และเลือกเอง */
            form_main.ReloadData(list_row);
        }






        /// <summary>
        /// โหลด Form
        /// </summary>
        private void FrmManageStudent_Load(object s, EventArgs e)
        {
            // prepareForm and loadFormData run only when OpenConnection returns an empty string;
            // otherwise the error text is shown and the fields stay empty.
            obj_schoolFeeFunction = new DataAccess.SqliteDatabase();
            string message = obj_schoolFeeFunction.OpenConnection();
            if (string.IsNullOrWhiteSpace(message))
            {
                prepareForm();
                loadFormData();
            }
            else
            {
                frmMessage.Show(message);
                frmMessage.ShowDialog();
            }
        }


        /// <summary>
        /// เตรียม Component ต่าง ๆ
        /// </summary>
        private void InitializeComponent()
        {
            this.pnAllContent = new System.Windows.Forms.Panel();
            this.pnBottomCliendSize = new System.Windows.Forms.Panel();
            this.btClearForm = new System.Windows.Forms.Button();
            this.btAddStudent = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.btUpdateStudentInfor = new System.Windows.Forms.Button();
            this.pnFirst = new System.Windows.Forms.Panel();
            this.dtpDateOfBirth = new System.Windows.Forms.DateTimePicker();
            this.cbRoom = new System.Windows.Forms.ComboBox();
            this.cbGender = new System.Windows.Forms.ComboBox();
            this.txtIdCardNumber = new System.Windows.Forms.TextBox();
            this.lbIdCardNumber = new System.Windows.Forms.Label();
            this.lbDateOfBirth = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.lbNo = new System.Windows.Forms.Label();
            this.lbRoom = new System.Windows.Forms.Label();
            this.lbGender = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lbSurname = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lbFirstName = new System.Windows.Forms.Label();
            this.pnTop = new System.Windows.Forms.Panel();
            this.lbHeadLabel = new System.Windows.Forms.Label();
            this.pnAllContent.SuspendLayout();
            this.pnBottomCliendSize.SuspendLayout();
            this.pnFirst.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnAllContent
            // 
            this.pnAllContent.BackColor = System.Drawing.SystemColors.Window;
            this.pnAllContent.Controls.Add(this.pnBottomCliendSize);
            this.pnAllContent.Controls.Add(this.pnFirst);
            this.pnAllContent.Controls.Add(this.pnTop);
            this.pnAllContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAllContent.Font = new System.Drawing.Font("Tahoma", 12F);
            this.pnAllContent.Location = new System.Drawing.Point(0, 0);
            this.pnAllContent.Margin = new System.Windows.Forms.Padding(2);
            this.pnAllContent.Name = "pnAllContent";
            this.pnAllContent.Size = new System.Drawing.Size(595, 505);
            this.pnAllContent.TabIndex = 100;
            // 
            // pnBottomCliendSize
            // 
            this.pnBottomCliendSize.AutoSize = true;
            this.pnBottomCliendSize.BackColor = System.Drawing.Color.Gray;
            this.pnBottomCliendSize.Controls.Add(this.btClearForm);
            this.pnBottomCliendSize.Controls.Add(this.btAddStudent);
            this.pnBottomCliendSize.Controls.Add(this.btBack);
            this.pnBottomCliendSize.Controls.Add(this.btUpdateStudentInfor);
            this.pnBottomCliendSize.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottomCliendSize.ForeColor = System.Drawing.SystemColors.Window;
            this.pnBottomCliendSize.Location = new System.Drawing.Point(0, 453);
            this.pnBottomCliendSize.Margin = new System.Windows.Forms.Padding(2);
            this.pnBottomCliendSize.Name = "pnBottomCliendSize";
            this.pnBottomCliendSize.Padding = new System.Windows.Forms.Padding(4);
            this.pnBottomCliendSize.Size = new System.Drawing.Size(595, 52);
            this.pnBottomCliendSize.TabIndex = 100;
            // 
            // btClearForm
            // 
            this.btClearForm.AutoSize = true;
            this.btClearForm.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btClearForm.ForeColor = System.Drawing.Color.Gray;
            this.btClearForm.Location = new System.Drawing.Point(260, 6);
            this.btClearForm.Margin = new System.Windows.Forms.Padding(2);
            this.btClearForm.Name = "btClearForm";
            this.btClearForm.Size = new System.Drawing.Size(120, 40);
            this.btClearForm.TabIndex = 10;
            this.btClearForm.Text = "เคลียร์";
            this.btClearForm.UseVisualStyleBackColor = true;
            this.btClearForm.Click += new System.EventHandler(this.BtClearForm_Click);
            // 
            // btAddStudent
            // 
            this.btAddStudent.AutoSize = true;
            this.btAddStudent.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btAddStudent.ForeColor = System.Drawing.Color.Gray;
            this.btAddStudent.Location = new System.Drawing.Point(8, 6);
            this.btAddStudent.Margin = new System.Windows.Forms.Padding(2);
            this.btAddStudent.Name = "btAddStudent";
            this.btAddStudent.Size = new System.Drawing.Size(120, 40);
            this.btAddStudent.TabIndex = 8;
            this.btAddStudent.Text = "เพิ่ม";
            this.btAddStudent.UseVisualStyleBackColor = true;
            this.btAddStudent.Click += new System.EventHandler(this.BtAddStudent_Click);
            // 
            // btBack
            // 
            this.btBack.AutoSize = true;
            this.btBack.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btBack.ForeColor = System.Drawing.Color.Gray;
            this.btBack.Location = new System.Drawing.Point(385, 6);
            this.btBack.Margin = new System.Windows.Forms.Padding(2);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(120, 40);
            this.btBack.TabIndex = 11;
            this.btBack.Text = "กลับ";
            this.btBack.UseVisualStyleBackColor = true;
            this.btBack.Click += new System.EventHandler(this.BtBack_Click);
            // 
            // btUpdateStudentInfor
            // 
            this.btUpdateStudentInfor.AutoSize = true;
            this.btUpdateStudentInfor.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btUpdateStudentInfor.ForeColor = System.Drawing.Color.Gray;
            this.btUpdateStudentInfor.Location = new System.Drawing.Point(134, 6);
            this.btUpdateStudentInfor.Margin = new System.Windows.Forms.Padding(2);
            this.btUpdateStudentInfor.Name = "btUpdateStudentInfor";
            this.btUpdateStudentInfor.Size = new System.Drawing.Size(120, 40);
            this.btUpdateStudentInfor.TabIndex = 9;
            this.btUpdateStudentInfor.Text = "แก้ไข";
            this.btUpdateStudentInfor.UseVisualStyleBackColor = true;
            this.btUpdateStudentInfor.Click += new System.EventHandler(this.BtUpdateStudentInfor_Click);
            // 
            // pnFirst
            // 
            this.pnFirst.AutoSize = true;
            this.pnFirst.BackColor = System.Drawing.SystemColors.Window;
            this.pnFirst.Controls.Add(this.dtpDateOfBirth);
            this.pnFirst.Controls.Add(this.cbRoom);
            this.pnFirst.Controls.Add(this.cbGender);
            this.pnFirst.Controls.Add(this.txtIdCardNumber);
            this.pnFirst.Controls.Add(this.lbIdCardNumber);
            this.pnFirst.Controls.Add(this.lbDateOfBirth);
            this.pnFirst.Controls.Add(this.txtNo);
            this.pnFirst.Controls.Add(this.lbNo);
            this.pnFirst.Controls.Add(this.lbRoom);
            this.pnFirst.Controls.Add(this.lbGender);
            this.pnFirst.Controls.Add(this.txtAddress);
            this.pnFirst.Controls.Add(this.lbAddress);
            this.pnFirst.Controls.Add(this.txtLastName);
            this.pnFirst.Controls.Add(this.lbSurname);
            this.pnFirst.Controls.Add(this.txtFirstName);
            this.pnFirst.Controls.Add(this.lbFirstName);
            this.pnFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFirst.Location = new System.Drawing.Point(0, 33);
            this.pnFirst.Margin = new System.Windows.Forms.Padding(2);
            this.pnFirst.Name = "pnFirst";
            this.pnFirst.Size = new System.Drawing.Size(595, 472);
            this.pnFirst.TabIndex = 100;
            // 
            // dtpDateOfBirth
            // 
            this.dtpDateOfBirth.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dtpDateOfBirth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateOfBirth.Location = new System.Drawing.Point(134, 313);
            this.dtpDateOfBirth.Margin = new System.Windows.Forms.Padding(2);
            this.dtpDateOfBirth.Name = "dtpDateOfBirth";
            this.dtpDateOfBirth.Size = new System.Drawing.Size(226, 26);
            this.dtpDateOfBirth.TabIndex = 6;
            // 
            // cbRoom
            // 
            this.cbRoom.DropDownHeight = 500;
            this.cbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoom.DropDownWidth = 200;
            this.cbRoom.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbRoom.FormattingEnabled = true;
            this.cbRoom.IntegralHeight = false;
            this.cbRoom.ItemHeight = 15;
            this.cbRoom.Location = new System.Drawing.Point(135, 217);
            this.cbRoom.Margin = new System.Windows.Forms.Padding(2);
            this.cbRoom.MaxDropDownItems = 2;
            this.cbRoom.Name = "cbRoom";
            this.cbRoom.Size = new System.Drawing.Size(225, 23);
            this.cbRoom.TabIndex = 4;
            // 
            // cbGender
            // 
            this.cbGender.DropDownHeight = 500;
            this.cbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGender.DropDownWidth = 200;
            this.cbGender.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbGender.FormattingEnabled = true;
            this.cbGender.IntegralHeight = false;
            this.cbGender.ItemHeight = 15;
            this.cbGender.Items.AddRange(new object[] {
            "นาย",
            "นางสาว"});
            this.cbGender.Location = new System.Drawing.Point(135, 168);
            this.cbGender.Margin = new System.Windows.Forms.Padding(2);
            this.cbGender.MaxDropDownItems = 2;
            this.cbGender.Name = "cbGender";
            this.cbGender.Size = new System.Drawing.Size(225, 23);
            this.cbGender.TabIndex = 3;
            // 
            // txtIdCardNumber
            // 
            this.txtIdCardNumber.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtIdCardNumber.Location = new System.Drawing.Point(134, 362);
            this.txtIdCardNumber.Margin = new System.Windows.Forms.Padding(2);
            this.txtIdCardNumber.MaxLength = 10;
            this.txtIdCardNumber.Name = "txtIdCardNumber";
            this.txtIdCardNumber.Size = new System.Drawing.Size(226, 26);
            this.txtIdCardNumber.TabIndex = 7;
            // 
            // lbIdCardNumber
            // 
            this.lbIdCardNumber.AutoSize = true;
            this.lbIdCardNumber.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbIdCardNumber.Location = new System.Drawing.Point(19, 365);
            this.lbIdCardNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbIdCardNumber.Name = "lbIdCardNumber";
            this.lbIdCardNumber.Size = new System.Drawing.Size(114, 18);
            this.lbIdCardNumber.TabIndex = 100;
            this.lbIdCardNumber.Text = "เลขบัตรประชาชน :";
            // 
            // lbDateOfBirth
            // 
            this.lbDateOfBirth.AutoSize = true;
            this.lbDateOfBirth.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbDateOfBirth.Location = new System.Drawing.Point(19, 316);
            this.lbDateOfBirth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbDateOfBirth.Name = "lbDateOfBirth";
            this.lbDateOfBirth.Size = new System.Drawing.Size(43, 18);
            this.lbDateOfBirth.TabIndex = 100;
            this.lbDateOfBirth.Text = "วันเกิด :";
            // 
            // txtNo
            // 
            this.txtNo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtNo.Location = new System.Drawing.Point(134, 264);
            this.txtNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtNo.MaxLength = 6;
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(226, 26);
            this.txtNo.TabIndex = 5;
            // 
            // lbNo
            // 
            this.lbNo.AutoSize = true;
            this.lbNo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbNo.Location = new System.Drawing.Point(19, 267);
            this.lbNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNo.Name = "lbNo";
            this.lbNo.Size = new System.Drawing.Size(93, 18);
            this.lbNo.TabIndex = 100;
            this.lbNo.Text = "เลขที่ประจำตัว :";
            // 
            // lbRoom
            // 
            this.lbRoom.AutoSize = true;
            this.lbRoom.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbRoom.Location = new System.Drawing.Point(19, 219);
            this.lbRoom.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRoom.Name = "lbRoom";
            this.lbRoom.Size = new System.Drawing.Size(48, 18);
            this.lbRoom.TabIndex = 100;
            this.lbRoom.Text = "ห้อง* :";
            // 
            // lbGender
            // 
            this.lbGender.AutoSize = true;
            this.lbGender.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbGender.Location = new System.Drawing.Point(19, 170);
            this.lbGender.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbGender.Name = "lbGender";
            this.lbGender.Size = new System.Drawing.Size(60, 18);
            this.lbGender.TabIndex = 100;
            this.lbGender.Text = "เพศ* :";
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtAddress.Location = new System.Drawing.Point(134, 118);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txtAddress.MaxLength = 200;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(226, 26);
            this.txtAddress.TabIndex = 2;
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbAddress.Location = new System.Drawing.Point(19, 121);
            this.lbAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(102, 18);
            this.lbAddress.TabIndex = 100;
            this.lbAddress.Text = "ที่อยู่/สถานที่เกิด :";
            // 
            // txtLastName
            // 
            this.txtLastName.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtLastName.Location = new System.Drawing.Point(134, 69);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(2);
            this.txtLastName.MaxLength = 200;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(226, 26);
            this.txtLastName.TabIndex = 1;
            // 
            // lbSurname
            // 
            this.lbSurname.AutoSize = true;
            this.lbSurname.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbSurname.Location = new System.Drawing.Point(19, 72);
            this.lbSurname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbSurname.Name = "lbSurname";
            this.lbSurname.Size = new System.Drawing.Size(99, 18);
            this.lbSurname.TabIndex = 100;
            this.lbSurname.Text = "นามสกุล* :";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtFirstName.Location = new System.Drawing.Point(134, 20);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(2);
            this.txtFirstName.MaxLength = 200;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(226, 26);
            this.txtFirstName.TabIndex = 0;
            // 
            // lbFirstName
            // 
            this.lbFirstName.AutoSize = true;
            this.lbFirstName.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbFirstName.Location = new System.Drawing.Point(19, 24);
            this.lbFirstName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFirstName.Name = "lbFirstName";
            this.lbFirstName.Size = new System.Drawing.Size(50, 18);
            this.lbFirstName.TabIndex = 100;
            this.lbFirstName.Text = "ชื่อ* :";
            // 
            // pnTop
            // 
            this.pnTop.AutoSize = true;
            this.pnTop.BackColor = System.Drawing.Color.Gray;
            this.pnTop.Controls.Add(this.lbHeadLabel);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Font = new System.Drawing.Font("Tahoma", 12F);
            this.pnTop.ForeColor = System.Drawing.SystemColors.Window;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Margin = new System.Windows.Forms.Padding(2);
            this.pnTop.Name = "pnTop";
            this.pnTop.Padding = new System.Windows.Forms.Padding(4);
            this.pnTop.Size = new System.Drawing.Size(595, 33);
            this.pnTop.TabIndex = 100;
            // 
            // lbHeadLabel
            // 
            this.lbHeadLabel.AutoSize = true;
            this.lbHeadLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHeadLabel.Font = new System.Drawing.Font("Tahoma", 16.2F);
            this.lbHeadLabel.ForeColor = System.Drawing.SystemColors.Window;
            this.lbHeadLabel.Location = new System.Drawing.Point(4, 4);
            this.lbHeadLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbHeadLabel.Name = "lbHeadLabel";
            this.lbHeadLabel.Size = new System.Drawing.Size(169, 25);
            this.lbHeadLabel.TabIndex = 100;
            this.lbHeadLabel.Text = "ข้อมูลนักเรียน";
            this.lbHeadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmManageStudent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(595, 506);
            this.ControlBox = false;
            this.Controls.Add(this.pnAllContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageStudent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManageStudent_FormClosing);
            this.Load += new System.EventHandler(this.FrmManageStudent_Load);
            this.pnAllContent.ResumeLayout(false);
            this.pnAllContent.PerformLayout();
            this.pnBottomCliendSize.ResumeLayout(false);
            this.pnBottomCliendSize.PerformLayout();
            this.pnFirst.ResumeLayout(false);
            this.pnFirst.PerformLayout();
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// เตรียม ComboBox ที่แสดงห้อง
        /// </summary>
        private void loadFormData()
        {
            // Any failure here, such as a date cell in another format, is reported as a load
            // error, and the fields after the failing line stay unfilled.
            try
            {
                /* find room information */
                /* inisialize */
                DataTable dt_roomInt = obj_schoolFeeFunction.LoadRooms();
                /* DataSource และ ค่าที่ควรจะแสดงบน ComboBox */
                cbRoom.DataSource = dt_roomInt;
                // The room ComboBox is bound to the rows from LoadRooms. Its text comes from
                // ROOM_NAME and its value from ROOM_ID, and that value is saved as room_id.
                cbRoom.DisplayMember = "ROOM_NAME";
                cbRoom.ValueMember = "ROOM_ID";
                /* กำหนดรูปแบบของ DateTimePicker ให้เป็นแบบไทย */
                dtpDateOfBirth.CustomFormat = "dd/MM/yyyy";
                /* ให้ cb แสดงค่า default */
                if (parent_form_selected_rows.Count > 0)
                {
                    // Fills each field from the matching column of the first selected row.
                    txtFirstName.Text = parent_form_selected_rows[0].Cells["FIRST_NAME"].Value.ToString();
                    txtLastName.Text = parent_form_selected_rows[0].Cells["LAST_NAME"].Value.ToString();
                    txtAddress.Text = parent_form_selected_rows[0].Cells["ADDRESS"].Value.ToString();
                    cbGender.Text = parent_form_selected_rows[0].Cells["GENDER"].Value.ToString();
                    cbRoom.SelectedValue = parent_form_selected_rows[0].Cells["ROOM_ID"].Value.ToString();
                    txtNo.Text = parent_form_selected_rows[0].Cells["NO"].Value.ToString();
                    // The cell text must be exactly dd/MM/yyyy, for example 05/03/2010, or
                    // ParseExact throws and the ID card field below is not filled.
                    DateTime temp_dateTime = DateTime.ParseExact(parent_form_selected_rows[0].Cells["DATE_OF_BIRTH"].Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    dtpDateOfBirth.Value = temp_dateTime;
                    txtIdCardNumber.Text = parent_form_selected_rows[0].Cells["ID_CARD_NUMBER"].Value.ToString();
                }
                else
                {
                    // Defaults for a new student: first gender item, first room and today's date.
                    // Setting SelectedIndex to 0 throws when LoadRooms returned no rows, which the
                    // catch reports.
                    cbGender.SelectedIndex = 0;
                    cbRoom.SelectedIndex = 0;
                    dtpDateOfBirth.Value = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                frmMessage.Show("ไม่สามารถโหลดข้อมูลได้" + "\n" + "เนื่องจาก : " + ex.Message);
                frmMessage.ShowDialog();
            }
        }


        /// <summary>
        /// อัพเดทข้อมูลหน้าหลัก
        /// </summary>
        private void reloadMainForm()
        {
            // After an add, the main form is asked to select row 0.
            System.Collections.Generic.List<int> list_row = new System.Collections.Generic.List<int>() { 0 };
            form_main.ReloadData(list_row);
        }


        /// <summary>
        /// เตรียม Form ให้พร้อม
        /// </summary>
        private void prepareForm()
        {
            // Stretches the content panel to the client height, then places the buttons left to
            // right with 10-pixel gaps: add, update, clear, back.
            pnAllContent.Height = ClientSize.Height;
            // With add at left 8 and all widths 120, update lands at 138, clear at 268 and back at
            // 398.
            btUpdateStudentInfor.Left = btAddStudent.Left + btAddStudent.Width + 10;
            btClearForm.Left = btUpdateStudentInfor.Left + btUpdateStudentInfor.Width + 10;
            btBack.Left = btClearForm.Left + btClearForm.Width + 10;
        }


        /// <summary>
        /// ตรวจสอบ Format input text box
        /// </summary>
        /// <returns>ข้อความแจ้งเตือน</returns>
        private string validateInput()
        {
            // An empty result means the input passed; each failing check returns its own alert at
            // once, so only the first problem is reported.
            string message = "";
            try
            {
                // All five text boxes must contain non-whitespace text; gender and room are not
                // checked here.
                if (!(string.IsNullOrWhiteSpace(txtFirstName.Text.ToString())) &&
               !(string.IsNullOrWhiteSpace(txtLastName.Text.ToString())) &&
               !(string.IsNullOrWhiteSpace(txtAddress.Text.ToString())) &&
               !(string.IsNullOrWhiteSpace(txtNo.Text.ToString())) &&
               !(string.IsNullOrWhiteSpace(txtIdCardNumber.Text.ToString())))
                {
                    /* Check number format */
                    int temp_no = 0;
                    // The number must parse as an int; text such as 12a or a value beyond the int
                    // range fails here.
                    if (int.TryParse(txtNo.Text.ToString(), out temp_no))
                    {
                        int no = Convert.ToInt32(txtNo.Text.ToString());
                        // Zero and negative numbers are rejected with separate messages.
                        if (no == 0)
                        {
                            message = "เลขที่ประจำตัวต้องไม่น้อยกว่า 0";
                            return message;
                        }
                        else if (no < 0)
                        {
                            message = "เลขที่ประจำตัวต้องไม่เป็นลบ";
                            return message;
                        }
                        else
                        {
                            /* Check id card number */
                            long temp_idCardNumber = 0;
                            // The ID card number must parse as a long, which also accepts a
                            // leading sign, so negatives are caught separately below.
                            if (!(long.TryParse(txtIdCardNumber.Text.ToString(), out temp_idCardNumber)))
                            {
                                message = "เลขบัตรประชาชน ต้องเป็นตัวเลขล้วน";
                                return message;
                            }
                            else
                            {
                                if (Convert.ToInt64(txtIdCardNumber.Text.ToString()) < 0)
                                {
                                    message = "เลขบัตรประชาชนไม่เป็นลบ";
                                    return message;
                                }
                                else if (txtIdCardNumber.Text.ToString().Trim().Length == 10)
                                {
                                    // The picker text is parsed with dd/MM/yyyy, which relies on
                                    // the CustomFormat set in loadFormData.
                                    string date_1 = dtpDateOfBirth.Text.ToString();
                                    string date_2 = DateTime.Now.ToString("dd/MM/yyyy");
                                    // Both dates are reduced to day precision, so a birth date of
                                    // today or any later day is rejected while yesterday passes.
                                    if (DateTime.ParseExact(date_1, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) >= DateTime.ParseExact(date_2, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture))
                                    {
                                        message = "ห้ามใส่วันเกิดเป็นปัจจุบันหรือในอนาคต";
                                        return message;
                                    }
                                }
                                else
                                {
                                    message = "กรุณาใส่เลขบัตรประชาชนให้ครบ 10 หน่วย ประกอบด้วยตัวเลข 0-9";
                                    return message;
                                }
                            }
                        }
                    }
                    else
                    {
                        message = "เลขที่ประจำตัวไม่ถูกต้อง";
                        return message;
                    }
                }
                else
                {
                    message = "โปรดใส่ข้อมูลให้ครบถ้วน";
                    return message;
                }
                // Reached only when every check passed, returning the empty string.
                return message;
            }
            catch (Exception ex)
            {
                // An exception during validation is returned as alert text, so the caller treats
                // it as failed input.
                message = "ตรวจสอบการกรอกข้อมูล เสร็จสิ้น" + "\n" + "เนื่องจาก : " + ex.Message;
                return message;
            }
        }




        #endregion

    }
}
