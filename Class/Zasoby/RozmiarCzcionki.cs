/*
 * Extension method that rescales the Arial point sizes in a template to
 * mDanePodstawowe.RozmiarCzcionki and swaps the family for mDanePodstawowe.Czcionka. With size 10
 * and Arial the template is returned unchanged.
 */
using System;

namespace ZaldeVel.Class.Zasoby
{
    static class RozmiarCzcionki
    {
        public static string ZmianaRozmiaruCzcionki(this string szablon)
        {
            // Wartosci ustalone na probnym szablonie FV,
            // podmiana w dotnet na szablonie zrodlowym
           if (mDanePodstawowe.Czcionka == "")
            {
                // This writes to the shared mDanePodstawowe.Czcionka itself, so later readers also
                // see Arial.
                mDanePodstawowe.Czcionka = "Arial";
            }
           if (mDanePodstawowe.RozmiarCzcionki != 10 || mDanePodstawowe.Czcionka != "Arial")
            {
               // Example: size 12 gives 1.2, so "Arial, 12pt" becomes 14.40 and "Arial, 8pt"
               // becomes 9.60; size 10 with another family gives 1.0 and only the family changes.
               float faktor_wspolczynnika_ostatni = Convert.ToSingle(mDanePodstawowe.RozmiarCzcionki) / 10;

               // N2 formats with the current culture; whatever mDanePodstawowe.Przecinek holds is
               // replaced with a dot.
               szablon = szablon.Replace("Arial, 12pt", mDanePodstawowe.Czcionka + ",  " + (12 * faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");
               szablon = szablon.Replace("Arial, 11pt", mDanePodstawowe.Czcionka + ",  " + (11 * faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");
               szablon = szablon.Replace("Arial, 10pt", mDanePodstawowe.Czcionka + ",  " + (10 * faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");
               // 9.75pt is scaled from 10, not 9.75, so it ends up equal to the scaled 10pt size;
               // 6.75pt keeps its own base.
               szablon = szablon.Replace("Arial, 9.75pt", mDanePodstawowe.Czcionka + ",  " + (10 * faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");
               szablon = szablon.Replace("Arial, 9pt", mDanePodstawowe.Czcionka + ",  " + (9* faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");
               szablon = szablon.Replace("Arial, 8pt", mDanePodstawowe.Czcionka + ",  " + (8 * faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");
               szablon = szablon.Replace("Arial, 7pt", mDanePodstawowe.Czcionka + ",  " + (7 * faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");
               szablon = szablon.Replace("Arial, 6.75pt", mDanePodstawowe.Czcionka + ",  " + (6.75 * faktor_wspolczynnika_ostatni).ToString("N2").Replace(mDanePodstawowe.Przecinek, ".") + "fontpt");

               // Znacznik pomocniczy "fontpt" zamieniany na "pt"
               szablon = szablon.Replace("fontpt", "pt");
            }
            return szablon;
        }
    }
}
