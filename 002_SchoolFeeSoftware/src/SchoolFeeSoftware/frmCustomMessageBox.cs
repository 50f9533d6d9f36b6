/*
 * Provides a small modal message dialog: a caller puts text into the label with Show(string), then
 * displays the form itself, usually with ShowDialog. The close button empties the label and closes
 * the form. The label and the button are children of the KarBox frame, not of the form, so finding
 * them by name needs a recursive search such as Controls.Find(name, true).
 */
using System;
using System.Windows.Forms;
using mivaVan;

namespace SchoolFeeSoftware
{// namespace SchoolFeeSoftware
    public partial class frmCustomMessageBox : Form
    {// class frmCustomMessageBox 
        public frmCustomMessageBox()
        {// frmCustomMessageBox 
            InitializeComponent();

        }// frmCustomMessageBox 

        /// <summary>
        /// Wired to the close button's Click in InitializeComponent, so it runs both for a user
        /// click and for PerformClick.
        /// </summary>
        private void MsgClose_Click(object sender, EventArgs e)
        {// MsgClose_Click 
            // Clearing the text first leaves the label empty if the same instance is shown again.
            lmsg.Text = "";
            // Closing a form shown with ShowDialog hides it and ends the modal loop without
            // disposing it, so the same instance can be shown again.
            this.Close();

        }// MsgClose_Click 

        /// <summary>
        /// Sets the text only; the caller still has to display the form itself.
        /// </summary>
        public void Show(string message)
        {// Show 
            // A call with a string argument binds to this overload, not to the inherited
            // parameterless Show, so the form is not made visible here.
            lmsg.Text = message;

        }// Show 

    }// class frmCustomMessageBox 
}// namespace SchoolFeeSoftware

namespace SchoolFeeSoftware
{
    partial class frmCustomMessageBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button MsgClose;
        /// <summary>
        /// Outer frame panel; the label and the close button are its children, not the form's.
        /// </summary>
        private KarBox karBox1;
        private System.Windows.Forms.Label lmsg;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose releases the frame and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MsgClose = new System.Windows.Forms.Button();
            this.lmsg = new System.Windows.Forms.Label();
            this.karBox1 = new mivaVan.KarBox();
            this.karBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MsgClose
            // 
            this.MsgClose.BackColor = System.Drawing.Color.Gray;
            this.MsgClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MsgClose.ForeColor = System.Drawing.Color.Gray;
            this.MsgClose.Location = new System.Drawing.Point(292, 136);
            this.MsgClose.Margin = new System.Windows.Forms.Padding(2);
            this.MsgClose.Name = "MsgClose";
            this.MsgClose.Size = new System.Drawing.Size(74, 27);
            this.MsgClose.TabIndex = 0;
            this.MsgClose.Text = "Kapat";
            this.MsgClose.UseVisualStyleBackColor = true;
            this.MsgClose.Click += new System.EventHandler(this.MsgClose_Click);
            // 
            // lmsg
            // 
            this.lmsg.BackColor = System.Drawing.SystemColors.Window;
            this.lmsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lmsg.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lmsg.Location = new System.Drawing.Point(11, 30);
            this.lmsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lmsg.Name = "lmsg";
            this.lmsg.Size = new System.Drawing.Size(355, 104);
            this.lmsg.TabIndex = 100;
            // 
            // karBox1
            // 
            this.karBox1.Baslik = "Değerlendirme";
            this.karBox1.BaslikArkaRenk = System.Drawing.Color.Transparent;
            this.karBox1.BaslikAyri = false;
            this.karBox1.BaslikBoy = 2;
            this.karBox1.BaslikEni = 0;
            this.karBox1.BaslikGolge = true;
            this.karBox1.BaslikKapla = false;
            this.karBox1.BaslikSinirCizgi = true;
            this.karBox1.BaslikX = 20;
            this.karBox1.Cevre = mivaVan.KarBox.KarBoxCevre.CerceveBos;
            this.karBox1.CevreKalinlik = 5;
            this.karBox1.CevreRenk = System.Drawing.Color.DarkGray;
            this.karBox1.CizgiliSitil = mivaVan.KarBox.KarBoxHatchSitil.Horizontal;
            this.karBox1.CizimModu = mivaVan.KarBox.KarBoxGradientMode.ForwardDiagonal;
            this.karBox1.Controls.Add(this.lmsg);
            this.karBox1.Controls.Add(this.MsgClose);
            this.karBox1.GrupArkaResim = null;
            this.karBox1.GrupResim = null;
            this.karBox1.KenarCizgiKalinlik = 1F;
            this.karBox1.KenarCizgiRenk = System.Drawing.Color.Black;
            this.karBox1.Location = new System.Drawing.Point(12, 2);
            this.karBox1.MinimumSize = new System.Drawing.Size(10, 10);
            this.karBox1.Name = "karBox1";
            this.karBox1.RenkArka = System.Drawing.Color.White;
            this.karBox1.RenkOn = System.Drawing.Color.DarkSeaGreen;
            this.karBox1.ResimBoyut = 32;
            this.karBox1.Size = new System.Drawing.Size(392, 179);
            this.karBox1.TabIndex = 101;
            this.karBox1.YuvarlakKenar = 10F;
            // 
            // frmCustomMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(407, 190);
            this.ControlBox = false;
            this.Controls.Add(this.karBox1);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmCustomMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.karBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
