/*
 * Numeric text box for data binding. When the binding context changes, the Text binding gets
 * frmMtn (default "N0") as its format string and a parse handler that turns empty text into
 * DBNull. Typed characters other than digits and backspace are blocked.
 */
using System;
using System.Windows.Forms;

namespace mivaVan
{
    public class SayiDataBox : TextBox
    {
        string frmMtn="N0";
        public string formatMetin
        {
            get 
            {
                return frmMtn;
            }
            set 
            {
                frmMtn = value;
            }
        }

        protected override void InitLayout()
        {
            base.InitLayout();
        }


        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Changes are made only when Text is actually bound.
            if (this.DataBindings["Text"] != null)
            {
                this.DataBindings["Text"].Parse += new ConvertEventHandler(SayiBox_Parse);
                this.DataBindings["Text"].FormatString = frmMtn;
            }
            base.OnBindingContextChanged(e);
        }

        private void SayiBox_Format(object sender,
            ConvertEventArgs e)
        {
            
        }

        private void SayiBox_Parse(object sender,
            ConvertEventArgs e)
        {
            // An emptied box writes a database null to the bound source instead of an empty
            // string.
            if (e.Value.ToString() == string.Empty)
            {
                e.Value = DBNull.Value;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Raises KeyPress first, so a form's own handlers run for every key.
            base.OnKeyPress(e);

            // Backspace is let through so digits can be deleted.
            if (e.KeyChar == (char)Keys.Back)
                return;

            // Any other character is marked handled so it is not inserted. This also rejects minus
            // signs and decimal and group separators when typed.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                e.Handled = true;                
            }
        }
    }
}
