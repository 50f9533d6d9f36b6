/*
 * Lists classes from a SQLite data access object in a grid and lets the user add, rename and
 * delete them. Load opens the connection, sizes the controls and fills the grid. After each
 * successful add or rename, and after any delete run, FillControls reloads the grid and empties
 * the text box. Names are checked for duplicates against the grid rows, ignoring case, before the
 * database is called, and a non-empty response string from the database is shown as the error.
 * Closing the form closes the connection and passes the main form's originally selected row
 * indexes to its ReloadData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SchoolFeeSoftware
{
    public class frmManageClass : Form
    {
        // Form global variables
        frmMain form_main;
        /// <summary>
        /// Selected rows of the main form's grid at the time this dialog was opened. Only their
        /// indexes are read, when the form closes.
        /// </summary>
        DataGridViewSelectedRowCollection parent_form_selected_rows;
        /// <summary>
        /// One message box instance is shared by every handler. Each message is passed to Show and
        /// then displayed with ShowDialog. Dispose releases it.
        /// </summary>
        frmCustomMessageBox frm_msg_box;
        /// <summary>
        /// Created in Load, not in the constructor, so it is null until the form has loaded.
        /// </summary>
        DataAccess.SqliteDatabase database;

        /// <summary>
        /// The message box is created here so that it exists before Load might need it to report a
        /// connection failure.
        /// </summary>
        public frmManageClass(frmMain form_main, DataGridViewSelectedRowCollection parent_form_selected_rows)
        {
            InitializeComponent();
            this.form_main = form_main;
            this.parent_form_selected_rows = parent_form_selected_rows;

            frm_msg_box = new frmCustomMessageBox();
        }

        #region Events

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                string class_name = txtClassName.Text.ToString().Trim();

                if (!string.IsNullOrWhiteSpace(class_name))
                {
                    // pre-check for duplicate classes
                    bool duplicate_cls_found = false;
                    for (int i = 0; i < ctlGridView.Rows.Count; i++)
                    {
                        // The trimmed input is compared to each grid cell in upper case, so "
                        // grade 1 " trims to "grade 1" and matches a row "GRADE 1". Only rows
                        // loaded by the last FillControls are checked.
                        if (ctlGridView.Rows[i].Cells["class_name"].Value.ToString().ToUpper() == class_name.ToUpper())
                        {
                            duplicate_cls_found = true;
                            frm_msg_box.Show("Class name '" + class_name + "' already exists !");
                            frm_msg_box.ShowDialog();
                            break;
                        }
                    }

                    // if no duplicate classes found then add new record
                    if (duplicate_cls_found == false)
                    {
                        // An empty or whitespace response means the insert worked. The grid is
                        // reloaded only in that case, so a failed insert leaves the typed name in
                        // the text box.
                        string responce = database.InsertClass(class_name);
                        if (!string.IsNullOrWhiteSpace(responce))
                        {
                            frm_msg_box.Show(responce);
                            frm_msg_box.ShowDialog();
                        }
                        else
                        {
                            frm_msg_box.Show("Class successfully added !");
                            frm_msg_box.ShowDialog();
                            FillControls();
                        }
                    }
                }
                else
                {
                    frm_msg_box.Show("Class name is required !");
                    frm_msg_box.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                frm_msg_box.Show("Error: " + ex.Message);
                frm_msg_box.ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ctlGridView.SelectedRows.Count != 0)
                {
                    bool class_is_assigned_to_student = false;

                    DataGridViewSelectedRowCollection rows = ctlGridView.SelectedRows;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        // The hidden class_cd column holds the integer key. A value that does not
                        // convert throws, and the outer catch shows it as an error.
                        int int_class_cd = Convert.ToInt32(rows[i].Cells["class_cd"].Value.ToString());

                        // Every selected class is checked before any is deleted, so one assigned
                        // class blocks the whole batch. A false result from IsClassUnassigned is
                        // taken to mean the class is assigned to a student.
                        class_is_assigned_to_student = !database.IsClassUnassigned(int_class_cd);
                        if (class_is_assigned_to_student)
                        {
                            string class_txt = rows[i].Cells["class_name"].Value.ToString().Trim();
                            frm_msg_box.Show("Class '" + class_txt + "' is already assigned to a student !");
                            frm_msg_box.ShowDialog();
                            break;
                        }
                    }

                    // Deletion starts only if the first pass found no assigned class, so the batch
                    // is either checked in full or blocked before anything is deleted.
                    if (!class_is_assigned_to_student)
                    {
                        string responce = "";
                        // Deleting stops at the first non-empty response. Classes deleted before
                        // that stay deleted. For example, with three rows selected and the second
                        // failing, the first is gone, the third is untouched and the error is
                        // shown.
                        for (int i = 0; i < rows.Count; i++)
                        {
                            int int_cls_cd = Convert.ToInt32(rows[i].Cells["class_cd"].Value.ToString());
                            responce = database.DeleteClass(int_cls_cd);
                            if (!string.IsNullOrWhiteSpace(responce))
                            {
                                break;
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(responce))
                        {
                            frm_msg_box.Show(responce);
                            frm_msg_box.ShowDialog();
                        }
                        else
                        {
                            frm_msg_box.Show("Class successfully deleted !");
                            frm_msg_box.ShowDialog();
                        }

                        // The grid is reloaded whether or not a delete failed, so it shows
                        // whichever classes were actually removed.
                        FillControls();
                    }
                }
                else
                {
                    frm_msg_box.Show("Please select the class you want to delete !");
                    frm_msg_box.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                frm_msg_box.Show("Error: " + ex.Message);
                frm_msg_box.ShowDialog();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (ctlGridView.SelectedRows.Count == 0)
                {
                    frm_msg_box.Show("Please select the grid row that you want to update !");
                    frm_msg_box.ShowDialog();
                }
                else if (ctlGridView.SelectedRows.Count > 1)
                {
                    frm_msg_box.Show("Please select only one row that you want to update !");
                    frm_msg_box.ShowDialog();
                }
                else
                {
                    // Exactly one row is selected here, so SelectedRows[0] is the class being
                    // renamed.
                    int int_class_cd = Convert.ToInt32(ctlGridView.SelectedRows[0].Cells["class_cd"].Value.ToString().Trim());
                    string existing_class_name = ctlGridView.SelectedRows[0].Cells["class_name"].Value.ToString().Trim();
                    string updated_class_name = txtClassName.Text.ToString().Trim();

                    if (string.IsNullOrWhiteSpace(updated_class_name))
                    {
                        frm_msg_box.Show("Class name is required !");
                        frm_msg_box.ShowDialog();
                    }
                    else if (updated_class_name != existing_class_name)
                    {
                        // pre-check for duplicate classes
                        bool duplicate_cls_found = false;
                        for (int i = 0; i < ctlGridView.Rows.Count; i++)
                        {
                            // Like the one in Submit, this comparison ignores case. The selected
                            // row, the one being renamed, is passed over.
                            if (ctlGridView.Rows[i].Cells["class_name"].Value.ToString().ToUpper() == updated_class_name.ToUpper() && !ctlGridView.Rows[i].Selected)
                            {
                                duplicate_cls_found = true;
                                frm_msg_box.Show("Class name '" + updated_class_name + "' already exists !");
                                frm_msg_box.ShowDialog();
                                break;
                            }
                        }

                        // if no duplicate classes found then update record
                        if (duplicate_cls_found == false)
                        {
                            string responce = database.UpdateClass(int_class_cd, updated_class_name);

                            if (!string.IsNullOrWhiteSpace(responce))
                            {
                                frm_msg_box.Show(responce);
                                frm_msg_box.ShowDialog();
                            }
                            else
                            {
                                frm_msg_box.Show("Class successfully updated !");
                                frm_msg_box.ShowDialog();
                                FillControls();
                            }
                        }
                    }
                    else
                    {
                        frm_msg_box.Show("Same class name is available in database !");
                        frm_msg_box.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                frm_msg_box.Show("Error: " + ex.Message);
                frm_msg_box.ShowDialog();
            }
        }

        /// <summary>
        /// Called at the end of FillControls, so every reload leaves the text box empty.
        /// </summary>
        void ClearTextboxes()
        {
            txtClassName.Text = "";
        }

        /// <summary>
        /// Copies the first selected row's name into the text box so it can be edited and then
        /// submitted through Update.
        /// </summary>
        private void ctlGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Binding and ClearSelection inside FillControls raise SelectionChanged during Load.
            // The guard keeps the text box untouched until the first fill has finished.
            if (form_loaded)
            {
                if (ctlGridView.SelectedRows != null && ctlGridView.SelectedRows.Count > 0)
                {
                    txtClassName.Text = ctlGridView.SelectedRows[0].Cells["class_name"].Value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Besides the designer container, this also disposes the shared message box, which the
        /// form created itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            if (disposing) { frm_msg_box.Dispose(); }
            base.Dispose(disposing);
        }

        private void frmManageClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            database.CloseConnection();

            // Getting the index of selected grid rows
            List<int> selected_row_indexes = new List<int>();
            // Only the row indexes are collected and handed to ReloadData on the main form.
            for (int i = 0; i < parent_form_selected_rows.Count; i++)
            {
                selected_row_indexes.Add(parent_form_selected_rows[i].Index);
            }

            // finally refreshing the parent window
            form_main.ReloadData(selected_row_indexes);
        }

        /// <summary>
        /// Set true only after the connection opens and the first FillControls runs. If opening
        /// fails it stays false, and grid selection never fills the text box.
        /// </summary>
        bool form_loaded = false;
        private void frmManageClass_Load(object sender, EventArgs e)
        {
            form_loaded = false;

            database = new DataAccess.SqliteDatabase();

            // establishing database connection
            string responce = database.OpenConnection();
            // An empty response means the connection opened. Otherwise the error is shown and the
            // grid is neither sized nor filled.
            if (string.IsNullOrWhiteSpace(responce))
            {
                ResizeAndRelocateControls();
                FillControls();
                form_loaded = true;
            }
            else
            {
                frm_msg_box.Show(responce);
                frm_msg_box.ShowDialog();
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the grid from LoadClasses. Setting DataSource to null drops the old binding.
        /// Turning AutoGenerateColumns off means only the two columns defined here are shown. Their
        /// DataPropertyName values must match the DataTable column names for the cells to bind.
        /// </summary>
        void FillControls()
        {
            try
            {
                DataTable _data = database.LoadClasses();

                // Clear out columns & data
                ctlGridView.DataSource = null;
                ctlGridView.AutoGenerateColumns = false;

                // Set out columns
                ctlGridView.ColumnCount = 2;
                // Kept hidden rather than removed, because Delete and Update read the key from
                // Cells["class_cd"].
                ctlGridView.Columns[0].Name = "class_cd"; ctlGridView.Columns[0].HeaderText = "class_cd"; ctlGridView.Columns[0].DataPropertyName = "class_cd"; ctlGridView.Columns[0].Visible = false;
                ctlGridView.Columns[1].Name = "class_name"; ctlGridView.Columns[1].HeaderText = "Class Name"; ctlGridView.Columns[1].DataPropertyName = "class_name";

                // finally assigning datasource object to datagridview object
                ctlGridView.DataSource = _data;
                // Leaves no row preselected after a reload, so Update and Delete need a fresh
                // selection from the user.
                ctlGridView.ClearSelection();
                ctlGridView.Refresh();

                // finally clearning out the textboxes
                ClearTextboxes();
            }
            catch (Exception ex)
            {
                frm_msg_box.Show("Error: " + ex.Message);
                frm_msg_box.ShowDialog();
            }
        }

        /// <summary>
        /// Stretches the grid to fill the space below the header and between its own header and
        /// footer. With the designer sizes, the main panel is 483 - 106 = 377 and the grid is 377 -
        /// 33 - 52 = 292. The buttons are then laid out 10 pixels apart: Update at 8 + 120 + 10 =
        /// 138, Delete at 268, and Close at 268 + 127 + 10 = 405.
        /// </summary>
        void ResizeAndRelocateControls()
        {
            // Setting controlrs size for dynamic stretch
            panelMainContainer.Height = this.ClientSize.Height - panelHeaderContainer.Height;
            ctlGridView.Height = panelMainContainer.Height - xpbFormHeader.Height - panelFooterContainer.Height;

            // Relocating buttons close to each other
            btnUpdate.Left = btnSubmit.Left + btnSubmit.Width + 10;
            btnDelete.Left = btnUpdate.Left + btnUpdate.Width + 10;
            btnClose.Left = btnDelete.Left + btnDelete.Width + 10;
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Button btnSubmit;
        private Panel panelGridContainer;
        private DataGridView ctlGridView;
        private Panel xpbFormHeader;
        private Label lblGridHeader;
        private Panel panelFooterContainer;
        private Button btnDelete;
        private Button btnUpdate;
        private Button btnClose;
        private Panel panelMainContainer;
        private TextBox txtClassName;
        private Label lblClassName;
        private Panel panelFormHeader;
        private Label lblFormHeader;
        private Panel panelHeaderContainer;
        private Panel panelInputContainer;

        /// <summary>
        /// Wires the click, selection, load and closing handlers. The grid is read-only and uses
        /// full-row selection. It has user-added rows switched off, so no blank placeholder row
        /// appears in Rows for the duplicate loops to call ToString on.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.btnSubmit = new Button();
            this.panelGridContainer = new Panel();
            this.ctlGridView = new DataGridView();
            this.xpbFormHeader = new Panel();
            this.lblGridHeader = new Label();
            this.panelFooterContainer = new Panel();
            this.btnDelete = new Button();
            this.btnUpdate = new Button();
            this.btnClose = new Button();
            this.panelMainContainer = new Panel();
            this.txtClassName = new TextBox();
            this.lblClassName = new Label();
            this.panelFormHeader = new Panel();
            this.lblFormHeader = new Label();
            this.panelHeaderContainer = new Panel();
            this.panelInputContainer = new Panel();
            this.panelGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlGridView)).BeginInit();
            this.xpbFormHeader.SuspendLayout();
            this.panelFooterContainer.SuspendLayout();
            this.panelMainContainer.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.panelHeaderContainer.SuspendLayout();
            this.panelInputContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.AutoSize = true;
            this.btnSubmit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = Color.Gray;
            this.btnSubmit.Location = new Point(8, 6);
            this.btnSubmit.Margin = new Padding(2);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(120, 40);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // panelGridContainer
            // 
            this.panelGridContainer.AutoSize = true;
            this.panelGridContainer.Controls.Add(this.ctlGridView);
            this.panelGridContainer.Dock = DockStyle.Fill;
            this.panelGridContainer.Location = new Point(0, 33);
            this.panelGridContainer.Margin = new Padding(2);
            this.panelGridContainer.Name = "panelGridContainer";
            this.panelGridContainer.Padding = new Padding(4);
            this.panelGridContainer.Size = new Size(608, 287);
            this.panelGridContainer.TabIndex = 100;
            // 
            // ctlGridView
            // 
            this.ctlGridView.AllowUserToAddRows = false;
            this.ctlGridView.AllowUserToDeleteRows = false;
            this.ctlGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.ctlGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctlGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ctlGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ctlGridView.BackgroundColor = SystemColors.Window;
            this.ctlGridView.BorderStyle = BorderStyle.None;
            this.ctlGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.Gray;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.Window;
            dataGridViewCellStyle2.Padding = new Padding(5);
            dataGridViewCellStyle2.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.ctlGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctlGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.Gray;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.Window;
            dataGridViewCellStyle3.Padding = new Padding(5);
            dataGridViewCellStyle3.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.ctlGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.ctlGridView.Dock = DockStyle.Top;
            this.ctlGridView.GridColor = SystemColors.Window;
            this.ctlGridView.Location = new Point(4, 4);
            this.ctlGridView.Margin = new Padding(2);
            this.ctlGridView.Name = "ctlGridView";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.Gray;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.Window;
            dataGridViewCellStyle4.Padding = new Padding(5);
            dataGridViewCellStyle4.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.ctlGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new Padding(5);
            dataGridViewCellStyle5.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.ctlGridView.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.ctlGridView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.ctlGridView.RowTemplate.DefaultCellStyle.BackColor = SystemColors.Window;
            this.ctlGridView.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctlGridView.RowTemplate.DefaultCellStyle.ForeColor = SystemColors.WindowText;
            this.ctlGridView.RowTemplate.DefaultCellStyle.Padding = new Padding(5);
            this.ctlGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Gray;
            this.ctlGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = SystemColors.Window;
            this.ctlGridView.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.ctlGridView.RowTemplate.Height = 35;
            this.ctlGridView.RowTemplate.ReadOnly = true;
            this.ctlGridView.RowTemplate.Resizable = DataGridViewTriState.False;
            this.ctlGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ctlGridView.Size = new Size(600, 90);
            this.ctlGridView.TabIndex = 100;
            this.ctlGridView.SelectionChanged += new EventHandler(this.ctlGridView_SelectionChanged);
            // 
            // xpbFormHeader
            // 
            this.xpbFormHeader.AutoSize = true;
            this.xpbFormHeader.BackColor = Color.Gray;
            this.xpbFormHeader.Controls.Add(this.lblGridHeader);
            this.xpbFormHeader.Dock = DockStyle.Top;
            this.xpbFormHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xpbFormHeader.ForeColor = SystemColors.Window;
            this.xpbFormHeader.Location = new Point(0, 0);
            this.xpbFormHeader.Margin = new Padding(2);
            this.xpbFormHeader.Name = "xpbFormHeader";
            this.xpbFormHeader.Padding = new Padding(4);
            this.xpbFormHeader.Size = new Size(608, 33);
            this.xpbFormHeader.TabIndex = 100;
            // 
            // lblGridHeader
            // 
            this.lblGridHeader.AutoSize = true;
            this.lblGridHeader.Dock = DockStyle.Top;
            this.lblGridHeader.Font = new Font("Microsoft Sans Serif", 16.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGridHeader.ForeColor = SystemColors.Window;
            this.lblGridHeader.Location = new Point(4, 4);
            this.lblGridHeader.Margin = new Padding(2, 0, 2, 0);
            this.lblGridHeader.Name = "lblGridHeader";
            this.lblGridHeader.Size = new Size(89, 25);
            this.lblGridHeader.TabIndex = 100;
            this.lblGridHeader.Text = "Classes";
            this.lblGridHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelFooterContainer
            // 
            this.panelFooterContainer.AutoSize = true;
            this.panelFooterContainer.BackColor = Color.Gray;
            this.panelFooterContainer.Controls.Add(this.btnDelete);
            this.panelFooterContainer.Controls.Add(this.btnUpdate);
            this.panelFooterContainer.Controls.Add(this.btnSubmit);
            this.panelFooterContainer.Controls.Add(this.btnClose);
            this.panelFooterContainer.Dock = DockStyle.Bottom;
            this.panelFooterContainer.ForeColor = SystemColors.Window;
            this.panelFooterContainer.Location = new Point(0, 320);
            this.panelFooterContainer.Margin = new Padding(2);
            this.panelFooterContainer.Name = "panelFooterContainer";
            this.panelFooterContainer.Padding = new Padding(4);
            this.panelFooterContainer.Size = new Size(608, 52);
            this.panelFooterContainer.TabIndex = 100;
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = true;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.Gray;
            this.btnDelete.Location = new Point(262, 6);
            this.btnDelete.Margin = new Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(127, 40);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AutoSize = true;
            this.btnUpdate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColor = Color.Gray;
            this.btnUpdate.Location = new Point(135, 6);
            this.btnUpdate.Margin = new Padding(2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(120, 40);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.Gray;
            this.btnClose.Location = new Point(396, 6);
            this.btnClose.Margin = new Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 40);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panelMainContainer
            // 
            this.panelMainContainer.BackColor = SystemColors.Window;
            this.panelMainContainer.Controls.Add(this.panelGridContainer);
            this.panelMainContainer.Controls.Add(this.xpbFormHeader);
            this.panelMainContainer.Controls.Add(this.panelFooterContainer);
            this.panelMainContainer.Dock = DockStyle.Bottom;
            this.panelMainContainer.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelMainContainer.Location = new Point(0, 111);
            this.panelMainContainer.Margin = new Padding(2);
            this.panelMainContainer.Name = "panelMainContainer";
            this.panelMainContainer.Size = new Size(608, 372);
            this.panelMainContainer.TabIndex = 100;
            // 
            // txtClassName
            // 
            this.txtClassName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtClassName.Location = new Point(120, 20);
            this.txtClassName.Margin = new Padding(2);
            this.txtClassName.MaxLength = 50;
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new Size(226, 26);
            this.txtClassName.TabIndex = 0;
            // 
            // lblClassName
            // 
            this.lblClassName.AutoSize = true;
            this.lblClassName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClassName.Location = new Point(19, 24);
            this.lblClassName.Margin = new Padding(2, 0, 2, 0);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new Size(94, 18);
            this.lblClassName.TabIndex = 100;
            this.lblClassName.Text = "Class Name";
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.AutoSize = true;
            this.panelFormHeader.BackColor = Color.Gray;
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = DockStyle.Top;
            this.panelFormHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelFormHeader.ForeColor = SystemColors.Window;
            this.panelFormHeader.Location = new Point(0, 0);
            this.panelFormHeader.Margin = new Padding(2);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Padding = new Padding(4);
            this.panelFormHeader.Size = new Size(608, 33);
            this.panelFormHeader.TabIndex = 100;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.AutoSize = true;
            this.lblFormHeader.Dock = DockStyle.Top;
            this.lblFormHeader.Font = new Font("Microsoft Sans Serif", 16.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = SystemColors.Window;
            this.lblFormHeader.Location = new Point(4, 4);
            this.lblFormHeader.Margin = new Padding(2, 0, 2, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new Size(150, 25);
            this.lblFormHeader.TabIndex = 100;
            this.lblFormHeader.Text = "Manage Class";
            this.lblFormHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelHeaderContainer
            // 
            this.panelHeaderContainer.AutoSize = true;
            this.panelHeaderContainer.BackColor = SystemColors.Window;
            this.panelHeaderContainer.Controls.Add(this.panelInputContainer);
            this.panelHeaderContainer.Controls.Add(this.panelFormHeader);
            this.panelHeaderContainer.Dock = DockStyle.Top;
            this.panelHeaderContainer.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelHeaderContainer.Location = new Point(0, 0);
            this.panelHeaderContainer.Margin = new Padding(2);
            this.panelHeaderContainer.Name = "panelHeaderContainer";
            this.panelHeaderContainer.Size = new Size(608, 106);
            this.panelHeaderContainer.TabIndex = 100;
            // 
            // panelInputContainer
            // 
            this.panelInputContainer.BackColor = SystemColors.Window;
            this.panelInputContainer.Controls.Add(this.txtClassName);
            this.panelInputContainer.Controls.Add(this.lblClassName);
            this.panelInputContainer.Dock = DockStyle.Bottom;
            this.panelInputContainer.Location = new Point(0, 33);
            this.panelInputContainer.Margin = new Padding(2);
            this.panelInputContainer.Name = "panelInputContainer";
            this.panelInputContainer.Size = new Size(608, 73);
            this.panelInputContainer.TabIndex = 100;
            // 
            // frmManageClass
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(608, 483);
            this.ControlBox = false;
            this.Controls.Add(this.panelMainContainer);
            this.Controls.Add(this.panelHeaderContainer);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageClass";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.frmManageClass_FormClosing);
            this.Load += new EventHandler(this.frmManageClass_Load);
            this.panelGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlGridView)).EndInit();
            this.xpbFormHeader.ResumeLayout(false);
            this.xpbFormHeader.PerformLayout();
            this.panelFooterContainer.ResumeLayout(false);
            this.panelFooterContainer.PerformLayout();
            this.panelMainContainer.ResumeLayout(false);
            this.panelMainContainer.PerformLayout();
            this.panelFormHeader.ResumeLayout(false);
            this.panelFormHeader.PerformLayout();
            this.panelHeaderContainer.ResumeLayout(false);
            this.panelHeaderContainer.PerformLayout();
            this.panelInputContainer.ResumeLayout(false);
            this.panelInputContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
