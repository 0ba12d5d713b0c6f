/*
 * Builds an interest note: it loads the still-unpaid documents whose ids were given to the
 * constructor, adds each one's days overdue and statutory interest up to the date in the picker,
 * and hands these rows, a totals table and the buyer data to the report base. Showing the form or
 * changing the date reruns the preview, which calls Przygotuj again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Finanse;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Nota odsetkowa dla kontrahenta wybranych dokumentów (id rozdzielone przecinkami, jeden
    /// kontrahent; rodzaj 0: dokumenty sprzedaży): od kwoty pozostałej do zapłaty odsetki ustawowe
    /// za opóźnienie (cOdsetkiUstawowe) od dnia po terminie płatności do dnia z dtNaDzien.
    /// Tabele Dokumenty (z dniami i odsetkami), Razem i Nabywca.
    /// </summary>
    internal class fNotaOdsetkowa : wZestawienie
    {
        private readonly string mIds;
        protected readonly DateTimePicker dtNaDzien = new DateTimePicker { Name = "dtNaDzien", Format = DateTimePickerFormat.Short, Width = 100 };

        internal fNotaOdsetkowa(string ids, int rodzaj) : base("Nota odsetkowa", "Nota odsetkowa")
        {
            mIds = ids;
            panelPrzyciski.Controls["btEmail"].Visible = false;
            dtNaDzien.Value = DateTime.Today;
            panelPrzyciski.Controls.Add(new Label { Text = "Odsetki na dzień", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            panelPrzyciski.Controls.Add(dtNaDzien);
            // Each date change rebuilds the preview, so the interest always follows the chosen
            // day.
            dtNaDzien.ValueChanged += (s, e) => Podglad();
        }

        protected override bool Przygotuj(int id, string napis, bool dolacz)
        {
            string znaczniki;
            // The comma-separated ids become parameter values plus a matching placeholder list, so
            // the ids reach the query as parameters rather than as literal text.
            object[] wartosci = fWezwanieDoZaplaty.Identyfikatory(mIds, out znaczniki);
            // Only documents with a positive remaining amount are kept, so fully paid ones drop
            // out.
            DataTable dokumenty = cZapytanieSql.Tabela("select nazwa, wyst, termin, brutto - zaplacono as kwota from dok where id in (" +
                znaczniki + ") and brutto - zaplacono > 0 order by termin, nazwa", wartosci);
            dokumenty.Columns.Add("dni", typeof(int));
            dokumenty.Columns.Add("odsetki", typeof(decimal));
            // Times are dropped here and on the due date, so the difference counts whole days.
            DateTime naDzien = dtNaDzien.Value.Date;
            foreach (DataRow w in dokumenty.Rows)
            {
                DateTime termin = Convert.ToDateTime(w["termin"]).Date;
                // Not-yet-overdue documents get zero days, e.g. due on the 10th with the chosen
                // date the 5th gives -5, stored as 0.
                w["dni"] = Math.Max(0, (naDzien - termin).Days);
                w["odsetki"] = cOdsetkiUstawowe.ObliczOdsetki(Convert.ToDecimal(w["kwota"]), naDzien, termin);
            }
            Dane("Dokumenty", dokumenty);
            Dane("Razem", wSprzedazKontahentom.Razem(dokumenty, "kwota", "odsetki"));
            Dane("Nabywca", fWezwanieDoZaplaty.Nabywca(wartosci, znaczniki));
            Parametr("Data", naDzien.ToString("yyyy-MM-dd"));
            // The tables and the date parameter are registered before the base builds the report.
            return base.Przygotuj(id, napis, dolacz);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Podglad();
        }
    }
}
