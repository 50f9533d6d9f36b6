/*
 * Data holder for one item drawn by KomboSekil and ListeResim. Metin is the caption, Resim the
 * combo icon and KcResim the list tile image. Metin and Uzanti default to empty strings, and both
 * images start as null.
 */
using System.Drawing;

namespace mivaVan.kls
{
    public class stKombo
    {
        Image resim;
        Image kcResim;
        string metin = "";
        string uzanti = "";
        /// <summary>
        /// RNo and Yenilendi are only stored and returned by their properties here.
        /// </summary>
        byte rNo = 0;
        bool yenilendi = false;

        public stKombo()
        {

        }
        public string Metin
        {
            get { return metin; }
            set { metin = value; }
        }

        public string Uzanti
        {
            get { return uzanti; }
            set { uzanti = value; }
        }

        public bool Yenilendi
        {
            get { return yenilendi; }
            set { yenilendi = value; }
        }

        public byte RNo
        {
            get { return rNo; }
            set { rNo = value; }
        }
        public Image Resim
        {
            get { return resim; }
            set { resim = value; }
        }
        public Image KcResim
        {
            get { return kcResim; }
            set { kcResim = value; }
        }
    }
}
