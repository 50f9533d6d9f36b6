/*
 * Manages fee types in a dialog backed by a SqliteDatabase that is opened when the form loads.
 * Once the connection opens, the grid is filled from the database and isLoaded is set, so
 * selecting a row copies its name and status into the text box and check box. Store, Modify and
 * Delete check the input against the grid rows or the database before calling the matching
 * database method. A blank returned string counts as success, any other text is shown as the
 * error, and the grid is reloaded after a successful change. Closing the form closes the
 * connection and has the main form reload, reselecting the row indexes that were selected there
 * when this dialog was created.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SchoolFeeSoftware
{
    public class frmManageFeeType : Form
    {
        /// <summary>
        /// Main form whose LoadFormData and ReloadData are called, in that order, when this dialog
        /// closes.
        /// </summary>
        private frmMain mainForm;
        /// <summary>
        /// Rows selected in the main form's grid when this dialog was created; only their Index
        /// values are read, at closing.
        /// </summary>
        private DataGridViewSelectedRowCollection parentSelectedRows;
        /// <summary>
        /// One message box reused for every message: text is passed with Show, then displayed
        /// modally with ShowDialog.
        /// </summary>
        private frmCustomMessageBox messageBox;
        /// <summary>
        /// Created in the Load handler, not the constructor, so every handler that uses it depends
        /// on Load having run first.
        /// </summary>
        private SqliteDatabase database;
        private Panel panel_Data;
        private DataGridView dataGridView_FeeTypes;
        private Button Store_BT;
        private Panel panel_SectionLabel1;
        private Label label1;
        private Panel panel_SectionLabel2;
        private Button Delete_BT;
        private Button Modify_BT;
        private Button Close_BT;
        private Panel panel_TopForm;
        private TextBox textBox_FeeType;
        private Label label4;
        private Panel panel_SectionLabel3;
        private Label label3;
        private Panel panel_TopTitle;
        private Panel panel4;
        private CheckBox checkBox_FeeType_Status;
        /// <summary>
        /// Stays false while the grid is being filled during Load, so SelectionChanged does not
        /// copy rows into the inputs before the form is ready.
        /// </summary>
        private bool isLoaded = false;
        private System.ComponentModel.IContainer components = null;

        public frmManageFeeType(frmMain form_main, DataGridViewSelectedRowCollection parent_form_selected_rows)
        {
            InitializeComponent();
            mainForm = form_main;
            parentSelectedRows = parent_form_selected_rows;
            messageBox = new frmCustomMessageBox();
        }

        /// <summary>
        /// Adds the typed fee type with the check box status, unless a grid row already has the
        /// same name and status.
        /// </summary>
        private void Store_BT_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimming means "Tuition " and "Tuition" are treated as the same name in the
                // duplicate check and when stored.
                string feeType = textBox_FeeType.Text.ToString().Trim();
                if (!string.IsNullOrWhiteSpace(feeType))
                {
                    int status = 0;
                    // Status is stored as 1 when the check box is ticked and 0 otherwise.
                    if (checkBox_FeeType_Status.Checked) { status = 1; }
                    bool exists = false;
                    for (int i = 0; i < dataGridView_FeeTypes.Rows.Count; i++)
                    {
                        string rowFeeType = dataGridView_FeeTypes.Rows[i].Cells["fee_type"].Value.ToString();
                        int rowStatus = Convert.ToInt32(dataGridView_FeeTypes.Rows[i].Cells["fee_type_status"].Value.ToString());
                        // Names are compared ignoring case, and a match also needs the same
                        // status: with "Tuition" active in the grid, "tuition" active is refused
                        // but "tuition" inactive is stored.
                        if (rowFeeType.ToUpper() == feeType.ToUpper() && rowStatus == status)
                        {
                            exists = true;
                            messageBox.Show("Fee type (" + feeType + ") has already been added. Please check.");
                            messageBox.ShowDialog();
                            break;
                        }
                    }
                    if (!exists)
                    {
                        // The grid is reloaded only on success, which also clears the inputs; on
                        // error the typed values stay for another try.
                        string result = database.InsertFeeType(feeType, status);
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            messageBox.Show(result);
                            messageBox.ShowDialog();
                        }
                        else
                        {
                            messageBox.Show("Fee type saved to database/storage.");
                            messageBox.ShowDialog();
                            LoadFeeTypeData();
                        }
                    }
                }
                else
                {
                    messageBox.Show("Please give a fee type.");
                    messageBox.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                messageBox.Show("An error occurred while storing a fee type. Please retry or contact " +
                    "the administrator. Error : " + ex.Message);
                messageBox.ShowDialog();
            }

        }
        private void Close_BT_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// Deletes the selected fee types in two passes, so a linked row found in the first pass
        /// stops the whole delete.
        /// </summary>
        private void Delete_BT_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView_FeeTypes.SelectedRows.Count != 0)
                {
                    bool isUnlinked = false;
                    DataGridViewSelectedRowCollection selectedRows = dataGridView_FeeTypes.SelectedRows;
                    // Stops at the first linked row, leaving isUnlinked false. With rows A
                    // (unlinked) and B (linked) selected, B's message is shown and neither row is
                    // deleted.
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        int id = Convert.ToInt32(selectedRows[i].Cells["id"].Value.ToString());
                        isUnlinked = database.IsFeeTypeUnlinked(id);
                        if (isUnlinked) { continue; }
                        else
                        {
                            string feeTypeName = selectedRows[i].Cells["fee_type"].Value.ToString().Trim();
                            messageBox.Show("Fee type (" + feeTypeName + ") is linked with student-fee periods. Cannot be deleted.");
                            messageBox.ShowDialog();
                            break;
                        }
                    }
                    // True here only when every selected row passed the link check.
                    if (isUnlinked)
                    {
                        string result = "";
                        for (int j = 0; j < selectedRows.Count; j++)
                        {
                            int deleteId = Convert.ToInt32(selectedRows[j].Cells["id"].Value.ToString());
                            result = database.DeleteFeeType(deleteId);
                            // Stops at the first failed delete; rows deleted before it stay
                            // deleted, and that error message is shown.
                            if (!string.IsNullOrWhiteSpace(result)) { break; }
                            else { continue; }
                        }
                        if (string.IsNullOrWhiteSpace(result))
                        {
                            messageBox.Show("Fee type deleted from database/storage.");
                            messageBox.ShowDialog();
                        }
                        else
                        {
                            messageBox.Show(result);
                            messageBox.ShowDialog();
                        }
                        // Reloads after both success and failure, so the grid shows whichever rows
                        // were actually removed.
                        LoadFeeTypeData();
                    }
                }
                else
                {
                    messageBox.Show("Please select a fee type to delete.");
                    messageBox.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                messageBox.Show("An error occurred while deleting a fee type. Please retry or contact " +
                    "the administrator. Error : " + ex.Message);
                messageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the single selected fee type with the name and status in the inputs; zero or
        /// several selected rows are refused.
        /// </summary>
        private void Modify_BT_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView_FeeTypes.SelectedRows.Count == 0)
                {
                    messageBox.Show("Please select a fee type to modify.");
                    messageBox.ShowDialog();
                }
                else if (dataGridView_FeeTypes.SelectedRows.Count > 1)
                {
                    messageBox.Show("Please select only one fee type to modify.");
                    messageBox.ShowDialog();
                }
                else
                {
                    // The id comes from the hidden id column, so the update targets the row's key
                    // even if the name is changed.
                    int id = Convert.ToInt32(dataGridView_FeeTypes.SelectedRows[0].Cells["id"].Value.ToString().Trim());
                    string oldFeeType = dataGridView_FeeTypes.SelectedRows[0].Cells["fee_type"].Value.ToString().Trim();
                    string newFeeType = textBox_FeeType.Text.ToString().Trim();
                    int oldStatus = Convert.ToInt32(dataGridView_FeeTypes.SelectedRows[0].Cells["fee_type_status"].Value.ToString().Trim());
                    int newStatus = 0;
                    if (checkBox_FeeType_Status.Checked) { newStatus = 1; }

                    if (string.IsNullOrWhiteSpace(newFeeType))
                    {
                        messageBox.Show("Please give a fee type.");
                        messageBox.ShowDialog();
                    }
                    else if (newFeeType == oldFeeType && oldStatus == newStatus)
                    {
                        messageBox.Show("No changes to update the fee type. Please change fee type name or status to update.");
                        messageBox.ShowDialog();
                    }
                    else
                    {
                        bool exists = false;
                        for (int i = 0; i < dataGridView_FeeTypes.Rows.Count; i++)
                        {
                            string rowFeeType = dataGridView_FeeTypes.Rows[i].Cells["fee_type"].Value.ToString();
                            int rowStatus = Convert.ToInt32(dataGridView_FeeTypes.Rows[i].Cells["fee_type_status"].Value.ToString());
                            // Like Store, this comparison ignores case. The edited row itself,
                            // the one selected, is passed over, so its name's case can be changed.
                            if (rowFeeType.ToUpper() == newFeeType.ToUpper() && rowStatus == newStatus && !dataGridView_FeeTypes.Rows[i].Selected)
                            {
                                exists = true;
                                messageBox.Show("Fee type (" + newFeeType + ") has already been added. Please check.");
                                messageBox.ShowDialog();
                                break;
                            }
                        }
                        if (!exists)
                        {
                            string result = database.UpdateFeeType(id, newFeeType, newStatus);
                            if (!string.IsNullOrWhiteSpace(result))
                            {
                                messageBox.Show(result);
                                messageBox.ShowDialog();
                            }
                            else
                            {
                                messageBox.Show("Fee type updated in database/storage.");
                                messageBox.ShowDialog();
                                LoadFeeTypeData();
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                messageBox.Show("An error occurred while updating a fee type. Please retry or contact " +
                    "the administrator. Error : " + ex.Message);
                messageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Runs after every grid reload, leaving an empty name and an unticked status.
        /// </summary>
        private void ClearInputs()
        {
            textBox_FeeType.Text = "";
            checkBox_FeeType_Status.Checked = false;
        }

        /// <summary>
        /// Adds the display column fee_type_status1 and fills it with "Active" where
        /// fee_type_status is 1 and "Inactive" for any other value, so 0 or 2 both show as
        /// "Inactive". Errors are shown and the table is returned as far as it was filled.
        /// </summary>
        public DataTable CustomizeFeeTypeData(DataTable datatable)
        {
            try
            {
                datatable.Columns.Add("fee_type_status1", typeof(System.String));
                foreach (DataRow row in datatable.Rows)
                {
                    int status = Convert.ToInt32(row["fee_type_status"].ToString());
                    if (status == 1)
                    {
                        row["fee_type_status1"] = "Active";
                    }
                    else
                    {
                        row["fee_type_status1"] = "Inactive";
                    }

                }
            }
            catch (Exception ex)
            {
                messageBox.Show("An error occurred while customize the fee type data. " +
                    "Error : " + ex.Message);
                messageBox.ShowDialog();
            }

            return datatable;

        }

        /// <summary>
        /// Copies the first selected row into the inputs, so Modify starts from that row's current
        /// values.
        /// </summary>
        private void dataGridView_FeeTypes_SelectionChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                if (dataGridView_FeeTypes.SelectedRows != null && dataGridView_FeeTypes.SelectedRows.Count > 0)
                {
                    textBox_FeeType.Text = dataGridView_FeeTypes.SelectedRows[0].Cells["fee_type"].Value.ToString().Trim();
                    int status = Convert.ToInt32(dataGridView_FeeTypes.SelectedRows[0].Cells["fee_type_status"].Value.ToString().Trim());
                    // Unticked first so only a status of exactly 1 leaves the box ticked.
                    checkBox_FeeType_Status.Checked = false;
                    if (status == 1)
                    {
                        checkBox_FeeType_Status.Checked = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Closes the connection even if it failed to open in Load, because the SqliteDatabase
        /// object is created before OpenConnection is tried.
        /// </summary>
        private void frmManageFeeType_FormClosing(object sender, FormClosingEventArgs e)
        {
            database.CloseConnection();
            // The main form's selected rows are read through their Index values, collected here
            // and then passed to ReloadData after LoadFormData runs.
            List<int> selectedIndexes = new List<int>();
            for (int i = 0; i < parentSelectedRows.Count; i++)
            {
                selectedIndexes.Add(parentSelectedRows[i].Index);
            }
            mainForm.LoadFormData();
            mainForm.ReloadData(selectedIndexes);
        }

        /// <summary>
        /// If OpenConnection returns text, the error is shown, the layout is not adjusted, the grid
        /// stays empty and isLoaded stays false.
        /// </summary>
        private void frmManageFeeType_Load(object sender, EventArgs e)
        {
            isLoaded = false;
            database = new SqliteDatabase();
            string result = database.OpenConnection();
            if (string.IsNullOrWhiteSpace(result))
            {
                ArrangeControls();
                LoadFeeTypeData();
                isLoaded = true;
            }
            else
            {
                messageBox.Show(result);
                messageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the layout: a read-only, full-row-select grid, a 50-character name box, a status
        /// check box and four buttons. It also wires the button clicks, the grid's
        /// SelectionChanged, the form's Load and the form's FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_Data = new System.Windows.Forms.Panel();
            this.dataGridView_FeeTypes = new System.Windows.Forms.DataGridView();
            this.Store_BT = new System.Windows.Forms.Button();
            this.panel_SectionLabel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_SectionLabel2 = new System.Windows.Forms.Panel();
            this.Delete_BT = new System.Windows.Forms.Button();
            this.Modify_BT = new System.Windows.Forms.Button();
            this.Close_BT = new System.Windows.Forms.Button();
            this.panel_TopForm = new System.Windows.Forms.Panel();
            this.textBox_FeeType = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_SectionLabel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_TopTitle = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox_FeeType_Status = new System.Windows.Forms.CheckBox();
            this.panel_Data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FeeTypes)).BeginInit();
            this.panel_SectionLabel1.SuspendLayout();
            this.panel_SectionLabel2.SuspendLayout();
            this.panel_TopForm.SuspendLayout();
            this.panel_SectionLabel3.SuspendLayout();
            this.panel_TopTitle.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Data
            // 
            this.panel_Data.AutoSize = true;
            this.panel_Data.Controls.Add(this.dataGridView_FeeTypes);
            this.panel_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Data.Location = new System.Drawing.Point(0, 33);
            this.panel_Data.Margin = new System.Windows.Forms.Padding(2);
            this.panel_Data.Name = "panel_Data";
            this.panel_Data.Padding = new System.Windows.Forms.Padding(4);
            this.panel_Data.Size = new System.Drawing.Size(605, 287);
            this.panel_Data.TabIndex = 100;
            // 
            // dataGridView_FeeTypes
            // 
            this.dataGridView_FeeTypes.AllowUserToAddRows = false;
            this.dataGridView_FeeTypes.AllowUserToDeleteRows = false;
            this.dataGridView_FeeTypes.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_FeeTypes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_FeeTypes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_FeeTypes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView_FeeTypes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_FeeTypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_FeeTypes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_FeeTypes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_FeeTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_FeeTypes.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_FeeTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_FeeTypes.GridColor = System.Drawing.SystemColors.Window;
            this.dataGridView_FeeTypes.Location = new System.Drawing.Point(4, 4);
            this.dataGridView_FeeTypes.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView_FeeTypes.Name = "dataGridView_FeeTypes";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_FeeTypes.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_FeeTypes.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(5);
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.Window;
            this.dataGridView_FeeTypes.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_FeeTypes.RowTemplate.Height = 35;
            this.dataGridView_FeeTypes.RowTemplate.ReadOnly = true;
            this.dataGridView_FeeTypes.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_FeeTypes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_FeeTypes.Size = new System.Drawing.Size(597, 90);
            this.dataGridView_FeeTypes.TabIndex = 100;
            this.dataGridView_FeeTypes.SelectionChanged += new System.EventHandler(this.dataGridView_FeeTypes_SelectionChanged);
            // 
            // Store_BT
            // 
            this.Store_BT.AutoSize = true;
            this.Store_BT.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Store_BT.ForeColor = System.Drawing.Color.Gray;
            this.Store_BT.Location = new System.Drawing.Point(8, 6);
            this.Store_BT.Margin = new System.Windows.Forms.Padding(2);
            this.Store_BT.Name = "Store_BT";
            this.Store_BT.Size = new System.Drawing.Size(120, 40);
            this.Store_BT.TabIndex = 2;
            this.Store_BT.Text = "Store";
            this.Store_BT.UseVisualStyleBackColor = true;
            this.Store_BT.Click += new System.EventHandler(this.Store_BT_Click);
            // 
            // panel_SectionLabel1
            // 
            this.panel_SectionLabel1.AutoSize = true;
            this.panel_SectionLabel1.BackColor = System.Drawing.Color.Gray;
            this.panel_SectionLabel1.Controls.Add(this.label1);
            this.panel_SectionLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_SectionLabel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_SectionLabel1.ForeColor = System.Drawing.SystemColors.Window;
            this.panel_SectionLabel1.Location = new System.Drawing.Point(0, 0);
            this.panel_SectionLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel_SectionLabel1.Name = "panel_SectionLabel1";
            this.panel_SectionLabel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel_SectionLabel1.Size = new System.Drawing.Size(605, 33);
            this.panel_SectionLabel1.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 25);
            this.label1.TabIndex = 100;
            this.label1.Text = "Fee Types";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_SectionLabel2
            // 
            this.panel_SectionLabel2.AutoSize = true;
            this.panel_SectionLabel2.BackColor = System.Drawing.Color.Gray;
            this.panel_SectionLabel2.Controls.Add(this.Delete_BT);
            this.panel_SectionLabel2.Controls.Add(this.Modify_BT);
            this.panel_SectionLabel2.Controls.Add(this.Store_BT);
            this.panel_SectionLabel2.Controls.Add(this.Close_BT);
            this.panel_SectionLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_SectionLabel2.ForeColor = System.Drawing.SystemColors.Window;
            this.panel_SectionLabel2.Location = new System.Drawing.Point(0, 320);
            this.panel_SectionLabel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel_SectionLabel2.Name = "panel_SectionLabel2";
            this.panel_SectionLabel2.Padding = new System.Windows.Forms.Padding(4);
            this.panel_SectionLabel2.Size = new System.Drawing.Size(605, 52);
            this.panel_SectionLabel2.TabIndex = 100;
            // 
            // Delete_BT
            // 
            this.Delete_BT.AutoSize = true;
            this.Delete_BT.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Delete_BT.ForeColor = System.Drawing.Color.Gray;
            this.Delete_BT.Location = new System.Drawing.Point(262, 6);
            this.Delete_BT.Margin = new System.Windows.Forms.Padding(2);
            this.Delete_BT.Name = "Delete_BT";
            this.Delete_BT.Size = new System.Drawing.Size(127, 40);
            this.Delete_BT.TabIndex = 4;
            this.Delete_BT.Text = "Delete";
            this.Delete_BT.UseVisualStyleBackColor = true;
            this.Delete_BT.Click += new System.EventHandler(this.Delete_BT_Click);
            // 
            // Modify_BT
            // 
            this.Modify_BT.AutoSize = true;
            this.Modify_BT.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Modify_BT.ForeColor = System.Drawing.Color.Gray;
            this.Modify_BT.Location = new System.Drawing.Point(135, 6);
            this.Modify_BT.Margin = new System.Windows.Forms.Padding(2);
            this.Modify_BT.Name = "Modify_BT";
            this.Modify_BT.Size = new System.Drawing.Size(120, 40);
            this.Modify_BT.TabIndex = 3;
            this.Modify_BT.Text = "Modify";
            this.Modify_BT.UseVisualStyleBackColor = true;
            this.Modify_BT.Click += new System.EventHandler(this.Modify_BT_Click);
            // 
            // Close_BT
            // 
            this.Close_BT.AutoSize = true;
            this.Close_BT.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Close_BT.ForeColor = System.Drawing.Color.Gray;
            this.Close_BT.Location = new System.Drawing.Point(396, 6);
            this.Close_BT.Margin = new System.Windows.Forms.Padding(2);
            this.Close_BT.Name = "Close_BT";
            this.Close_BT.Size = new System.Drawing.Size(120, 40);
            this.Close_BT.TabIndex = 5;
            this.Close_BT.Text = "Close";
            this.Close_BT.UseVisualStyleBackColor = true;
            this.Close_BT.Click += new System.EventHandler(this.Close_BT_Click);
            // 
            // panel_TopForm
            // 
            this.panel_TopForm.BackColor = System.Drawing.SystemColors.Window;
            this.panel_TopForm.Controls.Add(this.panel_Data);
            this.panel_TopForm.Controls.Add(this.panel_SectionLabel1);
            this.panel_TopForm.Controls.Add(this.panel_SectionLabel2);
            this.panel_TopForm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_TopForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_TopForm.Location = new System.Drawing.Point(0, 109);
            this.panel_TopForm.Margin = new System.Windows.Forms.Padding(2);
            this.panel_TopForm.Name = "panel_TopForm";
            this.panel_TopForm.Size = new System.Drawing.Size(605, 372);
            this.panel_TopForm.TabIndex = 100;
            // 
            // textBox_FeeType
            // 
            this.textBox_FeeType.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_FeeType.Location = new System.Drawing.Point(98, 20);
            this.textBox_FeeType.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_FeeType.MaxLength = 50;
            this.textBox_FeeType.Name = "textBox_FeeType";
            this.textBox_FeeType.Size = new System.Drawing.Size(226, 26);
            this.textBox_FeeType.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(19, 24);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 18);
            this.label4.TabIndex = 100;
            this.label4.Text = "Fee Type";
            // 
            // panel_SectionLabel3
            // 
            this.panel_SectionLabel3.AutoSize = true;
            this.panel_SectionLabel3.BackColor = System.Drawing.Color.Gray;
            this.panel_SectionLabel3.Controls.Add(this.label3);
            this.panel_SectionLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_SectionLabel3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_SectionLabel3.ForeColor = System.Drawing.SystemColors.Window;
            this.panel_SectionLabel3.Location = new System.Drawing.Point(0, 0);
            this.panel_SectionLabel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel_SectionLabel3.Name = "panel_SectionLabel3";
            this.panel_SectionLabel3.Padding = new System.Windows.Forms.Padding(4);
            this.panel_SectionLabel3.Size = new System.Drawing.Size(605, 33);
            this.panel_SectionLabel3.TabIndex = 100;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(198, 25);
            this.label3.TabIndex = 100;
            this.label3.Text = "Manage Fee Types";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_TopTitle
            // 
            this.panel_TopTitle.AutoSize = true;
            this.panel_TopTitle.BackColor = System.Drawing.SystemColors.Window;
            this.panel_TopTitle.Controls.Add(this.panel4);
            this.panel_TopTitle.Controls.Add(this.panel_SectionLabel3);
            this.panel_TopTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_TopTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_TopTitle.Location = new System.Drawing.Point(0, 0);
            this.panel_TopTitle.Margin = new System.Windows.Forms.Padding(2);
            this.panel_TopTitle.Name = "panel_TopTitle";
            this.panel_TopTitle.Size = new System.Drawing.Size(605, 106);
            this.panel_TopTitle.TabIndex = 100;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.Controls.Add(this.checkBox_FeeType_Status);
            this.panel4.Controls.Add(this.textBox_FeeType);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 33);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(605, 73);
            this.panel4.TabIndex = 100;
            // 
            // checkBox_FeeType_Status
            // 
            this.checkBox_FeeType_Status.AutoSize = true;
            this.checkBox_FeeType_Status.Location = new System.Drawing.Point(345, 20);
            this.checkBox_FeeType_Status.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_FeeType_Status.Name = "checkBox_FeeType_Status";
            this.checkBox_FeeType_Status.Size = new System.Drawing.Size(109, 22);
            this.checkBox_FeeType_Status.TabIndex = 1;
            this.checkBox_FeeType_Status.Text = "Active Status";
            this.checkBox_FeeType_Status.UseVisualStyleBackColor = true;
            // 
            // frmManageFeeType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(605, 481);
            this.ControlBox = false;
            this.Controls.Add(this.panel_TopForm);
            this.Controls.Add(this.panel_TopTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageFeeType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManageFeeType_FormClosing);
            this.Load += new System.EventHandler(this.frmManageFeeType_Load);
            this.panel_Data.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FeeTypes)).EndInit();
            this.panel_SectionLabel1.ResumeLayout(false);
            this.panel_SectionLabel1.PerformLayout();
            this.panel_SectionLabel2.ResumeLayout(false);
            this.panel_SectionLabel2.PerformLayout();
            this.panel_TopForm.ResumeLayout(false);
            this.panel_TopForm.PerformLayout();
            this.panel_SectionLabel3.ResumeLayout(false);
            this.panel_SectionLabel3.PerformLayout();
            this.panel_TopTitle.ResumeLayout(false);
            this.panel_TopTitle.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Rebinds the grid to the fee types from the database and resets selection and inputs.
        /// </summary>
        private void LoadFeeTypeData()
        {
            try
            {
                DataTable feeTypeData = CustomizeFeeTypeData(database.LoadFeeTypes());

                // Detaching the old source and turning off column generation lets the four columns
                // below be defined by hand on every reload.
                dataGridView_FeeTypes.DataSource = null;
                dataGridView_FeeTypes.AutoGenerateColumns = false;
                dataGridView_FeeTypes.ColumnCount = 4;
                // The handlers read cells by these Name values; id and fee_type_status are hidden
                // but still hold the key and numeric status.
                dataGridView_FeeTypes.Columns[0].Name = "id";
                dataGridView_FeeTypes.Columns[0].HeaderText = "id";
                dataGridView_FeeTypes.Columns[0].DataPropertyName = "id";
                dataGridView_FeeTypes.Columns[0].Visible = false;
                dataGridView_FeeTypes.Columns[1].Name = "fee_type_status";
                dataGridView_FeeTypes.Columns[1].HeaderText = "fee_type_status";
                dataGridView_FeeTypes.Columns[1].DataPropertyName = "fee_type_status";
                dataGridView_FeeTypes.Columns[1].Visible = false;
                dataGridView_FeeTypes.Columns[2].Name = "fee_type";
                dataGridView_FeeTypes.Columns[2].HeaderText = "Fee Type";
                dataGridView_FeeTypes.Columns[2].DataPropertyName = "fee_type";
                // The visible status column shows the text added by CustomizeFeeTypeData instead
                // of the raw number.
                dataGridView_FeeTypes.Columns[3].Name = "fee_type_status1";
                dataGridView_FeeTypes.Columns[3].HeaderText = "Fee Type Status";
                dataGridView_FeeTypes.Columns[3].DataPropertyName = "fee_type_status1";
                dataGridView_FeeTypes.DataSource = feeTypeData;
                // Binding can leave the first row selected; clearing it, together with
                // ClearInputs, means no row is chosen after a reload.
                dataGridView_FeeTypes.ClearSelection();
                dataGridView_FeeTypes.Refresh();
                ClearInputs();
            }
            catch (Exception ex)
            {
                messageBox.Show("An error occurred while loading fee type data. Error : " +
                    ex.Message);
                messageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Sizes the grid to fill the space between the title and button bars, then lines the
        /// buttons up 10 pixels apart from Store. With the designer sizes: 481 - 106 = 375 for the
        /// lower panel, 375 - 33 - 52 = 290 for the grid, and Modify starts at 8 + 120 + 10 = 138.
        /// </summary>
        private void ArrangeControls()
        {
            panel_TopForm.Height = this.ClientSize.Height - panel_TopTitle.Height;
            dataGridView_FeeTypes.Height = panel_TopForm.Height - panel_SectionLabel1.Height - panel_SectionLabel2.Height;
            Modify_BT.Left = Store_BT.Left + Store_BT.Width + 10;
            Delete_BT.Left = Modify_BT.Left + Modify_BT.Width + 10;
            Close_BT.Left = Delete_BT.Left + Delete_BT.Width + 10;
        }
    }
}
