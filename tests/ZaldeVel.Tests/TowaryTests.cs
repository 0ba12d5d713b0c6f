/*
 * Drives the goods windows end to end against a shared test database: the goods editor, the goods
 * list and its picker mode, file export and import, and stock-taking sheets with their print.
 * Forms are created and shown, and their designer fields are reached by reflection through
 * Kontrolka. Private event handlers are called through Zdarzenie, and buttons are clicked while
 * ZKomunikatami answers any message box the click opens. Each test makes its own goods code with
 * Kod, so its rows can be found among those left by earlier runs. Global values in mDanePodstawowe
 * that a test changes are put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Towary;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class TowaryTests
    {
        /// <summary>
        /// Creates the shared parameters and settings only when nothing has set them yet, so
        /// objects made by another test class are kept.
        /// </summary>
        public TowaryTests()
        {
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            // The window positions are kept in the local settings, which the main window opens at start.
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
        }

        /// <summary>
        /// Runs the action and answers every message box it opens with the given button (closing it
        /// from a timer); returns the texts of the boxes.
        /// </summary>
        internal static List<string> ZKomunikatami(Action akcja, DialogResult odpowiedz = DialogResult.OK)
        {
            // The timer is the Windows Forms one, so Tick runs on the UI thread. While akcja shows
            // a modal box, that box's own message loop keeps dispatching ticks, and this is what
            // lets the handler reach and close it. Boxes opened after akcja returns are not seen,
            // because the timer is disposed at the end of the using block.
            var teksty = new List<string>();
            using (var czas = new Timer { Interval = 200 })
            {
                czas.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList because clicking or closing a box
                    // changes Application.OpenForms while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are recognised only by a type name containing
                        // "MessageBox".
                        if (!f.GetType().Name.Contains("MessageBox"))
                            continue;
                        teksty.Add(Tekst(f));
                        // A button matches either by its DialogResult or by its text with the
                        // mnemonic '&' removed, compared with the enum name. For example, "&Yes"
                        // becomes "Yes" for DialogResult.Yes. A box with no matching button is
                        // closed instead.
                        Button przycisk = Przyciski(f).FirstOrDefault(b => b.DialogResult == odpowiedz || b.Text.Replace("&", "") == odpowiedz.ToString());
                        if (przycisk != null)
                            przycisk.PerformClick();
                        else
                            f.Close();
                    }
                };
                czas.Start();
                akcja();
            }
            return teksty;
        }

        /// <summary>
        /// Yields every button below the control, depth first, including buttons nested inside
        /// panels and other containers.
        /// </summary>
        private static IEnumerable<Button> Przyciski(Control c)
        {
            foreach (Control d in c.Controls)
            {
                if (d is Button b)
                    yield return b;
                foreach (Button g in Przyciski(d))
                    yield return g;
            }
        }

        /// <summary>The form's control held in the designer field of that name.</summary>
        private static T Kontrolka<T>(Control forma, string nazwa) where T : Control
        {
            // GetField with DeclaredOnly sees only fields declared on that exact type, so the loop
            // climbs the base types one by one until one of them declares the field. Private
            // designer fields of a base form are found this way. If no type in the chain has the
            // field, MissingFieldException names the form type and the field.
            for (Type t = forma.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo pole = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (pole != null)
                    return (T)pole.GetValue(forma);
            }
            throw new MissingFieldException(forma.GetType().Name, nazwa);
        }

        private static void Klik(Form forma, string przycisk) => Kontrolka<Button>(forma, przycisk).PerformClick();

        /// <summary>
        /// Calls a non-public instance handler by name, passing the form as sender and empty
        /// arguments. This is used for Leave and Click handlers that nothing in the test raises.
        /// </summary>
        private static void Zdarzenie(Form forma, string metoda) =>
            forma.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, new object[] { forma, EventArgs.Empty });

        /// <summary>
        /// Formats an amount with the program's current mask, so expected texts follow whatever
        /// number of decimal places is set at the time.
        /// </summary>
        private static string Kwota(decimal k) => k.ToString(mDanePodstawowe.Mask);

        /// <summary>
        /// The price box's Leave handler is raised by hand because setting Text does not move
        /// focus. This way, whatever the handler derives from the price is in place before the
        /// caller works with the window.
        /// </summary>
        private static fTowar OknoTowaru(string kod, string nazwa, string cena)
        {
            var okno = new fTowar();
            okno.Show();
            Kontrolka<Control>(okno, "txtKod").Text = kod;
            Kontrolka<Control>(okno, "txtNazwa").Text = nazwa;
            Kontrolka<Control>(okno, "txtCena").Text = cena;
            Zdarzenie(okno, "txtCena_Leave");
            return okno;
        }

        /// <summary>
        /// "T" plus the first 10 hex digits of a new GUID gives an 11-character code that differs
        /// on every call, so rows from earlier runs in the shared database never match it.
        /// </summary>
        private static string Kod() => "T" + Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void NowyTowarZapisanyWOknieTowaruJestNaLiscieTowarow()
        {
            string kod = Kod();
            var okno = OknoTowaru(kod, "Wiertarka udarowa " + kod, "250");
            Kontrolka<ComboBox>(okno, "cbVat").SelectedIndex = Kontrolka<ComboBox>(okno, "cbVat").FindStringExact("23%");
            // Saving must open no message box at all; an empty list means neither a validation
            // message nor an error was shown.
            Assert.Empty(ZKomunikatami(() => Klik(okno, "btZapisz")));
            Assert.True(okno.Zapisane);
            Assert.NotEqual(0, okno.ID);

            var lista = new fListaTowarow();
            lista.Show();
            // Because the code is unique, the list must narrow to exactly one row for it.
            Kontrolka<TextBox>(lista, "txtSzukaj").Text = kod;
            var grid = Kontrolka<DataGridView>(lista, "Grid");
            DataGridViewRow wiersz = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
            Assert.Equal(okno.ID, Convert.ToInt32(wiersz.Cells["colId"].Value));
            Assert.Equal("Wiertarka udarowa " + kod, wiersz.Cells["colNazwa"].Value);
            Assert.Equal("23%", wiersz.Cells["colVat"].Value);
            Assert.Equal(250m, Convert.ToDecimal(wiersz.Cells["colCena"].Value));
            // Gross price at 23%: 250 × 1.23 = 307.50.
            Assert.Equal(307.50m, Convert.ToDecimal(wiersz.Cells["colCenaBrutto"].Value));

            // Picked in the picker mode, the good's id comes back to the caller.
            lista.Uzyj = true;
            Klik(lista, "btUzyj");
            Assert.Equal(okno.ID, lista.mId_);
            lista.Dispose();
        }

        [Fact]
        public void TowarLiczyBruttoZNettoINettoZBruttoWedlugStawkiVat()
        {
            // Net 100 at 23% gives 123 gross once Leave is raised again after the rate is picked.
            var okno = OknoTowaru(Kod(), "Kabel", "100");
            var vat = Kontrolka<ComboBox>(okno, "cbVat");
            vat.SelectedIndex = vat.FindStringExact("23%");
            Zdarzenie(okno, "txtCena_Leave");
            Assert.Equal(Kwota(123m), Kontrolka<Control>(okno, "txtBruttoA").Text);

            // Changing the rate alone must recompute the gross field, with no Leave call in
            // between: 100 × 1.08 = 108.
            vat.SelectedIndex = vat.FindStringExact("8%");
            Assert.Equal(Kwota(108m), Kontrolka<Control>(okno, "txtBruttoA").Text);

            // Going back from gross to net at the 8% rate still selected: 216 / 1.08 = 200. The
            // handler name is spelled with a lower-case b, as it stands in the form.
            Kontrolka<Control>(okno, "txtBruttoA").Text = "216";
            Zdarzenie(okno, "txtbruttoA_Leave");
            Assert.Equal(Kwota(200m), Kontrolka<Control>(okno, "txtCena").Text);
            okno.Dispose();
        }

        [Fact]
        public void TowarBezKoduNazwyICenyAlboZPowtorzonymKodemNieJestZapisany()
        {
            // Rows are counted first, so the final check sees only what this test added, however
            // many goods the shared database already holds.
            int przed = Convert.ToInt32(BazaFixture.Zapytanie("select count(*) from towar").Rows[0][0]);
            var pusty = OknoTowaru("", "", "");
            List<string> komunikaty = ZKomunikatami(() => Klik(pusty, "btZapisz"));
            // All three missing fields are reported in one box, in this order, with their texts
            // joined by spaces.
            Assert.Contains("Musisz podać kod towaru! Musisz podać nazwę towaru! Musisz podać cenę towaru!", Assert.Single(komunikaty));
            Assert.False(pusty.Zapisane);
            pusty.Dispose();

            string kod = Kod();
            var pierwszy = OknoTowaru(kod, "Młotek", "30");
            Assert.Empty(ZKomunikatami(() => Klik(pierwszy, "btZapisz")));
            // The second window uses the same code with a different name and price. Its save must
            // be refused and its ID stay 0.
            var drugi = OknoTowaru(kod, "Inny młotek", "35");
            komunikaty = ZKomunikatami(() => Klik(drugi, "btZapisz"));
            Assert.Contains("Towar o kodzie: '" + kod + "' istnieje w bazie. Podaj inny.", Assert.Single(komunikaty));
            Assert.Equal(0, drugi.ID);
            drugi.Dispose();
            // Of the three windows, only the first may have written a row, hence exactly one more
            // than before.
            Assert.Equal(przed + 1, Convert.ToInt32(BazaFixture.Zapytanie("select count(*) from towar").Rows[0][0]));
        }

        [Fact]
        public void TowaryWyeksportowaneDoPlikuWracajaPoImporcieTakieSame()
        {
            int proplus = mDanePodstawowe.PROPLUS;
            // Stock and cost goods are exported in the PROPLUS edition; the test sets that state itself.
            mDanePodstawowe.PROPLUS = 1;
            // GetTempFileName creates an empty file that the export writes into. It is deleted in
            // finally whatever the outcome.
            string plik = Path.GetTempFileName();
            string k1 = Kod(), k2 = Kod();
            // The compared columns leave out id. Rows are matched by their position in indeks
            // order instead.
            const string kolumny = "indeks, nazwa, nazwa_dluga, pkwiu, ean, jm, vat, cena, cenab, cena2, cenab2, cena3, cenab3, cena4, cenab4, stan, kosztowy, polowavat, podzielnaplatnosc, gtu, rodzaj, gw, notatka";
            try
            {
                // The VAT id is looked up by the code "8%" in dictionary type 0.
                var vat = BazaFixture.Zapytanie("select id from slownik where typ = 0 and kod = '8%'");
                // The first good carries quotes, a semicolon, Polish letters and a CR LF line
                // break, so the round trip checks that the file keeps such values intact.
                new cTowary
                {
                    indeks = k1, nazwa = "Farba \"Śnieżka\" biała; 10 l", jm = "szt.", pkwiu = "20.30.11", ean = "5901234123457",
                    vat = Convert.ToInt32(vat.Rows[0][0]), cena = 89.99m, cenaBrutto = 97.19m, cena2 = 85m, cenaBrutto2 = 91.80m,
                    stan = 12.5m, kosztowy = false, PolowaVat = true, podzielnaPlatnosc = true, gtu = 6, rodzaj = 0, gw = "24 mies.",
                    notatka = "Pierwsza linia\r\nDruga; z średnikiem"
                }.Dodaj();
                // A second good with rodzaj 1, kosztowy set and an empty note covers the other
                // values of those fields.
                new cTowary { indeks = k2, nazwa = "Usługa transportu", jm = "km", vat = Convert.ToInt32(vat.Rows[0][0]), cena = 3.5m, cenaBrutto = 3.78m, rodzaj = 1, kosztowy = true, notatka = "" }.Dodaj();
                // The state is read before export. Both reads order by indeks, so row w of przed
                // and row w of po describe the same good.
                DataTable przed = BazaFixture.Zapytanie("select " + kolumny + " from towar where indeks in ('" + k1 + "', '" + k2 + "') order by indeks");

                Assert.Contains("Eksport towarów wykonany.", Assert.Single(ZKomunikatami(() => new cGoogsIE().Export(plik))));
                // The goods are gone from the database they are imported into.
                cZapytanieSql.Wykonaj("delete from towar where indeks in (?, ?)", k1, k2);

                var import = new fImportTowary();
                import.Show();
                Kontrolka<TextBox>(import, "txtPlik").Text = plik;
                // With update unchecked the deleted goods come back as new rows, so the result
                // must count 2 added. On failure, the message also shows the file's content.
                Kontrolka<CheckBox>(import, "cbAktualizuj").Checked = false;
                string wynik = Assert.Single(ZKomunikatami(() => Klik(import, "btImportuj")));
                Assert.True(wynik.Contains("Dodane: 2,"), wynik + "\n" + File.ReadAllText(plik));

                DataTable po = BazaFixture.Zapytanie("select " + kolumny + " from towar where indeks in ('" + k1 + "', '" + k2 + "') order by indeks");
                Assert.Equal(2, po.Rows.Count);
                // Values are compared through Convert.ToString, so DBNull and an empty string both
                // become "". Other values compare by their text.
                for (int w = 0; w < 2; w++)
                    foreach (DataColumn c in przed.Columns)
                        Assert.True(Convert.ToString(przed.Rows[w][c.ColumnName]) == Convert.ToString(po.Rows[w][c.ColumnName]), c.ColumnName + ": " + przed.Rows[w][c.ColumnName] + " <> " + po.Rows[w][c.ColumnName]);
            }
            finally
            {
                mDanePodstawowe.PROPLUS = proplus;
                File.Delete(plik);
            }
        }

        [Fact]
        public void ImportOdrzucaPlikKtoryNieJestEksportemTowarow()
        {
            string plik = Path.GetTempFileName();
            // A semicolon-separated file with a different header must be refused with a single
            // message.
            File.WriteAllText(plik, "id;nazwa;nip\n1;\"Firma\";5260250274\n");
            var import = new fImportTowary();
            import.Show();
            Kontrolka<TextBox>(import, "txtPlik").Text = plik;
            Assert.Contains("Plik nie jest eksportem towarów programu.", Assert.Single(ZKomunikatami(() => Klik(import, "btImportuj"))));
            import.Dispose();
            File.Delete(plik);
        }

        [Fact]
        public void InwentaryzacjaLiczyStanyTowarowAJejWydrukMaPoliczonePozycje()
        {
            string kod = Kod();
            var towar = new cTowary { indeks = kod, nazwa = "Wkręt 4x40 " + kod, jm = "op.", cena = 12m, cenaBrutto = 14.76m, stan = 7m, rodzaj = 0, notatka = "" };
            towar.Dodaj();
            // id_insert holds the id of the row Dodaj has just added.
            int idTowaru = towar.id_insert;

            var arkusz = new fInwentaryzacja();
            arkusz.Show();
            // The id read on the next line identifies this sheet in the database checks, in the
            // list of sheets and in the delete below.
            arkusz.ID = 0;
            int idArkusza = arkusz.Inwent_id;
            var grid = Kontrolka<DataGridView>(arkusz, "Grid");
            // The test picks its own good's row by id. Both the stock and the counted quantity
            // must start at 7.
            DataGridViewRow wiersz = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["colIdtow"].Value) == idTowaru);
            Assert.Equal(7m, Convert.ToDecimal(wiersz.Cells["colStan"].Value));
            Assert.Equal(7m, Convert.ToDecimal(wiersz.Cells["colIlosc"].Value));

            // Counted 5 where 7 are in stock; no purchase gives the price, so it is typed in.
            wiersz.Cells["colIlosc"].Value = 5m;
            wiersz.Cells["colCena"].Value = 12m;
            Kontrolka<Control>(arkusz, "txtOpis").Text = "Spis roczny";
            Kontrolka<CheckBox>(arkusz, "cbZatwiedz").Checked = true;
            // Approving asks for confirmation, which is answered Yes. Stock then takes the counted
            // 5, and the position value is 5 × 12 = 60.
            List<string> komunikaty = ZKomunikatami(() => Klik(arkusz, "btZapisz"), DialogResult.Yes);
            Assert.Contains("Czy chcesz zatwierdzić arkusz?", Assert.Single(komunikaty));
            Assert.Equal(5m, Convert.ToDecimal(BazaFixture.Zapytanie("select stan from towar where id = " + idTowaru).Rows[0][0]));
            Assert.Equal(60m, Convert.ToDecimal(BazaFixture.Zapytanie("select wartosc from inwent_poz where inwent_id = " + idArkusza + " and idtow = " + idTowaru).Rows[0][0]));

            // The print is opened from the list of sheets, as the menu Wydruki > Inwentaryzacja does.
            var listaArkuszy = new fListaInwentaryzacyjne();
            listaArkuszy.Show();
            var gridArkuszy = Kontrolka<DataGridView>(listaArkuszy, "Grid");
            // Making a cell of the sheet's row current selects that sheet for the handlers called
            // on the list.
            Action wybierzArkusz = () => gridArkuszy.CurrentCell = gridArkuszy.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["colId"].Value) == idArkusza).Cells["colData"];
            wybierzArkusz();
            Assert.Empty(ZKomunikatami(() => Zdarzenie(listaArkuszy, "mnuInwentaryzacja_Click")));
            // The print is the last wInwentaryzacja window opened. Its text is read from the first
            // control of podglad.
            wInwentaryzacja wydruk = Application.OpenForms.OfType<wInwentaryzacja>().Last();
            string tekst = wydruk.podglad.Controls[0].Text;
            Assert.Contains("ARKUSZ INWENTARYZACYJNY", tekst);
            Assert.Contains("Spis roczny", tekst);
            // Exactly one line of the print holds the good. It shows stock 7, counted 5,
            // difference 5 − 7 = −2 and value 60, each formatted with the mask.
            string linia = tekst.Split('\n').Single(l => l.Contains("Wkręt 4x40 " + kod));
            Assert.Contains(Kwota(7m), linia);
            Assert.Contains(Kwota(5m), linia);
            Assert.Contains(Kwota(-2m), linia);
            Assert.Contains(Kwota(60m), linia);
            wydruk.Dispose();

            // An approved sheet cannot be deleted.
            wybierzArkusz();
            // The confirmation is answered Yes, yet the last box must say the sheet is approved,
            // and its row stays in inwent.
            Assert.Contains("Jest on już zatwierdzony", ZKomunikatami(() => Zdarzenie(listaArkuszy, "btUsun_Click"), DialogResult.Yes).Last());
            Assert.Equal(1, BazaFixture.Zapytanie("select id from inwent where id = " + idArkusza).Rows.Count);
            listaArkuszy.Dispose();
        }
    }
}
