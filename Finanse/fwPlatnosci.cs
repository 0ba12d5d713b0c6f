/*
 * Builds a payments report for a date range. The constructor adds two date pickers to the button
 * panel, and both a date change and the first showing of the form call Podglad of the wPodglad
 * base. DaneWydruku gets the rows from Operacje, sums deposits and withdrawals, and registers the
 * data and parameters for the FastReport report. fwRaportKasowy reuses Operacje and the protected
 * pickers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FastReport;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Zestawienie płatności (dokumentów finansowych z tabeli finanse) za wybrany okres: wszystkich
    /// (rodzaj 0), kasowych KP/KW (4) albo bankowych BP/BW (5), z sumą wpłat i wypłat. Wiersze są w
    /// tabeli Operacje, sumy w parametrach Od, Do, Wplaty, Wyplaty.
    /// </summary>
    internal class fwPlatnosci : wPodglad
    {
        /// <summary>
        /// 0 means every document type; any other value is compared with typdok.typ_dok.
        /// </summary>
        private readonly int mRodzaj;
        protected readonly DateTimePicker dtOd = new DateTimePicker { Name = "dtOd", Format = DateTimePickerFormat.Short, Width = 100 };
        protected readonly DateTimePicker dtDo = new DateTimePicker { Name = "dtDo", Format = DateTimePickerFormat.Short, Width = 100 };

        // Zestawienie nie dotyczy jednego dokumentu (id 0).
        internal fwPlatnosci(int rodzaj) : base("0", "wPlatnosci", false)
        {
            mRodzaj = rodzaj;
            Text = rodzaj == 4 ? "Płatności kasowe za okres" : rodzaj == 5 ? "Płatności bankowe za okres" : "Płatności za okres";
            panelPrzyciski.Controls["btEmail"].Visible = false;
            // The default range runs from the first day of the current month to today.
            dtOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtDo.Value = DateTime.Today;
            panelPrzyciski.Controls.Add(new Label { Text = "Od", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            panelPrzyciski.Controls.Add(dtOd);
            panelPrzyciski.Controls.Add(new Label { Text = "Do", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            panelPrzyciski.Controls.Add(dtDo);
            // The handlers are attached after the initial values are set, so setting them does not
            // trigger a preview inside the constructor.
            dtOd.ValueChanged += Okres_ValueChanged;
            dtDo.ValueChanged += Okres_ValueChanged;
        }

        protected override string NazwaPliku(int id)
        {
            // One fixed file name whatever the id, as the report is not tied to a single document.
            return "Platnosci";
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Płatności za okres");
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            // The upper bound is the day after dtDo and is exclusive. With dtDo on the 15th the
            // query takes data before the 16th at 00:00, so the whole 15th counts.
            DataTable operacje = Operacje(dtOd.Value.Date, dtDo.Value.Date.AddDays(1));
            decimal wplaty = 0m, wyplaty = 0m;
            foreach (DataRow w in operacje.Rows)
            {
                // The direct casts work because Operacje creates these columns with the decimal
                // type.
                wplaty += (decimal)w["wplata"];
                wyplaty += (decimal)w["wyplata"];
            }
            raport.RegisterData(operacje, "Operacje");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Firma");
            raport.SetParameterValue("Tytul", Text);
            raport.SetParameterValue("Od", dtOd.Value.ToString("yyyy-MM-dd"));
            raport.SetParameterValue("Do", dtDo.Value.ToString("yyyy-MM-dd"));
            raport.SetParameterValue("Wplaty", wplaty.ToString("0.00"));
            raport.SetParameterValue("Wyplaty", wyplaty.ToString("0.00"));
            return true;
        }

        /// <summary>
        /// Dokumenty wybranego rodzaju z dat od (włącznie) do (bez): kwota KW i BW jest wypłatą,
        /// pozostałych wpłatą, bez względu na znak zapisanej kwoty.
        /// </summary>
        protected DataTable Operacje(DateTime od, DateTime doDnia)
        {
            // mRodzaj is passed twice, once per placeholder, in order: "? = 0" turns the type
            // filter off for 0, and the second ? is compared with typ_dok.
            DataTable dane = cZapytanieSql.Tabela("select finanse.data, finanse.nazwa, finanse.nazwak, finanse.opis, finanse.kwota, typdok.skrot from finanse inner join typdok on typdok.id = finanse.typ" +
                " where finanse.data >= ? and finanse.data < ? and (? = 0 or typdok.typ_dok = ?) order by finanse.data, finanse.nr", od, doDnia, mRodzaj, mRodzaj);
            DataTable operacje = new DataTable();
            operacje.Columns.Add("data", typeof(DateTime));
            operacje.Columns.Add("nazwa");
            operacje.Columns.Add("kontrahent");
            operacje.Columns.Add("opis");
            operacje.Columns.Add("wplata", typeof(decimal));
            operacje.Columns.Add("wyplata", typeof(decimal));
            foreach (DataRow w in dane.Rows)
            {
                // The sign of the stored amount is dropped; the direction comes only from the
                // document abbreviation.
                decimal kwota = Math.Abs(Convert.ToDecimal(w["kwota"]));
                bool wyplata = Convert.ToString(w["skrot"]) == "KW" || Convert.ToString(w["skrot"]) == "BW";
                // Each row fills one of wplata and wyplata and puts 0 in the other, so sums and
                // balances can simply subtract them.
                operacje.Rows.Add(Convert.ToDateTime(w["data"]).Date, w["nazwa"], w["nazwak"], w["opis"], wyplata ? 0m : kwota, wyplata ? kwota : 0m);
            }
            return operacje;
        }

        /// <summary>Zestawienie nie ma daty wydruku.</summary>
        protected override void Wydrukowano(int id)
        {
        }

        private void Okres_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the preview after a change in either picker.
            Podglad();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The first preview is made once the form is shown, because the constructor does not
            // trigger one.
            Podglad();
        }
    }
}
