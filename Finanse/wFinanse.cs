/*
 * Prints one record of the finanse table in the wPodglad preview. The constructor hides e-mail,
 * and SzblonyWydruku offers a single template with the language choice switched off. DaneWydruku
 * registers the header with its type name, the firm and the settled positions under the names the
 * template reads, and adds the absolute amount as figures and as words.
 */
using System;
using System.Data;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Okno wydruku dokumentu finansowego z tabeli finanse (KP, KW, BP, BW): nagłówek z
    /// kontrahentem (Dokument), firma (Firma), rozliczone dokumenty (Pozycje) oraz kwota liczbą i
    /// słownie (parametry Kwota i Slownie).
    /// </summary>
    internal class wFinanse : wPodglad
    {
        internal wFinanse(int id, string nazwaFormy) : base(id.ToString(), nazwaFormy, false)
        {
            Text = "Wydruk dokumentu finansowego";
            // The string indexer looks up a control by name in the panel inherited from wPodglad
            // and returns null if none has that name, so that panel must keep a btEmail control.
            panelPrzyciski.Controls["btEmail"].Visible = false;
        }

        /// <summary>
        /// The file name is the nazwa field that CzyJest(id) loads into a new cFinanse.
        /// </summary>
        protected override string NazwaPliku(int id)
        {
            var finanse = new cFinanse();
            finanse.CzyJest(id);
            return finanse.nazwa;
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Dokument finansowy");
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            // The left join keeps a document whose typ has no typdok row, and nazwa_typu is then
            // null. An empty result shows an error and returns false, which stops the print.
            DataTable dokument = cZapytanieSql.Tabela("select finanse.*, typdok.nazwa as nazwa_typu from finanse left join typdok on typdok.id = finanse.typ where finanse.id = ?", id);
            if (dokument.Rows.Count == 0)
            {
                cFunkcje.OknoWiadomosciBlad("Nie znaleziono dokumentu finansowego do wydruku.");
                return false;
            }
            // Convert.ToDecimal throws on a null kwota. Because the sign is dropped, -150.00 is
            // printed and spelled as 150.00.
            decimal kwota = Math.Abs(Convert.ToDecimal(dokument.Rows[0]["kwota"]));
            raport.RegisterData(dokument, "Dokument");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Firma");
            raport.RegisterData(cZapytanieSql.Tabela("select * from finanse_poz where poz_f_id = ? order by id", id), "Pozycje");
            // The amount uses the current culture with no grouping, so 1234.5 becomes "1234,50"
            // under Polish settings.
            raport.SetParameterValue("Kwota", kwota.ToString("0.00"));
            raport.SetParameterValue("Slownie", mDanePodstawowe.KwotaSlownie(kwota));
            return true;
        }

        /// <summary>Dokument finansowy nie ma daty wydruku.</summary>
        protected override void Wydrukowano(int id)
        {
        }
    }
}
