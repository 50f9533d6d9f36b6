/*
 * Drives the WinForms screens end to end under xUnit, opening forms on the test thread. Answering
 * runs a polling UI timer during a blocking call, so modal windows are answered instead of hanging
 * the test. It records the text of each custom message box and passes any other modal dialog to a
 * per-test callback that inspects and closes it. Parallel runs are disabled for the assembly
 * because all tests share Application.OpenForms and the message loop the timer relies on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SchoolFeeSoftware;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class SchoolFeeSoftwareTests
    {
        /// <summary>
        /// Runs the action while a timer answers every modal window it opens: an open custom
        /// message box is closed with its own button and its text recorded, else the top dialog
        /// goes to onDialog. Returns the recorded texts.
        /// </summary>
        static List<string> Answering(Action action, Action<Form> onDialog = null)
        {
            List<string> texts = new List<string>();
            // A Forms timer ticks on the UI thread only while messages are pumped, such as inside
            // a modal loop started by action.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only visible modal forms count. The last custom box in OpenForms is answered
                // first, so a message shown over a screen is cleared before the screen itself
                // reaches onDialog.
                List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList();
                Form box = dialogs.LastOrDefault(f => f is frmCustomMessageBox);
                if (box != null)
                {
                    // Read before the click, because MsgClose_Click empties the label.
                    texts.Add(box.Controls.Find("lmsg", true)[0].Text);
                    Button(box, "MsgClose").PerformClick();
                }
                else if (dialogs.Count > 0 && onDialog != null)
                {
                    // The callback may run on every tick while the same dialog stays open, so
                    // callbacks must remember what they have already seen.
                    onDialog(dialogs.Last());
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer even when action throws, so a leftover timer cannot
                // answer dialogs in a later test.
                timer.Dispose();
            }
            return texts;
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Depth-first flattening yields each control followed by all of its descendants, so
            // buttons nested in panels are found.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        static Button Button(Control parent, string name)
        {
            // Throws IndexOutOfRangeException when no control has the name, and
            // InvalidCastException when the match is not a Button.
            return (Button)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Launcher_refuses_the_licence_before_anything_runs()
        {
            // The type is looked up by name through reflection. Forcing its static constructor
            // makes any exception it throws surface wrapped in TypeInitializationException.
            Type launcher = typeof(frmMain).Assembly.GetType("Bootstrap.Launcher");
            TypeInitializationException ex = Assert.Throws<TypeInitializationException>(
                () => RuntimeHelpers.RunClassConstructor(launcher.TypeHandle));
            Assert.IsType<LicenseException>(ex.InnerException);
        }

        [Fact]
        public void Main_window_reports_the_database_error_and_stays_open()
        {
            using (frmMain main = new frmMain())
            {
                // Any custom message box shown modally while the window loads during Show is
                // answered and recorded within this call.
                List<string> texts = Answering(() => main.Show());

                // The stand-in string table gives no connection string, so opening fails.
                Assert.Single(texts);
                Assert.Contains("Data Source", texts[0]);
                Assert.True(main.Visible);
                main.Close();
            }
        }

        [Fact]
        public void Manage_fee_types_buttons_say_what_they_do_and_close_closes()
        {
            using (frmMain main = new frmMain())
            {
                // Answers and discards the startup message, so the next call's texts hold only
                // what the button causes.
                Answering(() => main.Show());
                List<string> captions = null;
                Form fee_types = null;
                bool still_open = false;
                List<string> texts = Answering(() => Button(main, "fee_type_setup_button").PerformClick(), f =>
                {
                    // A second call means the same screen was still visible on a later tick after
                    // its Close button had been clicked.
                    if (fee_types != null)
                    {
                        // The "Close" click did not close the screen.
                        still_open = true;
                        f.BeginInvoke((Action)f.Close);
                        return;
                    }
                    fee_types = f;
                    // Sorting by Left compares the captions left to right, whatever order the
                    // controls were added in.
                    List<Button> buttons = All(f).OfType<Button>().OrderBy(b => b.Left).ToList();
                    captions = buttons.Select(b => b.Text).ToList();
                    // Posted, since a timer does not tick again while its own handler runs.
                    f.BeginInvoke((Action)(() => buttons.First(b => b.Text == "Close").PerformClick()));
                });

                Assert.IsType<frmManageFeeType>(fee_types);
                Assert.Equal(new[] { "Store", "Modify", "Delete", "Close" }, captions);
                Assert.False(still_open);
                // The screen's own database message, then the main window's reloads on close.
                Assert.Equal(3, texts.Count);
                main.Close();
            }
        }

        [Fact]
        public void Class_and_student_screens_report_the_database_error()
        {
            using (frmMain main = new frmMain())
            {
                Answering(() => main.Show());
                Form classes = null;
                List<string> texts = Answering(() => Button(main, "class_setup_button").PerformClick(), f =>
                {
                    classes = f;
                    f.BeginInvoke((Action)f.Close);
                });
                Assert.IsType<frmManageClass>(classes);
                Assert.Contains("Data Source", texts[0]);

                // The main window's button cannot open this screen without a database: the class
                // check before it lets the connection error through.
                DataGridView grid = (DataGridView)main.Controls.Find("data_grid", true)[0];
                // Built directly from the main window and the grid's selected rows.
                using (frmManageStudent students = new frmManageStudent(main, grid.SelectedRows))
                {
                    texts = Answering(() => students.Show());
                    Assert.Contains("Data Source", texts[0]);
                    Assert.True(students.Visible);
                }
                main.Close();
            }
        }

        [Fact]
        public void History_lists_only_the_fee_rows_of_the_selected_students()
        {
            // cnt_id 1 appears twice, so the filter is checked against a repeated id.
            DataTable fees = new DataTable();
            fees.Columns.Add("cnt_id", typeof(int));
            fees.Columns.Add("stud_name", typeof(string));
            fees.Rows.Add(1, "Ada");
            fees.Rows.Add(2, "Ben");
            fees.Rows.Add(1, "Ada");
            fees.Rows.Add(3, "Cem");

            using (Form host = new Form())
            using (DataGridView grid = new DataGridView())
            {
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.AllowUserToAddRows = false;
                host.Controls.Add(grid);
                grid.DataSource = fees;
                // The host is shown before the selection is changed, so the bound grid has its
                // rows created; ClearSelection then removes the default selection of the first
                // row.
                host.Show();
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // Rows 0 and 3 select cnt_id 1 and 3, so the expected names are Ada, Ada and Cem:
                // the unselected Ada row at index 2 shares id 1, and Ben is left out.
                grid.Rows[3].Selected = true;

                using (frmHistory history = new frmHistory(null, grid.SelectedRows, fees))
                {
                    history.Show();
                    DataGridView list = (DataGridView)history.Controls.Find("ctlGridView", true)[0];
                    List<string> names = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["stud_name"].Value.ToString()).ToList();
                    Assert.Equal(new[] { "Ada", "Ada", "Cem" }, names);
                }
            }
        }

        [Fact]
        public void Message_box_shows_its_text_and_close_empties_it()
        {
            using (frmCustomMessageBox box = new frmCustomMessageBox())
            {
                Control label = box.Controls.Find("lmsg", true)[0];
                // Sets the label text without showing the form.
                box.Show("Class name is required !");
                Assert.Equal("Class name is required !", label.Text);

                // ShowDialog blocks until the timer records the label and clicks MsgClose.
                List<string> texts = Answering(() => box.ShowDialog());
                Assert.Equal(new[] { "Class name is required !" }, texts);
                Assert.Equal("", label.Text);
            }
        }
    }
}
