/*
 * Runs the main window of a school fee program: on load it opens a DataAccess.SqliteDatabase
 * connection, puts settings into the header, fills the class selector and builds a grid of fee
 * rows. AddFeeColumns adds computed values to each fee row before the grid binds to the table.
 * Filtering works only through dt_all_fees.DefaultView.RowFilter, driven by the f_box choice and
 * filter_text. That table is shared by loading, filtering and the history form. Toolbar buttons
 * check the grid selection, then open modal forms or delete rows; deletion and class changes
 * rebuild the grid through LoadStudents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SchoolFeeSoftware
{
    public class frmMain : Form
    {
        /// <summary>
        /// One message form is reused for every notice: the text is set with Show(text) and the
        /// form is then displayed modally with ShowDialog.
        /// </summary>
        private frmCustomMessageBox msg;
        private DataAccess.SqliteDatabase database;
        /// <summary>
        /// Holds the fee table built by LoadStudents and bound to data_grid. Every filter replaces
        /// its DefaultView.RowFilter, and a reload replaces the whole table.
        /// </summary>
        private System.Data.DataTable dt_all_fees = null;
        private System.Windows.Forms.DataGridView data_grid;
        private System.Windows.Forms.Panel tool_panel;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.Label t_rows;
        private System.Windows.Forms.Panel search_me;
        private System.Windows.Forms.Button fees_payment_button;
        private System.Windows.Forms.Panel header_panel;
        private System.Windows.Forms.Panel titles_panel;
        private System.Windows.Forms.Label stud_name_lbl;
        private System.Windows.Forms.Button exit_button;
        private System.Windows.Forms.ComboBox c_box;
        private System.Windows.Forms.Label flt_lbl;
        private System.Windows.Forms.Label search_lbl;
        private System.Windows.Forms.ComboBox f_box;
        private System.Windows.Forms.TextBox filter_text;
        private System.Windows.Forms.Label total_labl;
        private System.Windows.Forms.Button delete_student_button;
        private System.Windows.Forms.Button class_setup_button;
        private System.Windows.Forms.Button fee_type_setup_button;
        private System.Windows.Forms.Button manage_student_button;
        private System.Windows.Forms.Button stud_history_button;
        private System.Windows.Forms.Button customer_care_button;
        /// <summary>
        /// Id of the class chosen in c_box. AddFeeColumns uses it for every row's due-date lookup,
        /// so it must be set before LoadStudents runs.
        /// </summary>
        private int class_id = 0;
        /// <summary>
        /// Stays false while LoadFormData rebinds c_box, because assigning DataSource raises
        /// SelectedIndexChanged. Without it a half-bound combo would trigger a reload. f_box's
        /// handler also checks it.
        /// </summary>
        bool c_index_changed = false;
        /// <summary>
        /// These four values are filled from settings rows 1 to 4 by LoadHospitalInformation.
        /// </summary>
        private string online_database = "";
        private string online_user = "";
        private string online_password = "";
        private string online_database_name = "";
        private System.ComponentModel.IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
            msg = new frmCustomMessageBox();
        }

        private void exit_button_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Are you sure you want to exit?", "School Fee Software", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Accepts exactly one selected row. The fee form gets the selection and the header text,
        /// which holds settings row 0.
        /// </summary>
        private void fees_payment_button_Click(object sender, EventArgs e)
        {
            if (data_grid.SelectedRows.Count == 0)
            {
                msg.Show("Please Select a Student. Only 1 Student is allowed at a time");
                msg.ShowDialog();
            }
            else if (data_grid.SelectedRows.Count > 1)
            {
                msg.Show("Only 1 Student can be selected at a time. Please select 1 Student and try again.");
                msg.ShowDialog();
            }
            else
            {
                // LoadPaymentModes serves as the fee type check; an empty result blocks the payment
                // form.
                System.Data.DataTable dt = database.LoadPaymentModes();
                if (dt.Rows.Count == 0)
                {
                    msg.Show("There are no fee types available. Please create Fee types first (Student Fees->Maintenance->Fee Types)");
                    msg.ShowDialog();
                }
                else
                {
                    Form f = new frmFeeDetails(this, data_grid.SelectedRows, stud_name_lbl.Text.ToString());
                    f.ShowDialog();
                }
            }
        }

        private void stud_history_button_Click(object sender, EventArgs e)
        {
            // Opens without any selection check and passes the whole fee table along with the
            // selected rows.
            Form f = new frmHistory(this, data_grid.SelectedRows, dt_all_fees);
            f.ShowDialog();
        }

        private void fee_type_setup_button_Click(object sender, EventArgs e)
        {
            Form f = new frmManageFeeType(this, data_grid.SelectedRows);
            f.ShowDialog();
        }

        private void class_setup_button_Click(object sender, EventArgs e)
        {
            Form f = new frmManageClass(this, data_grid.SelectedRows);
            f.ShowDialog();
            // Only this handler disposes its modal form after it closes; the other buttons leave
            // that to the forms themselves.
            f.Dispose();
        }

        private void manage_student_button_Click(object sender, EventArgs e)
        {
            // No selection is allowed and opens frmManageStudent with an empty selection. One row
            // is allowed only if its cnt_id is non-zero, and more than one row is refused.
            if (data_grid.SelectedRows.Count > 1)
            {
                msg.Show("Please select only 1 student at a time.");
                msg.ShowDialog();
                return;
            }
            else if (data_grid.SelectedRows.Count == 1)
            {
                // The hidden cnt_id column marks rows without student details. AddFeeColumns also
                // gives these rows an empty due date.
                if (Convert.ToInt32(data_grid.SelectedRows[0].Cells["cnt_id"].Value.ToString().Trim()) == 0)
                {
                    msg.Show("The selected row does not contain any student details, hence cannot be edited. Please select a valid row to edit.");
                    msg.ShowDialog();
                    return;
                }
            }

            // The student form is opened only when LoadClasses returns at least one row.
            System.Data.DataTable dt = database.LoadClasses();
            if (dt.Rows.Count == 0)
            {
                msg.Show("There are no classes available. Please create Class first (Student Fees->Maintenance->Class Setup)");
                msg.ShowDialog();
            }
            else
            {
                Form f = new frmManageStudent(this, data_grid.SelectedRows);
                f.ShowDialog();
            }
        }

        private void delete_student_button_Click(object sender, EventArgs e)
        {
            if (data_grid.SelectedRows.Count == 0)
            {
                msg.Show("Please Select a Student. Only 1 Student is allowed at a time");
                msg.ShowDialog();
            }
            else if (Convert.ToInt32(data_grid.SelectedRows[0].Cells["cnt_id"].Value.ToString().Trim()) == 0)
            {
                msg.Show("The selected row does not contain any student details, hence cannot be deleted. Please select a valid row to delete.");
                msg.ShowDialog();
            }
            else  if (MessageBox.Show("This will Delete the student. Their, student information, history and transaction will be deleted. Are you sure you want to continue?","Student Fees",  MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteSelectedStudent();
            }
        }

        private void customer_care_button_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:support@vendor.example");
        }

        private void c_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid positions of the selected rows are captured before the reload, because
            // LoadStudents rebinds the grid and clears the selection.
            if (c_index_changed)
            {
                List<int> selected_indexes = new List<int>();
                for (int i = 0; i < data_grid.SelectedRows.Count; i++)
                {
                    selected_indexes.Add(data_grid.SelectedRows[i].Index);
                }

                // The new class id changes the due-date lookup in AddFeeColumns, so the whole
                // table is rebuilt rather than refiltered.
                class_id = Convert.ToInt32(c_box.SelectedValue.ToString());
                ReloadData(selected_indexes);
            }
        }

        private void f_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "All" and "Balance" apply as soon as they are chosen; the other choices need
            // filter_text plus Enter, which goes through ApplyFilter. "All" keeps rows whose
            // new_amount is above 1 and "Balance" keeps rows above 0. Both clear the search text.
            if (c_index_changed)
            {
                int c;
                var search_by = f_box.Text.ToString();
                if(search_by == "All")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("new_amount > {0}", 1);
                    filter_text.Text = "";
                    // The grid is bound to the table's default view, so its row count already
                    // reflects the new filter.
                    c = data_grid.Rows.Count;
                    total_labl.Text = "Total Rows: " + c.ToString();
                }
                if(search_by == "Balance")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("new_amount > {0}", 0);
                    filter_text.Text = "";
                    c = data_grid.Rows.Count;
                    total_labl.Text = "Total Rows: " + c.ToString();
                }
            }
        }

        /// <summary>
        /// Adds four columns and fills them row by row from LoadClasses and LoadFeeDueDates. The
        /// first exception stops the loop and shows a message; the table is still returned with the
        /// rows done so far. Its Select strings are built by number concatenation, so cls_id and
        /// new_id must parse as integers.
        /// </summary>
        private System.Data.DataTable AddFeeColumns(System.Data.DataTable dt)
        {
            try
            {
                dt.Columns.Add("fees_amount", Type.GetType("System.String"));
                dt.Columns.Add("new_payment_date", Type.GetType("System.DateTime"));
                dt.Columns.Add("days_beyond", Type.GetType("System.String"));
                dt.Columns.Add("new_days_beyond", Type.GetType("System.DateTime"));
                // Rows without student details receive DBNull here, so the column must allow
                // nulls.
                dt.Columns["new_days_beyond"].AllowDBNull = true;

                System.Data.DataTable dt_classes = database.LoadClasses();
                System.Data.DataTable dt_due_dates = database.LoadFeeDueDates();

                int class_level = 0;
                int fees_type = 0;

                System.Globalization.Calendar cal = System.Globalization.CultureInfo.InvariantCulture.Calendar;

                foreach (System.Data.DataRow r in dt.Rows)
                {
                    class_level = Convert.ToInt32(r["cls_id"].ToString());
                    fees_type = Convert.ToInt32(r["new_id"].ToString());

                    // cls_id is matched against the id column of LoadClasses; when nothing
                    // matches, fees_amount stays unset for this row.
                    System.Data.DataRow[] result = dt_classes.Select("id = " + class_level);
                    if (result.Count() > 0)
                    {
                        r["fees_amount"] = result[0]["amount"].ToString();
                    }

                    // inv_date must be exactly yyyy-MM-dd; any other form throws and ends the loop
                    // through the catch.
                    System.DateTime _date = System.DateTime.ParseExact(r["inv_date"].ToString(), "yyyy-MM-dd",
                                       System.Globalization.CultureInfo.InvariantCulture);

                    r["new_payment_date"] = _date;

                    if (Convert.ToInt32(r["cnt_id"].ToString()) != 0)
                    {
                        // The lookup uses the row's new_id as fee_type and the class selected in
                        // c_box (class_id), not the row's own cls_id. Only the first match is
                        // used, and with no match both due-date columns stay unset.
                        System.Data.DataRow[] result_2 = dt_due_dates.Select("fee_type = " + fees_type + " and class_id = " + class_id);
                        if (result_2.Count() > 0)
                        {
                            var db_last_date = result_2[0]["days_before_la"].ToString();
                            System.DateTime last_date = System.DateTime.ParseExact(db_last_date, "yyyy-MM-dd",
                                     System.Globalization.CultureInfo.InvariantCulture);
                            // The stored days_before_la date is moved one day later, so a value in
                            // yyyy-MM-dd form becomes the next day, rolling across month and year
                            // ends. It is kept both as text and as a DateTime for the grid's
                            // Beyond column.
                            last_date = cal.AddDays(last_date, 1);

                            r["days_beyond"] = last_date.ToString("yyyy-MM-dd");//Converting
                            r["new_days_beyond"] = last_date;
                        }
                    }
                    else
                    {
                        r["days_beyond"] = "";
                        r["new_days_beyond"] = DBNull.Value;
                    }
                }
            }
            catch (Exception e)
            {
                msg.Show("There is a problem with Fee Amount. Error: " + e.Message);
                msg.ShowDialog();
            }
           

            return dt;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including through Application.Exit. The connection object
            // exists here even when opening it failed in Load.
            database.CloseConnection();
        }

        /// <summary>
        /// Order matters: the connection must open first, the header values load before the grid,
        /// and LoadFormData sets class_id before LoadStudents uses it in AddFeeColumns.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {

            database = new DataAccess.SqliteDatabase();
            string open_error = database.OpenConnection();
            if (string.IsNullOrWhiteSpace(open_error))
            {
                BestFit();
                LoadHospitalInformation();
                LoadFormData();
                LoadStudents();
            }
            else
            {
                msg.Show(open_error);
                msg.ShowDialog();
            }
            
        }

        /// <summary>
        /// Builds the layout. f_box's fixed item strings are the exact values that ApplyFilter and
        /// f_box_SelectedIndexChanged compare against, so renaming an item silently disables its
        /// filter.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();

            this.data_grid = new System.Windows.Forms.DataGridView();
            this.tool_panel = new System.Windows.Forms.Panel();
            this.footer = new System.Windows.Forms.Panel();
            this.t_rows = new System.Windows.Forms.Label();
            this.search_me = new System.Windows.Forms.Panel();
            this.customer_care_button = new System.Windows.Forms.Button();
            this.stud_history_button = new System.Windows.Forms.Button();
            this.manage_student_button = new System.Windows.Forms.Button();
            this.fee_type_setup_button = new System.Windows.Forms.Button();
            this.class_setup_button = new System.Windows.Forms.Button();
            this.delete_student_button = new System.Windows.Forms.Button();
            this.fees_payment_button = new System.Windows.Forms.Button();
            this.exit_button = new System.Windows.Forms.Button();
            this.total_labl = new System.Windows.Forms.Label();
            this.filter_text = new System.Windows.Forms.TextBox();
            this.search_lbl = new System.Windows.Forms.Label();
            this.f_box = new System.Windows.Forms.ComboBox();
            this.flt_lbl = new System.Windows.Forms.Label();
            this.c_box = new System.Windows.Forms.ComboBox();
            this.header_panel = new System.Windows.Forms.Panel();
            this.titles_panel = new System.Windows.Forms.Panel();
            this.stud_name_lbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.data_grid)).BeginInit();
            this.tool_panel.SuspendLayout();
            this.footer.SuspendLayout();
            this.search_me.SuspendLayout();
            this.header_panel.SuspendLayout();
            this.titles_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // data_grid
            // 
            this.data_grid.AllowUserToAddRows = false;
            this.data_grid.AllowUserToDeleteRows = false;
            this.data_grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.data_grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.data_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.data_grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.data_grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.data_grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.data_grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.data_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.data_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.data_grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.data_grid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.data_grid.GridColor = System.Drawing.SystemColors.Window;
            this.data_grid.Location = new System.Drawing.Point(4, 39);
            this.data_grid.Margin = new System.Windows.Forms.Padding(2);
            this.data_grid.Name = "data_grid";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.data_grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.data_grid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.data_grid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.data_grid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.data_grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.data_grid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.data_grid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(5);
            this.data_grid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.data_grid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.Window;
            this.data_grid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.data_grid.RowTemplate.Height = 35;
            this.data_grid.RowTemplate.ReadOnly = true;
            this.data_grid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.data_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.data_grid.Size = new System.Drawing.Size(1027, 254);
            this.data_grid.TabIndex = 100;
            // 
            // tool_panel
            // 
            this.tool_panel.AutoSize = true;
            this.tool_panel.BackColor = System.Drawing.Color.Gray;
            this.tool_panel.Controls.Add(this.footer);
            this.tool_panel.Controls.Add(this.search_me);
            this.tool_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tool_panel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tool_panel.ForeColor = System.Drawing.SystemColors.Window;
            this.tool_panel.Location = new System.Drawing.Point(0, 465);
            this.tool_panel.Margin = new System.Windows.Forms.Padding(2);
            this.tool_panel.Name = "tool_panel";
            this.tool_panel.Padding = new System.Windows.Forms.Padding(4);
            this.tool_panel.Size = new System.Drawing.Size(1035, 132);
            this.tool_panel.TabIndex = 100;
            // 
            // footer
            // 
            this.footer.AutoSize = true;
            this.footer.BackColor = System.Drawing.Color.Gray;
            this.footer.Controls.Add(this.t_rows);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(4, 104);
            this.footer.Margin = new System.Windows.Forms.Padding(2);
            this.footer.Name = "footer";
            this.footer.Padding = new System.Windows.Forms.Padding(4);
            this.footer.Size = new System.Drawing.Size(1027, 24);
            this.footer.TabIndex = 100;
            // 
            // t_rows
            // 
            this.t_rows.AutoSize = true;
            this.t_rows.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.t_rows.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_rows.ForeColor = System.Drawing.SystemColors.Window;
            this.t_rows.Location = new System.Drawing.Point(4, 4);
            this.t_rows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.t_rows.Name = "t_rows";
            this.t_rows.Size = new System.Drawing.Size(297, 16);
            this.t_rows.TabIndex = 100;
            this.t_rows.Text = "Total Rows: 0";
            this.t_rows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // search_me
            // 
            this.search_me.AutoSize = true;
            this.search_me.BackColor = System.Drawing.Color.Gray;
            this.search_me.Controls.Add(this.customer_care_button);
            this.search_me.Controls.Add(this.stud_history_button);
            this.search_me.Controls.Add(this.manage_student_button);
            this.search_me.Controls.Add(this.fee_type_setup_button);
            this.search_me.Controls.Add(this.class_setup_button);
            this.search_me.Controls.Add(this.delete_student_button);
            this.search_me.Controls.Add(this.total_labl);
            this.search_me.Controls.Add(this.filter_text);
            this.search_me.Controls.Add(this.search_lbl);
            this.search_me.Controls.Add(this.f_box);
            this.search_me.Controls.Add(this.flt_lbl);
            this.search_me.Controls.Add(this.c_box);
            this.search_me.Controls.Add(this.exit_button);
            this.search_me.Controls.Add(this.fees_payment_button);
            this.search_me.Dock = System.Windows.Forms.DockStyle.Top;
            this.search_me.Location = new System.Drawing.Point(4, 4);
            this.search_me.Margin = new System.Windows.Forms.Padding(2);
            this.search_me.Name = "search_me";
            this.search_me.Padding = new System.Windows.Forms.Padding(4);
            this.search_me.Size = new System.Drawing.Size(1027, 100);
            this.search_me.TabIndex = 100;
            // 
            // customer_care_button
            // 
            this.customer_care_button.AutoSize = true;
            this.customer_care_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customer_care_button.ForeColor = System.Drawing.Color.Gray;
            this.customer_care_button.Location = new System.Drawing.Point(831, 53);
            this.customer_care_button.Margin = new System.Windows.Forms.Padding(2);
            this.customer_care_button.Name = "customer_care_button";
            this.customer_care_button.Size = new System.Drawing.Size(144, 41);
            this.customer_care_button.TabIndex = 9;
            this.customer_care_button.Text = "Customer Care";
            this.customer_care_button.UseVisualStyleBackColor = true;
            this.customer_care_button.Click += new System.EventHandler(this.customer_care_button_Click);
            // 
            // stud_history_button
            // 
            this.stud_history_button.AutoSize = true;
            this.stud_history_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stud_history_button.ForeColor = System.Drawing.Color.Gray;
            this.stud_history_button.Location = new System.Drawing.Point(698, 53);
            this.stud_history_button.Margin = new System.Windows.Forms.Padding(2);
            this.stud_history_button.Name = "stud_history_button";
            this.stud_history_button.Size = new System.Drawing.Size(131, 41);
            this.stud_history_button.TabIndex = 8;
            this.stud_history_button.Text = "Manage History";
            this.stud_history_button.UseVisualStyleBackColor = true;
            this.stud_history_button.Click += new System.EventHandler(this.stud_history_button_Click);
            // 
            // manage_student_button
            // 
            this.manage_student_button.AutoSize = true;
            this.manage_student_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manage_student_button.ForeColor = System.Drawing.Color.Gray;
            this.manage_student_button.Location = new System.Drawing.Point(283, 53);
            this.manage_student_button.Margin = new System.Windows.Forms.Padding(2);
            this.manage_student_button.Name = "manage_student_button";
            this.manage_student_button.Size = new System.Drawing.Size(140, 41);
            this.manage_student_button.TabIndex = 5;
            this.manage_student_button.Text = "Manage Students";
            this.manage_student_button.UseVisualStyleBackColor = true;
            this.manage_student_button.Click += new System.EventHandler(this.manage_student_button_Click);
            // 
            // fee_type_setup_button
            // 
            this.fee_type_setup_button.AutoSize = true;
            this.fee_type_setup_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fee_type_setup_button.ForeColor = System.Drawing.Color.Gray;
            this.fee_type_setup_button.Location = new System.Drawing.Point(130, 53);
            this.fee_type_setup_button.Margin = new System.Windows.Forms.Padding(2);
            this.fee_type_setup_button.Name = "fee_type_setup_button";
            this.fee_type_setup_button.Size = new System.Drawing.Size(152, 41);
            this.fee_type_setup_button.TabIndex = 4;
            this.fee_type_setup_button.Text = "Manage Fee Types";
            this.fee_type_setup_button.UseVisualStyleBackColor = true;
            this.fee_type_setup_button.Click += new System.EventHandler(this.fee_type_setup_button_Click);
            // 
            // class_setup_button
            // 
            this.class_setup_button.AutoSize = true;
            this.class_setup_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.class_setup_button.ForeColor = System.Drawing.Color.Gray;
            this.class_setup_button.Location = new System.Drawing.Point(8, 53);
            this.class_setup_button.Margin = new System.Windows.Forms.Padding(2);
            this.class_setup_button.Name = "class_setup_button";
            this.class_setup_button.Size = new System.Drawing.Size(119, 41);
            this.class_setup_button.TabIndex = 3;
            this.class_setup_button.Text = "Manage Classes";
            this.class_setup_button.UseVisualStyleBackColor = true;
            this.class_setup_button.Click += new System.EventHandler(this.class_setup_button_Click);
            // 
            // delete_student_button
            // 
            this.delete_student_button.AutoSize = true;
            this.delete_student_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delete_student_button.ForeColor = System.Drawing.Color.Gray;
            this.delete_student_button.Location = new System.Drawing.Point(424, 53);
            this.delete_student_button.Margin = new System.Windows.Forms.Padding(2);
            this.delete_student_button.Name = "delete_student_button";
            this.delete_student_button.Size = new System.Drawing.Size(141, 41);
            this.delete_student_button.TabIndex = 6;
            this.delete_student_button.Text = "Delete Student";
            this.delete_student_button.UseVisualStyleBackColor = true;
            this.delete_student_button.Click += new System.EventHandler(this.delete_student_button_Click);
            // 
            // fees_payment_button
            // 
            this.fees_payment_button.AutoSize = true;
            this.fees_payment_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fees_payment_button.ForeColor = System.Drawing.Color.Gray;
            this.fees_payment_button.Location = new System.Drawing.Point(566, 53);
            this.fees_payment_button.Margin = new System.Windows.Forms.Padding(2);
            this.fees_payment_button.Name = "fees_payment_button";
            this.fees_payment_button.Size = new System.Drawing.Size(124, 41);
            this.fees_payment_button.TabIndex = 7;
            this.fees_payment_button.Text = "Take Fees";
            this.fees_payment_button.UseVisualStyleBackColor = true;
            this.fees_payment_button.Click += new System.EventHandler(this.fees_payment_button_Click);
            // 
            // exit_button
            // 
            this.exit_button.AutoSize = true;
            this.exit_button.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exit_button.ForeColor = System.Drawing.Color.Gray;
            this.exit_button.Location = new System.Drawing.Point(979, 53);
            this.exit_button.Margin = new System.Windows.Forms.Padding(2);
            this.exit_button.Name = "exit_button";
            this.exit_button.Size = new System.Drawing.Size(112, 41);
            this.exit_button.TabIndex = 10;
            this.exit_button.Text = "Exit";
            this.exit_button.UseVisualStyleBackColor = true;
            this.exit_button.Click += new System.EventHandler(this.exit_button_Click);
            // 
            // total_labl
            // 
            this.total_labl.AutoSize = true;
            this.total_labl.Location = new System.Drawing.Point(818, 12);
            this.total_labl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.total_labl.Name = "total_labl";
            this.total_labl.Size = new System.Drawing.Size(49, 18);
            this.total_labl.TabIndex = 100;
            this.total_labl.Text = "Total  :";
            // 
            // filter_text
            // 
            this.filter_text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filter_text.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filter_text.Location = new System.Drawing.Point(638, 8);
            this.filter_text.Margin = new System.Windows.Forms.Padding(2);
            this.filter_text.MaxLength = 100;
            this.filter_text.Name = "filter_text";
            this.filter_text.Size = new System.Drawing.Size(177, 26);
            this.filter_text.TabIndex = 2;
            this.filter_text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filter_text_KeyDown);
            // 
            // search_lbl
            // 
            this.search_lbl.AutoSize = true;
            this.search_lbl.Location = new System.Drawing.Point(364, 12);
            this.search_lbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.search_lbl.Name = "search_lbl";
            this.search_lbl.Size = new System.Drawing.Size(78, 18);
            this.search_lbl.TabIndex = 100;
            this.search_lbl.Text = "Search By :";
            // 
            // f_box
            // 
            this.f_box.BackColor = System.Drawing.Color.Gray;
            this.f_box.DropDownHeight = 500;
            this.f_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_box.DropDownWidth = 200;
            this.f_box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_box.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f_box.ForeColor = System.Drawing.SystemColors.Window;
            this.f_box.IntegralHeight = false;
            this.f_box.ItemHeight = 18;
            this.f_box.Items.AddRange(new object[] {
            "All",
            "Admission Number",
            "Fee Type",
            "Payment Status",
            "Student Name",
            "Inv. Date",
            "Amount",
            "Class",
            "Balance"});
            this.f_box.Location = new System.Drawing.Point(442, 8);
            this.f_box.Margin = new System.Windows.Forms.Padding(2);
            this.f_box.MaxDropDownItems = 2;
            this.f_box.Name = "f_box";
            this.f_box.Size = new System.Drawing.Size(188, 26);
            this.f_box.TabIndex = 1;
            this.f_box.SelectedIndexChanged += new System.EventHandler(this.f_box_SelectedIndexChanged);
            // 
            // flt_lbl
            // 
            this.flt_lbl.AutoSize = true;
            this.flt_lbl.Location = new System.Drawing.Point(8, 12);
            this.flt_lbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.flt_lbl.Name = "flt_lbl";
            this.flt_lbl.Size = new System.Drawing.Size(137, 18);
            this.flt_lbl.TabIndex = 100;
            this.flt_lbl.Text = "Fees Payment Mode :";
            // 
            // c_box
            // 
            this.c_box.BackColor = System.Drawing.Color.Gray;
            this.c_box.DropDownHeight = 500;
            this.c_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_box.DropDownWidth = 200;
            this.c_box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c_box.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_box.ForeColor = System.Drawing.SystemColors.Window;
            this.c_box.IntegralHeight = false;
            this.c_box.ItemHeight = 18;
            this.c_box.Location = new System.Drawing.Point(146, 8);
            this.c_box.Margin = new System.Windows.Forms.Padding(2);
            this.c_box.MaxDropDownItems = 2;
            this.c_box.Name = "c_box";
            this.c_box.Size = new System.Drawing.Size(188, 26);
            this.c_box.TabIndex = 0;
            this.c_box.SelectedIndexChanged += new System.EventHandler(this.c_box_SelectedIndexChanged);
            // 
            // header_panel
            // 
            this.header_panel.AutoSize = true;
            this.header_panel.BackColor = System.Drawing.SystemColors.Window;
            this.header_panel.Controls.Add(this.titles_panel);
            this.header_panel.Controls.Add(this.data_grid);
            this.header_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.header_panel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header_panel.ForeColor = System.Drawing.SystemColors.Window;
            this.header_panel.Location = new System.Drawing.Point(0, 0);
            this.header_panel.Margin = new System.Windows.Forms.Padding(2);
            this.header_panel.Name = "header_panel";
            this.header_panel.Padding = new System.Windows.Forms.Padding(4);
            this.header_panel.Size = new System.Drawing.Size(1035, 297);
            this.header_panel.TabIndex = 100;
            // 
            // titles_panel
            // 
            this.titles_panel.AutoSize = true;
            this.titles_panel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.titles_panel.Controls.Add(this.stud_name_lbl);
            this.titles_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titles_panel.Location = new System.Drawing.Point(4, 4);
            this.titles_panel.Margin = new System.Windows.Forms.Padding(2);
            this.titles_panel.Name = "titles_panel";
            this.titles_panel.Padding = new System.Windows.Forms.Padding(4);
            this.titles_panel.Size = new System.Drawing.Size(1027, 35);
            this.titles_panel.TabIndex = 100;
            // 
            // stud_name_lbl
            // 
            this.stud_name_lbl.AutoSize = true;
            this.stud_name_lbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.stud_name_lbl.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stud_name_lbl.ForeColor = System.Drawing.SystemColors.Window;
            this.stud_name_lbl.Location = new System.Drawing.Point(4, 4);
            this.stud_name_lbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stud_name_lbl.Name = "stud_name_lbl";
            this.stud_name_lbl.Size = new System.Drawing.Size(212, 27);
            this.stud_name_lbl.TabIndex = 100;
            this.stud_name_lbl.Text = "Student Fees : Main";
            this.stud_name_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1035, 597);
            this.ControlBox = false;
            this.Controls.Add(this.tool_panel);
            this.Controls.Add(this.header_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.data_grid)).EndInit();
            this.tool_panel.ResumeLayout(false);
            this.tool_panel.PerformLayout();
            this.footer.ResumeLayout(false);
            this.footer.PerformLayout();
            this.search_me.ResumeLayout(false);
            this.search_me.PerformLayout();
            this.header_panel.ResumeLayout(false);
            this.header_panel.PerformLayout();
            this.titles_panel.ResumeLayout(false);
            this.titles_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Binds c_box to LoadClassList with new_id as the value. class_id changes only when a
        /// first item exists, so an empty list keeps the previous id. The guard flag is set true
        /// again even after an error.
        /// </summary>
        public void LoadFormData()
        {
            c_index_changed = false;
            try
            {
                System.Data.DataTable dt_classes = database.LoadClassList();
                c_box.DataSource = dt_classes;
                c_box.DisplayMember = "class_name";
                c_box.ValueMember = "new_id";
                if (c_box.SelectedValue != null)
                {
                    class_id = Convert.ToInt32(c_box.SelectedValue.ToString());
                }
            }
            catch (Exception e)
            {
                msg.Show("There is an issue while loading systems. Error: " + e.Message);
                msg.ShowDialog();
            }

            c_index_changed = true;
        }

        /// <summary>
        /// Rebuilds everything from the database: it loads, enriches, defines 14 fixed grid
        /// columns, sets the default filter and then binds. Because the columns are defined by
        /// hand, any new table column shows only if a grid column is added for it.
        /// </summary>
        private void LoadStudents()
        {
            try
            {
                dt_all_fees = new System.Data.DataTable();
                dt_all_fees = database.LoadStudentFees();
                dt_all_fees = AddFeeColumns(dt_all_fees);

                // Unbinding first lets ColumnCount and the column definitions be reset without an
                // existing data binding.
                data_grid.DataSource = null;

                data_grid.AutoGenerateColumns = false;

                // ColumnCount creates plain text columns. Names matter because the handlers read
                // cells by "new_id" and "cnt_id", and those hidden columns must stay defined.
                data_grid.ColumnCount = 14;

                data_grid.Columns[0].Name = "new_id";
                data_grid.Columns[0].HeaderText = "new_id";
                data_grid.Columns[0].DataPropertyName = "new_id";
                data_grid.Columns[0].Visible = false;

                data_grid.Columns[1].Name = "cls_id";
                data_grid.Columns[1].HeaderText = "cls_id";
                data_grid.Columns[1].DataPropertyName = "cls_id";
                data_grid.Columns[1].Visible = false;

                data_grid.Columns[2].Name = "cnt_id";
                data_grid.Columns[2].HeaderText = "cnt_id";
                data_grid.Columns[2].DataPropertyName = "cnt_id";
                data_grid.Columns[2].Visible = false;

                data_grid.Columns[3].Name = "inv_date";
                data_grid.Columns[3].HeaderText = "inv_date";
                data_grid.Columns[3].DataPropertyName = "inv_date";
                data_grid.Columns[3].Visible = false;

                data_grid.Columns[4].Name = "days_beyond";
                data_grid.Columns[4].HeaderText = "days_beyond";
                data_grid.Columns[4].DataPropertyName = "days_beyond";
                data_grid.Columns[4].Visible = false;

                data_grid.Columns[5].Name = "fees_amount";
                data_grid.Columns[5].HeaderText = "Admission Number";
                data_grid.Columns[5].DataPropertyName = "fees_amount";

                data_grid.Columns[6].Name = "status";
                data_grid.Columns[6].HeaderText = "Status";
                data_grid.Columns[6].DataPropertyName = "status";

                data_grid.Columns[7].Name = "amount";
                data_grid.Columns[7].HeaderText = "Fee Type";
                data_grid.Columns[7].DataPropertyName = "amount";

                data_grid.Columns[8].Name = "new_amount";
                data_grid.Columns[8].HeaderText = "Amount";
                data_grid.Columns[8].DataPropertyName = "new_amount";

                data_grid.Columns[9].Name = "new_payment_date";
                data_grid.Columns[9].HeaderText = "Inv. Date";
                data_grid.Columns[9].DataPropertyName = "new_payment_date";
                data_grid.Columns[9].ValueType = Type.GetType("System.DateTime");
                data_grid.Columns[9].DefaultCellStyle.Format = "yyyy-MM-dd";

                data_grid.Columns[10].Name = "pmt_status";
                data_grid.Columns[10].HeaderText = "Payment Status";
                data_grid.Columns[10].DataPropertyName = "pmt_status";

                data_grid.Columns[11].Name = "stud_name";
                data_grid.Columns[11].HeaderText = "Student Name";
                data_grid.Columns[11].DataPropertyName = "stud_name";

                data_grid.Columns[12].Name = "class_name";
                data_grid.Columns[12].HeaderText = "Class";
                data_grid.Columns[12].DataPropertyName = "class_name";

                data_grid.Columns[13].Name = "new_days_beyond";
                data_grid.Columns[13].HeaderText = "Beyond";
                data_grid.Columns[13].DataPropertyName = "new_days_beyond";
                data_grid.Columns[13].ValueType = Type.GetType("System.DateTime");
                data_grid.Columns[13].DefaultCellStyle.Format = "yyyy-MM-dd";

                // Sets the same default as the "All" choice, so after every reload only rows with
                // new_amount above 1 show unless ApplyFilter replaces it.
                dt_all_fees.DefaultView.RowFilter = string.Format("new_amount > {0}", 1);
                
                // Above 20 rows in the filtered view a message asks the user to filter; the grid is
                // bound either way, so the filters have rows to work on.
                if (dt_all_fees.DefaultView.Count > 20)
                {
                    msg.Show("There are too many records to handle and may cause the software to freeze. Please filter the records.");
                    msg.ShowDialog();
                }
                // Reapplies the current f_box and filter_text choice to the new table. The row
                // count it writes is taken before binding and is overwritten below.
                ApplyFilter();
                data_grid.DataSource = dt_all_fees;
                data_grid.ClearSelection();
                data_grid.Refresh();

                var c = data_grid.Rows.Count;
                total_labl.Text = "Total Rows: " + c.ToString();

            }
            catch (Exception e)
            {
                msg.Show("There is an issue while loading the Students. Error: " + e.Message);
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Settings are read by row position: row 0 fills the header label and rows 1 to 4 fill the
        /// online_* fields. With one to four rows, indexing past the end throws into the catch, and
        /// values already assigned stay set.
        /// </summary>
        private void LoadHospitalInformation()
        {
            try
            {
                System.Data.DataTable dt_hosp = database.LoadSettings();
                if (dt_hosp.Rows.Count > 0)
                {
                    stud_name_lbl.Text = dt_hosp.Rows[0]["value"].ToString().Trim();
                    online_database = dt_hosp.Rows[1]["value"].ToString().Trim();
                    online_user = dt_hosp.Rows[2]["value"].ToString().Trim();
                    online_password = dt_hosp.Rows[3]["value"].ToString().Trim();
                    online_database_name = dt_hosp.Rows[4]["value"].ToString().Trim();
                }
            }
            catch (Exception e)
            {
                msg.Show("There is an issue while loading the Hospital Major Setup. Error: " + e.Message);
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes each selected row in turn and stops at the first non-empty text from
        /// DeleteStudent, which is shown as the error. The success message appears only when every
        /// call returned empty text; the grid reloads in both cases.
        /// </summary>
        private void DeleteSelectedStudent()
        {
            try
            {
                string deleted = "";
                var selected_row = data_grid.SelectedRows;
                for (var i=0; i < selected_row.Count; i++)
                {
                    var new_id = Convert.ToInt32(selected_row[i].Cells["new_id"].Value.ToString());

                    deleted = database.DeleteStudent(new_id);

                    if (string.IsNullOrWhiteSpace(deleted))
                        continue;
                    else {
                        msg.Show(deleted);
                        msg.ShowDialog();
                        break;
                    }
                }

                if (string.IsNullOrWhiteSpace(deleted))
                {
                    msg.Show("The Student has been successfully Deleted.");
                    msg.ShowDialog();
                }

                LoadStudents();

            }
            catch (Exception e)
            {
                msg.Show("There is an issue while deleting the Student. Error: " + e.Message);
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the table, then reselects rows by their previous grid positions. A negative
        /// position is treated as row 0, and row 0 is unselected first so it stays selected only
        /// when it is listed.
        /// </summary>
        public void ReloadData(List<int> selected_indexes)
        {
            LoadStudents();
            if (data_grid.Rows.Count > 0)
            {
                data_grid.Rows[0].Selected = false;
                for (var i = 0; i < selected_indexes.Count; i++)
                {
                    var selected_index = selected_indexes[i];
                    if (selected_index < 0)
                        selected_index = 0;
                    data_grid.Rows[selected_index].Selected = true;
                }
            }
            this.Focus();
        }

        /// <summary>
        /// Does the same reselection as ReloadData, but on the current rows without reloading from
        /// the database.
        /// </summary>
        public void RetainSelection(List<int> selected_indexes)
        {
            if (data_grid.Rows.Count > 0)
            {
                data_grid.Rows[0].Selected = false;
                for (var i = 0; i < selected_indexes.Count; i++)
                {
                    var selected_index = selected_indexes[i];
                    if (selected_index < 0)
                        selected_index = 0;
                    data_grid.Rows[selected_index].Selected = true;
                }
            }
            this.Focus();
        }

        /// <summary>
        /// Nothing changes when no f_box choice exists, or when the search text is blank for any
        /// choice other than "All" and "Balance". Each field choice matches the whole text exactly
        /// and also keeps the new_amount above 1 condition. For example, "Class" with the text A1
        /// gives: class_name = 'A1' and new_amount &gt; 1.
        /// </summary>
        private void ApplyFilter()
        {
            try
            {
                var search_by = f_box.Text.ToString();
                if (string.IsNullOrWhiteSpace(search_by))
                    return;
                var search = filter_text.Text.ToString();
                if (string.IsNullOrWhiteSpace(search) && search_by != "All" && search_by != "Balance")
                    return;
                // Each single quote is doubled so the text stays inside the quoted literal of the
                // RowFilter expression. For example, O'Neil becomes O''Neil.
                var safe_search = search.Replace("'", "''");

                if (search_by == "Admission Number")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("fees_amount = '{0}' and new_amount > {1}", safe_search, 1);
                }
                if (search_by == "Fee Type")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("amount = '{0}' and new_amount > {1}", safe_search, 1);
                }
                if (search_by == "Payment Status")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("pmt_status = '{0}' and new_amount > {1}", safe_search, 1);
                }
                if (search_by == "Student Name")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("stud_name = '{0}' and new_amount > {1}", safe_search, 1);
                }
                if (search_by == "Inv. Date")
                {
                    // This compares the DateTime column with the typed text, so the text must be a
                    // date form that DataView expressions can convert.
                    dt_all_fees.DefaultView.RowFilter = string.Format("new_payment_date = '{0}' and new_amount > {1}", safe_search, 1);
                }
                if (search_by == "Amount")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("new_amount = '{0}' and new_amount > {1}", safe_search, 1);
                }
                if (search_by == "Class")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("class_name = '{0}' and new_amount > {1}", safe_search, 1);
                }
                if (search_by == "All")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("new_amount > {0}", 1 );
                    filter_text.Text = "";
                }
                if (search_by == "Balance")
                {
                    dt_all_fees.DefaultView.RowFilter = string.Format("new_amount > {0}", 0);
                    filter_text.Text = "";
                }
                // Invalid filter text makes RowFilter throw, which lands in the catch below with
                // the count label unchanged.
                var c = data_grid.Rows.Count;
                total_labl.Text = "Total Rows: " + c.ToString();

            } catch (Exception e)
            {
                msg.Show("There is an issue while applying filters. Error: " + e.Message);
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Buttons are laid out left to right, each 10 pixels after the previous one.
        /// </summary>
        private void BestFit()
        {
            // With the designer sizes this gives 597 − 132 − 35 = 430 pixels for the grid.
            data_grid.Height = ClientSize.Height - this.tool_panel.Height - this.titles_panel.Height;
            // class_setup_button sits at Left 8, so adding its width plus 20 leaves about a
            // 12-pixel gap: 119 + 20 = 139. The next button then starts at 139 + 152 + 10 = 301.
            fee_type_setup_button.Left = this.class_setup_button.Width + 10 + 10;
            manage_student_button.Left = this.fee_type_setup_button.Left + this.fee_type_setup_button.Width + 10;
            delete_student_button.Left = this.manage_student_button.Left + this.manage_student_button.Width + 10;
            fees_payment_button.Left = this.delete_student_button.Left + this.delete_student_button.Width + 10;
            stud_history_button.Left = this.fees_payment_button.Left + this.fees_payment_button.Width + 10;
            customer_care_button.Left = this.stud_history_button.Left + this.stud_history_button.Width + 10;
            exit_button.Left = this.customer_care_button.Left + this.customer_care_button.Width + 10;
        }

        private void filter_text_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter applies the filter; typing alone leaves the view unchanged.
            if (e.KeyCode == Keys.Return)
            {
                ApplyFilter();
            }
        }
    }
}
