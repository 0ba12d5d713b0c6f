/*
 * Builds a payment reminder or demand for a comma-separated list of document ids. Identyfikatory
 * turns the list into query values and matching placeholders. Przygotuj reuses them for the
 * document query, the totals and the client query, then hands over to the base report, and OnShown
 * opens the preview at once.
 */
using System;
using System.Data;
using System.Linq;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Ponaglenie (rodzaj 0) albo wezwanie do zapłaty (rodzaj 1) dla kontrahenta wybranych
    /// dokumentów (id rozdzielone przecinkami, jeden kontrahent): dokumenty z kwotą pozostałą do
    /// zapłaty (tabele Dokumenty, Razem), kontrahent (Nabywca).
    /// </summary>
    internal class fWezwanieDoZaplaty : wZestawienie
    {
        private readonly string mIds;

        /// <summary>
        /// Only rodzaj 1 gives a demand; any other value gives a reminder. Exactly one of Wezwanie
        /// and Ponaglenie is "1" and the other is empty, which tells the template which variant to
        /// print.
        /// </summary>
        internal fWezwanieDoZaplaty(string ids, int rodzaj) : base("Wezwanie do zaplaty", rodzaj == 1 ? "Wezwanie do zapłaty" : "Ponaglenie zapłaty")
        {
            mIds = ids;
            panelPrzyciski.Controls["btEmail"].Visible = false;
            Parametr("Wezwanie", rodzaj == 1 ? "1" : "");
            Parametr("Ponaglenie", rodzaj == 1 ? "" : "1");
        }

        /// <summary>Id z listy "1,2,3" jako wartości zapytania i ich znaczniki "?,?,?".</summary>
        internal static object[] Identyfikatory(string ids, out string znaczniki)
        {
            // Empty pieces are dropped and each piece is trimmed, so "1, 2,,3," yields 1, 2, 3. A
            // non-numeric piece makes int.Parse throw.
            object[] wartosci = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => (object)int.Parse(i.Trim())).ToArray();
            // One "?" per value, so the ids travel as query parameters rather than inside the SQL
            // text.
            znaczniki = string.Join(",", wartosci.Select(w => "?"));
            return wartosci;
        }

        /// <summary>Kontrahent pierwszego z dokumentów.</summary>
        internal static DataTable Nabywca(object[] wartosci, string znaczniki)
        {
            // Returns every client referenced by any of the listed documents, so it is a single
            // row only when all documents share one client.
            return cZapytanieSql.Tabela("select * from klienci where id in (select idkontr from dok where id in (" + znaczniki + "))", wartosci);
        }

        protected override bool Przygotuj(int id, string napis, bool dolacz)
        {
            string znaczniki;
            object[] wartosci = Identyfikatory(mIds, out znaczniki);
            // The remaining amount is computed in SQL as gross minus paid, so Razem can total all
            // three columns.
            DataTable dokumenty = cZapytanieSql.Tabela("select nazwa, wyst, termin, brutto, zaplacono, brutto - zaplacono as pozostalo from dok where id in (" +
                znaczniki + ") order by termin, nazwa", wartosci);
            Dane("Dokumenty", dokumenty);
            Dane("Razem", wSprzedazKontahentom.Razem(dokumenty, "brutto", "zaplacono", "pozostalo"));
            Dane("Nabywca", Nabywca(wartosci, znaczniki));
            Parametr("Data", DateTime.Today.ToString("yyyy-MM-dd"));
            // The base call comes last so that all tables and the Data parameter are already in
            // place when the report is prepared.
            return base.Przygotuj(id, napis, dolacz);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Podglad();
        }
    }
}
