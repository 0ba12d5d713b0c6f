/*
 * Tests four document-list windows against the shared test database: the payment dialog, the sales
 * VAT register, the interest note and the warranty card. Each test saves its documents through
 * Dokument and drives the window by control names found with Controls.Find. It reads the printed
 * report from the preview control's text through Podglad. In finally it deletes its documents
 * through Usun, so a failing assertion leaves no rows behind. Expected amounts are built with
 * ToString("0.00"), so they use the current culture's decimal separator, as the report does.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Tests
{
    /// <summary>Dialogs and reports of the document lists: payment, VAT register, interest note, warranty card.</summary>
    [Collection("Baza")]
    public class ListyTests
    {
        /// <summary>
        /// mParametry is a shared static. It is created here only when no earlier test has set it,
        /// so values another test stored are kept.
        /// </summary>
        public ListyTests()
        {
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
        }

        /// <summary>A document saved as the editor saves it; its number (given by cDok) goes to nazwa.</summary>
        private static int Dokument(string skrot, out string nazwa, DateTime wyst, DateTime termin, decimal brutto, decimal zaplacono = 0m, int idK = 0)
        {
            // Nr is set to 1 and nazwa to the type's shortcut before saving. The type id comes
            // from looking that shortcut up in cTypDok.
            var dok = new cDok
            {
                Nr = 1, nazwa = skrot, typ = new cTypDok(skrot).id, idKontrahent = idK, nazwaKontrahent = "Listy Test Sp. z o.o.",
                wyst = wyst, sprz = wyst, termin = termin, brutto = brutto, zaplacono = zaplacono
            };
            dok.Dodaj();
            // id and nazwa are read only after the lookup by id_insert, so the caller gets the
            // values that lookup leaves on the object, not the ones set above.
            dok.CzyJestDokumentPoId(dok.id_insert);
            nazwa = dok.nazwa;
            return dok.id;
        }

        /// <summary>
        /// Find also searches nested controls. The text returned is that of the first child of the
        /// first control named podglad. A window without that control throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static string Podglad(Form wydruk) => wydruk.Controls.Find("podglad", true)[0].Controls[0].Text;

        /// <summary>
        /// Both pickers are looked up by name anywhere in the window, so a renamed picker fails
        /// with IndexOutOfRangeException.
        /// </summary>
        private static void Okres(Form okno, DateTime od, DateTime doDnia)
        {
            ((DateTimePicker)okno.Controls.Find("dtOd", true)[0]).Value = od;
            ((DateTimePicker)okno.Controls.Find("dtDo", true)[0]).Value = doDnia;
        }

        private static void Usun(params int[] dokumenty)
        {
            foreach (int id in dokumenty)
                new cDok().Usun(id);
        }

        [Fact]
        public void Oplac_CzescAPotemResztaRozliczaDokument()
        {
            // Gross is 1230.00 with 230.00 already paid, so the dialog must offer the 1000.00
            // still due.
            int id = Dokument("FV", out _, new DateTime(2018, 2, 1), new DateTime(2018, 2, 15), 1230m, 230m);
            try
            {
                var okno = new fOplac(id);
                okno.Show();
                Assert.Equal(1000m.ToString("0.00"), okno.txtZaplacono.Text);
                // Pay 400.00 of that: 230 + 400 = 630 paid. That is less than 1230, so the
                // document stays unsettled (zaplacony 0).
                okno.txtZaplacono.Text = 400m.ToString();
                ((Button)okno.Controls.Find("btZapisz", true)[0]).PerformClick();
                DataTable dok = BazaFixture.Zapytanie("select zaplacono, zaplacony from dok where id = " + id);
                Assert.Equal(630m, Convert.ToDecimal(dok.Rows[0]["zaplacono"]));
                Assert.Equal(0, Convert.ToInt32(dok.Rows[0]["zaplacony"]));

                // A new dialog reads the saved state: 1230 − 630 = 600 is left. Saving that amount
                // unchanged brings the total to 1230 and sets zaplacony to 1.
                okno = new fOplac(id);
                okno.Show();
                Assert.Equal(600m.ToString("0.00"), okno.txtZaplacono.Text);
                ((Button)okno.Controls.Find("btZapisz", true)[0]).PerformClick();
                dok = BazaFixture.Zapytanie("select zaplacono, zaplacony from dok where id = " + id);
                Assert.Equal(1230m, Convert.ToDecimal(dok.Rows[0]["zaplacono"]));
                Assert.Equal(1, Convert.ToInt32(dok.Rows[0]["zaplacony"]));
            }
            finally
            {
                Usun(id);
            }
        }

        [Fact]
        public void RejestrSprzedazy_SumujeDokumentyOkresuWedlugStawek()
        {
            // Document A gets two VAT rows whose gross, 1230 + 540, equals its 1770.00.
            int a = Dokument("FV", out string fvA, new DateTime(2019, 3, 5), new DateTime(2019, 3, 19), 1770m);
            new cVat { idDok = a, vatStawka = "23%", vatStawkaWartosc = 0.23m, netto = 1000m, vat = 230m, brutto = 1230m }.Dodaj();
            new cVat { idDok = a, vatStawka = "8%", vatStawkaWartosc = 0.08m, netto = 500m, vat = 40m, brutto = 540m }.Dodaj();
            int b = Dokument("FV", out string fvB, new DateTime(2019, 3, 31), new DateTime(2019, 4, 14), 246m);
            new cVat { idDok = b, vatStawka = "23%", vatStawkaWartosc = 0.23m, netto = 200m, vat = 46m, brutto = 246m }.Dodaj();
            // Outside the period, and a pro forma (not in the register).
            int c = Dokument("FV", out string fvC, new DateTime(2019, 4, 1), new DateTime(2019, 4, 15), 7777m);
            new cVat { idDok = c, vatStawka = "23%", vatStawkaWartosc = 0.23m, netto = 7777m, vat = 0m, brutto = 7777m }.Dodaj();
            int p = Dokument("FPV", out string pro, new DateTime(2019, 3, 10), new DateTime(2019, 3, 20), 9999m);
            new cVat { idDok = p, vatStawka = "23%", vatStawkaWartosc = 0.23m, netto = 9999m, vat = 0m, brutto = 9999m }.Dodaj();
            try
            {
                var rejestr = new fRejestSprzedazy(0);
                rejestr.Show();
                Okres(rejestr, new DateTime(2019, 3, 1), new DateTime(2019, 3, 31));
                // Carriage returns are removed before splitting, so lines compare the same whether
                // the report ends them with \r\n or \n.
                string[] linie = Podglad(rejestr).Replace("\r", "").Split('\n');
                rejestr.Close();

                // The number is matched with a trailing space, so FV/1 cannot also match FV/10. A
                // has one line per VAT rate, hence two.
                Assert.Equal(2, linie.Count(l => l.Contains(fvA + " ")));
                Assert.Single(linie, l => l.Contains(fvB + " "));
                Assert.DoesNotContain(linie, l => l.Contains(fvC + " ") || l.Contains(pro + " "));
                // The 23% row sums A and B: netto 1000 + 200 = 1200, VAT 230 + 46 = 276, brutto
                // 1230 + 246 = 1476. C (April) and the FPV document add nothing.
                Assert.Equal(new[] { "23%", 1200m.ToString("0.00"), 276m.ToString("0.00"), 1476m.ToString("0.00") }, Slowa(linie.Single(l => l.StartsWith("23%"))));
                Assert.Equal(new[] { "8%", 500m.ToString("0.00"), 40m.ToString("0.00"), 540m.ToString("0.00") }, Slowa(linie.Single(l => l.StartsWith("8%"))));
                // Totals over both rates: 1200 + 500 = 1700 netto, 276 + 40 = 316 VAT, 1476 + 540
                // = 2016 brutto.
                Assert.Contains("Razem: netto " + 1700m.ToString("0.00") + "   VAT " + 316m.ToString("0.00") + "   brutto " + 2016m.ToString("0.00"), linie);
            }
            finally
            {
                Usun(a, b, c, p);
            }
        }

        /// <summary>
        /// Splits on spaces and drops empty pieces, so column padding of any width leaves only the
        /// values.
        /// </summary>
        private static string[] Slowa(string linia) => linia.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void NotaOdsetkowa_LiczyOdsetkiOdTerminuWedlugStopUstawowych()
        {
            var kontrahent = new cKontrahent { nazwa = "Dłużnik Test Sp. z o.o.", nip = "7740001454", miejscowosc = "Płock" };
            kontrahent.Dodaj();
            int idK = kontrahent.id_insert;
            // 31 days late: Jul 1-7 at 11.50%, Jul 8-31 at 12.00% a year.
            int a = Dokument("FV", out string fvA, new DateTime(2022, 6, 16), new DateTime(2022, 6, 30), 1000m, 0m, idK);
            // Only the unpaid 500.00 bears interest, 11 days at 12.00%.
            int b = Dokument("FV", out string fvB, new DateTime(2022, 7, 6), new DateTime(2022, 7, 20), 600m, 100m, idK);
            // Paid in full: not on the note.
            int c = Dokument("FV", out string fvC, new DateTime(2022, 6, 1), new DateTime(2022, 6, 8), 300m, 300m, idK);
            try
            {
                // The note takes the document ids as one comma-separated string.
                var nota = new fNotaOdsetkowa(a + "," + b + "," + c, 0);
                nota.Show();
                ((DateTimePicker)nota.Controls.Find("dtNaDzien", true)[0]).Value = new DateTime(2022, 7, 31);
                string[] linie = Podglad(nota).Replace("\r", "").Split('\n');
                nota.Close();

                // A: 1000 × (7 × 11.50 + 24 × 12.00) / 100 / 365 = 368500 / 36500 ≈ 10.096,
                // rounded to 10.10. B: 500 × 11 × 12.00 / 36500 ≈ 1.808, rounded to 1.81.
                decimal odsetkiA = Math.Round(1000m * (7 * 11.50m + 24 * 12.00m) / 100m / 365m, 2);
                decimal odsetkiB = Math.Round(500m * 11 * 12.00m / 100m / 365m, 2);
                Assert.Equal(10.10m, odsetkiA);
                Assert.Contains(linie, l => l.Contains("Dłużnik Test Sp. z o.o."));
                // The first four words of the line are skipped. The rest must be the amount
                // bearing interest, the days late and the interest.
                Assert.Equal(new[] { 1000m.ToString("0.00"), "31", odsetkiA.ToString("0.00") }, Slowa(linie.Single(l => l.Contains(fvA + " "))).Skip(4));
                Assert.Equal(new[] { 500m.ToString("0.00"), "11", odsetkiB.ToString("0.00") }, Slowa(linie.Single(l => l.Contains(fvB + " "))).Skip(4));
                Assert.DoesNotContain(linie, l => l.Contains(fvC + " "));
                // The total must be 10.10 + 1.81 = 11.91.
                Assert.Contains("Razem odsetki: " + (odsetkiA + odsetkiB).ToString("0.00") + " PLN", linie);
            }
            finally
            {
                Usun(a, b, c);
            }
        }

        [Fact]
        public void KartaGwarancyjna_DrukujeTowaryZNumeramiSeryjnymi()
        {
            // A GW document with a zero amount and the same issue and due date. Its position is
            // added below.
            int id = Dokument("GW", out string numer, new DateTime(2024, 5, 6), new DateTime(2024, 5, 6), 0m);
            try
            {
                new cPozycja { nrDok = id, nazwa = "Wiertarka udarowa", indeks = "WU-700", ilosc = 1, nrSeryjny = "SN-44172", gw = "24 miesiące" }.Dodaj(0, 0, 0);

                // Podglad on the card must return true before the preview text is read.
                var karta = new wGwarancje(id, "gw");
                Assert.True(karta.Podglad());
                string[] linie = Podglad(karta).Replace("\r", "").Split('\n');
                karta.Close();

                // The heading carries the number the saved document got, as read back by Dokument.
                Assert.Contains("KARTA GWARANCYJNA nr " + numer, linie);
                Assert.Contains(linie, l => l.Contains("Wiertarka udarowa") && l.Contains("SN-44172") && l.Contains("24 miesiące"));
            }
            finally
            {
                Usun(id);
            }
        }
    }
}
