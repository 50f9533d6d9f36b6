/*
 * Owner-drawn multi-column list box that shows each stKombo item as a 60-pixel tile. The KcResim
 * image is scaled into the upper part of the tile, and when YaziGoster is set the item's Metin is
 * centred in a caption strip beneath it. Every tile gets a gray border, and YaziCerceve also
 * frames the caption strip. Each caption's brush and format are created and disposed per item,
 * using the current ForeColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace mivaVan
{
    public class ListeResim : ListBox
    {
        bool yaziGoster=true;
        bool yaziCerceve = false;

        public ListeResim()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            MultiColumn = true;
            // Turning IntegralHeight off lets the control's height differ from a whole number of
            // 60-pixel rows.
            IntegralHeight = false;
            ItemHeight = 60;
        }

        public bool YaziCerceve
        {
            get {return yaziCerceve;}
            set { yaziCerceve = value; }
        }

        public bool YaziGoster
        {
            get {return yaziGoster;}
            set {yaziGoster=value;}
        }

        protected override void InitLayout()
        {
            base.InitLayout();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            int index = e.Index;

            e.DrawBackground();
            
            if (Items.Count<1)
            {
                base.OnDrawItem(e);
                return;
            }

            if (index>-1)
            {
                int metinB = 0;
                // The caption strip is one font line plus 3 pixels, capped at half the tile
                // height, and stays 0 when captions are hidden.
                if (yaziGoster)
                    metinB = (int)e.Font.GetHeight() + 3;

                if (metinB > (e.Bounds.Height / 2))
                    metinB = e.Bounds.Height / 2;

                Rectangle r = e.Bounds;

                r.X += 3;
                r.Y += 3;

                // Example: with a 60-pixel row and a 13-pixel font, metinB = 16, which is within
                // the cap of 30, so the image height is 60 - 6 - 16 = 38.
                r.Height -= 6 + metinB;
                r.Width -= 6;

                kls.stKombo ii = (kls.stKombo)Items[index];

                e.Graphics.DrawImage(ii.KcResim,r);
                
                Rectangle r1 = e.Bounds;
                r1.X = r.X;
                // The caption sits directly under the image and ends 3 pixels above the row
                // bottom. In the example its height is (Y + 60) - (Y + 3 + 38) - 3 = 16.
                r1.Y = r.Bottom;
                r1.Height = e.Bounds.Bottom - r.Bottom - 3;
                r1.Width = r.Width - 1;

                // The border is drawn 1 pixel inside the row bounds.
                Rectangle r2 = e.Bounds;
                r2.X += 1;
                r2.Y += 1;
                r2.Height -= 2;
                r2.Width -= 2;

                e.Graphics.DrawRectangle(Pens.Gray, r2);

                if (yaziGoster)
                {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    if (yaziCerceve)
                        e.Graphics.DrawRectangle(Pens.Gray, r1);

                    SolidBrush firca = new SolidBrush(ForeColor);
                    e.Graphics.DrawString(ii.Metin, e.Font, 
                        firca, r1, sf);
                    firca.Dispose();
                    sf.Dispose();
                }
            }

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }

            base.OnDrawItem(e);
        }
    }
}
