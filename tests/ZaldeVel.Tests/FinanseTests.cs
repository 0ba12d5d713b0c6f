/*
 * Drives the program's cash, bank, correction-note and transfer windows through their own event
 * handlers and checks both the database rows and the print previews that result. Each test opens a
 * list or form, fills controls directly, and triggers handlers through the reflection helper
 * Wywolaj. Results are checked with BazaFixture.Zapytanie. Print windows are read and closed by
 * Wydruk so that later lookups by type stay unambiguous. All tests share the single database built
 * by BazaFixture through the "Baza" collection, so the data they write piles up across tests and
 * runs; the queries therefore pick rows by fresh ids, unique names or "order by id desc".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Finanse;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Noty;
using ZaldeVel.Przelewy;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    /// <summary>Cash and bank documents, correction notes and bank transfers.</summary>
    [Collection("Baza")]
    public class FinanseTests
    {
        public FinanseTests()
        {
            // mDanePodstawowe fields are static and shared by every test, so they are only created
            // when still null, keeping whatever an earlier test or fixture already set.
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
        }

        /// <summary>
        /// Finds the handler by name, public or not, on the runtime type. A parameterless method is
        /// invoked with no arguments. Any other method gets the handler pair (sender, e): the form
        /// itself as sender and e, or EventArgs.Empty when e is null.
        /// </summary>
        private static void Wywolaj(object obiekt, string metoda, EventArgs e = null)
        {
            MethodInfo m = obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(obiekt, m.GetParameters().Length == 0 ? null : new object[] { obiekt, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Controls.Find searches nested containers too; the first match is taken, and indexing
        /// throws if the form has no control named Grid.
        /// </summary>
        private static DataGridView Tabela(Form lista) => (DataGridView)lista.Controls.Find("Grid", true)[0];

        /// <summary>
        /// Convert.ToString turns a null cell value into an empty string, so the list always has
        /// one entry per grid row.
        /// </summary>
        private static List<string> Kolumna(Form lista, string kolumna) =>
            Tabela(lista).Rows.Cast<DataGridViewRow>().Select(w => Convert.ToString(w.Cells[kolumna].Value)).ToList();

        private static void Zaznacz(Form lista, int id)
        {
            DataGridView grid = Tabela(lista);
            // First throws when no row carries this id, for example when the list's period filter
            // hides the record.
            DataGridViewRow wiersz = grid.Rows.Cast<DataGridViewRow>().First(w => Convert.ToInt32(w.Cells["colId"].Value) == id);
            // DataGridView refuses a CurrentCell in a hidden column, so the row is selected
            // through its first visible cell rather than through colId.
            grid.CurrentCell = wiersz.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>
        /// Reads the text of the first child of the control named podglad. With the PreviewControl
        /// above, that child is its read-only TextBox, holding the prepared pages joined by blank
        /// lines.
        /// </summary>
        private static string Podglad(Form wydruk) => wydruk.Controls.Find("podglad", true)[0].Controls[0].Text;

        /// <summary>The one open print window of exactly type T, its preview text read and the window closed.</summary>
        private static string Wydruk<T>() where T : Form
        {
            // The exact type match ignores derived forms. Single throws if no window of that type,
            // or more than one, is open. That is why each print window is closed right after
            // reading.
            Form wydruk = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == typeof(T));
            string tekst = Podglad(wydruk);
            wydruk.Close();
            return tekst;
        }

        [Fact]
        public void KP_RozliczajacyFakture_ZmniejszaNaleznoscIJestWRaporcieKasowym()
        {
            // The cash report of November 2023 holds only this test's KP.
            cZapytanieSql.Wykonaj("delete from finanse where data >= ? and data < ?", new DateTime(2023, 11, 1), new DateTime(2023, 12, 1));
            // This NIP passes the checksum in Rejestr.PoprawnyNip:
            // 6·6+7·5+6·7+2·2+4·3+6·4+1·5+6·6+5·7 = 229, and 229 mod 11 = 9, the last digit. The
            // house and flat numbers are checked again after the second save.
            var kontrahent = new cKontrahent { nazwa = "Kasa Test Sp. z o.o.", nip = "6762461659", miejscowosc = "Kraków", nrDomu = "12", nrLokalu = "3" };
            kontrahent.Dodaj();
            // id_insert is read after Dodaj to get the new contractor's id for the queries below.
            int idK = kontrahent.id_insert;
            // brutto 1230 is netto 1000 plus VAT 230; that full amount is expected as the open
            // amount in the KP's invoice grid.
            var faktura = new cDok
            {
                Nr = 301, nazwa = "FV/301/2023", typ = new cTypDok("FV").id, idKontrahent = idK, nazwaKontrahent = "Kasa Test Sp. z o.o.",
                wyst = new DateTime(2023, 11, 1), sprz = new DateTime(2023, 11, 1), termin = new DateTime(2023, 11, 8),
                netto = 1000m, vat = 230m, brutto = 1230m
            };
            faktura.Dodaj();
            int idFv = faktura.id_insert;

            var lista = new fListaFinanse();
            lista.Show();
            // The first lambda picks the new contractor in the contractor list and clicks its use
            // button. The second opens that list through the finance list's
            // WypłataToolStripMenuItem_Click handler.
            ZOknem<fListKontrahentow>(l =>
            {
                Zaznacz(l, idK);
                Wywolaj(l, "btUzyj_Click");
            }, () => Wywolaj(lista, "WypłataToolStripMenuItem_Click"));
            fDokumentFinansowy kp = Application.OpenForms.OfType<fDokumentFinansowy>().Single();
            Assert.Equal("Kasa Test Sp. z o.o.", kp.Controls.Find("txtNazwa", true)[0].Text);
            DataGridViewRow wiersz = kp.Tabelka.Rows.Cast<DataGridViewRow>().Single(w => Convert.ToInt32(w.Cells["dok_id"].Value) == idFv);
            Assert.Equal(1230m, Convert.ToDecimal(wiersz.Cells["poz_kwota"].Value));

            // An amount pasted as text that is no number is not saved, and the user is told.
            kp.txtKwota.Text = "5OO";
            List<string> bledy = ZKomunikatami(() => Wywolaj(kp, "btZapisz_Click"));
            Assert.Contains(bledy, k => k.Contains("Nie można zapisać dokumentu."));
            // The contractor is new in every run, so zero finanse rows for it shows that the
            // rejected save wrote nothing.
            Assert.Equal(0, BazaFixture.Zapytanie("select id from finanse where idkontr = " + idK).Rows.Count);

            // The date falls inside the month cleared above, so the saved KP appears in the cash
            // report below.
            kp.txtDataSp.Value = new DateTime(2023, 11, 15);
            // Formatting with the current culture gives the decimal separator the form expects to
            // parse.
            kp.txtKwota.Text = 500m.ToString();
            Wywolaj(kp, "txtKwota_KeyUp", new KeyEventArgs(Keys.D0));
            // Clicking column 1 of the invoice row is expected to assign the 500 to that invoice.
            // With 500 entered and 500 assigned, txtDoRoliczenia must read 0.
            Wywolaj(kp, "Tabelka_CellMouseDown", new DataGridViewCellMouseEventArgs(1, wiersz.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(0m, Convert.ToDecimal(kp.txtDoRoliczenia.Text));
            // The number is read before saving because the finanse row is later found by this
            // name.
            string numer = kp.Controls.Find("txtNrDok", true)[0].Text;
            Wywolaj(kp, "btZapisz_Click");

            // The invoice is 500 less due, and the KP is settled in full against it.
            DataTable fv = BazaFixture.Zapytanie("select brutto, zaplacono, zaplacony from dok where id = " + idFv);
            // 1230 due minus 500 paid leaves 730, and a partly paid invoice must not be marked as
            // paid.
            Assert.Equal(730m, Convert.ToDecimal(fv.Rows[0]["brutto"]) - Convert.ToDecimal(fv.Rows[0]["zaplacono"]));
            Assert.False(Convert.ToBoolean(fv.Rows[0]["zaplacony"]));
            DataTable fin = BazaFixture.Zapytanie("select kwota, rozliczono, dorozliczenia from finanse where nazwa = '" + numer + "'");
            Assert.Equal(500m, Convert.ToDecimal(fin.Rows[0]["rozliczono"]));
            Assert.Equal(0m, Convert.ToDecimal(fin.Rows[0]["dorozliczenia"]));

            // The receipt printed right after saving.
            string potwierdzenie = Wydruk<wFinanse>();
            Assert.Contains("Kasa przyjmie nr " + numer, potwierdzenie);
            Assert.Contains("Słownie: pięćset złotych 00/100", potwierdzenie);

            var raport = new fwRaportKasowy();
            raport.Show();
            raport.Controls.Find("dtOd", true).Cast<DateTimePicker>().Single().Value = new DateTime(2023, 11, 1);
            raport.Controls.Find("dtDo", true).Cast<DateTimePicker>().Single().Value = new DateTime(2023, 11, 30);
            // No button is pressed after the dates are set, so the test relies on the date changes
            // alone to refresh the preview text.
            string tekst = Podglad(raport);
            Assert.Contains(numer, tekst);
            Assert.Contains("Kasa Test Sp. z o.o.", tekst);
            // The Report stub formats decimals with "0.00" in the current culture, so the expected
            // text is built the same way; for example 500 becomes "500,00" under pl-PL.
            Assert.Contains("Stan kasy na początek okresu: " + 0m.ToString("0.00"), tekst);
            Assert.Contains("Stan kasy na koniec okresu: " + 500m.ToString("0.00"), tekst);
            raport.Close();

            // Saved again from the list's editor, the KP keeps the buyer's house and flat numbers.
            ((ComboBox)lista.Controls.Find("cbOkresy", true)[0]).SelectedIndex = 6;
            int idKp = Convert.ToInt32(BazaFixture.Zapytanie("select id from finanse where nazwa = '" + numer + "'").Rows[0]["id"]);
            Zaznacz(lista, idKp);
            Wywolaj(lista, "btEdycja_Click");
            Wywolaj(Application.OpenForms.OfType<fDokumentFinansowy>().Single(), "btZapisz_Click");
            // The re-save may open print windows; ToList takes a snapshot, because closing a form
            // changes Application.OpenForms while it is being iterated.
            foreach (Form wydruk in Application.OpenForms.OfType<wFinanse>().ToList())
                wydruk.Close();
            DataTable adres = BazaFixture.Zapytanie("select nrdomu, nrlokalu from finanse where id = " + idKp);
            Assert.Equal("12", adres.Rows[0]["nrdomu"]);
            Assert.Equal("3", adres.Rows[0]["nrlokalu"]);
            lista.Close();
        }

        [Fact]
        public void KP_ZListyKP_ZapisanyZWplatamiIWydrukowanySlownie()
        {
            var lista = new fListKP();
            lista.Show();
            // kp is assigned inside the second lambda and used after ZOknem returns, so it lives
            // outside the lambdas.
            fDokumentKp kp = null;
            ZOknem<fAddKP>(f =>
            {
                f.txtNazwa.Text = "Zaliczka na usługę";
                f.txtKwota.Text = 1234.56m.ToString();
                f.btDodaj.PerformClick();
            }, () =>
            {
                Wywolaj(lista, "btDodaj_Click");
                kp = Application.OpenForms.OfType<fDokumentKp>().Single();
                kp.txtNazwa.Text = "Jan Wpłacający";
                kp.btDodajPoz.PerformClick();
            });
            // N2 in the current culture includes group separators, for example "1 234,56" under
            // pl-PL.
            Assert.Equal(1234.56m.ToString("N2"), kp.txtRazem.Text);
            string numer = kp.txtNrDok.Text;
            kp.btZapisz.PerformClick();

            DataTable dok = BazaFixture.Zapytanie("select id, brutto, nazwak from dok where nazwa = '" + numer + "'");
            int id = Convert.ToInt32(dok.Rows[0]["id"]);
            Assert.Equal(1234.56m, Convert.ToDecimal(dok.Rows[0]["brutto"]));
            // The payment's title is stored in dane, linked to the KP through nrdok.
            Assert.Equal("Zaliczka na usługę", BazaFixture.Zapytanie("select nazwa from dane where nrdok = " + id).Rows[0][0]);
            Assert.Contains(numer, Kolumna(lista, "colNazwa"));

            Zaznacz(lista, id);
            Wywolaj(lista, "mnuPodglad_Click");
            string tekst = Wydruk<wKP>();
            Assert.Contains("Od kogo: Jan Wpłacający", tekst);
            // 1234 takes "złote" because it ends in 4, whereas 500 in the first test takes
            // "złotych".
            Assert.Contains("Słownie: jeden tysiąc dwieście trzydzieści cztery złote 56/100", tekst);

            // Opened again from the list, the KP shows its one payment.
            Zaznacz(lista, id);
            Wywolaj(lista, "btEdycja_Click");
            fDokumentKp edycja = Application.OpenForms.OfType<fDokumentKp>().Single();
            // Exactly one row: the single payment added above.
            Assert.Equal(1, edycja.Tabelka.Rows.Count);
            edycja.Close();
            lista.Close();
        }

        [Fact]
        public void Wplata_KropkaWKwocieJestPrzecinkiemPolskim()
        {
            var wplata = new fAddKP();
            List<string> komunikaty;
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            // pl-PL makes the comma the decimal separator. The original culture is restored in
            // finally so later tests are not affected even when this one fails.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                wplata.Show();
                wplata.txtNazwa.Text = "Zaliczka";
                wplata.txtKwota.Text = "";
                foreach (char znak in "12.5.0")
                {
                    var klawisz = new KeyPressEventArgs(znak);
                    // The text box is appended with klawisz.KeyChar after the handler runs, so a
                    // handler that rewrites the key is honoured. For "12.5.0" the expected 12.50
                    // needs the first dot accepted as the separator and the second one refused.
                    Wywolaj(wplata, "txtKwota_KeyPress", klawisz);
                    if (!klawisz.Handled)
                        wplata.txtKwota.AppendText(klawisz.KeyChar.ToString());
                }
                komunikaty = ZKomunikatami(() => wplata.btDodaj.PerformClick());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
            }
            Assert.Empty(komunikaty);
            Assert.Equal(12.50m, wplata.Kwota);
            wplata.Close();
        }

        [Fact]
        public void KP_BezWplat_NieJestZapisany()
        {
            // Typ must be set before Odpal, which runs only after Show.
            var kp = new fDokumentKp { Typ = new cTypDok("KP").id };
            kp.Show();
            kp.Odpal();
            kp.txtNazwa.Text = "Bez wpłat";
            var komunikaty = ZOknem<fDokumentKp>(f => { }, () => kp.btZapisz.PerformClick());
            Assert.Contains(komunikaty, k => k.Contains("Dodaj co najmniej jedną wpłatę."));
            // Nothing is written under this buyer name when the save is refused.
            Assert.Equal(0, BazaFixture.Zapytanie("select id from dok where nazwak = 'Bez wpłat'").Rows.Count);
            kp.Close();
        }

        [Theory]
        [InlineData("0", "zero złotych 00/100")]
        [InlineData("1", "jeden złoty 00/100")]
        [InlineData("22.05", "dwadzieścia dwa złote 05/100")]
        [InlineData("115", "sto piętnaście złotych 00/100")]
        [InlineData("1001", "jeden tysiąc jeden złotych 00/100")]
        [InlineData("12345.67", "dwanaście tysięcy trzysta czterdzieści pięć złotych 67/100")]
        [InlineData("2000000", "dwa miliony złotych 00/100")]
        public void KwotaSlownie_JakNaWydruku(string kwota, string slownie)
        {
            // InvariantCulture makes "22.05" parse as twenty-two and five hundredths whatever the
            // thread culture is. The cases cover zero, "złoty" for 1, "złote" for 22 and "złotych"
            // for 115, and the cents are always two digits, as in 05/100.
            Assert.Equal(slownie, mDanePodstawowe.KwotaSlownie(decimal.Parse(kwota, System.Globalization.CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void Nota_ZapisanaZListyIWydrukowana()
        {
            var lista = new fListaNot();
            lista.Show();
            var komunikaty = ZOknem<fNota>(f =>
            {
                f.txtNumer.Text = "FV/45/2026";
                f.txtWystawienie.Value = new DateTime(2025, 2, 3);
                f.txtSprzedaz.Value = new DateTime(2025, 2, 3);
                f.txtSprzedawca.Text = "Dostawca Nowak, Tarnów";
                f.btZapisz.PerformClick();
            }, () => lista.btDodaj.PerformClick());

            Assert.Empty(komunikaty);
            // Earlier runs leave notes from the same seller, so the newest row, with the highest
            // id, is the one just saved.
            DataTable nota = BazaFixture.Zapytanie("select id, nazwa, numer, nabywca, wystawienie from nota where sprzedawca = 'Dostawca Nowak, Tarnów' order by id desc");
            Assert.StartsWith("NOT/", Convert.ToString(nota.Rows[0]["nazwa"]));
            Assert.Equal("FV/45/2026", nota.Rows[0]["numer"]);
            // .Date drops any time part the stored column may carry.
            Assert.Equal(new DateTime(2025, 2, 3), Convert.ToDateTime(nota.Rows[0]["wystawienie"]).Date);
            Assert.Contains(Convert.ToString(nota.Rows[0]["nazwa"]), Kolumna(lista, "colNazwa"));
            Assert.Contains("FV/45/2026", Kolumna(lista, "colNumer"));

            Zaznacz(lista, Convert.ToInt32(nota.Rows[0]["id"]));
            lista.btDrukuj.PerformClick();
            string tekst = Wydruk<wNota>();
            Assert.Contains(Convert.ToString(nota.Rows[0]["nazwa"]), tekst);
            Assert.Contains("Dostawca Nowak, Tarnów", tekst);
            Assert.Contains("Numer dok.: FV/45/2026", tekst);
            lista.Close();
        }

        [Fact]
        public void Przelewy_KazdegoRodzaju_ZapisaneNaLiscieIWydrukowaneZKwotaSlownie()
        {
            const string slownie = "Słownie: jeden tysiąc dwieście trzydzieści cztery złote 56/100";

            // The constructor argument matches the typ column queried below: 1 here, 2 for the
            // tax-office list and 3 for the ZUS list.
            var lista = new fListaPrzelwow(1);
            lista.Show();
            var komunikaty = ZOknem<fPrzelew>(f =>
            {
                f.txtOdbiorca.Text = "Hurtownia Las, Kielce";
                f.txtNrOdbiorca.Text = "12 1020 1026 0000 0102 0012 3456";
                f.txtKwota.Text = 1234.56m.ToString();
                f.txtZleceniodawca.Text = "Firma Testowa";
                f.txtTytulem.Text = "FV/88/2025";
                // ToShortDateString uses the current culture, matching how the form's date field
                // is read back.
                f.txtData.Text = new DateTime(2025, 1, 15).ToShortDateString();
                f.btDrukuj.PerformClick();
            }, () => lista.btDodaj.PerformClick());
            Assert.Empty(komunikaty);
            Assert.Contains(slownie, Wydruk<wPrzelew>());
            int id = Convert.ToInt32(BazaFixture.Zapytanie("select id from przelew where typ = 1 and nazwa = 'Hurtownia Las, Kielce' order by id desc").Rows[0][0]);
            Assert.Contains("Hurtownia Las, Kielce", Kolumna(lista, "colNazwa"));
            Zaznacz(lista, id);
            Wywolaj(lista, "btWydruki_Click");
            string tekst = Wydruk<wPrzelew>();
            Assert.Contains("POLECENIE PRZELEWU", tekst);
            Assert.Contains("Kwota: " + 1234.56m.ToString("0.00") + " PLN", tekst);
            Assert.Contains(slownie, tekst);
            Assert.Contains("Tytułem: FV/88/2025", tekst);
            // Saved again from the list's editor, the transfer keeps its date.
            ZOknem<fPrzelew>(f => f.btDrukuj.PerformClick(), () => Wywolaj(lista, "btEdycja_Click"));
            Assert.Equal(new DateTime(2025, 1, 15), Convert.ToDateTime(BazaFixture.Zapytanie("select data from przelew where id = " + id).Rows[0][0]));
            lista.Close();

            lista = new fListaPrzelwow(2);
            lista.Show();
            bool dzienWidoczny = false;
            komunikaty = ZOknem<fPrzelewUrzad>(f =>
            {
                f.cbSymbol.SelectedValue = "VAT";
                // Moving to 2 and then to 5 makes the second assignment a real change, and so
                // raises SelectedIndexChanged, whatever index the form started on. dzienWidoczny
                // records whether txtOkres became visible at that moment.
                f.cbOkres.SelectedIndex = 2;
                f.cbOkres.SelectedIndex = 5;
                dzienWidoczny = f.txtOkres.Visible;
                f.txtOkres.Text = "15";
                f.txtOdbiorca.Text = "Urząd Skarbowy Kraków-Krowodrza";
                f.txtNrOdbiorca.Text = "94 1010 1270 0000 0022 2300 0000";
                f.txtKwota.Text = 1234.56m.ToString();
                f.txtZleceniodawca.Text = "Firma Testowa";
                f.txtNIP.Text = "6762461659";
                f.txtZobowiazanie.Text = "VAT za marzec";
                f.btDrukuj.PerformClick();
            }, () => lista.btDodaj.PerformClick());
            Assert.Empty(komunikaty);
            Wydruk<wPrzelewUrzad>();
            id = Convert.ToInt32(BazaFixture.Zapytanie("select id from przelew where typ = 2 and nazwa = 'Urząd Skarbowy Kraków-Krowodrza' order by id desc").Rows[0][0]);
            Assert.Contains("Urząd Skarbowy Kraków-Krowodrza", Kolumna(lista, "colNazwa"));
            Zaznacz(lista, id);
            Wywolaj(lista, "btWydruki_Click");
            tekst = Wydruk<wPrzelewUrzad>();
            Assert.Contains("DO URZĘDU SKARBOWEGO", tekst);
            Assert.Contains("Identyfikator: 6762461659", tekst);
            Assert.Contains(slownie, tekst);
            // The day period shows its number field; saved again from the list's editor, the
            // transfer keeps its symbol and period.
            Assert.True(dzienWidoczny);
            ZOknem<fPrzelewUrzad>(f => f.btDrukuj.PerformClick(), () => Wywolaj(lista, "btEdycja_Click"));
            DataTable urzad = BazaFixture.Zapytanie("select symbol, okres from przelew where id = " + id);
            Assert.Equal("VAT", urzad.Rows[0]["symbol"]);
            // The expected period is today's two-digit year followed by J and the 15 typed into
            // txtOkres.
            Assert.Equal(DateTime.Now.ToString("yy") + "J15", urzad.Rows[0]["okres"]);
            lista.Close();

            // The ZUS list is archival (adding is off there); the ZUS form itself still saves.
            ZOknem<fPrzelewZus>(f =>
            {
                f.cbKonto.SelectedIndex = 1;
                f.txtNrOdbiorca.Text = "78 6000 0002 0260 1234 5678 9012";
                f.txtKwota.Text = 1234.56m.ToString();
                f.txtZleceniodawca.Text = "Firma Testowa";
                f.txtNIP.Text = "6762461659";
                f.txtRok.Text = "2025";
                f.txtOkres.Text = "1";
                f.cbMiesiac.SelectedIndex = 2;
                f.btDrukuj.PerformClick();
            }, () => new fPrzelewZus().ShowDialog());
            Wydruk<wPrzelewZUS>();
            lista = new fListaPrzelwow(3);
            lista.Show();
            Assert.False(lista.btDodaj.Enabled);
            id = Convert.ToInt32(BazaFixture.Zapytanie("select id from przelew where typ = 3 and rachunek = '78 6000 0002 0260 1234 5678 9012' order by id desc").Rows[0][0]);
            Assert.Contains("78 6000 0002 0260 1234 5678 9012", Kolumna(lista, "colRachunek"));
            Zaznacz(lista, id);
            Wywolaj(lista, "btWydruki_Click");
            tekst = Wydruk<wPrzelewZUS>();
            Assert.Contains("DO ZUS", tekst);
            // The expected line pairs month index 2 with 03, the year 2025, and declaration number
            // 1 padded to 01.
            Assert.Contains("Deklaracja: 03.2025 nr 01", tekst);
            Assert.Contains(slownie, tekst);
            lista.Close();
        }
    }
}
