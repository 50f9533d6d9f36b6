/*
 * Runs a demo window for the mivaVan controls. Main starts the message loop with frmOrnek. Its
 * constructor first lets InitializeComponent create, place and bind the controls, then fills
 * komboSekil1 and listeResim1 with entries that Giris draws. Both lists are filled only after
 * InitializeComponent, because the controls do not exist before it runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using mivaVan;
using mivaVan.kls;

namespace mivaVanExample
{
    /// <summary>
    /// One form that shows the four controls of mivaVan: a KarBox holding a KomboSekil, a
    /// ListeResim and a SayiDataBox bound to a numeric column.
    /// </summary>
    public class frmOrnek : Form
    {
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window is made, and
            // SetCompatibleTextRenderingDefault throws once any window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmOrnek());
        }

        // The bound table exists before InitializeComponent, which binds the SayiDataBox to it.
        DataTable fiyatlar = Fiyatlar();

        public frmOrnek()
        {
            InitializeComponent();

            // KomboSekil and ListeResim draw every entry's picture, so each entry gets one.
            komboSekil1.Items.Add(Giris("Kare", Color.SteelBlue, false));
            komboSekil1.Items.Add(Giris("Daire", Color.DarkOrange, true));
            // The index is set only after the two entries are added, since an index past the item
            // count throws.
            komboSekil1.SelectedIndex = 0;

            Color[] renkler = { Color.SeaGreen, Color.Crimson, Color.Goldenrod, Color.MediumPurple };
            for (int i = 0; i < renkler.Length; i++)
            {
                // The odd indexes get circles, so "Resim 1" and "Resim 3" are squares and "Resim
                // 2" and "Resim 4" are circles.
                listeResim1.Items.Add(Giris("Resim " + (i + 1), renkler[i], i % 2 == 1));
            }
        }

        static DataTable Fiyatlar()
        {
            DataTable fiyatlar = new DataTable();
            fiyatlar.Columns.Add("fiyat", typeof(decimal));
            // The single row holds 1250, which the N2 format shows with two decimals.
            fiyatlar.Rows.Add(1250m);
            return fiyatlar;
        }

        /// <summary>
        /// An entry whose pictures are drawn here: a square or a circle in the given colour.
        /// </summary>
        static stKombo Giris(string metin, Color renk, bool daire)
        {
            // The square is inset 4 with side 24 and the circle starts at 3 with diameter 26, so
            // each keeps a white margin inside the 32x32 bitmap.
            Bitmap resim = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(resim))
            using (Brush b = new SolidBrush(renk))
            {
                g.Clear(Color.White);
                if (daire) g.FillEllipse(b, 3, 3, 26, 26);
                else g.FillRectangle(b, 4, 4, 24, 24);
            }
            stKombo giris = new stKombo();
            giris.Metin = metin;
            giris.Resim = resim;
            // Resim and KcResim point to the same bitmap object, so one drawing serves both
            // fields.
            giris.KcResim = resim;
            return giris;
        }

        #region Windows Form Designer generated code

        private KarBox karBox1;
        private KomboSekil komboSekil1;
        private ListeResim listeResim1;
        private SayiDataBox sayiDataBox1;
        private Label label1;

        private void InitializeComponent()
        {
            this.karBox1 = new mivaVan.KarBox();
            this.komboSekil1 = new mivaVan.KomboSekil();
            this.listeResim1 = new mivaVan.ListeResim();
            this.sayiDataBox1 = new mivaVan.SayiDataBox();
            this.label1 = new System.Windows.Forms.Label();
            this.karBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sayiDataBox1
            // 
            // SayiDataBox applies formatMetin when its binding context changes, so the format and the
            // binding are set before the box joins karBox1. Mono's Binding constructor drops
            // formattingEnabled, so it is set on the binding itself.
            this.sayiDataBox1.formatMetin = "N2";
            this.sayiDataBox1.DataBindings.Add("Text", this.fiyatlar, "fiyat").FormattingEnabled = true;
            this.sayiDataBox1.Location = new System.Drawing.Point(80, 232);
            this.sayiDataBox1.Name = "sayiDataBox1";
            this.sayiDataBox1.Size = new System.Drawing.Size(120, 20);
            this.sayiDataBox1.TabIndex = 3;
            // 
            // karBox1
            // 
            this.karBox1.Baslik = "mivaVan";
            this.karBox1.Cevre = mivaVan.KarBox.KarBoxCevre.CerceveDolu;
            this.karBox1.CevreKalinlik = 4;
            this.karBox1.CevreRenk = System.Drawing.Color.SteelBlue;
            this.karBox1.CizimModu = mivaVan.KarBox.KarBoxGradientMode.ForwardDiagonal;
            this.karBox1.Controls.Add(this.komboSekil1);
            this.karBox1.Controls.Add(this.listeResim1);
            this.karBox1.Controls.Add(this.label1);
            this.karBox1.Controls.Add(this.sayiDataBox1);
            this.karBox1.Location = new System.Drawing.Point(12, 12);
            this.karBox1.Name = "karBox1";
            this.karBox1.RenkArka = System.Drawing.Color.White;
            this.karBox1.RenkOn = System.Drawing.Color.LightSteelBlue;
            this.karBox1.Size = new System.Drawing.Size(360, 300);
            this.karBox1.TabIndex = 0;
            // 
            // komboSekil1
            // 
            this.komboSekil1.Location = new System.Drawing.Point(24, 44);
            this.komboSekil1.Name = "komboSekil1";
            this.komboSekil1.Size = new System.Drawing.Size(160, 29);
            this.komboSekil1.TabIndex = 0;
            // 
            // listeResim1
            // 
            this.listeResim1.ColumnWidth = 75;
            this.listeResim1.Location = new System.Drawing.Point(24, 86);
            this.listeResim1.Name = "listeResim1";
            this.listeResim1.Size = new System.Drawing.Size(310, 130);
            this.listeResim1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(24, 236);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Fiyat";
            // 
            // frmOrnek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 324);
            this.Controls.Add(this.karBox1);
            this.Name = "frmOrnek";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mivaVan";
            this.karBox1.ResumeLayout(false);
            this.karBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
