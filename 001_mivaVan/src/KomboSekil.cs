/*
 * Owner-drawn drop-down-list combo box whose items must be stKombo objects. Each row is painted as
 * the item's Resim at rsize size, followed by its Metin centred in the space to the right, inside
 * a slate-blue frame. The row height is kept at the icon height plus 5 whenever the icon size or
 * the control size changes. The ForeColor setter swaps in the brush used for unselected text, and
 * Text returns the selected item's Metin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivaVan
{
    public class KomboSekil : ComboBox
    {
        Rectangle rimg;
        Size rsize;
        Brush textBrush;
        StringFormat sf = new StringFormat();

        int X = 0;
        int Y = 0;

        public KomboSekil()
        {
            // With fixed-height owner drawing, OnDrawItem paints every row and all rows use
            // ItemHeight.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            rimg = new Rectangle(new Point(0,0),rsize);
            rsize = new Size(18, 18);
            // With the default 18×18 icon, each row is 18 + 5 = 23 pixels high.
            ItemHeight = rsize.Height + 5;
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // This runs the overridden setter, which creates textBrush; Dispose relies on that
            // brush existing.
            ForeColor = Color.Maroon;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                textBrush.Dispose();
                sf.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Reapplies the icon-based row height after a resize.
            ItemHeight = rsize.Height + 5;
            base.OnSizeChanged(e);
        }

        public Size Rsize
        {
            get { return rsize; }
            set 
            {
                rsize = value;
                ItemHeight = rsize.Height + 5;
            }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set 
            {
                base.ForeColor = value;
                // The previous brush is released before it is replaced, so each colour change
                // leaves only one brush alive.
                if (textBrush != null)
                    textBrush.Dispose();
                textBrush = new SolidBrush(ForeColor);
            }
        }

        public override string Text
        {
            get
            {
                // Returns an empty string when nothing is selected; otherwise the cast requires
                // every item to be an stKombo.
                if (this.SelectedIndex == -1)
                    return "";
                else
                    return ((kls.stKombo)Items[this.SelectedIndex]).Metin;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            int index = e.Index;

            e.DrawBackground();

            // With no items, only the background is painted.
            if (Items.Count<1)
            {
                base.OnDrawItem(e);
                return;
            }

            if (index > -1)
            {
                // The icon is inset 2 pixels from the row's top-left corner.
                X = e.Bounds.X + 2;
                Y = e.Bounds.Y + 2;
                kls.stKombo ii = (kls.stKombo)Items[index];

                e.Graphics.DrawImage(ii.Resim, X, Y, rsize.Width, rsize.Height);

                Rectangle r = e.Bounds;

                // The text area starts 2 pixels right of the icon. For bounds X = 0 and width 200
                // with an 18-pixel icon, r.X = 2 + 18 + 2 = 22 and r.Width = 200 - 22 - 3 = 175.
                r.X = X + rsize.Width + 2;
                r.Y = Y;
                r.Height = rsize.Height - 2;
                r.Width = e.Bounds.Width - r.X - 3;

                e.Graphics.DrawRectangle(Pens.SlateBlue, e.Bounds.X + 2,e.Bounds.Y + 1, e.Bounds.Width - 5, e.Bounds.Height - 3);

                // DrawBackground already painted the highlight colour for selected rows, so their
                // text uses the matching system highlight-text brush.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.DrawString(ii.Metin, e.Font, SystemBrushes.HighlightText, r, sf);
                }
                else
                {
                    e.Graphics.DrawString(ii.Metin, e.Font, textBrush, r, sf);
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
