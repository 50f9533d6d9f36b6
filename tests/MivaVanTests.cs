/*
 * Checks the mivaVan controls in two ways. Some tests set a property and read back the clamped
 * value. Others render a control into a bitmap and test single pixels. Paint renders a control off
 * screen, Picture makes a one-colour 10x10 image to use as an entry's picture, and Box builds a
 * 200x120 KarBox on lime, so any pixel that is not lime shows that the box drew there. The list
 * controls are hosted in a shown Form so their handles exist. SayiKutusu opens up key filtering,
 * and the last test goes through a real Binding on a DataTable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using mivaVan;
using mivaVan.kls;
using Xunit;

namespace Tests
{
    public class MivaVanTests
    {
        /// <summary>
        /// DrawToBitmap draws the control and its children at its current size into a bitmap of
        /// that same size.
        /// </summary>
        static Bitmap Paint(Control control)
        {
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bmp, new Rectangle(Point.Empty, control.Size));
            return bmp;
        }

        static Bitmap Picture(Color color)
        {
            Bitmap bmp = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        /// <summary>
        /// The empty title keeps text out of the pixel checks, and the black frame stands out
        /// against the lime background.
        /// </summary>
        static KarBox Box(KarBox.KarBoxCevre cevre)
        {
            KarBox box = new KarBox();
            box.Size = new Size(200, 120);
            box.BackColor = Color.Lime;
            box.Baslik = "";
            box.Cevre = cevre;
            box.CevreRenk = Color.Black;
            return box;
        }

        [Fact]
        public void KarBox_holds_its_sizes_to_their_limits()
        {
            KarBox box = new KarBox();
            box.Size = new Size(100, 100);

            // A request with one side under 10, here (5, 50), comes back as (10, 10), so the 50 is
            // not kept either; (20, 30) is kept as given.
            box.MinimumSize = new Size(5, 50);
            Assert.Equal(new Size(10, 10), box.MinimumSize);
            box.MinimumSize = new Size(20, 30);
            Assert.Equal(new Size(20, 30), box.MinimumSize);

            box.BaslikBoy = 0;
            Assert.Equal(2, box.BaslikBoy);

            // 0.4 snaps down to 0 while 0.5 is kept as given.
            box.KenarCizgiKalinlik = 0.4f;
            Assert.Equal(0f, box.KenarCizgiKalinlik);
            box.KenarCizgiKalinlik = 0.5f;
            Assert.Equal(0.5f, box.KenarCizgiKalinlik);

            // Width 100 and frame 5 leave 86; a larger title start is set 5 inside that.
            box.CevreKalinlik = 5;
            box.BaslikX = 90;
            Assert.Equal(81, box.BaslikX);

            // A zero frame is raised to 2. Under yok the getter reports 2 even though 7 was set,
            // and CerceveDolu brings the 7 back, so the set value is kept and yok only changes
            // what is reported.
            box.CevreKalinlik = 0;
            Assert.Equal(2, box.CevreKalinlik);
            box.CevreKalinlik = 7;
            box.Cevre = KarBox.KarBoxCevre.yok;
            Assert.Equal(2, box.CevreKalinlik);
            box.Cevre = KarBox.KarBoxCevre.CerceveDolu;
            Assert.Equal(7, box.CevreKalinlik);
        }

        [Fact]
        public void KarBox_separate_title_starts_at_the_body_edge()
        {
            KarBox box = new KarBox();
            box.Cevre = KarBox.KarBoxCevre.CerceveDolu;
            box.CevreKalinlik = 5;
            box.BaslikAyri = true;
            // With a filled frame of 5 the separate title starts at 5 + 2 = 7. Under Golge the
            // frame adds nothing, which leaves 2.
            Assert.Equal(7, box.BaslikX);

            box.Cevre = KarBox.KarBoxCevre.Golge;
            box.BaslikAyri = true;
            Assert.Equal(2, box.BaslikX);
        }

        [Fact]
        public void KarBox_hatch_style_follows_the_name()
        {
            // Every member must name a HatchStyle.
            foreach (KarBox.KarBoxHatchSitil sitil in Enum.GetValues(typeof(KarBox.KarBoxHatchSitil)))
            {
                // Only checks that setting each member does not throw.
                new KarBox().CizgiliSitil = sitil;
            }

            KarBox box = Box(KarBox.KarBoxCevre.yok);
            // A zero edge line keeps an outline from covering the hatch pixels that are sampled.
            box.KenarCizgiKalinlik = 0;
            box.CizimModu = KarBox.KarBoxGradientMode.CizgiliSitil;
            box.RenkOn = Color.Black;
            box.RenkArka = Color.White;

            box.CizgiliSitil = KarBox.KarBoxHatchSitil.Horizontal;
            Bitmap yatay = Paint(box);
            box.CizgiliSitil = KarBox.KarBoxHatchSitil.Vertical;
            Bitmap dikey = Paint(box);

            // In an 8x8 block of the body, horizontal lines keep each row one colour and vertical
            // lines each column.
            var block = Enumerable.Range(48, 8);
            Assert.All(block, y => Assert.Single(block.Select(x => yatay.GetPixel(x, y)).Distinct()));
            // The column x = 50 across the eight rows must show exactly two colours, so the
            // horizontal lines really alternate and the block is not solid.
            Assert.Equal(2, block.Select(y => yatay.GetPixel(50, y)).Distinct().Count());
            Assert.All(block, x => Assert.Single(block.Select(y => dikey.GetPixel(x, y)).Distinct()));
            Assert.Equal(2, block.Select(x => dikey.GetPixel(x, 50)).Distinct().Count());
        }

        [Fact]
        public void KarBox_paints_every_frame_and_fill_mode()
        {
            foreach (KarBox.KarBoxCevre cevre in Enum.GetValues(typeof(KarBox.KarBoxCevre)))
            {
                foreach (KarBox.KarBoxGradientMode mod in Enum.GetValues(typeof(KarBox.KarBoxGradientMode)))
                {
                    // 60 is half the short side, which makes a capsule.
                    foreach (float yaricap in new[] { 0f, 10f, 60f })
                    {
                        KarBox box = Box(cevre);
                        box.Baslik = "Baslik";
                        box.CizimModu = mod;
                        box.YuvarlakKenar = yaricap;
                        box.RenkOn = Color.Red;
                        box.RenkArka = Color.Blue;
                        // The pixel (100, 70) lies inside the body for every frame, fill mode and
                        // radius, so it must have been painted over the lime.
                        Assert.NotEqual(Color.Lime.ToArgb(), Paint(box).GetPixel(100, 70).ToArgb());
                    }
                }
            }

            // Frame 5 around the body: a filled band, an outline only, a shadow to the lower right,
            // and nothing at all.
            Assert.Equal(Color.Black.ToArgb(), Paint(Box(KarBox.KarBoxCevre.CerceveDolu)).GetPixel(4, 60).ToArgb());
            // An outline-only frame leaves the band at x = 4 unpainted, unlike the filled frame
            // above it.
            Assert.Equal(Color.Lime.ToArgb(), Paint(Box(KarBox.KarBoxCevre.CerceveBos)).GetPixel(4, 60).ToArgb());
            // Golge paints black at x = 197 near the right edge, where the lower-right shadow
            // falls.
            Assert.Equal(Color.Black.ToArgb(), Paint(Box(KarBox.KarBoxCevre.Golge)).GetPixel(197, 60).ToArgb());
            // Without a frame, x = 198 is still lime, so nothing is drawn at the edge.
            Assert.Equal(Color.Lime.ToArgb(), Paint(Box(KarBox.KarBoxCevre.yok)).GetPixel(198, 60).ToArgb());
        }

        [Fact]
        public void KomboSekil_text_is_the_selected_caption_and_rows_follow_the_icon()
        {
            using (Form form = new Form())
            {
                KomboSekil kombo = new KomboSekil();
                form.Controls.Add(kombo);
                kombo.Items.Add(new stKombo { Metin = "Kare", Resim = Picture(Color.Red) });
                kombo.Items.Add(new stKombo { Metin = "Daire", Resim = Picture(Color.Blue) });
                // Showing the form creates the handles, so Text and ItemHeight are read from a
                // live control.
                form.Show();

                Assert.Equal("", kombo.Text);
                kombo.SelectedIndex = 1;
                // Text is the selected entry's Metin, not a type name from ToString.
                Assert.Equal("Daire", kombo.Text);

                kombo.Rsize = new Size(24, 24);
                // A picture height of 24 gives an ItemHeight of 29, five pixels more than the
                // picture.
                Assert.Equal(29, kombo.ItemHeight);
            }
        }

        [Fact]
        public void ListeResim_paints_its_entries_with_captions_and_without()
        {
            using (Form form = new Form())
            {
                ListeResim liste = new ListeResim();
                liste.Size = new Size(200, 130);
                liste.ColumnWidth = 75;
                form.Controls.Add(liste);
                for (int i = 0; i < 3; i++)
                {
                    // Only KcResim is set, so the list draws the entries from that field alone.
                    liste.Items.Add(new stKombo { Metin = "R" + i, KcResim = Picture(Color.Red) });
                }
                form.Show();

                // A 60-pixel cell: the picture from 3 to 41, then a caption up to 57.
                Bitmap yazili = Paint(liste);
                // (30, 20) falls in the first cell's picture and (30, 50) in its caption band.
                Assert.Equal(Color.Red.ToArgb(), yazili.GetPixel(30, 20).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), yazili.GetPixel(30, 50).ToArgb());
                // The second row's caption lies in its cell as the first row's does in its own.
                Func<int, bool> yazi = y => Enumerable.Range(3, 60).Any(x => yazili.GetPixel(x, y).GetBrightness() < 0.3f);
                Assert.NotEmpty(Enumerable.Range(40, 18).Where(yazi));
                // The rows from 100 to 117, shifted up by the 60-pixel cell height, must match the
                // rows from 40 to 57 in the first cell.
                Assert.Equal(Enumerable.Range(40, 18).Where(yazi), Enumerable.Range(100, 18).Where(yazi).Select(y => y - 60));

                liste.YaziGoster = false;
                Bitmap yazisiz = Paint(liste);
                // Without captions, (30, 50) is red, so the picture takes over the band the
                // caption used.
                Assert.Equal(Color.Red.ToArgb(), yazisiz.GetPixel(30, 50).ToArgb());
            }
        }

        /// <summary>
        /// Exposes the protected OnKeyPress. A Handled value of true after the call means the box
        /// rejected the key.
        /// </summary>
        class SayiKutusu : SayiDataBox
        {
            public bool Reddeder(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void SayiDataBox_takes_digits_only()
        {
            SayiKutusu box = new SayiKutusu();
            string duyulan = "";
            box.KeyPress += (s, e) => duyulan += e.KeyChar;
            // Digits and backspace pass, while letters, the minus sign and the dot are rejected,
            // so neither negative nor decimal input can be typed.
            Assert.False(box.Reddeder('0'));
            Assert.False(box.Reddeder('9'));
            Assert.False(box.Reddeder('\b'));
            Assert.True(box.Reddeder('a'));
            Assert.True(box.Reddeder('-'));
            Assert.True(box.Reddeder('.'));
            // A form's own KeyPress handlers hear every key, taken or rejected.
            Assert.Equal("09\ba-.", duyulan);
        }

        [Fact]
        public void SayiDataBox_formats_its_binding_and_writes_back_empty_as_null()
        {
            DataTable table = new DataTable();
            table.Columns.Add("fiyat", typeof(decimal));
            table.Rows.Add(1250m);

            using (Form form = new Form())
            {
                SayiDataBox box = new SayiDataBox();
                box.formatMetin = "N2";
                Binding binding = box.DataBindings.Add("Text", table, "fiyat");
                binding.FormattingEnabled = true;
                form.Controls.Add(box);
                form.Show();

                // Once the form is shown, the binding context exists and the box has copied
                // formatMetin into the binding's FormatString.
                Assert.Equal("N2", binding.FormatString);
                // The expected text is formatted in the current culture as well, for example
                // "1,250.00" under en-US.
                Assert.Equal(1250m.ToString("N2"), box.Text);

                box.Text = "";
                binding.WriteValue();
                // Clearing the box and writing back stores DBNull in the decimal column rather
                // than 0 or a parse error.
                Assert.Equal(DBNull.Value, table.Rows[0]["fiyat"]);
            }
        }
    }
}
