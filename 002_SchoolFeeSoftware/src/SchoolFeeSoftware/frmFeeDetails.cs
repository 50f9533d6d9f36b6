/*
 * Runs a modal fee screen for the first student row selected in the main form, storing and showing
 * that student's deposits through DataAccess.SqliteDatabase. Load opens the connection, fills the
 * header labels and payment-method list, then loads the deposit history into the grid and sums its
 * amounts into the footer labels. Typing in the fee, discount or outstanding boxes recomputes the
 * deposit, and save validates the entries, inserts a row and reloads the history. Cancel, detail
 * view and reprint act on the rows selected in the grid; reprint writes an A4 PDF slip with
 * iTextSharp and opens it. DBClass exists only from Load until FormClosing closes it, and closing
 * asks the main form to reload with its old selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

// PDF generation
using iTextSharp.text;
using iTextSharp.text.pdf;

// String table used for all messages and control names
using dbg = Resources.StringTable;

namespace SchoolFeeSoftware
{
    /// <summary>
    /// Most handlers and helpers wrap their work in a try block and show the exception text through
    /// custom_message_box, so a failed parse or database call shows a message instead of ending the
    /// form.
    /// </summary>
    public class frmFeeDetails : Form
    {
        // Global Variables
        private frmMain parent_form;
        /// <summary>
        /// Rows selected in the main form's grid. Only the first row is read for the student id,
        /// school code and names, while FormClosing uses every row's Index to restore the main
        /// form's selection.
        /// </summary>
        private DataGridViewSelectedRowCollection parent_form_selected_rows;
        /// <summary>
        /// One message box instance, created in the constructor and reused for every message the
        /// form shows.
        /// </summary>
        private frmCustomMessageBox custom_message_box;
        /// <summary>
        /// Stays null until Load creates it, so any method that touches the database depends on
        /// Load having run first. FormClosing calls CloseConnection on it.
        /// </summary>
        private DataAccess.SqliteDatabase DBClass = null;

        // Data Base datatable
        private DataTable db_fee_detail;

        //Panel and  Controls
        private System.Windows.Forms.Panel pnl_top;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Panel pnl_header_fee_Details;
        private System.Windows.Forms.Label lbl_add_fee;
        private System.Windows.Forms.Panel pnl_2ndheader;
        private System.Windows.Forms.DateTimePicker dtp_deposit_date;
        private System.Windows.Forms.TextBox txt_Discount;
        private System.Windows.Forms.TextBox txt_fee_Remarks;
        private System.Windows.Forms.TextBox txt_ActualDeposit;
        private System.Windows.Forms.TextBox txt_FeeAmount;
        private System.Windows.Forms.Label lbl_fee_amount;
        private System.Windows.Forms.Label lbl_deposit_date;
        private System.Windows.Forms.Label lbl_discount;
        private System.Windows.Forms.Label lbl_outstanding;
        private System.Windows.Forms.Label lbl_actual_deposit;
        private System.Windows.Forms.Label lbl_remarks;
        private System.Windows.Forms.Label lbl_student_name;
        private System.Windows.Forms.Label lbl_towards;
        private System.Windows.Forms.Label lbl_school_name;
        private System.Windows.Forms.DateTimePicker dtp_towards;
        private System.Windows.Forms.TextBox txt_Outstanding;

        private System.Windows.Forms.Panel pnl_middle_details;
        private System.Windows.Forms.Panel pnl_data_grid_header;
        private System.Windows.Forms.Label lbl_fee_history;
        private System.Windows.Forms.Panel pnl_data_grid_footer1;
        private System.Windows.Forms.Button btn_ExitFee;
        private System.Windows.Forms.Panel pnl_data_grid;
        private System.Windows.Forms.DataGridView gv_ShowData;
        private System.Windows.Forms.Label lbl_separator;
        private System.Windows.Forms.Label lbl_spacer;
        private System.Windows.Forms.Button btn_cancel_further_deposits;
        private System.Windows.Forms.Label lbl_payment_method;
        private System.Windows.Forms.ComboBox cmb_payment_method;
        private System.Windows.Forms.Button btn_detail_view;
        private System.Windows.Forms.Label lbl_amount_due_against_discount;
        private System.Windows.Forms.Label lbl_amount_due_against_fee;
        private System.Windows.Forms.Label lbl_total_discount_given;
        private System.Windows.Forms.Label lbl_total_fee_deposited;
        private System.Windows.Forms.Label lbl_count;
        private System.Windows.Forms.Button btn_reprint;

        // Filter variables
        private int student_id_filter = 0;
        /// <summary>
        /// Refreshed from the parent row on each history reload, together with student_id_filter,
        /// which is the value passed to LoadFeeDeposits.
        /// </summary>
        private int school_code_filter = 0;
        /// <summary>
        /// Comes from the constructor and is printed as the centred title of the PDF slip.
        /// </summary>
        private string school_name_filter = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /*
        =============================================================================
         Constructor for Fee Details Form
        =============================================================================
        */
        public frmFeeDetails(frmMain form_main, DataGridViewSelectedRowCollection parent_form_selected_rows, string school_name)
        {
            // Builds the controls and wires their handlers. Load fires only once the form is first
            // shown, so the fields assigned below are already set by the time it runs.
            InitializeComponent();
            this.parent_form = form_main;
            this.parent_form_selected_rows = parent_form_selected_rows;
            this.school_name_filter = school_name;
            this.custom_message_box = new frmCustomMessageBox();
        }

        /*
        =============================================================================
         Close the form.
        =============================================================================
        */
        private void btn_ExitFee_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /*
        =============================================================================
         Cancel the selected deposits.
        =============================================================================
        */
        private void btn_cancel_further_deposits_Click(object sender, EventArgs e)
        {
            // This handler returns as soon as the string-table check is true, while the save,
            // reprint and detail handlers run their body only when their check is true.
            if (dbg.PlsDseEhZM(88)) return;
            try
            {
                // The first parent row's column kwRDdfXfFS(10724) is read as an int, and zero
                // blocks cancellation. The save handler reads the same column but needs it to be
                // nonzero.
                if (Convert.ToInt32(this.parent_form_selected_rows[0].Cells[dbg.kwRDdfXfFS(10724)].Value.ToString().Trim()) == 0)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(15290));
                    this.custom_message_box.ShowDialog();
                }
                else if (this.gv_ShowData.SelectedRows.Count == 0)
                {
                    // At least one history row must be selected; several rows may be cancelled at
                    // once.
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(15372));
                    this.custom_message_box.ShowDialog();
                }
                else if (MessageBox.Show(
                     dbg.kwRDdfXfFS(15464),
                    dbg.kwRDdfXfFS(15566),
                     MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    cancel_selected_deposits();
                }
            }
            catch (Exception exce)
            {
                // A null or non-numeric parent cell in the first check throws and lands here.
                this.custom_message_box.Show( dbg.kwRDdfXfFS(1010) + exce.Message);
                this.custom_message_box.ShowDialog();
            }
        }

        /*
        =============================================================================
         Save a new deposit.
        =============================================================================
        */
        private void btn_save_Click(object sender, EventArgs e)
        {
            // The save path runs only when this check returns true.
            if (dbg.PlsDseEhZM(92))
            {
                // The number of rows already in the history grid limits new deposits. With three
                // or more rows the save is refused and the entry fields are cleared; with zero,
                // one or two rows the parent-row check below runs next.
                if (this.gv_ShowData.Rows.Count >= 3)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(15602));
                    this.custom_message_box.ShowDialog();
                    this.ResetFeeEntryFields();
                }
                else if (Convert.ToInt32(this.parent_form_selected_rows[0].Cells[dbg.kwRDdfXfFS(10724)].Value.ToString()) != 0)
                {
                    // Reached only when the parent row's column kwRDdfXfFS(10724) parses to a
                    // nonzero value; zero falls through to the message below. This handler has no
                    // try block of its own.
                    save_fee_details();
                }
                else
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(15778));
                    this.custom_message_box.ShowDialog();
                }
            }
        }

        /*
        =============================================================================
         Print slip of the selected deposit.
        =============================================================================
        */
        private void btn_reprint_Click(object sender, EventArgs e)
        {
            if (dbg.PlsDseEhZM(96))
            {
                try
                {
                    // A reprint needs exactly one selected row. Zero rows and several rows each
                    // get their own message.
                    if (this.gv_ShowData.SelectedRows.Count == 0)
                    {
                        this.custom_message_box.Show(dbg.kwRDdfXfFS(15862));
                        this.custom_message_box.ShowDialog();
                    }
                    else if (this.gv_ShowData.SelectedRows.Count > 1)
                    {
                        this.custom_message_box.Show(dbg.kwRDdfXfFS(15954));
                        this.custom_message_box.ShowDialog();
                    }
                    else
                    {
                        // The slip reads only the first selected row, so the single-selection rule
                        // above guarantees it is the row the user picked.
                        print_detailed_fee_deposited_slip();
                    }
                }
                catch (Exception exce)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(16054) + exce.Message);
                    this.custom_message_box.ShowDialog();
                }
            }
        }


        /*
        =============================================================================
         Show the cancellation status of the selected deposit.
        =============================================================================
        */
        private void btn_detail_view_Click(object sender, EventArgs e)
        {
            if (dbg.PlsDseEhZM(100))
            {
                try
                {
                    if (this.gv_ShowData.SelectedRows.Count == 0)
                    {
                        this.custom_message_box.Show(dbg.kwRDdfXfFS(16138));
                        this.custom_message_box.ShowDialog();
                    }
                    else if (this.gv_ShowData.SelectedRows.Count > 1)
                    {
                        this.custom_message_box.Show(dbg.kwRDdfXfFS(16282));
                        this.custom_message_box.ShowDialog();
                    }
                    else
                    {
                        DataGridViewSelectedRowCollection selectedrows = this.gv_ShowData.SelectedRows;
                        // The deposit id comes from hidden grid column 0, which is bound to the
                        // table column of the same name.
                        int ID = Convert.ToInt32(selectedrows[0].Cells[dbg.kwRDdfXfFS(8818)].Value.ToString());

                        string status = "";
                        // A linear scan of db_fee_detail that does not break, so if several rows
                        // shared an id the last one would win. If nothing matches, status stays
                        // empty.
                        foreach (DataRow dbRow in this.db_fee_detail.Rows)
                        {
                            if (Convert.ToInt32(dbRow[dbg.kwRDdfXfFS(8818)].ToString()) == ID)
                            {
                                status = dbRow[dbg.kwRDdfXfFS(16222)].ToString();
                            }
                        }

                        // Blank status text gets a fixed message. Otherwise the raw text from
                        // column kwRDdfXfFS(16222) is shown, the same column GenerateDataTable
                        // uses to set the grid's status flag.
                        if (string.IsNullOrWhiteSpace(status))
                        {
                            this.custom_message_box.Show(dbg.kwRDdfXfFS(16242));
                            this.custom_message_box.ShowDialog();
                        }
                        else
                        {
                            this.custom_message_box.Show(status);
                            this.custom_message_box.ShowDialog();
                        }
                    }
                }
                catch (Exception exce)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(16374) + exce.Message);
                    this.custom_message_box.ShowDialog();
                }
            }
        }

        /*
        =============================================================================
         Calculate and Populate the status listings.
        =============================================================================
        */
        private void set_total_fee_discount_values_display()
        {
            // Returns early when the check is true.
            if (dbg.PlsDseEhZM(104)) return;
            int total_fee_deposited = 0;
            int total_discount_awarded = 0;
            int net_dues_against_fee = 0;
            int net_dues_against_discount = 0;

            try
            {
                // The count label is written before the loop, so if a later cell fails to parse
                // the count is up to date but the four totals keep their previous text.
                this.lbl_count.Text = dbg.kwRDdfXfFS(16450) + this.gv_ShowData.Rows.Count;
                // Sums four amount columns over every grid row, with no filter on the status flag.
                // For example, rows with fee 1000 and 1500 and discount 100 and 0 give a total fee
                // of 2500 and a total discount of 100.
                for (int i = 0; i < this.gv_ShowData.Rows.Count; i++)
                {
                    total_fee_deposited = total_fee_deposited
                      + Convert.ToInt32(this.gv_ShowData.Rows[i].Cells[dbg.kwRDdfXfFS(16472)].Value.ToString());

                    total_discount_awarded = total_discount_awarded
                      + Convert.ToInt32(this.gv_ShowData.Rows[i].Cells[dbg.kwRDdfXfFS(16488)].Value.ToString());

                    net_dues_against_fee = net_dues_against_fee
                      + Convert.ToInt32(this.gv_ShowData.Rows[i].Cells[dbg.kwRDdfXfFS(16512)].Value.ToString());

                    net_dues_against_discount = net_dues_against_discount
                      + Convert.ToInt32(this.gv_ShowData.Rows[i].Cells[dbg.kwRDdfXfFS(16524)].Value.ToString());
                }
                // Each total is shown after a fixed string-table prefix.
                this.lbl_total_fee_deposited.Text = dbg.kwRDdfXfFS(16552) + total_fee_deposited;
                this.lbl_total_discount_given.Text = dbg.kwRDdfXfFS(16566) + total_discount_awarded;
                this.lbl_amount_due_against_fee.Text = dbg.kwRDdfXfFS(16594) + net_dues_against_fee;
                this.lbl_amount_due_against_discount.Text = dbg.kwRDdfXfFS(16610) + net_dues_against_discount;
            }
            catch (Exception exce)
            {
                this.custom_message_box.Show(dbg.kwRDdfXfFS(16636) + exce.Message);
                this.custom_message_box.ShowDialog();
            }
        }

        /*
        =============================================================================
         Calculate the deposit amount.
        =============================================================================
        */
        private void calculate_deposit_amount()
        {
            // The recalculation runs only when this check returns true.
            if (dbg.PlsDseEhZM(108))
            {
                int total_fee = 0;
                int total_discount = 0;
                int total_outstanding = 0;
                int total_deposit = 0;

                try
                {
                    // TryParse leaves 0 when it fails, so a blank or partly typed box counts as
                    // zero and no error appears while typing. For example, fee 5000, discount 500
                    // and outstanding 200 give 4700; fee 100 with discount 500 gives -400, which
                    // validation later rejects.
                    int.TryParse(this.txt_FeeAmount.Text.ToString(), out total_fee);
                    int.TryParse(this.txt_Discount.Text.ToString(), out total_discount);
                    int.TryParse(this.txt_Outstanding.Text.ToString(), out total_outstanding);
                    total_deposit = total_fee - total_discount + total_outstanding;
                    // Writes into the read-only deposit box. ValidateFeeEntryFields later checks
                    // the same formula against this text.
                    this.txt_ActualDeposit.Text = total_deposit.ToString();
                }
                catch (Exception exce)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(16720) + exce.Message);
                    this.custom_message_box.ShowDialog();
                }
            }
        }

        /*
        =============================================================================
         Reset the entry fields.
        =============================================================================
        */
        private void ResetFeeEntryFields()
        {
            // The reset runs only when this check returns true.
            if (dbg.PlsDseEhZM(112))
            {
                this.txt_FeeAmount.Text = "";
                // Discount and outstanding get a fixed string-table text rather than blank. Each
                // of these assignments fires TextChanged and so recalculates the deposit box.
                this.txt_Discount.Text = dbg.kwRDdfXfFS(16814);
                this.txt_Outstanding.Text = dbg.kwRDdfXfFS(16814);
                // Cleared last, after the recalculations fired by the three assignments above, so
                // the deposit box ends up blank.
                this.txt_ActualDeposit.Text = "";

                // Set the Deposit dates to default values of current month for the Deposit records
                DateTime dt_current = DateTime.Now;
                // The first day of the current month; adding a month and taking away a day gives
                // its last day. For a date of 15 March this gives 1 March and 31 March, and in a
                // leap-year February the 29th.
                DateTime dt_from_date = new DateTime(dt_current.Year, dt_current.Month, 1);
                DateTime dt_to_date = dt_from_date.AddMonths(1).AddDays(-1);
                this.dtp_deposit_date.Value = dt_from_date;
                this.dtp_towards.Value = dt_to_date;

                // Clear Remarks TextBox
                this.txt_fee_Remarks.Text = "";
            }
        }

        /*
        =============================================================================
         Generate DataTable.
        =============================================================================
        */
        private DataTable GenerateDataTable(DataTable dbTable)
        {
            // Errors inside are shown as a message and the table is still returned, possibly only
            // partly filled.
            try
            {
                // Adds five derived columns: two strings copied from the payment-mode table, one
                // status flag and two DateTime values. If the loaded table already has a column by
                // one of these names, Add throws and the catch returns the table as it stands.
                dbTable.Columns.Add(dbg.kwRDdfXfFS(8526), typeof(string));
                dbTable.Columns.Add(dbg.kwRDdfXfFS(8546), typeof(string));
                dbTable.Columns.Add(dbg.kwRDdfXfFS(16820), typeof(string));
                dbTable.Columns.Add(dbg.kwRDdfXfFS(16852), typeof(DateTime));
                dbTable.Columns.Add(dbg.kwRDdfXfFS(16886), typeof(DateTime));

                // Payment modes are loaded once per call and reused for every deposit row.
                DataTable dt_typetable = this.DBClass.LoadPaymentModes();

                int fee_type_id = 0;
                foreach (DataRow dbRow in dbTable.Rows)
                {
                    // Each deposit's type id is read from column kwRDdfXfFS(16916) and used below
                    // to find its payment mode.
                    fee_type_id = Convert.ToInt32(dbRow[dbg.kwRDdfXfFS(16916)].ToString());

                    // Format the date values from database  
                    DateTime depositdate = DateTime.ParseExact(dbRow[dbg.kwRDdfXfFS(16942)].ToString(),
                        dbg.kwRDdfXfFS(546), CultureInfo.InvariantCulture);
                    // The stored dates are parsed with format kwRDdfXfFS(546), the same custom
                    // format the date pickers use, and save_fee_details stores the pickers' text.
                    // A row whose text does not match that format throws and stops processing of
                    // the rows after it.
                    dbRow[dbg.kwRDdfXfFS(16852)] = depositdate;

                    DateTime toward = DateTime.ParseExact(dbRow[dbg.kwRDdfXfFS(11800)].ToString(),
                        dbg.kwRDdfXfFS(546), CultureInfo.InvariantCulture);
                    dbRow[dbg.kwRDdfXfFS(16886)] = toward;

                    // The Select filter is built by joining a string-table prefix with the integer
                    // type id.
                    DataRow[] matchtype = dt_typetable.Select(dbg.kwRDdfXfFS(11692) + fee_type_id);
                    // If no mode matches, this row's name, mode flag and status flag stay DBNull.
                    if (matchtype.Count() > 0)
                    {
                        dbRow[dbg.kwRDdfXfFS(8526)] = matchtype[0][dbg.kwRDdfXfFS(8526)].ToString();
                        // The mode's column kwRDdfXfFS(8546) is read as an int, and nonzero maps
                        // to text kwRDdfXfFS(9468) while zero maps to kwRDdfXfFS(9460).
                        if (Convert.ToInt32(matchtype[0][dbg.kwRDdfXfFS(8546)].ToString()) != 0)
                        {
                            dbRow[dbg.kwRDdfXfFS(8546)] = dbg.kwRDdfXfFS(9468);
                        }
                        else
                        {
                            dbRow[dbg.kwRDdfXfFS(8546)] = dbg.kwRDdfXfFS(9460);
                        }

                        // The status flag uses the same pair of texts, chosen by whether column
                        // kwRDdfXfFS(16222) holds any non-blank text. Because this sits inside the
                        // match block, a row with an unknown type gets no flag.
                        if (!string.IsNullOrWhiteSpace(dbRow[dbg.kwRDdfXfFS(16222)].ToString()))
                        {
                            dbRow[dbg.kwRDdfXfFS(16820)] = dbg.kwRDdfXfFS(9468);
                        }
                        else
                        {
                            dbRow[dbg.kwRDdfXfFS(16820)] = dbg.kwRDdfXfFS(9460);
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                this.custom_message_box.Show(dbg.kwRDdfXfFS(16966) + exce.Message);
                this.custom_message_box.ShowDialog();
            }

            // Returns the same table instance it was given, with its rows changed in place.
            return dbTable;
        }

        /*
        =============================================================================
         Cancel the selected deposits.
        =============================================================================
        */
        private void cancel_selected_deposits()
        {
            if (dbg.PlsDseEhZM(116))
            {
                try
                {
                    string output = "";

                    DataGridViewSelectedRowCollection selectedRows = this.gv_ShowData.SelectedRows;
                    // Each selected deposit is cancelled in turn. The first non-empty result from
                    // CancelDeposit is shown and stops the loop, so rows after it are left as
                    // they were. Rows before it stay cancelled.
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        // Each deposit id comes from the hidden id column of the selected grid
                        // row.
                        int param_deposit_id = Convert.ToInt32(selectedRows[i].Cells[dbg.kwRDdfXfFS(8818)].Value.ToString());

                        // CancelDeposit returns a blank string on success; any other text is
                        // treated as an error message.
                        output = this.DBClass.CancelDeposit(param_deposit_id);
                        if (string.IsNullOrWhiteSpace(output))
                        {
                            continue;
                        }
                        else
                        {
                            this.custom_message_box.Show(output);
                            this.custom_message_box.ShowDialog();
                            break;
                        }
                    }

                    // The success message shows only when the last call returned blank, which here
                    // means every selected deposit was cancelled.
                    if (string.IsNullOrWhiteSpace(output))
                    {
                        this.custom_message_box.Show(dbg.kwRDdfXfFS(17058));
                        this.custom_message_box.ShowDialog();
                    }

                    // Reloads in both the full and the partial case, so the grid shows the
                    // deposits that were cancelled before any failure.
                    this.LoadFormControlsWithLatestData();
                }
                catch (Exception exce)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(1010) + exce.Message);
                    this.custom_message_box.ShowDialog();
                }
            }
        }

        /*
        =============================================================================
         Save Details.
        =============================================================================
        */
        private void save_fee_details()
        {
            // The save runs only when this check returns true.
            if (dbg.PlsDseEhZM(120))
            {
                try
                {
                    // Validation may also write "0" into a blank discount or outstanding box. A
                    // non-blank result is the message for the first rule that failed.
                    string validateFeeEentries = ValidateFeeEntryFields();
                    if (!string.IsNullOrWhiteSpace(validateFeeEentries))
                    {
                        this.custom_message_box.Show(validateFeeEentries);
                        this.custom_message_box.ShowDialog();
                        return;
                    }

                    // The student id and school code come from the first parent row, the same
                    // columns LoadFormControlsWithLatestData uses to load the history.
                    int student_id = Convert.ToInt32(this.parent_form_selected_rows[0]
                        .Cells[dbg.kwRDdfXfFS(8818)].Value.ToString());

                    int school_code = Convert.ToInt32(this.parent_form_selected_rows[0]
                        .Cells[dbg.kwRDdfXfFS(11672)].Value.ToString());

                    // SelectedValue is the combo's ValueMember column from the payment-mode table.
                    // With no mode selected it is null, and the resulting exception lands in the
                    // catch below.
                    int fee_type_id = Convert.ToInt32(this.cmb_payment_method.SelectedValue.ToString());
                    int feeamount = Convert.ToInt32(this.txt_FeeAmount.Text.ToString().Trim());
                    int discountamount = Convert.ToInt32(this.txt_Discount.Text.ToString().Trim());
                    int outstandingamount = Convert.ToInt32(this.txt_Outstanding.Text.ToString().Trim());
                    int actualdeposits = Convert.ToInt32(this.txt_ActualDeposit.Text.ToString().Trim());
                    // Both dates are sent as the pickers' displayed text, formatted with
                    // kwRDdfXfFS(546); GenerateDataTable parses them back with that same format.
                    string deposit_date = this.dtp_deposit_date.Text.ToString();
                    string toward_date = this.dtp_towards.Text.ToString();
                    string remarks = this.txt_fee_Remarks.Text.ToString().Trim();

                    // InsertFeeDeposit returns blank on success or error text to show.
                    string output = this.DBClass.InsertFeeDeposit(student_id, school_code, fee_type_id, feeamount,
                        discountamount, outstandingamount, actualdeposits, deposit_date, toward_date, remarks);
                    if (!string.IsNullOrWhiteSpace(output))
                    {
                        this.custom_message_box.Show(output);
                        this.custom_message_box.ShowDialog();
                    }
                    else
                    {
                        this.custom_message_box.Show(dbg.kwRDdfXfFS(17112));
                        this.custom_message_box.ShowDialog();
                        // On success the history and totals are refreshed, and then the entry
                        // fields are cleared for the next deposit.
                        this.LoadFormControlsWithLatestData();
                        this.ResetFeeEntryFields();
                    }
                }
                catch (Exception exce)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(2188) + exce.Message);
                    this.custom_message_box.ShowDialog();
                }
            }
        }

        /*
        =============================================================================
         Clean up resources.
        =============================================================================
        */
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components, then the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /*
        =============================================================================
         Close the database and reload the parent form rows.
        =============================================================================
        */
        private void frmFeeDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the connection that Load opened.
            this.DBClass.CloseConnection();

            // Collects the grid index of every parent row that was selected and hands the list to
            // the main form's ReloadData.
            List<int> selected_indexes = new List<int>();
            for (int i = 0; i < this.parent_form_selected_rows.Count; i++)
            {
                selected_indexes.Add(this.parent_form_selected_rows[i].Index);
            }
            this.parent_form.ReloadData(selected_indexes);
        }

        /*
        =============================================================================
         Set Initial values to controls and data grid
        =============================================================================
        */
        private void frmFeeDetails_Load(object sender, EventArgs e)
        {
            // A new database object and connection are made each time the form loads. A blank
            // result from OpenConnection means success.
            this.DBClass = new DataAccess.SqliteDatabase();
            string strOutput = this.DBClass.OpenConnection();

            if (string.IsNullOrWhiteSpace(strOutput))
            {
                // Layout runs first, then SetInitialValuesToControls fills the labels and
                // payment-mode list before the history load. If the connection fails, none of
                // these run and the form opens empty.
                this.ResizeControls();
                this.SetInitialValuesToControls();
                this.LoadFormControlsWithLatestData();
            }
            else
            {
                this.custom_message_box.Show(strOutput);
                this.custom_message_box.ShowDialog();
            }
        }

        /*
        =============================================================================
         Bulid new deposit pdf slip.
        =============================================================================
        */
        private void print_detailed_fee_deposited_slip()
        {
            // Returns early when the check is true.
            if (dbg.PlsDseEhZM(124)) return;

            try
            {
                // Only the first selected row is read; btn_reprint_Click ensures there is exactly
                // one.
                DataGridViewSelectedRowCollection selectedRows = this.gv_ShowData.SelectedRows;

                // Generate Dynamic Filename
                string student_unique_id = selectedRows[0].Cells[dbg.kwRDdfXfFS(17170)].Value.ToString();
                // depositdate holds the cell from column kwRDdfXfFS(8526), the column
                // GenerateDataTable fills from the payment-mode table. deposittime and
                // deposittowards hold the raw stored date text.
                string depositdate = selectedRows[0].Cells[dbg.kwRDdfXfFS(8526)].Value.ToString();
                string deposittime = selectedRows[0].Cells[dbg.kwRDdfXfFS(16942)].Value.ToString();
                string deposittowards = selectedRows[0].Cells[dbg.kwRDdfXfFS(11800)].Value.ToString();

                // These are the same four amount columns that
                // set_total_fee_discount_values_display adds up.
                int feeamount = Convert.ToInt32(selectedRows[0].Cells[dbg.kwRDdfXfFS(16472)].Value.ToString());
                int discountamount = Convert.ToInt32(selectedRows[0].Cells[dbg.kwRDdfXfFS(16488)].Value.ToString());
                int outstandingamount = Convert.ToInt32(selectedRows[0].Cells[dbg.kwRDdfXfFS(16512)].Value.ToString());
                int acceptedamount = Convert.ToInt32(selectedRows[0].Cells[dbg.kwRDdfXfFS(16524)].Value.ToString());

                // The school and student names from the first parent row are used only to build
                // the file name.
                string school_name = this.parent_form_selected_rows[0].Cells[dbg.kwRDdfXfFS(11706)].Value.ToString();
                string student_name = this.parent_form_selected_rows[0].Cells[dbg.kwRDdfXfFS(11598)].Value.ToString();

                // The file name joins the school and student names with string-table text. It is a
                // relative path, so it resolves against the process's current directory, and
                // FileMode.Create overwrites an earlier slip for the same pair.
                string strFileName = school_name + dbg.kwRDdfXfFS(17198) + student_name + dbg.kwRDdfXfFS(17204);

                // Set PDF Document View and Properties
                iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, 25, 25, 30, 30);

                // Write data to PDF using PDFWriter
                PdfWriter pdfWriter = PdfWriter.GetInstance(document, new System.IO.FileStream(strFileName, System.IO.FileMode.Create));

                // Create Custom Fonts
                iTextSharp.text.Font paraFont = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12);
                // tableFont is used only for the small centred footer line.
                iTextSharp.text.Font tableFont = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8);
                iTextSharp.text.Font paraBoldFont = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.UNDERLINE, BaseColor.Black);
                iTextSharp.text.Font schoolnameFont = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 18, iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE, BaseColor.Black);

                // OPEN Document to write
                document.Open();

                // Design Paragraphs to write inside Page
                Paragraph schoolParagraph = new Paragraph(this.school_name_filter, schoolnameFont) { Alignment = Element.ALIGN_CENTER };
                // The title uses school_name_filter from the constructor, while the body line
                // below prints lbl_school_name's text, which holds its own prefix.
                document.Add(schoolParagraph);
                document.Add(Chunk.Newline);

                // feedetail styling
                Paragraph feedetails = new Paragraph(dbg.kwRDdfXfFS(17216) + depositdate +
                    dbg.kwRDdfXfFS(17246) + deposittime + dbg.kwRDdfXfFS(17254) + deposittowards +
                    dbg.kwRDdfXfFS(17266), paraBoldFont);
                document.Add(feedetails);
                document.Add(Chunk.Newline);

                // Student Detail
                Paragraph schoolname = new Paragraph(this.lbl_school_name.Text, paraFont);
                document.Add(schoolname);
                Paragraph studentname = new Paragraph(this.lbl_student_name.Text, paraFont);
                document.Add(studentname);
                Paragraph uniqueid = new Paragraph(dbg.kwRDdfXfFS(17272) + student_unique_id, paraFont);
                document.Add(uniqueid);

                // Fee Detail
                Paragraph fee = new Paragraph(dbg.kwRDdfXfFS(17304) + feeamount.ToString(), paraFont);
                document.Add(fee);
                // Discount and outstanding lines are printed only when nonzero, and the net line
                // when either is. For example, fee 5000 with no discount or outstanding prints
                // only the fee line; fee 5000 with discount 500 adds the discount line and net
                // 4500.
                if (discountamount != 0)
                {
                    Paragraph discount = new Paragraph(dbg.kwRDdfXfFS(16566) + discountamount.ToString(), paraFont);
                    document.Add(discount);
                }
                if (outstandingamount != 0)
                {
                    Paragraph outstanding = new Paragraph(dbg.kwRDdfXfFS(16594) + outstandingamount.ToString(), paraFont);
                    document.Add(outstanding);
                }
                if (discountamount != 0 || outstandingamount != 0)
                {
                    Paragraph net = new Paragraph(dbg.kwRDdfXfFS(17324) + acceptedamount.ToString(), paraFont);
                    document.Add(net);
                }

                document.Add(Chunk.Newline);

                Paragraph footer = new Paragraph(dbg.kwRDdfXfFS(17356), tableFont) { Alignment = Element.ALIGN_CENTER };
                // The document is closed after the footer so the file is complete before the shell
                // opens it below.
                document.Add(footer);

                 // CLOSE pdf connections
                document.Close();

                // Open PDF File to View
                System.Diagnostics.Process.Start(strFileName);
            }
            catch (Exception exce)
            {
                this.custom_message_box.Show(dbg.kwRDdfXfFS(16054) + exce.Message);
                this.custom_message_box.ShowDialog();
            }
        }

        /*
        =============================================================================
         Create and lay out the form controls
        =============================================================================
        */
        private void InitializeComponent()
        {
            if (dbg.PlsDseEhZM(128))
            {
                // Highlight Odd Rows
                DataGridViewCellStyle alternatingRowstyle = new DataGridViewCellStyle();

                // Head Style
                DataGridViewCellStyle columnHeaderstyle = new DataGridViewCellStyle();

                // First Style Per Cell
                DataGridViewCellStyle defaultstyle = new DataGridViewCellStyle();

                // Header Style
                DataGridViewCellStyle rowheaderstyle = new DataGridViewCellStyle();
                
                // Cell Style
                DataGridViewCellStyle rowstyle = new DataGridViewCellStyle();

                this.pnl_top = new System.Windows.Forms.Panel();
                this.pnl_2ndheader = new System.Windows.Forms.Panel();
                this.cmb_payment_method = new System.Windows.Forms.ComboBox();
                this.lbl_payment_method = new System.Windows.Forms.Label();
                this.lbl_spacer = new System.Windows.Forms.Label();
                this.lbl_separator = new System.Windows.Forms.Label();
                this.lbl_student_name = new System.Windows.Forms.Label();
                this.lbl_towards = new System.Windows.Forms.Label();
                this.lbl_school_name = new System.Windows.Forms.Label();
                this.dtp_towards = new System.Windows.Forms.DateTimePicker();
                this.txt_Outstanding = new System.Windows.Forms.TextBox();
                this.dtp_deposit_date = new System.Windows.Forms.DateTimePicker();
                this.txt_Discount = new System.Windows.Forms.TextBox();
                this.txt_fee_Remarks = new System.Windows.Forms.TextBox();
                this.txt_ActualDeposit = new System.Windows.Forms.TextBox();
                this.txt_FeeAmount = new System.Windows.Forms.TextBox();
                this.lbl_fee_amount = new System.Windows.Forms.Label();
                this.lbl_deposit_date = new System.Windows.Forms.Label();
                this.lbl_discount = new System.Windows.Forms.Label();
                this.lbl_outstanding = new System.Windows.Forms.Label();
                this.lbl_actual_deposit = new System.Windows.Forms.Label();
                this.lbl_remarks = new System.Windows.Forms.Label();
                this.pnl_header_fee_Details = new System.Windows.Forms.Panel();
                this.lbl_add_fee = new System.Windows.Forms.Label();
                this.btn_save = new System.Windows.Forms.Button();
                this.pnl_middle_details = new System.Windows.Forms.Panel();
                this.pnl_data_grid = new System.Windows.Forms.Panel();
                this.gv_ShowData = new System.Windows.Forms.DataGridView();
                this.pnl_data_grid_header = new System.Windows.Forms.Panel();
                this.lbl_fee_history = new System.Windows.Forms.Label();
                this.pnl_data_grid_footer1 = new System.Windows.Forms.Panel();
                this.btn_reprint = new System.Windows.Forms.Button();
                this.lbl_amount_due_against_discount = new System.Windows.Forms.Label();
                this.lbl_amount_due_against_fee = new System.Windows.Forms.Label();
                this.lbl_total_discount_given = new System.Windows.Forms.Label();
                this.lbl_total_fee_deposited = new System.Windows.Forms.Label();
                this.lbl_count = new System.Windows.Forms.Label();
                this.btn_detail_view = new System.Windows.Forms.Button();
                this.btn_cancel_further_deposits = new System.Windows.Forms.Button();
                this.btn_ExitFee = new System.Windows.Forms.Button();
                this.pnl_top.SuspendLayout();
                this.pnl_2ndheader.SuspendLayout();
                this.pnl_header_fee_Details.SuspendLayout();
                this.pnl_middle_details.SuspendLayout();
                this.pnl_data_grid.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.gv_ShowData)).BeginInit();
                this.pnl_data_grid_header.SuspendLayout();
                this.pnl_data_grid_footer1.SuspendLayout();
                this.SuspendLayout();

                //
                // pnl_top
                //
                this.pnl_top.AutoSize = true;
                this.pnl_top.BackColor = System.Drawing.SystemColors.Window;
                this.pnl_top.Controls.Add(this.pnl_2ndheader);
                this.pnl_top.Controls.Add(this.pnl_header_fee_Details);
                this.pnl_top.Dock = DockStyle.Top;
                this.pnl_top.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, 0);
                this.pnl_top.Location = new System.Drawing.Point(0, 0);
                this.pnl_top.Margin = new System.Windows.Forms.Padding(2);
                this.pnl_top.Name = dbg.kwRDdfXfFS(10054);
                this.pnl_top.Size = new System.Drawing.Size(1035, 244);
                this.pnl_top.TabIndex = 100;

                //
                // pnl_2ndheader
                //
                this.pnl_2ndheader.AutoSize = true;
                this.pnl_2ndheader.BackColor = System.Drawing.SystemColors.Window;
                this.pnl_2ndheader.Controls.Add(this.cmb_payment_method);
                this.pnl_2ndheader.Controls.Add(this.lbl_payment_method);
                this.pnl_2ndheader.Controls.Add(this.lbl_spacer);
                this.pnl_2ndheader.Controls.Add(this.lbl_separator);
                this.pnl_2ndheader.Controls.Add(this.lbl_student_name);
                this.pnl_2ndheader.Controls.Add(this.lbl_towards);
                this.pnl_2ndheader.Controls.Add(this.lbl_school_name);
                this.pnl_2ndheader.Controls.Add(this.dtp_towards);
                this.pnl_2ndheader.Controls.Add(this.txt_Outstanding);
                this.pnl_2ndheader.Controls.Add(this.dtp_deposit_date);
                this.pnl_2ndheader.Controls.Add(this.txt_Discount);
                this.pnl_2ndheader.Controls.Add(this.txt_fee_Remarks);
                this.pnl_2ndheader.Controls.Add(this.txt_ActualDeposit);
                this.pnl_2ndheader.Controls.Add(this.txt_FeeAmount);
                this.pnl_2ndheader.Controls.Add(this.lbl_fee_amount);
                this.pnl_2ndheader.Controls.Add(this.lbl_deposit_date);
                this.pnl_2ndheader.Controls.Add(this.lbl_discount);
                this.pnl_2ndheader.Controls.Add(this.lbl_outstanding);
                this.pnl_2ndheader.Controls.Add(this.lbl_actual_deposit);
                this.pnl_2ndheader.Controls.Add(this.lbl_remarks);
                this.pnl_2ndheader.Dock = DockStyle.Bottom;
                this.pnl_2ndheader.Location = new System.Drawing.Point(0, 33);
                this.pnl_2ndheader.Margin = new System.Windows.Forms.Padding(2);
                this.pnl_2ndheader.Name = dbg.kwRDdfXfFS(17526);
                this.pnl_2ndheader.Size = new System.Drawing.Size(1035, 211);
                this.pnl_2ndheader.TabIndex = 100;

                //
                // cmb_payment_method
                //
                this.cmb_payment_method.DropDownHeight = 500;
                this.cmb_payment_method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmb_payment_method.DropDownWidth = 200;
                this.cmb_payment_method.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.cmb_payment_method.FormattingEnabled = true;
                this.cmb_payment_method.IntegralHeight = false;
                this.cmb_payment_method.ItemHeight = 15;
                this.cmb_payment_method.Location = new System.Drawing.Point(19, 81);
                this.cmb_payment_method.Margin = new System.Windows.Forms.Padding(2);
                this.cmb_payment_method.MaxDropDownItems = 2;
                this.cmb_payment_method.Name = dbg.kwRDdfXfFS(12818);
                this.cmb_payment_method.Size = new System.Drawing.Size(151, 23);
                this.cmb_payment_method.TabIndex = 100;

                //
                // lbl_payment_method
                //
                this.lbl_payment_method.AutoSize = true;
                this.lbl_payment_method.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_payment_method.Location = new System.Drawing.Point(19, 57);
                this.lbl_payment_method.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_payment_method.Name = dbg.kwRDdfXfFS(9924);
                this.lbl_payment_method.Size = new System.Drawing.Size(73, 18);
                this.lbl_payment_method.TabIndex = 100;
                this.lbl_payment_method.Text = dbg.kwRDdfXfFS(9948);

                //
                // lbl_spacer
                //
                this.lbl_spacer.Location = new System.Drawing.Point(19, 203);
                this.lbl_spacer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_spacer.Name = dbg.kwRDdfXfFS(17554);
                this.lbl_spacer.Size = new System.Drawing.Size(34, 8);
                this.lbl_spacer.TabIndex = 100;

                //
                // lbl_separator
                //
                this.lbl_separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.lbl_separator.Location = new System.Drawing.Point(19, 41);
                this.lbl_separator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_separator.Name = dbg.kwRDdfXfFS(17586);
                this.lbl_separator.Size = new System.Drawing.Size(638, 2);
                this.lbl_separator.TabIndex = 100;

                //
                // lbl_student_name
                //
                this.lbl_student_name.AutoSize = true;
                this.lbl_student_name.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_student_name.Location = new System.Drawing.Point(19, 20);
                this.lbl_student_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_student_name.Name = dbg.kwRDdfXfFS(17616);
                this.lbl_student_name.Size = new System.Drawing.Size(48, 18);
                this.lbl_student_name.TabIndex = 100;
                this.lbl_student_name.Text = dbg.kwRDdfXfFS(12586);

                //
                // lbl_towards
                //
                this.lbl_towards.AutoSize = true;
                this.lbl_towards.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_towards.Location = new System.Drawing.Point(195, 126);
                this.lbl_towards.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_towards.Name = dbg.kwRDdfXfFS(17636);
                this.lbl_towards.Size = new System.Drawing.Size(78, 18);
                this.lbl_towards.TabIndex = 100;
                this.lbl_towards.Text = dbg.kwRDdfXfFS(17666);

                //
                // lbl_school_name
                //
                this.lbl_school_name.AutoSize = true;
                this.lbl_school_name.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_school_name.Location = new System.Drawing.Point(210, 20);
                this.lbl_school_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_school_name.Name = dbg.kwRDdfXfFS(17692);
                this.lbl_school_name.Size = new System.Drawing.Size(50, 18);
                this.lbl_school_name.TabIndex = 100;
                this.lbl_school_name.Text = dbg.kwRDdfXfFS(12600);

                //
                // dtp_towards
                //
                this.dtp_towards.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, 0);
                this.dtp_towards.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                this.dtp_towards.Location = new System.Drawing.Point(195, 150);
                this.dtp_towards.Margin = new System.Windows.Forms.Padding(2);
                this.dtp_towards.Name = dbg.kwRDdfXfFS(17724);
                this.dtp_towards.Size = new System.Drawing.Size(151, 26);
                this.dtp_towards.TabIndex = 4;

                //
                // txt_Outstanding
                //
                this.txt_Outstanding.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, 0);
                this.txt_Outstanding.Location = new System.Drawing.Point(435, 81);
                this.txt_Outstanding.Margin = new System.Windows.Forms.Padding(2);
                this.txt_Outstanding.MaxLength = 6;
                this.txt_Outstanding.Name = dbg.kwRDdfXfFS(17754);
                this.txt_Outstanding.Size = new System.Drawing.Size(91, 26);
                this.txt_Outstanding.TabIndex = 2;
                this.txt_Outstanding.TextChanged += new System.EventHandler(this.txt_Outstanding_TextChanged);

                //
                // dtp_deposit_date
                //
                this.dtp_deposit_date.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.dtp_deposit_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                this.dtp_deposit_date.Location = new System.Drawing.Point(19, 150);
                this.dtp_deposit_date.Margin = new System.Windows.Forms.Padding(2);
                this.dtp_deposit_date.Name = dbg.kwRDdfXfFS(17772);
                this.dtp_deposit_date.Size = new System.Drawing.Size(151, 26);
                this.dtp_deposit_date.TabIndex = 3;

                //
                // txt_Discount
                //
                this.txt_Discount.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.txt_Discount.Location = new System.Drawing.Point(315, 81);
                this.txt_Discount.Margin = new System.Windows.Forms.Padding(2);
                this.txt_Discount.MaxLength = 6;
                this.txt_Discount.Name = dbg.kwRDdfXfFS(17806);
                this.txt_Discount.Size = new System.Drawing.Size(91, 26);
                this.txt_Discount.TabIndex = 1;
                this.txt_Discount.TextChanged += new System.EventHandler(this.txt_Discount_TextChanged);

                //
                // txt_fee_Remarks
                //
                this.txt_fee_Remarks.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.txt_fee_Remarks.Location = new System.Drawing.Point(375, 150);
                this.txt_fee_Remarks.Margin = new System.Windows.Forms.Padding(2);
                this.txt_fee_Remarks.MaxLength = 200;
                this.txt_fee_Remarks.Name = dbg.kwRDdfXfFS(17836);
                this.txt_fee_Remarks.Size = new System.Drawing.Size(486, 26);
                this.txt_fee_Remarks.TabIndex = 5;

                //
                // txt_ActualDeposit
                //
                this.txt_ActualDeposit.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.txt_ActualDeposit.Location = new System.Drawing.Point(555, 81);
                this.txt_ActualDeposit.Margin = new System.Windows.Forms.Padding(2);
                this.txt_ActualDeposit.MaxLength = 7;
                this.txt_ActualDeposit.Name = dbg.kwRDdfXfFS(17862);
                this.txt_ActualDeposit.ReadOnly = true;
                this.txt_ActualDeposit.Size = new System.Drawing.Size(91, 26);
                this.txt_ActualDeposit.TabIndex = 100;

                //
                // txt_FeeAmount
                //
                this.txt_FeeAmount.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.txt_FeeAmount.Location = new System.Drawing.Point(195, 81);
                this.txt_FeeAmount.Margin = new System.Windows.Forms.Padding(2);
                this.txt_FeeAmount.MaxLength = 6;
                this.txt_FeeAmount.Name = dbg.kwRDdfXfFS(17894);
                this.txt_FeeAmount.Size = new System.Drawing.Size(91, 26);
                this.txt_FeeAmount.TabIndex = 0;
                this.txt_FeeAmount.TextChanged += new System.EventHandler(this.txt_FeeAmount_TextChanged);

                //
                // lbl_fee_amount
                //
                this.lbl_fee_amount.AutoSize = true;
                this.lbl_fee_amount.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_fee_amount.Location = new System.Drawing.Point(195, 57);
                this.lbl_fee_amount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_fee_amount.Name = dbg.kwRDdfXfFS(17916);
                this.lbl_fee_amount.Size = new System.Drawing.Size(92, 18);
                this.lbl_fee_amount.TabIndex = 100;
                this.lbl_fee_amount.Text = dbg.kwRDdfXfFS(17938);

                //
                // lbl_deposit_date
                //
                this.lbl_deposit_date.AutoSize = true;
                this.lbl_deposit_date.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_deposit_date.Location = new System.Drawing.Point(19, 126);
                this.lbl_deposit_date.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_deposit_date.Name = dbg.kwRDdfXfFS(17962);
                this.lbl_deposit_date.Size = new System.Drawing.Size(99, 18);
                this.lbl_deposit_date.TabIndex = 100;
                this.lbl_deposit_date.Text = dbg.kwRDdfXfFS(17988);

                //
                // lbl_discount
                //
                this.lbl_discount.AutoSize = true;
                this.lbl_discount.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F,
                    System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_discount.Location = new System.Drawing.Point(315, 57);
                this.lbl_discount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_discount.Name = dbg.kwRDdfXfFS(18018);
                this.lbl_discount.Size = new System.Drawing.Size(91, 18);
                this.lbl_discount.TabIndex = 100;
                this.lbl_discount.Text = dbg.kwRDdfXfFS(18048);

                //
                // lbl_outstanding
                //
                this.lbl_outstanding.AutoSize = true;
                this.lbl_outstanding.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_outstanding.Location = new System.Drawing.Point(435, 57);
                this.lbl_outstanding.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_outstanding.Name = dbg.kwRDdfXfFS(18072);
                this.lbl_outstanding.Size = new System.Drawing.Size(39, 18);
                this.lbl_outstanding.TabIndex = 100;
                this.lbl_outstanding.Text = dbg.kwRDdfXfFS(18102);

                //
                // lbl_actual_deposit
                //
                this.lbl_actual_deposit.AutoSize = true;
                this.lbl_actual_deposit.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_actual_deposit.Location = new System.Drawing.Point(555, 57);
                this.lbl_actual_deposit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_actual_deposit.Name = dbg.kwRDdfXfFS(18114);
                this.lbl_actual_deposit.Size = new System.Drawing.Size(96, 18);
                this.lbl_actual_deposit.TabIndex = 100;
                this.lbl_actual_deposit.Text = dbg.kwRDdfXfFS(18146);

                //
                // lbl_remarks
                //
                this.lbl_remarks.AutoSize = true;
                this.lbl_remarks.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_remarks.Location = new System.Drawing.Point(375, 126);
                this.lbl_remarks.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_remarks.Name = dbg.kwRDdfXfFS(18174);
                this.lbl_remarks.Size = new System.Drawing.Size(84, 18);
                this.lbl_remarks.TabIndex = 100;
                this.lbl_remarks.Text = dbg.kwRDdfXfFS(18200);

                // 
                // pnl_header_fee_Details  
                // 
                this.pnl_header_fee_Details.AutoSize = true;
                this.pnl_header_fee_Details.BackColor = System.Drawing.SystemColors.ActiveBorder;
                this.pnl_header_fee_Details.Controls.Add(this.lbl_add_fee);
                this.pnl_header_fee_Details.Dock = System.Windows.Forms.DockStyle.Top;
                this.pnl_header_fee_Details.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.pnl_header_fee_Details.ForeColor = System.Drawing.SystemColors.Window;
                this.pnl_header_fee_Details.Location = new System.Drawing.Point(0, 0);
                this.pnl_header_fee_Details.Margin = new System.Windows.Forms.Padding(2);
                this.pnl_header_fee_Details.Name = dbg.kwRDdfXfFS(9968);
                this.pnl_header_fee_Details.Padding = new System.Windows.Forms.Padding(4);
                this.pnl_header_fee_Details.Size = new System.Drawing.Size(1035, 33);
                this.pnl_header_fee_Details.TabIndex = 100;

                // 
                // lbl_add_fee
                // 
                this.lbl_add_fee.AutoSize = true;
                this.lbl_add_fee.Dock = System.Windows.Forms.DockStyle.Top;
                this.lbl_add_fee.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_add_fee.ForeColor = System.Drawing.SystemColors.Window;
                this.lbl_add_fee.Location = new System.Drawing.Point(4, 4);
                this.lbl_add_fee.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_add_fee.Name = dbg.kwRDdfXfFS(18220);
                this.lbl_add_fee.Size = new System.Drawing.Size(130, 25);
                this.lbl_add_fee.TabIndex = 100;
                this.lbl_add_fee.Text = dbg.kwRDdfXfFS(18244);
                this.lbl_add_fee.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // 
                // btn_save
                // 
                this.btn_save.AutoSize = true;
                this.btn_save.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.btn_save.ForeColor = System.Drawing.Color.Gray;
                this.btn_save.Location = new System.Drawing.Point(9, 45);
                this.btn_save.Margin = new System.Windows.Forms.Padding(2);
                this.btn_save.Name = dbg.kwRDdfXfFS(18270);
                this.btn_save.Size = new System.Drawing.Size(127, 40);
                this.btn_save.TabIndex = 6;
                this.btn_save.Text = dbg.kwRDdfXfFS(18244);
                this.btn_save.UseVisualStyleBackColor = true;
                this.btn_save.Click += new System.EventHandler(this.btn_save_Click);

                ////
                ////pnl_middle_details
                ////
                this.pnl_middle_details.Controls.Add(this.pnl_data_grid);
                this.pnl_middle_details.Controls.Add(this.pnl_data_grid_header);
                this.pnl_middle_details.Controls.Add(this.pnl_data_grid_footer1);
                this.pnl_middle_details.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.pnl_middle_details.Location = new System.Drawing.Point(0, 263);
                this.pnl_middle_details.Margin = new System.Windows.Forms.Padding(2);
                this.pnl_middle_details.Name = dbg.kwRDdfXfFS(9880);
                this.pnl_middle_details.Padding = new System.Windows.Forms.Padding(4);
                this.pnl_middle_details.Size = new System.Drawing.Size(1035, 372);
                this.pnl_middle_details.TabIndex = 100;


                // 
                // pnl_data_grid
                // 
                this.pnl_data_grid.AutoSize = true;
                this.pnl_data_grid.Controls.Add(this.gv_ShowData);
                this.pnl_data_grid.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnl_data_grid.Location = new System.Drawing.Point(4, 37);
                this.pnl_data_grid.Margin = new System.Windows.Forms.Padding(2);
                this.pnl_data_grid.Name = dbg.kwRDdfXfFS(18300);
                this.pnl_data_grid.Size = new System.Drawing.Size(1027, 239);
                this.pnl_data_grid.TabIndex = 100;

                // 
                // gv_ShowData
                // 
                this.gv_ShowData.AllowUserToAddRows = false;
                this.gv_ShowData.AllowUserToDeleteRows = false;
                this.gv_ShowData.AllowUserToResizeRows = false;

                alternatingRowstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                alternatingRowstyle.BackColor = System.Drawing.SystemColors.Window;
                alternatingRowstyle.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                alternatingRowstyle.ForeColor = System.Drawing.SystemColors.WindowText;
                alternatingRowstyle.Padding = new System.Windows.Forms.Padding(5);
                alternatingRowstyle.SelectionBackColor = System.Drawing.Color.Gray;
                alternatingRowstyle.SelectionForeColor = System.Drawing.SystemColors.Window;
                alternatingRowstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.gv_ShowData.AlternatingRowsDefaultCellStyle = alternatingRowstyle;

                // Column Header Style
                this.gv_ShowData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                this.gv_ShowData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                this.gv_ShowData.BackgroundColor = System.Drawing.SystemColors.Window;
                this.gv_ShowData.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.gv_ShowData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;

                columnHeaderstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                columnHeaderstyle.BackColor = System.Drawing.Color.Gray;
                columnHeaderstyle.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                columnHeaderstyle.ForeColor = System.Drawing.SystemColors.Window;
                columnHeaderstyle.Padding = new System.Windows.Forms.Padding(5);
                columnHeaderstyle.SelectionBackColor = System.Drawing.Color.Gray;
                columnHeaderstyle.SelectionForeColor = System.Drawing.SystemColors.Window;
                columnHeaderstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.gv_ShowData.ColumnHeadersDefaultCellStyle = columnHeaderstyle;
                this.gv_ShowData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                // Column Row Style
                defaultstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                defaultstyle.BackColor = System.Drawing.Color.Gray;
                defaultstyle.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                defaultstyle.ForeColor = System.Drawing.SystemColors.Window;
                defaultstyle.Padding = new System.Windows.Forms.Padding(5);
                defaultstyle.SelectionBackColor = System.Drawing.Color.Gray;
                defaultstyle.SelectionForeColor = System.Drawing.SystemColors.Window;
                defaultstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.gv_ShowData.DefaultCellStyle = defaultstyle;
                this.gv_ShowData.Dock = DockStyle.Top;
                this.gv_ShowData.GridColor = System.Drawing.SystemColors.Window;
                this.gv_ShowData.Location = new System.Drawing.Point(0, 0);
                this.gv_ShowData.Margin = new System.Windows.Forms.Padding(2);
                this.gv_ShowData.Name = dbg.kwRDdfXfFS(18330);

                rowheaderstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                rowheaderstyle.BackColor = System.Drawing.Color.Gray;
                rowheaderstyle.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                rowheaderstyle.ForeColor = System.Drawing.SystemColors.Window;
                rowheaderstyle.Padding = new System.Windows.Forms.Padding(5);
                rowheaderstyle.SelectionBackColor = System.Drawing.Color.Gray;
                rowheaderstyle.SelectionForeColor = System.Drawing.SystemColors.Window;
                rowheaderstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.gv_ShowData.RowHeadersDefaultCellStyle = rowheaderstyle;

                rowstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                rowstyle.BackColor = System.Drawing.SystemColors.Window;
                rowstyle.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                rowstyle.ForeColor = System.Drawing.SystemColors.WindowText;
                rowstyle.Padding = new System.Windows.Forms.Padding(5);
                rowstyle.SelectionBackColor = System.Drawing.Color.Gray;
                rowstyle.SelectionForeColor = System.Drawing.SystemColors.Window;
                rowstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.gv_ShowData.RowsDefaultCellStyle = rowstyle;

                this.gv_ShowData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                this.gv_ShowData.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                this.gv_ShowData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.gv_ShowData.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                this.gv_ShowData.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(5);
                this.gv_ShowData.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
                this.gv_ShowData.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.Window;
                this.gv_ShowData.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.gv_ShowData.RowTemplate.Height = 35;
                this.gv_ShowData.RowTemplate.ReadOnly = true;
                this.gv_ShowData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.gv_ShowData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                this.gv_ShowData.Size = new System.Drawing.Size(1027, 90);
                this.gv_ShowData.TabIndex = 100;

                ////
                //// pnl_data_grid_header
                ////
                this.pnl_data_grid_header.AutoSize = true;
                this.pnl_data_grid_header.BackColor = System.Drawing.Color.Gray;
                this.pnl_data_grid_header.Controls.Add(this.lbl_fee_history);
                this.pnl_data_grid_header.Dock = System.Windows.Forms.DockStyle.Top;
                this.pnl_data_grid_header.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.pnl_data_grid_header.ForeColor = System.Drawing.SystemColors.Window;
                this.pnl_data_grid_header.Location = new System.Drawing.Point(4, 4);
                this.pnl_data_grid_header.Margin = new System.Windows.Forms.Padding(2);
                this.pnl_data_grid_header.Name = dbg.kwRDdfXfFS(9676);
                this.pnl_data_grid_header.Padding = new System.Windows.Forms.Padding(4);
                this.pnl_data_grid_header.Size = new System.Drawing.Size(1027, 33);
                this.pnl_data_grid_header.TabIndex = 102;

                // 
                // lbl_fee_history
                // 
                this.lbl_fee_history.AutoSize = true;
                this.lbl_fee_history.Dock = System.Windows.Forms.DockStyle.Top;
                this.lbl_fee_history.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_fee_history.ForeColor = System.Drawing.SystemColors.Window;
                this.lbl_fee_history.Location = new System.Drawing.Point(4, 4);
                this.lbl_fee_history.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_fee_history.Name = dbg.kwRDdfXfFS(18358);
                this.lbl_fee_history.Size = new System.Drawing.Size(124, 25);
                this.lbl_fee_history.TabIndex = 100;
                this.lbl_fee_history.Text = dbg.kwRDdfXfFS(18388);
                this.lbl_fee_history.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                // 
                // pnl_data_grid_footer1
                // 
                this.pnl_data_grid_footer1.AutoSize = true;
                this.pnl_data_grid_footer1.BackColor = System.Drawing.Color.Gray;
                this.pnl_data_grid_footer1.Controls.Add(this.btn_reprint);
                this.pnl_data_grid_footer1.Controls.Add(this.lbl_amount_due_against_discount);
                this.pnl_data_grid_footer1.Controls.Add(this.lbl_amount_due_against_fee);
                this.pnl_data_grid_footer1.Controls.Add(this.lbl_total_discount_given);
                this.pnl_data_grid_footer1.Controls.Add(this.lbl_total_fee_deposited);
                this.pnl_data_grid_footer1.Controls.Add(this.lbl_count);
                this.pnl_data_grid_footer1.Controls.Add(this.btn_detail_view);
                this.pnl_data_grid_footer1.Controls.Add(this.btn_cancel_further_deposits);
                this.pnl_data_grid_footer1.Controls.Add(this.btn_save);
                this.pnl_data_grid_footer1.Controls.Add(this.btn_ExitFee);
                this.pnl_data_grid_footer1.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.pnl_data_grid_footer1.ForeColor = System.Drawing.SystemColors.Window;
                this.pnl_data_grid_footer1.Location = new System.Drawing.Point(4, 276);
                this.pnl_data_grid_footer1.Margin = new System.Windows.Forms.Padding(2);
                this.pnl_data_grid_footer1.Name = dbg.kwRDdfXfFS(9760);
                this.pnl_data_grid_footer1.Padding = new System.Windows.Forms.Padding(4);
                this.pnl_data_grid_footer1.Size = new System.Drawing.Size(1027, 92);
                this.pnl_data_grid_footer1.TabIndex = 100;

                // 
                // btn_reprint
                // 
                this.btn_reprint.AutoSize = true;
                this.btn_reprint.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.btn_reprint.ForeColor = System.Drawing.Color.Gray;
                this.btn_reprint.Location = new System.Drawing.Point(435, 45);
                this.btn_reprint.Margin = new System.Windows.Forms.Padding(2);
                this.btn_reprint.Name = dbg.kwRDdfXfFS(18414);
                this.btn_reprint.Size = new System.Drawing.Size(127, 40);
                this.btn_reprint.TabIndex = 106;
                this.btn_reprint.Text = dbg.kwRDdfXfFS(18430);
                this.btn_reprint.UseVisualStyleBackColor = true;
                this.btn_reprint.Click += new System.EventHandler(this.btn_reprint_Click);

                // 
                // lbl_amount_due_against_discount
                // 
                this.lbl_amount_due_against_discount.AutoSize = true;
                this.lbl_amount_due_against_discount.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_amount_due_against_discount.Location = new System.Drawing.Point(519, 12);
                this.lbl_amount_due_against_discount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_amount_due_against_discount.Name = dbg.kwRDdfXfFS(18450);
                this.lbl_amount_due_against_discount.Size = new System.Drawing.Size(72, 18);
                this.lbl_amount_due_against_discount.TabIndex = 101;
                this.lbl_amount_due_against_discount.Text = dbg.kwRDdfXfFS(18476);
                // 
                // lbl_amount_due_against_fee
                // 
                this.lbl_amount_due_against_fee.AutoSize = true;
                this.lbl_amount_due_against_fee.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_amount_due_against_fee.Location = new System.Drawing.Point(406, 12);
                this.lbl_amount_due_against_fee.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_amount_due_against_fee.Name = dbg.kwRDdfXfFS(18498);
                this.lbl_amount_due_against_fee.Size = new System.Drawing.Size(39, 18);
                this.lbl_amount_due_against_fee.TabIndex = 102;
                this.lbl_amount_due_against_fee.Text = dbg.kwRDdfXfFS(18102);
                // 
                // lbl_total_discount_given
                // 
                this.lbl_total_discount_given.AutoSize = true;
                this.lbl_total_discount_given.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_total_discount_given.Location = new System.Drawing.Point(234, 12);
                this.lbl_total_discount_given.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_total_discount_given.Name = dbg.kwRDdfXfFS(18516);
                this.lbl_total_discount_given.Size = new System.Drawing.Size(91, 18);
                this.lbl_total_discount_given.TabIndex = 103;
                this.lbl_total_discount_given.Text = dbg.kwRDdfXfFS(18048);
                // 
                // lbl_total_fee_deposited
                // 
                this.lbl_total_fee_deposited.AutoSize = true;
                this.lbl_total_fee_deposited.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_total_fee_deposited.Location = new System.Drawing.Point(122, 12);
                this.lbl_total_fee_deposited.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_total_fee_deposited.Name = dbg.kwRDdfXfFS(18540);
                this.lbl_total_fee_deposited.Size = new System.Drawing.Size(36, 18);
                this.lbl_total_fee_deposited.TabIndex = 104;
                this.lbl_total_fee_deposited.Text = dbg.kwRDdfXfFS(18556);
                // 
                // lbl_count
                // 
                this.lbl_count.AutoSize = true;
                this.lbl_count.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lbl_count.Location = new System.Drawing.Point(9, 12);
                this.lbl_count.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.lbl_count.Name = dbg.kwRDdfXfFS(12482);
                this.lbl_count.Size = new System.Drawing.Size(49, 18);
                this.lbl_count.TabIndex = 105;
                this.lbl_count.Text = dbg.kwRDdfXfFS(12502);

                // 
                // btn_detail_view
                // 
                this.btn_detail_view.AutoSize = true;
                this.btn_detail_view.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.btn_detail_view.ForeColor = System.Drawing.Color.Gray;
                this.btn_detail_view.Location = new System.Drawing.Point(262, 45);
                this.btn_detail_view.Margin = new System.Windows.Forms.Padding(2);
                this.btn_detail_view.Name = dbg.kwRDdfXfFS(18566);
                this.btn_detail_view.Size = new System.Drawing.Size(169, 40);
                this.btn_detail_view.TabIndex = 8;
                this.btn_detail_view.Text = dbg.kwRDdfXfFS(18600);
                this.btn_detail_view.UseVisualStyleBackColor = true;
                this.btn_detail_view.Click += new System.EventHandler(this.btn_detail_view_Click);

                // 
                // btn_cancel_further_deposits
                // 
                this.btn_cancel_further_deposits.AutoSize = true;
                this.btn_cancel_further_deposits.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.btn_cancel_further_deposits.ForeColor = System.Drawing.Color.Gray;
                this.btn_cancel_further_deposits.Location = new System.Drawing.Point(138, 45);
                this.btn_cancel_further_deposits.Margin = new System.Windows.Forms.Padding(2);
                this.btn_cancel_further_deposits.Name = dbg.kwRDdfXfFS(18630);
                this.btn_cancel_further_deposits.Size = new System.Drawing.Size(120, 40);
                this.btn_cancel_further_deposits.TabIndex = 7;
                this.btn_cancel_further_deposits.Text = dbg.kwRDdfXfFS(18658);
                this.btn_cancel_further_deposits.UseVisualStyleBackColor = true;
                this.btn_cancel_further_deposits.Click += new System.EventHandler(this.btn_cancel_further_deposits_Click);

                // 
                // btn_ExitFee
                // 
                this.btn_ExitFee.AutoSize = true;
                this.btn_ExitFee.Font = new System.Drawing.Font(dbg.kwRDdfXfFS(8372), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.btn_ExitFee.ForeColor = System.Drawing.Color.Gray;
                this.btn_ExitFee.Location = new System.Drawing.Point(566, 46);
                this.btn_ExitFee.Margin = new System.Windows.Forms.Padding(2);
                this.btn_ExitFee.Name = dbg.kwRDdfXfFS(8386);
                this.btn_ExitFee.Size = new System.Drawing.Size(120, 40);
                this.btn_ExitFee.TabIndex = 9;
                this.btn_ExitFee.Text = dbg.kwRDdfXfFS(8406);
                this.btn_ExitFee.UseVisualStyleBackColor = true;
                this.btn_ExitFee.Click += new System.EventHandler(this.btn_ExitFee_Click);

                // 
                // frmFeeDetails
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.SystemColors.Window;
                this.ClientSize = new System.Drawing.Size(1035, 635);
                this.ControlBox = false;
                this.Controls.Add(this.pnl_middle_details);
                this.Controls.Add(this.pnl_top);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                this.Margin = new System.Windows.Forms.Padding(2);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = dbg.kwRDdfXfFS(18682);
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFeeDetails_FormClosing);
                this.Load += new System.EventHandler(this.frmFeeDetails_Load);
                this.pnl_top.ResumeLayout(false);
                this.pnl_top.PerformLayout();
                this.pnl_2ndheader.ResumeLayout(false);
                this.pnl_2ndheader.PerformLayout();
                this.pnl_header_fee_Details.ResumeLayout(false);
                this.pnl_header_fee_Details.PerformLayout();
                this.pnl_middle_details.ResumeLayout(false);
                this.pnl_middle_details.PerformLayout();
                this.pnl_data_grid.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.gv_ShowData)).EndInit();
                this.pnl_data_grid_header.ResumeLayout(false);
                this.pnl_data_grid_header.PerformLayout();
                this.pnl_data_grid_footer1.ResumeLayout(false);
                this.pnl_data_grid_footer1.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /*
        =============================================================================
         Set initial values to the entry controls
        =============================================================================
        */
        private void SetInitialValuesToControls()
        {
            // The setup runs only when this check returns true.
            if (dbg.PlsDseEhZM(132))
            {
                try
                {
                    // Both names come from the first parent row and are shown after string-table
                    // prefixes.
                    string schoolname = this.parent_form_selected_rows[0].Cells[dbg.kwRDdfXfFS(11706)].Value.ToString();
                    string studentname = this.parent_form_selected_rows[0].Cells[dbg.kwRDdfXfFS(11598)].Value.ToString();
                    this.lbl_school_name.Text = dbg.kwRDdfXfFS(18712) + schoolname;
                    this.lbl_student_name.Text = dbg.kwRDdfXfFS(18728) + studentname;

                    // Fill Entry Data
                    DataTable dt_typetable = this.DBClass.LoadPaymentModes();
                    // ValueMember is the mode's id column, which save_fee_details reads through
                    // SelectedValue and which is matched against each deposit's type id in
                    // GenerateDataTable.
                    this.cmb_payment_method.DataSource = dt_typetable;
                    this.cmb_payment_method.DisplayMember = dbg.kwRDdfXfFS(8526);
                    this.cmb_payment_method.ValueMember = dbg.kwRDdfXfFS(8818);

                    // Set label dates
                    this.dtp_deposit_date.CustomFormat = dbg.kwRDdfXfFS(546);
                    // Both pickers use format kwRDdfXfFS(546), which the grid's date columns and
                    // GenerateDataTable's parsing also use.
                    this.dtp_towards.CustomFormat = dbg.kwRDdfXfFS(546);
                    // Same current-month default as ResetFeeEntryFields: the deposit date is the
                    // first day and the towards date the last day.
                    DateTime today = DateTime.Now;
                    DateTime dt_from_date = new DateTime(today.Year, today.Month, 1);
                    DateTime dt_to_date = dt_from_date.AddMonths(1).AddDays(-1);
                    this.dtp_deposit_date.Value = dt_from_date;
                    this.dtp_towards.Value = dt_to_date;

                    // Set entry text fields
                    int intvalue = 0;
                    // Setting these fires TextChanged. With the fee box still blank, the
                    // recalculation gives 0 - 0 + 0 = 0 in the deposit box, if its check lets it
                    // run.
                    this.txt_Discount.Text = intvalue.ToString();
                    this.txt_Outstanding.Text = intvalue.ToString();
                }
                catch (Exception exce)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(13038) + exce.Message);
                    this.custom_message_box.ShowDialog();
                }
            }
        }

        /*
        =============================================================================
         Load the fee history into the data grid
        =============================================================================
        */
        private void LoadFormControlsWithLatestData()
        {
            if (dbg.PlsDseEhZM(136))
            {
                try
                {
                    // The student id and school code are read again from the parent row on every
                    // reload.
                    this.student_id_filter = Convert.ToInt32(this.parent_form_selected_rows[0]
                        .Cells[dbg.kwRDdfXfFS(8818)].Value.ToString().Trim());

                    this.school_code_filter = Convert.ToInt32(this.parent_form_selected_rows[0]
                        .Cells[dbg.kwRDdfXfFS(11672)].Value.ToString().Trim());

                    this.db_fee_detail = new DataTable();
                    // The empty table made above is replaced at once by the loaded one.
                    this.db_fee_detail = this.DBClass.LoadFeeDeposits(this.student_id_filter);
                    // Adds the derived name, flag and DateTime columns that the grid binds to
                    // below.
                    this.db_fee_detail = this.GenerateDataTable(this.db_fee_detail);

                    // Clean up the parameters
                    this.gv_ShowData.DataSource = null;
                    // The grid is unbound first because DataGridView rejects setting ColumnCount
                    // while data-bound. With AutoGenerateColumns off, only these fifteen columns
                    // appear, each bound through its DataPropertyName.
                    this.gv_ShowData.AutoGenerateColumns = false;
                    this.gv_ShowData.ColumnCount = 15;

                    // Set the Column names and data bindings
                    this.gv_ShowData.Columns[0].Name = dbg.kwRDdfXfFS(8818);
                    // Column Names are what every Cells[...] lookup in this form uses, so renaming
                    // one breaks the detail view, cancellation, reprint or totals that read it.
                    this.gv_ShowData.Columns[0].HeaderText = dbg.kwRDdfXfFS(8818);
                    this.gv_ShowData.Columns[0].DataPropertyName = dbg.kwRDdfXfFS(8818);
                    this.gv_ShowData.Columns[0].Visible = false;

                    this.gv_ShowData.Columns[1].Name = dbg.kwRDdfXfFS(18746);
                    this.gv_ShowData.Columns[1].HeaderText = dbg.kwRDdfXfFS(18746);
                    this.gv_ShowData.Columns[1].DataPropertyName = dbg.kwRDdfXfFS(18746);
                    this.gv_ShowData.Columns[1].Visible = false;

                    this.gv_ShowData.Columns[2].Name = dbg.kwRDdfXfFS(11672);
                    this.gv_ShowData.Columns[2].HeaderText = dbg.kwRDdfXfFS(11672);
                    this.gv_ShowData.Columns[2].DataPropertyName = dbg.kwRDdfXfFS(11672);
                    this.gv_ShowData.Columns[2].Visible = false;

                    // Hidden columns 3 and 4 keep the raw stored date text; reprint reads them for
                    // the slip.
                    this.gv_ShowData.Columns[3].Name = dbg.kwRDdfXfFS(16942);
                    this.gv_ShowData.Columns[3].HeaderText = dbg.kwRDdfXfFS(16942);
                    this.gv_ShowData.Columns[3].DataPropertyName = dbg.kwRDdfXfFS(16942);
                    this.gv_ShowData.Columns[3].Visible = false;

                    this.gv_ShowData.Columns[4].Name = dbg.kwRDdfXfFS(11800);
                    this.gv_ShowData.Columns[4].HeaderText = dbg.kwRDdfXfFS(11800);
                    this.gv_ShowData.Columns[4].DataPropertyName = dbg.kwRDdfXfFS(11800);
                    this.gv_ShowData.Columns[4].Visible = false;

                    // Columns 5 and 6 show the payment-mode text and flag that GenerateDataTable
                    // copied from the payment-mode table.
                    this.gv_ShowData.Columns[5].Name = dbg.kwRDdfXfFS(8526);
                    this.gv_ShowData.Columns[5].HeaderText = dbg.kwRDdfXfFS(9948);
                    this.gv_ShowData.Columns[5].DataPropertyName = dbg.kwRDdfXfFS(8526);

                    this.gv_ShowData.Columns[6].Name = dbg.kwRDdfXfFS(8546);
                    this.gv_ShowData.Columns[6].HeaderText = dbg.kwRDdfXfFS(10202);
                    this.gv_ShowData.Columns[6].DataPropertyName = dbg.kwRDdfXfFS(8546);

                    // Columns 7 to 10 hold the amounts that the footer totals and the slip read.
                    this.gv_ShowData.Columns[7].Name = dbg.kwRDdfXfFS(16472);
                    this.gv_ShowData.Columns[7].HeaderText = dbg.kwRDdfXfFS(18556);
                    this.gv_ShowData.Columns[7].DataPropertyName = dbg.kwRDdfXfFS(16472);

                    this.gv_ShowData.Columns[8].Name = dbg.kwRDdfXfFS(16488);
                    this.gv_ShowData.Columns[8].HeaderText = dbg.kwRDdfXfFS(18048);
                    this.gv_ShowData.Columns[8].DataPropertyName = dbg.kwRDdfXfFS(16488);

                    this.gv_ShowData.Columns[9].Name = dbg.kwRDdfXfFS(16512);
                    this.gv_ShowData.Columns[9].HeaderText = dbg.kwRDdfXfFS(18102);
                    this.gv_ShowData.Columns[9].DataPropertyName = dbg.kwRDdfXfFS(16512);

                    this.gv_ShowData.Columns[10].Name = dbg.kwRDdfXfFS(16524);
                    this.gv_ShowData.Columns[10].HeaderText = dbg.kwRDdfXfFS(18476);
                    this.gv_ShowData.Columns[10].DataPropertyName = dbg.kwRDdfXfFS(16524);

                    // Columns 11 and 12 hold the parsed DateTime values, shown again in format
                    // kwRDdfXfFS(546) so the grid displays them the way the pickers do.
                    this.gv_ShowData.Columns[11].Name = dbg.kwRDdfXfFS(16852);
                    this.gv_ShowData.Columns[11].HeaderText = dbg.kwRDdfXfFS(18770);
                    this.gv_ShowData.Columns[11].DataPropertyName = dbg.kwRDdfXfFS(16852);
                    this.gv_ShowData.Columns[11].ValueType = typeof(DateTime);
                    this.gv_ShowData.Columns[11].DefaultCellStyle.Format = dbg.kwRDdfXfFS(546);

                    this.gv_ShowData.Columns[12].Name = dbg.kwRDdfXfFS(16886);
                    this.gv_ShowData.Columns[12].HeaderText = dbg.kwRDdfXfFS(18794);
                    this.gv_ShowData.Columns[12].DataPropertyName = dbg.kwRDdfXfFS(16886);
                    this.gv_ShowData.Columns[12].ValueType = typeof(DateTime);
                    this.gv_ShowData.Columns[12].DefaultCellStyle.Format = dbg.kwRDdfXfFS(546);

                    // Column 13 supplies the id printed on the slip.
                    this.gv_ShowData.Columns[13].Name = dbg.kwRDdfXfFS(17170);
                    this.gv_ShowData.Columns[13].HeaderText = dbg.kwRDdfXfFS(18814);
                    this.gv_ShowData.Columns[13].DataPropertyName = dbg.kwRDdfXfFS(17170);

                    // Column 14 is the status flag set in GenerateDataTable.
                    this.gv_ShowData.Columns[14].Name = dbg.kwRDdfXfFS(16820);
                    this.gv_ShowData.Columns[14].HeaderText = dbg.kwRDdfXfFS(18842);
                    this.gv_ShowData.Columns[14].DataPropertyName = dbg.kwRDdfXfFS(16820);

                    // Bound only after all fifteen columns are defined, so each one picks up its
                    // data by DataPropertyName.
                    this.gv_ShowData.DataSource = this.db_fee_detail;

                    // Final Configs and Setup complete.
                    this.gv_ShowData.ClearSelection();
                    // Selection is cleared just before this, so after each reload the user must
                    // pick rows again before cancelling, viewing details or reprinting.
                    this.gv_ShowData.Refresh();
                    // The totals read the grid's cells, so this call must come after the grid is
                    // bound.
                    this.set_total_fee_discount_values_display();
                }
                catch (Exception exce)
                {
                    this.custom_message_box.Show(dbg.kwRDdfXfFS(18864) + exce.Message);
                    this.custom_message_box.ShowDialog();
                }
            }
        }

        /*
        =============================================================================
         Resize Controls
        =============================================================================
        */
        private void ResizeControls()
        {
            // The layout runs only when this check returns true.
            if (dbg.PlsDseEhZM(140))
            {
                // The middle panel takes the height left under the top panel, and the grid takes
                // what remains after its header and footer. With the design sizes, 635 - 244 = 391
                // for the panel and 391 - 33 - 92 = 266 for the grid.
                this.pnl_middle_details.Height = this.ClientSize.Height - this.pnl_top.Height;
                this.gv_ShowData.Height = this.pnl_middle_details.Height - this.pnl_data_grid_header.Height - this.pnl_data_grid_footer1.Height;

                // Align the footer labels 100 pixels from each other
                this.lbl_total_fee_deposited.Left =
                    this.lbl_count.Left + this.lbl_count.Width + 100;

                // Each footer label starts 100 pixels after the previous one's right edge. This
                // runs once from Load, before the labels get their data text, so the positions
                // follow the design-time widths; for example, lbl_count at 9 with width 49 puts
                // the total-fee label at 158.
                this.lbl_total_discount_given.Left =
                    this.lbl_total_fee_deposited.Left + this.lbl_total_fee_deposited.Width + 100;

                this.lbl_amount_due_against_fee.Left =
                    this.lbl_total_discount_given.Left + this.lbl_total_discount_given.Width + 100;

                this.lbl_amount_due_against_discount.Left =
                    this.lbl_amount_due_against_fee.Left + this.lbl_amount_due_against_fee.Width + 100;

                // Align the buttons 10 pixels from each other.
                this.btn_cancel_further_deposits.Left = this.btn_save.Left + this.btn_save.Width + 10;
                // Buttons are chained 10 pixels apart from btn_save. For example, save at 9 with
                // width 127 puts cancel at 146, and cancel's width of 120 puts the detail button
                // at 276.
                this.btn_detail_view.Left = this.btn_cancel_further_deposits.Left + this.btn_cancel_further_deposits.Width + 10;
                this.btn_reprint.Left = this.btn_detail_view.Left + this.btn_detail_view.Width + 10;
                this.btn_ExitFee.Left = this.btn_reprint.Left + this.btn_reprint.Width + 10;
            }
        }

        /*
        =============================================================================
         If Fee Amount Modified, Calculate Deposit Amounts
        =============================================================================
        */
        private void txt_FeeAmount_TextChanged(object sender, EventArgs e)
        {
            // Any change to the fee, including one made by code, recalculates the read-only
            // deposit box; the discount and outstanding handlers below do the same.
            this.calculate_deposit_amount();
        }

        /*
        =============================================================================
         If Discounts Modified, Calculate Deposit Amounts
        =============================================================================
        */
        private void txt_Discount_TextChanged(object sender, EventArgs e)
        {
            this.calculate_deposit_amount();
        }

        /*
        =============================================================================
         If Outstanding Amount Modified, Calculate Deposit Amounts
        =============================================================================
        */
        private void txt_Outstanding_TextChanged(object sender, EventArgs e)
        {
            this.calculate_deposit_amount();
        }

        /*
        =============================================================================
         Validate Fee Entry Fields
        =============================================================================
        */
        private string ValidateFeeEntryFields()
        {
            // A blank result means every rule passed; otherwise the message for the first rule
            // that failed is returned.
            string output = "";

            try
            {
                // The fee and deposit boxes must both be non-blank; otherwise the message set at
                // the end is returned.
                if (!string.IsNullOrWhiteSpace(this.txt_FeeAmount.Text.ToString()) &&
                    !string.IsNullOrWhiteSpace(this.txt_ActualDeposit.Text.ToString()))
                {
                    int intvalue = 0;
                    // Blank discount and outstanding boxes are filled with "0". This fires
                    // TextChanged and recalculates the deposit box before the checks below run.
                    if (string.IsNullOrWhiteSpace(this.txt_Discount.Text.ToString()))
                    {
                        this.txt_Discount.Text = intvalue.ToString();
                    }

                    if (string.IsNullOrWhiteSpace(this.txt_Outstanding.Text.ToString()))
                    {
                        this.txt_Outstanding.Text = intvalue.ToString();
                    }

                    // Each box is parsed in turn, and the first one that is not an integer ends
                    // the validation with its own message.
                    if (int.TryParse(this.txt_FeeAmount.Text.ToString(), out intvalue) == false)
                    {
                        output = dbg.kwRDdfXfFS(18946);
                        return output;
                    }

                    if (int.TryParse(this.txt_Discount.Text.ToString(), out intvalue) == false)
                    {
                        output = dbg.kwRDdfXfFS(18988);
                        return output;
                    }

                    if (int.TryParse(this.txt_Outstanding.Text.ToString(), out intvalue) == false)
                    {
                        output = dbg.kwRDdfXfFS(19044);
                        return output;
                    }
                    // If the deposit box does not parse, the else branch below returns its own
                    // message.
                    if (int.TryParse(this.txt_ActualDeposit.Text.ToString(), out intvalue) == true)
                    {
                        int feeamount = Convert.ToInt32(this.txt_FeeAmount.Text.ToString());
                        // A zero fee and a negative fee get separate messages.
                        if (feeamount == 0)
                        {
                            output = dbg.kwRDdfXfFS(19088);
                            return output;
                        }
                        else if (feeamount < 0)
                        {
                            output = dbg.kwRDdfXfFS(19586);
                            return output;
                        }

                        int discountamount = Convert.ToInt32(this.txt_Discount.Text.ToString());
                        if (discountamount < 0)
                        {
                            output = dbg.kwRDdfXfFS(19508);
                            return output;
                        }

                        int outstandingamount = Convert.ToInt32(this.txt_Outstanding.Text.ToString());
                        if (outstandingamount < 0)
                        {
                            output = dbg.kwRDdfXfFS(19442);
                            return output;
                        }

                        int actualDeposits = Convert.ToInt32(this.txt_ActualDeposit.Text.ToString());
                        if (actualDeposits < 0)
                        {
                            output = dbg.kwRDdfXfFS(19144);
                            return output;
                        }

                        // The deposit must equal fee minus discount plus outstanding. For example,
                        // fee 5000, discount 500 and outstanding 200 require exactly 4700.
                        if (actualDeposits != (feeamount - discountamount + outstandingamount))
                        {
                            output = dbg.kwRDdfXfFS(19220);
                            return output;
                        }

                        // The towards date may equal the deposit date but not come before it; the
                        // full DateTime values are compared.
                        if (this.dtp_towards.Value < this.dtp_deposit_date.Value)
                        {
                            output = dbg.kwRDdfXfFS(19334);
                            return output;
                        }
                    }
                    else
                    {
                        output = dbg.kwRDdfXfFS(19650);
                        return output;
                    }
                }
                else
                {
                    output = dbg.kwRDdfXfFS(19704);
                }

                return output;
            }
            catch (Exception exce)
            {
                // An unexpected exception becomes a non-blank message, so save_fee_details treats
                // it as a failed validation and stops.
                output = dbg.kwRDdfXfFS(19782) + exce.Message;
                return output;
            }
        }
    }
}
