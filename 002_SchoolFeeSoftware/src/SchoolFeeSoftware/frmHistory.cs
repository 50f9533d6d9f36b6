/*
 * Shows, read-only, the fee rows of the students selected on the main screen. The constructor
 * keeps the caller's selected grid rows and fee table. On Load, FillControls defines seven fixed
 * grid columns and collects the selected students' cnt_id values. It then copies the matching rows
 * into a new table with the same schema and binds the grid to that copy. The Close button only
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SchoolFeeSoftware
{
    /// <summary>
    /// Read-only list of the fee rows that belong to the students selected on the main screen. It
    /// works on the fee table the main screen has loaded and changes no data.
    /// </summary>
    public class frmHistory : Form
    {
        /// <summary>
        /// Each of these rows needs a cnt_id cell with a non-null value, because FillControls calls
        /// ToString on it.
        /// </summary>
        DataGridViewSelectedRowCollection parent_form_selected_rows;
        DataTable dt_all_fees;

        public frmHistory(frmMain form_main, DataGridViewSelectedRowCollection parent_form_selected_rows, DataTable dt_all_fees)
        {
            InitializeComponent();
            this.parent_form_selected_rows = parent_form_selected_rows;
            this.dt_all_fees = dt_all_fees;
        }

        #region Events

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmHistory_Load(object sender, EventArgs e)
        {
            FillControls();
        }

        #endregion

        #region Methods

        void FillControls()
        {
            ctlGridView.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only these seven columns appear, each filled through
            // its DataPropertyName. Table columns not named here, such as cnt_id, stay hidden but
            // are still copied.
            ctlGridView.ColumnCount = 7;
            ctlGridView.Columns[0].Name = "stud_name"; ctlGridView.Columns[0].HeaderText = "Student Name"; ctlGridView.Columns[0].DataPropertyName = "stud_name";
            ctlGridView.Columns[1].Name = "class_name"; ctlGridView.Columns[1].HeaderText = "Class"; ctlGridView.Columns[1].DataPropertyName = "class_name";
            ctlGridView.Columns[2].Name = "amount"; ctlGridView.Columns[2].HeaderText = "Fee Type"; ctlGridView.Columns[2].DataPropertyName = "amount";
            ctlGridView.Columns[3].Name = "new_amount"; ctlGridView.Columns[3].HeaderText = "Amount"; ctlGridView.Columns[3].DataPropertyName = "new_amount";
            ctlGridView.Columns[4].Name = "new_payment_date"; ctlGridView.Columns[4].HeaderText = "Inv. Date"; ctlGridView.Columns[4].DataPropertyName = "new_payment_date";
            // The format only takes effect when the cell value is a DateTime; a value stored as a
            // string is shown as it is.
            ctlGridView.Columns[4].DefaultCellStyle.Format = "yyyy-MM-dd";
            ctlGridView.Columns[5].Name = "pmt_status"; ctlGridView.Columns[5].HeaderText = "Payment Status"; ctlGridView.Columns[5].DataPropertyName = "pmt_status";
            ctlGridView.Columns[6].Name = "status"; ctlGridView.Columns[6].HeaderText = "Status"; ctlGridView.Columns[6].DataPropertyName = "status";

            // The table is null while the main list has never loaded; the grid then stays empty.
            if (dt_all_fees == null)
            {
                return;
            }

            // The students are told apart by cnt_id; with no selection every row is listed.
            List<string> student_ids = new List<string>();
            for (int i = 0; i < parent_form_selected_rows.Count; i++)
            {
                // Both sides are trimmed so that padded ids still match. The comparison is ordinal
                // string equality, so "07" does not match "7".
                student_ids.Add(parent_form_selected_rows[i].Cells["cnt_id"].Value.ToString().Trim());
            }

            // The rows are copied, so the main screen's view and filter stay as they are.
            DataTable history = dt_all_fees.Clone();
            foreach (DataRow r in dt_all_fees.Rows)
            {
                // For example, a selection with ids "3" and "12" keeps only the rows whose trimmed
                // cnt_id equals one of those two strings.
                if (student_ids.Count == 0 || student_ids.Contains(r["cnt_id"].ToString().Trim()))
                {
                    history.ImportRow(r);
                }
            }

            ctlGridView.DataSource = history;
            // Binding a data source selects the first row, so the selection is cleared and the
            // list opens with nothing highlighted.
            ctlGridView.ClearSelection();
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Panel panelHeader;
        private Label lblFormHeader;
        private DataGridView ctlGridView;
        private Panel panelFooter;
        private Button btnClose;

        /// <summary>
        /// components is never filled in this class, so only base.Dispose does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before the footer and the header. Docking is applied from the
        /// last-added control backwards, so the header and footer take their edges first and the
        /// Fill grid gets the space between them.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panelHeader = new Panel();
            this.lblFormHeader = new Label();
            this.ctlGridView = new DataGridView();
            this.panelFooter = new Panel();
            this.btnClose = new Button();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlGridView)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = Color.Gray;
            this.panelHeader.Controls.Add(this.lblFormHeader);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Padding = new Padding(4);
            this.panelHeader.Size = new Size(808, 46);
            this.panelHeader.TabIndex = 100;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.Dock = DockStyle.Fill;
            this.lblFormHeader.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = SystemColors.Window;
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.TabIndex = 100;
            this.lblFormHeader.Text = "Manage History";
            this.lblFormHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlGridView
            // 
            this.ctlGridView.AllowUserToAddRows = false;
            this.ctlGridView.AllowUserToDeleteRows = false;
            this.ctlGridView.AllowUserToResizeRows = false;
            this.ctlGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ctlGridView.BackgroundColor = SystemColors.Window;
            this.ctlGridView.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.BackColor = Color.Gray;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.Window;
            this.ctlGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ctlGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.Window;
            this.ctlGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.ctlGridView.Dock = DockStyle.Fill;
            this.ctlGridView.EnableHeadersVisualStyles = false;
            this.ctlGridView.Name = "ctlGridView";
            this.ctlGridView.ReadOnly = true;
            this.ctlGridView.RowHeadersVisible = false;
            this.ctlGridView.RowTemplate.Height = 35;
            this.ctlGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ctlGridView.TabIndex = 100;
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = Color.Gray;
            this.panelFooter.Controls.Add(this.btnClose);
            this.panelFooter.Dock = DockStyle.Bottom;
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Padding = new Padding(4);
            this.panelFooter.Size = new Size(808, 52);
            this.panelFooter.TabIndex = 100;
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.Gray;
            this.btnClose.Location = new Point(8, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 40);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmHistory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(808, 483);
            this.ControlBox = false;
            this.Controls.Add(this.ctlGridView);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHistory";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmHistory_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlGridView)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
