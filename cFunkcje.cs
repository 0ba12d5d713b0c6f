using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Shared helpers: message windows, icons from the resources, text for SQL and the field
    /// arrays passed to cDB.ZapiszDoBazy.
    /// </summary>
    static class cFunkcje
    {

        #region Okna wiadomości
        public static void OknoWiadomosciBlad(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void OknoWiadomosciInformacyjne(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void OknoWiadomosciOstrzezenie(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult OknoWiadomosciPytanie(string tekst)
        {
            return MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult OknoWiadomosciPytanieIAnuluj(string tekst)
        {
            return MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static void OknoWiadomosciKSeFBlad(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu + " - KSeF", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void OknoWiadomosciKSeFInformacyjne(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu + " - KSeF", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void OknoWiadomosciKSeFOstrzezenie(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu + " - KSeF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Ikony
        /// <summary>
        /// The image of that name from the resources; a name that is not there gives a blank 16x16
        /// bitmap.
        /// </summary>
        public static Image Icona(string nazwa)
        {
            return Properties.Resources.ResourceManager.GetObject(nazwa) as Image ?? new Bitmap(16, 16);
        }

        /// <summary>
        /// The icon scaled to 16x16, for image cells of the lists.
        /// </summary>
        public static Image ZmianaRozmiaruIkonyNaMala(string nazwa)
        {
            return new Bitmap(Icona(nazwa), new Size(16, 16));
        }

        /// <summary>
        /// Draws the small icon in the middle of a column header; the caller paints the background
        /// and sets Handled.
        /// </summary>
        public static void IkonaNaTytuleKolumnyTabelki(string nazwa, DataGridViewCellPaintingEventArgs e)
        {
            using (Image ikona = ZmianaRozmiaruIkonyNaMala(nazwa))
            {
                int x = e.CellBounds.Left + (e.CellBounds.Width - ikona.Width) / 2;
                int y = e.CellBounds.Top + (e.CellBounds.Height - ikona.Height) / 2;
                e.Graphics.DrawImage(ikona, x, y, ikona.Width, ikona.Height);
            }
        }
        #endregion

        /// <summary>
        /// Makes text safe inside a quoted SQL literal: an apostrophe becomes a typographic one,
        /// so the same text can also be staged for a parameter without changing how it reads.
        /// </summary>
        public static string KonwersjaDoSql(string tekst)
        {
            return tekst?.Replace("'", "’");
        }

        /// <summary>
        /// Appends one row { column, value } to a field array of cDB.ZapiszDoBazy.
        /// </summary>
        public static void DodajPoleDoTablicy(ref object[,] tablica, string pole, object wartosc)
        {
            int ile = tablica.GetLength(0);
            object[,] nowa = new object[ile + 1, 2];
            for (int i = 0; i < ile; i++)
            {
                nowa[i, 0] = tablica[i, 0];
                nowa[i, 1] = tablica[i, 1];
            }
            nowa[ile, 0] = pole;
            nowa[ile, 1] = wartosc;
            tablica = nowa;
        }
    }
}
