/*
 * A Windows Forms container that paints its own rounded panel, with an optional caption tab,
 * caption image, outer frame or drop shadow. Every property setter stores its value and calls
 * Invalidate, so all drawing happens in OnPaint. OnPaint measures the caption through BaslikBoyut
 * and derives three rectangles from ClientSize: the text box R, the caption box R1 and the body
 * alan. It then picks one fill brush from GrupArkaResim or CizimModu and paints, in order, the
 * frame or shadow, the body, the caption box, the text and the image. gAlan builds every rounded
 * outline and hands radii of at least half the shorter side to GetCapsule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Design;

namespace mivaVan
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class KarBox : UserControl
    {
        /// <summary>
        /// Created in OnPaint whenever the caption is not empty, used by DrawString to center the
        /// text vertically, and disposed at the end of that paint.
        /// </summary>
        private StringFormat sf;
        /// <summary>
        /// CerceveDolu fills a copy of the body path inflated by CevreKalinlik with CevreRenk.
        /// CerceveBos draws that inflated path with the border pen. Golge paints a CevreRenk copy
        /// of the body offset by CevreKalinlik behind it. With yok, CevreKalinlik reports 2.
        /// </summary>
        public enum KarBoxCevre
        {
            yok,
            CerceveDolu,
            CerceveBos,
            Golge,
        }
        /// <summary>
        /// The numeric values are never used. The CizgiliSitil setter converts each member to
        /// HatchStyle by name through Enum.Parse, so every name here must also exist in HatchStyle.
        /// Min and Max parse to HatchStyle's own Min and Max members.
        /// </summary>
        public enum KarBoxHatchSitil
        {
            Horizontal, Min, Vertical, ForwardDiagonal,
            BackwardDiagonal,
            Cross,
            LargeGrid,
            Max,
            DiagonalCross, Percent05,
            Percent10,
            Percent20, Percent25,
            Percent30, Percent40,
            Percent50,
            Percent60,
            Percent70,
            Percent75,
            Percent80,
            Percent90,
            LightDownwardDiagonal,
            LightUpwardDiagonal,
            DarkDownwardDiagonal,
            DarkUpwardDiagonal,
            WideDownwardDiagonal,
            WideUpwardDiagonal,
            LightVertical,
            LightHorizontal,
            NarrowVertical,
            NarrowHorizontal,
            DarkVertical,
            DarkHorizontal,
            DashedDownwardDiagonal,
            DashedUpwardDiagonal,
            DashedHorizontal,
            DashedVertical,
            SmallConfetti,
            LargeConfetti,
            ZigZag,
            Wave,
            DiagonalBrick,
            HorizontalBrick,
            Weave,
            Plaid,
            Divot,
            DottedGrid,
            DottedDiamond,
            Shingle,
            Trellis,
            Sphere,
            SmallGrid,
            SmallCheckerBoard,
            LargeCheckerBoard,
            OutlinedDiamond,
            SolidDiamond
        };

        /// <summary>
        /// Horizontal, Vertical and the two diagonals take their values from LinearGradientMode, so
        /// 0 to 3 can be cast to LinearGradientMode when painting. 4 and 5 are outside that range
        /// and must be handled before the cast.
        /// </summary>
        public enum KarBoxGradientMode
        {
            /// <summary>
            /// In OnPaint, Yok fills the body with solid RenkArka, and CizgiliSitil fills it with
            /// an hsitil hatch that uses RenkOn as the foreground and RenkArka as the background.
            /// </summary>
            Yok = 5,
            CizgiliSitil = 4,
            BackwardDiagonal = (int)LinearGradientMode.BackwardDiagonal,
            ForwardDiagonal = (int)LinearGradientMode.ForwardDiagonal,
            Horizontal = (int)LinearGradientMode.Horizontal,
            Vertical = (int)LinearGradientMode.Vertical,
        }


        /// <summary>
        /// Gen, alan and the caption clamp are all derived from ClientSize, so any resize needs a
        /// full repaint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            Invalidate();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// If either dimension is below 10, the whole minimum is replaced, so (50, 5) becomes (10,
        /// 10), not (50, 10).
        /// </summary>
        public override Size MinimumSize
        {
            get { return base.MinimumSize; }
            set
            {
                if (value.Width < 10 || value.Height < 10)
                {
                    base.MinimumSize = new Size(10, 10);
                }
                else
                {
                    base.MinimumSize = value;
                }

            }
        }
        /// <summary>
        /// BosBaslik in OnPaint is true only for the exact empty string, so this default of two
        /// spaces still draws a caption box.
        /// </summary>
        private string baslik = "  ";
        /// <summary>
        /// baslikBoy is extra height added to the measured caption text. A baslikEni above 0 fixes
        /// the caption text width.
        /// </summary>
        private int  baslikBoy = 2, baslikEni = 0;
        private int baslikX = 20;
        private bool baslikAyri = false, baslikKapla = false, baslikGolge = true;
        /// <summary>
        /// The body and any frame use this radius. The caption box uses the full value when
        /// BaslikAyri is set and half of it otherwise.
        /// </summary>
        private float yuvarlakKenar = 10.0f;
        private Color  onGradientRenk = Color.DarkOrange, arkaGradientRenk = Color.White;
        private Color cizgiRenk = Color.Black;
        private float cizgiKalinlik = 1.0f;
        private bool baslikSinirCizgi = true;
        private KarBoxCevre cevre = KarBoxCevre.Golge;
        private int cevreKalinlik = 5;
        private Color cevreRenk = Color.DarkGray;
        private Image grupResim = null;
        private Image grupArkaResim = null;
        private int resimBoyut = 32;	//resim boyutu
        private KarBoxGradientMode backgroundGradientMode = KarBoxGradientMode.Vertical;	//Arka renk cizim biçimi 
        private Color baslikArkaRenk = Color.Transparent;
        private KarBoxHatchSitil cizgiliSitil = KarBoxHatchSitil.Horizontal;
        /// <summary>
        /// HatchStyle cache that the CizgiliSitil setter keeps in step with cizgiliSitil. Its
        /// default matches Horizontal, so a hatch can be painted before the setter ever runs.
        /// </summary>
        private HatchStyle hsitil = HatchStyle.Horizontal;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and double buffering let OnPaint draw everything
        /// off-screen in one pass. SupportsTransparentBackColor allows BackColor to be Transparent.
        /// </summary>
        public KarBox()
        {
            InitializeComponent();
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.MinimumSize = new System.Drawing.Size(10, 10);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Code generated by the Form Designer.

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KarBox
            // 
            this.DoubleBuffered = true;
            this.Name = "KarBox";
            this.ResumeLayout(false);

        }

        #endregion

        [Category("GrupKar")]
        [Description("Grup basligi")]
        public string Baslik
        {
            get { return baslik; }
            set
            {
                baslik = value;
                Invalidate();
            }
        }


        [Category("GrupKar")]
        [Description("Grup basligi yazi genisligine eklenecek boy")]
        public int BaslikBoy
        {
            get { return baslikBoy; }
            // Values below 1 reset to 2, not to 1, so both 0 and -5 end up as 2.
            set
            {
                baslikBoy = value;
                if (baslikBoy < 1) baslikBoy = 2;
                Invalidate();
            }
        }	//Genişliği verilebilir

        /// <summary>
        /// Zero or a negative value lets the width come from the measured text plus 10 in
        /// BaslikBoyut.
        /// </summary>
        [Category("GrupKar")]
        [Description("0 dan buyuk verilirse baslik eni sabitlenir. ")]
        public int BaslikEni
        {
            get { return baslikEni; }
            set { baslikEni = value; Invalidate(); }
        }

        /// <summary>
        /// Wraps the caption at MaxGenislik - 10. With a caption image, text shorter than
        /// ResimBoyut is replaced by a height based on the image. Text at least that tall is kept
        /// as it is, with no BaslikBoy added. Without an image, BaslikBoy is always added. The
        /// width is BaslikEni when positive, else the measured width plus 10.
        /// </summary>
        private SizeF BaslikBoyut(Graphics g, int MaxGenislik)
        {
            SizeF s = g.MeasureString(baslik, Font, MaxGenislik - 10);
            if (grupResim != null)
            {
                if (s.Height < ResimBoyut)
                {
                    // For example, ResimBoyut 32, a line height of 15 and BaslikBoy 2 give 32 % 15
                    // = 2, so the height is 2 + 32 + 2 = 36.
                    s.Height = (ResimBoyut%Font.GetHeight(g))+ ResimBoyut+ BaslikBoy;
                }
            }
            else
            {
                s.Height += BaslikBoy;
            }
            if (BaslikEni > 0) s.Width = BaslikEni;
            else s.Width += 10;
            return s;
        }

        [Category("GrupKar")]
        [Description("Grup basligi ayri verilir")]
        public bool BaslikAyri
        {
            get { return baslikAyri; }
            set
            {
                // Turning this on moves BaslikX just inside the frame: CevreKalinlik + 2 for the
                // two frame modes, else 2. It goes through the BaslikX setter, so that setter's
                // clamp still applies. Turning it off leaves BaslikX where it was. In OnPaint, a
                // separate caption pushes the body below the caption box.
                baslikAyri = value;
                if (baslikAyri)
                {
                    BaslikX = ((Cevre == KarBoxCevre.CerceveDolu || Cevre == KarBoxCevre.CerceveBos) ? CevreKalinlik : 0) + 2;
                }
                Invalidate();
            }
        }	//Grup basligi ayri verilecekmi.

        [Category("GrupKar")]
        [Description("Golge baslikta verilecekmi.Golge modu verilmisse")]
        public bool BaslikGolge
        {
            get { return baslikGolge; }
            // Takes effect only when Cevre is Golge. The caption shadow is offset by half of
            // CevreKalinlik.
            set { baslikGolge = value; Invalidate(); }
        }	//Golge baslikta verilecekmi. Cevre modu Golge ise

        /// <summary>
        /// When set, OnPaint widens the caption box to span the body width Gen instead of fitting
        /// the text.
        /// </summary>
        [Category("GrupKar")]
        [Description("Grup baslik uzunlugu tam")]
        public bool BaslikKapla
        {
            get { return baslikKapla; }
            set
            {
                baslikKapla = value;
                Invalidate();
            }
        }	//Baslik uzunlugu tam olacakmi

        [Category("GrupKar")]
        [Description("baslik arka rengi yok=transparent")]
        public Color BaslikArkaRenk
        {
            get { return baslikArkaRenk; }
            // Transparent skips this fill. Any other color is painted over the body brush inside
            // the caption box.
            set { baslikArkaRenk = value; Invalidate(); }
        }


        [Category("GrupKar")]
        [Description("Kenarlarin egimi")]
        public float YuvarlakKenar
        {
            get { return yuvarlakKenar; }
            set { yuvarlakKenar = value; Invalidate(); }
        }	//Kenar egimi

        [Category("GrupKar")]
        [Description("Grup Basligi Baslangic noktasi")]
        public int BaslikX
        {
            get { return baslikX; }
            set
            {
                baslikX = value;
                // The clamp uses the width at the moment of setting and is not redone on resize.
                // For example, width 200 and CevreKalinlik 5 give alan = 186, so setting 190
                // stores 181. A value equal to alan, or a negative value, is kept.
                int alan = ClientSize.Width - (CevreKalinlik + 2) * 2;
                if (baslikX > alan) baslikX = alan - 5;
                Invalidate();
            }
        }	//Grup Basligi Baslangic noktasi

        [Category("GrupKar")]
        [Description("Cevrenin nasil cizilecegini belirler")]
        public KarBoxCevre Cevre
        {
            get { return cevre; }
            set { cevre = value; Invalidate(); }
        }	//Cevre tipi 

        [Category("GrupKar")]
        [Description("Cevrenin kalinligi")]
        public int CevreKalinlik
        {
            // The stored value survives while Cevre is yok, so it returns once another mode is
            // chosen.
            get { return Cevre == KarBoxCevre.yok ? 2 : cevreKalinlik; }
            set
            {
                cevreKalinlik = value;
                // Zero or negative becomes 2.
                if (cevreKalinlik <= 0) cevreKalinlik = 2;
                Invalidate();
            }
        }	//Cevre ve golge boyutu

        [Category("GrupKar")]
        [Description("Cevrenin rengi")]
        public Color CevreRenk
        {
            get { return cevreRenk; }
            set { cevreRenk = value; Invalidate(); }
        }		//cevre rengi

        [Category("GrupKar")]
        [Description("Sinir cizgisi kalinligi yok=0")]
        public float KenarCizgiKalinlik
        {
            get { return cizgiKalinlik; }
            set
            {
                cizgiKalinlik = value;
                // Anything below 0.5 becomes 0, for example 0.4 becomes 0, and OnPaint then skips
                // every border and caption outline.
                if (cizgiKalinlik < 0.5) cizgiKalinlik = 0;
                Invalidate();
            }
        }//Sinir cizgi kalinligi

        [Category("GrupKar")]
        [Description("Sinir cizgisi rengi")]
        public Color KenarCizgiRenk
        {
            get { return cizgiRenk; }
            set { cizgiRenk = value; Invalidate(); }
        }		//Ana sinir cizgi rengi

        [Category("GrupKar")]
        [Description(" Baslik Sinir cizgisi olacakmi")]
        public bool BaslikSinirCizgi
        {
            get { return baslikSinirCizgi; }
            set { baslikSinirCizgi = value; Invalidate(); }
        }		//Baslik Sinir cizgisi olacak mi

        [Category("GrupKar")]
        [Description("Baslik Resim")]
        public Image GrupResim
        {
            get { return grupResim; }
            set
            {
                // A non-null image is drawn as a ResimBoyut square at the caption's left. It also
                // shifts the text right by ResimBoyut and changes the caption height rule in
                // BaslikBoyut.
                grupResim = value;
                Invalidate();
            }
        }	//Baslik Resmi

        [Category("GrupKar")]
        [Description("Grup Arka Resim")]
        public Image GrupArkaResim
        {
            get
            {
                return grupArkaResim;
            }
            set
            {
                // When set, OnPaint tiles it with a TextureBrush for the body and the caption box,
                // and CizimModu is ignored.
                grupArkaResim = value;
                Invalidate();
            }
        }	//Arka Plana resmi olduğu gibi koyar.

        [Category("GrupKar")]
        [Description("Baslik Resim Boyutu")]
        public int ResimBoyut
        {
            get { return resimBoyut; }
            set { resimBoyut = value; Invalidate(); }
        }	//Resim boyuta

        [Category("GrupKar")]
        [Description("CizimModu nu belirler ")]
        public KarBoxGradientMode CizimModu
        {
            get { return backgroundGradientMode; }
            // Selects the body brush in OnPaint. Gradients run from RenkArka to RenkOn across the
            // whole ClientRectangle.
            set { backgroundGradientMode = value; Invalidate(); }
        }

        [Category("GrupKar")]
        [Description("arka Renk ")]
        public Color RenkArka
        {
            get { return arkaGradientRenk; }
            set { arkaGradientRenk = value; Invalidate(); }
        }

        [Category("GrupKar")]
        [Description("On Renk ")]
        public Color RenkOn
        {
            get { return onGradientRenk; }
            set { onGradientRenk = value; Invalidate(); }		//Arka plan Gradient-Çizgi için renk2
        }        

        [Category("GrupKar")]
        [Description("cizgi sitili  ")]
        public KarBoxHatchSitil CizgiliSitil
        {
            get { return cizgiliSitil; }
            set
            {
                cizgiliSitil = value;
                // The conversion is by member name, so it throws if a KarBoxHatchSitil name has no
                // HatchStyle counterpart.
                hsitil = (HatchStyle)Enum.Parse(typeof(HatchStyle), cizgiliSitil.ToString());
                Invalidate();
            }
        }        	//Arka plan Gradient-Çizgi için Çizgi stili

        public override Image BackgroundImage
        {
            // The getter always returns null. The panel's picture is painted from GrupArkaResim
            // instead.
            get
            {
                return null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            bool CevreVar = Cevre == KarBoxCevre.CerceveDolu || Cevre == KarBoxCevre.CerceveBos;
            bool BosBaslik = Baslik == "";
            bool cizgi = KenarCizgiKalinlik > 0;
            RectangleF R = RectangleF.Empty;
            RectangleF R1 = RectangleF.Empty;
            // Yariap is the corner radius of the caption box.
            float Yariap = BaslikAyri ? yuvarlakKenar : yuvarlakKenar / 2.0f;
            // The width left for the body. Frame modes reserve CevreKalinlik + 3 on both sides.
            // Other modes reserve it once, on the right, which is where the Golge shadow spills.
            // For example, width 200 and CevreKalinlik 5 give 184 with a frame and 192 with Golge.
            int Gen =  ClientSize.Width - (CevreKalinlik + 3) * (CevreVar ? 2 : 1);
            SizeF Boyut = SizeF.Empty;
            Pen pen;
            Brush sol,bs, sag,bb; //Cevre rengi,Arka plan, yazi, baslik arka plan

            float ac;
            RectangleF alan;

            if (!BosBaslik)
            {
                sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Near;

                // maxGen is the room from the caption start to the body's right edge.
                int maxGen = (Gen - BaslikX);
                Boyut = BaslikBoyut(g, maxGen);
                // Caps the caption height at half the client height so the body keeps some space.
                if (Boyut.Height > ClientSize.Height / 2)
                {
                    Boyut.Height = ClientSize.Height / 2.0f;
                }

                float bg;
                // bx is where the text starts: past BaslikX, any image and a 10-pixel gap. bg is
                // the caption box width.
                int bx= (GrupResim != null ? ResimBoyut : 0) + BaslikX+ 10;
                 bg = Boyut.Width + (GrupResim != null ? ResimBoyut : 0) + 10;	//10+ an sol kenardan boyunca
                // For an oversized caption, the box is cut to maxGen and the text width is reduced
                // by the image and gap widths.
                if (bg > maxGen) //baslik rectta(  Grup baslik alan) sigmaz
                {
                    bg = maxGen; //eni rectta sigmaz
                    Boyut.Width = Boyut.Width - ((GrupResim != null ? ResimBoyut : 0) + 10);
                }
                // For example, Gen 184, BaslikX 20 and no image give bx 30. Boyut.Width becomes
                // 154, and bg ends at 184 - 20 + 2 = 166 because Gen - BaslikX is below the client
                // width.
                if (BaslikKapla)
                {
                    bg = Gen;
                    Boyut.Width = bg - bx;
                    if (Gen - BaslikX < this.ClientSize.Width) bg = (Gen - BaslikX + 2);
                }
                // Both rectangles start 4 pixels below the top. R holds the text, and R1 is the
                // whole caption box.
                R = new RectangleF(bx, 4, Boyut.Width, Boyut.Height);
                R1 = new RectangleF(BaslikX, 4, bg, Boyut.Height);
            }
            pen = new Pen(KenarCizgiRenk, KenarCizgiKalinlik);
            sol = new SolidBrush(CevreRenk);
            sag = new SolidBrush(this.ForeColor);
            bb = new SolidBrush(BaslikArkaRenk);

            if (!BosBaslik)
            {
                // For a separate caption, the body starts below the caption box plus CevreKalinlik
                // + 3. Otherwise it starts at the caption's vertical middle so the tab straddles
                // its top edge. For example, height 20 gives a body top of 14 without BaslikAyri,
                // or 32 with it when CevreKalinlik is 5.
                ac = BaslikAyri ? Boyut.Height + CevreKalinlik+3 : Boyut.Height/2;
                ac += R1.Top;
            }
            else
            {
                // Without a caption, the body starts just inside any frame.
                ac = (CevreVar ? CevreKalinlik : 0) + 2;
            }

            // The height leaves CevreKalinlik + 2 at the bottom for the frame or shadow.
            alan = new RectangleF((CevreVar ? CevreKalinlik : 0) + 2, ac, Gen, ClientSize.Height - (ac + (CevreKalinlik + 2)));

            if (Cevre == KarBoxCevre.CerceveDolu || Cevre == KarBoxCevre.CerceveBos)
            {
                // The frame is the body outline grown by CevreKalinlik on every side, with the
                // body's radius. It is painted first, so the body covers its inner part.
                using (GraphicsPath yol = gAlan(RectangleF.Inflate(alan, CevreKalinlik, CevreKalinlik), yuvarlakKenar))
                {
                    if (Cevre == KarBoxCevre.CerceveDolu) g.FillPath(sol, yol);
                    if (Cevre == KarBoxCevre.CerceveBos) g.DrawPath(pen, yol);
                }
            }

            // bs is chosen once and reused for the caption box, so the caption shows the same
            // texture, hatch or gradient as the body. The gradient spans ClientRectangle, so its
            // colors continue across both.
            using (GraphicsPath yol = gAlan(alan, yuvarlakKenar)) //Ana çerçeve
            {
                if (GrupArkaResim != null)
                {
                    bs = new TextureBrush(GrupArkaResim);
                }
                else
                {
                    if (CizimModu == KarBoxGradientMode.Yok)
                    {
                        bs = new SolidBrush(RenkArka);
                    }
                    else
                        if (CizimModu == KarBoxGradientMode.CizgiliSitil)
                        {
                            bs = new HatchBrush(hsitil, this.RenkOn, RenkArka);
                        }
                        else
                        {
                            bs = new LinearGradientBrush(this.ClientRectangle, RenkArka, RenkOn,
                                                         (LinearGradientMode)CizimModu);
                        }

                }
                if (Cevre == KarBoxCevre.Golge)
                {
                    // The shadow is the body path filled at an offset. ResetTransform must come
                    // before the body fill, or the body would be drawn shifted as well.
                    g.TranslateTransform(CevreKalinlik, CevreKalinlik);
                    g.FillPath(sol, yol);
                    g.ResetTransform();
                }

                g.FillPath(bs, yol);
                if (cizgi) g.DrawPath(pen, yol);
            }

            if (Baslik != "")
            {

                // The caption box is drawn after the body so it overlays the body's top edge.
                using (GraphicsPath yol = gAlan(R1, Yariap))
                //Baslik Çerçevesi
                {
                    if (Cevre == KarBoxCevre.Golge && baslikGolge)
                    {
                        // These are int divisions, so a CevreKalinlik of 5 offsets the shadow by
                        // 2.
                        g.TranslateTransform(CevreKalinlik / 2, CevreKalinlik / 2);
                        g.FillPath(sol, yol);
                        g.ResetTransform();
                    }
                    g.FillPath(bs, yol);

                    if (BaslikArkaRenk != Color.Transparent) g.FillPath(bb, yol);
                    if (cizgi && BaslikSinirCizgi) g.DrawPath(pen, yol);
                }
                g.DrawString(baslik, Font, sag, R, sf);

                if (grupResim != null)
                {
                    // The image is centered vertically in the caption box. It sits at BaslikX +
                    // 10, which is where bx reserved room for it. For example, R1 height 36 and
                    // ResimBoyut 32 give a = 2 + 4 = 6.
                    float a = (R1.Height - ResimBoyut) / 2f + R1.Top;
                    g.DrawImage(GrupResim, BaslikX + 10, a, ResimBoyut, ResimBoyut);
                }
            }
            if (sf != null) sf.Dispose();
            pen.Dispose();
            sol.Dispose();
            bs.Dispose();
            pen.Dispose();
            sag.Dispose();
            bb.Dispose();
        }

        /// <summary>
        /// A radius of 0 or below gives a plain rectangle, and one of at least half the shorter
        /// side gives a capsule. Otherwise four quarter arcs of diameter 2 * yaricap are added
        /// clockwise from the top-left, and CloseFigure joins them with straight edges. For
        /// example, a 100x40 rectangle takes radius 10 as rounded corners but radius 20 as a
        /// capsule.
        /// </summary>
        private GraphicsPath gAlan(RectangleF anaR, float yaricap)
        {
            GraphicsPath gp = new GraphicsPath();
            if (yaricap <= 0)
            {
                gp.StartFigure();
                gp.AddRectangle(anaR);
                gp.CloseFigure();
                return gp;
            }
            else
                if (yaricap >= Math.Min(anaR.Width, anaR.Height) / 2.0)
                    return GetCapsule(anaR);

            float Dia = yaricap * 2.0f;
            SizeF olcu = new SizeF(Dia, Dia);
            RectangleF YuvarlakR = new RectangleF(anaR.Location,
                                                          olcu);

            gp.StartFigure();
            gp.AddArc(YuvarlakR, 180, 90);

            YuvarlakR.X = anaR.Right - Dia;
            gp.AddArc(YuvarlakR, 270, 90);

            YuvarlakR.Y = anaR.Bottom - Dia;
            gp.AddArc(YuvarlakR, 0, 90);

            YuvarlakR.X = anaR.Left;
            gp.AddArc(YuvarlakR, 90, 90);
            gp.CloseFigure();
            return gp;
        }
        /// <summary>
        /// A wide rectangle gets half-circles of diameter Height at its left and right ends, and a
        /// tall one gets half-circles of diameter Width at its top and bottom. A square becomes a
        /// circle. If adding an arc throws, an ellipse over the whole rectangle is added instead,
        /// and the figure is closed in every case.
        /// </summary>
        private GraphicsPath GetCapsule(RectangleF baseRect)
        {
            float diameter;
            RectangleF arc;

            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();

            try
            {
                if (baseRect.Width > baseRect.Height)
                {
                    diameter = baseRect.Height;
                    SizeF olcu = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, olcu);
                    gp.AddArc(arc, 90, 180);

                    arc.X = baseRect.Right - diameter;
                    gp.AddArc(arc, 270, 180);
                }
                else if (baseRect.Width < baseRect.Height)
                {
                    diameter = baseRect.Width;
                    SizeF olcu = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, olcu);
                    gp.AddArc(arc, 180, 180);

                    arc.Y = baseRect.Bottom - diameter;
                    gp.AddArc(arc, 0, 180);
                }
                else gp.AddEllipse(baseRect);
            }
            catch
            {
                gp.AddEllipse(baseRect);
            }
            finally
            {
                gp.CloseFigure();
            }
            return gp;
        }
    }
}
