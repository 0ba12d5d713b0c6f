/*
 * Tests the mileage log, vehicle, route, running-cost and salesperson screens the way a user
 * drives them. A list form is opened, its add button clicked, and ZOknem fills the window that
 * opens from a timer that also closes and records any message boxes. The results are then checked
 * in two places: the list grid and the database rows read back through BazaFixture.Zapytanie. Some
 * fixtures, such as vehicles, costs and salespeople, are inserted directly with the classes' Dodaj
 * methods. Their id_insert values are then used to select grid rows or fill combo boxes. Printouts
 * are checked by reading the text of their preview control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Handlowcy;
using ZaldeVel.Kilometrowka;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Every test uses its own registration numbers, routes, invoice numbers and names, and filters
    /// its queries on them. Rows left in the shared database by other tests therefore never match a
    /// query or change an expected value.
    /// </summary>
    [Collection("Baza")]
    public class KilometrowkaTests
    {
        /// <summary>
        /// Fills the static mDanePodstawowe members only when they are null, so forms that read
        /// them find them set. Values left by earlier tests are kept.
        /// </summary>
        public KilometrowkaTests()
        {
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
        }

        /// <summary>
        /// Invokes a form's handler by name, public or not. A parameterless method gets no
        /// arguments; any other method gets (obiekt, EventArgs.Empty) as an event handler's sender
        /// and args. An unknown name leaves m null and fails on Invoke, and an overloaded name
        /// makes GetMethod throw.
        /// </summary>
        private static void Wywolaj(object obiekt, string metoda)
        {
            MethodInfo m = obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(obiekt, m.GetParameters().Length == 0 ? null : new object[] { obiekt, EventArgs.Empty });
        }

        /// <summary>
        /// Searches all nested controls for one named "Grid" and takes the first; a form without
        /// one throws on the index.
        /// </summary>
        private static DataGridView Tabela(Form lista) => (DataGridView)lista.Controls.Find("Grid", true)[0];

        /// <summary>
        /// Reads one column of every grid row as text. A null cell becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        private static List<string> Kolumna(Form lista, string kolumna) =>
            Tabela(lista).Rows.Cast<DataGridViewRow>().Select(w => Convert.ToString(w.Cells[kolumna].Value)).ToList();

        /// <summary>
        /// Makes the row whose colId equals id the current one, so handlers that act on the current
        /// row, such as print or use, pick it. First throws if no row has that id.
        /// </summary>
        private static void Zaznacz(Form lista, int id)
        {
            DataGridView grid = Tabela(lista);
            DataGridViewRow wiersz = grid.Rows.Cast<DataGridViewRow>().First(w => Convert.ToInt32(w.Cells["colId"].Value) == id);
            // The target is the first visible cell, because setting CurrentCell to a hidden one,
            // such as a hidden id column, throws.
            grid.CurrentCell = wiersz.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>
        /// The printout's text is the first child of the control named "podglad".
        /// </summary>
        private static string Podglad(Form wydruk) => wydruk.Controls.Find("podglad", true)[0].Controls[0].Text;

        /// <summary>
        /// Inserts a vehicle directly, without the form, with stawka stored as its wartosc. That
        /// value is the per-km rate the mileage tests multiply by. Returns the new id.
        /// </summary>
        private static int Pojazd(string nrRej, decimal stawka)
        {
            var p = new cPojazd { nrRej = nrRej, marka = "Skoda Octavia", nazwa = "Jan Kowalski", pojemnosc = 1598, typ = 1, wartosc = stawka };
            p.Dodaj();
            return p.id_insert;
        }

        /// <summary>A log entry entered in fEwidencjaPrzebiegu from the list, as a user does.</summary>
        private static void WpiszPrzebieg(fListaEwidencjaPrzebiegu lista, int idSam, string trasa, decimal km, DateTime dzien)
        {
            ZOknem<fEwidencjaPrzebiegu>(f =>
            {
                f.cbSam.SelectedValue = idSam.ToString();
                // Setting SelectedValue in code does not move focus, so the handler that normally
                // runs when the user leaves the combo is invoked by hand.
                Wywolaj(f, "cbSam_Leave");
                f.cbTrasa.Text = trasa;
                f.txtCel.Text = "Spotkanie z klientem";
                f.txtKm.Text = km.ToString();
                f.txtStanLicznika.Text = "120500";
                f.txtDzien.Value = dzien;
                f.btZapisz.PerformClick();
            }, () => lista.btDodaj.PerformClick());
        }

        [Fact]
        public void Pojazd_DodanyZListy_JestWBazieINaLiscie()
        {
            var lista = new fListaPojazdow();
            lista.Show();
            var komunikaty = ZOknem<fPojazd>(f =>
            {
                f.txtNrRej.Text = "KR 1001P";
                f.txtMarka.Text = "Toyota Corolla";
                f.txtWlasciciel.Text = "Anna Nowak";
                f.txtPojemnosc.Text = "1798";
                // Decimal ToString uses the current culture, so the text has the same decimal
                // separator that the form parses with.
                f.txtWartosc.Text = 0.8358m.ToString();
                Wywolaj(f, "przepiszOpis");
                f.SaveButton.PerformClick();
            }, () => lista.btDodaj.PerformClick());

            // No message box was raised while saving.
            Assert.Empty(komunikaty);
            Assert.Contains("KR 1001P", Kolumna(lista, "colNrRej"));
            DataTable t = BazaFixture.Zapytanie("select marka, nazwa, pojemnosc, wartosc from samochod where nrrej = 'KR 1001P'");
            Assert.Equal("Toyota Corolla", t.Rows[0]["marka"]);
            Assert.Equal(1798, Convert.ToInt32(t.Rows[0]["pojemnosc"]));
            Assert.Equal(0.8358m, Convert.ToDecimal(t.Rows[0]["wartosc"]));
            lista.Close();
        }

        [Fact]
        public void Pojazd_ZPojemnosciaZJednostkaLubBezWlasciciela_NieJestZapisany()
        {
            var okno = new fPojazd();
            okno.Show();
            okno.txtNrRej.Text = "KR 1002P";
            okno.txtMarka.Text = "Fiat Panda";
            okno.txtWlasciciel.Text = "Anna Nowak";
            // The capacity pasted with its unit.
            okno.txtPojemnosc.Text = "1242 ccm";
            okno.txtWartosc.Text = 0.8358m.ToString();
            Wywolaj(okno, "przepiszOpis");
            var komunikaty = ZKomunikatami(() => okno.SaveButton.PerformClick());
            Assert.Contains(komunikaty, k => k.Contains("Niepoprawna wartość lub pojemność."));
            // A rejected save leaves the form unsaved and the button enabled, so the same window
            // can be corrected and saved again.
            Assert.False(okno.Zapisane);
            Assert.True(okno.SaveButton.Enabled);

            // The owner emptied without leaving the field.
            okno.txtPojemnosc.Text = "1242";
            okno.txtWlasciciel.Text = "";
            komunikaty = ZKomunikatami(() => okno.SaveButton.PerformClick());
            Assert.Contains(komunikaty, k => k.Contains("Musisz podać właściciela pojazdu!"));
            // Neither rejected attempt left a row behind.
            Assert.Equal(0, BazaFixture.Zapytanie("select id from samochod where nrrej = 'KR 1002P'").Rows.Count);
            okno.Close();
        }

        [Fact]
        public void Trasa_DodanaZListy_JestWBazieINaLiscie()
        {
            var lista = new fListaTrasy();
            lista.Show();
            ZOknem<fTrasy>(f =>
            {
                f.txtOpis.Text = "Kraków - Tarnów";
                f.txtCel.Text = "Dostawa towaru";
                f.txtKM.Text = "84";
                Wywolaj(f, "przepiszOpis");
                f.SaveButton.PerformClick();
            }, () => lista.btDodaj.PerformClick());

            Assert.Contains("Kraków - Tarnów", Kolumna(lista, "colOpis"));
            DataTable t = BazaFixture.Zapytanie("select cel, km from trasy where opis = 'Kraków - Tarnów'");
            Assert.Equal("Dostawa towaru", t.Rows[0]["cel"]);
            Assert.Equal(84m, Convert.ToDecimal(t.Rows[0]["km"]));
            lista.Close();
        }

        [Fact]
        public void KosztEksploatacyjny_DodanyZListy_JestWBazieINaLiscie()
        {
            // The vehicle is inserted before the list and entry form are created, so the combo can
            // offer its id.
            int idSam = Pojazd("KR 2002K", 0.8358m);
            var lista = new fListaKosztyEksploatacyjne();
            lista.Show();
            ZOknem<fKosztyEksploatacyjne>(f =>
            {
                f.cbSam.SelectedValue = idSam.ToString();
                f.txtNrfak.Text = "FV/PAL/15";
                f.txtOpis.Text = "Paliwo ON";
                f.txtCena.Text = 250.40m.ToString();
                f.txtDataZak.Value = new DateTime(2025, 3, 14);
                Wywolaj(f, "przepiszOpis");
                f.btZapisz.PerformClick();
            }, () => lista.btDodaj.PerformClick());

            Assert.Contains("FV/PAL/15", Kolumna(lista, "colNrFak"));
            DataTable t = BazaFixture.Zapytanie("select idsam, opis, cena, datazak from paliwo where nrfak = 'FV/PAL/15'");
            Assert.Equal(idSam, Convert.ToInt32(t.Rows[0]["idsam"]));
            Assert.Equal(250.40m, Convert.ToDecimal(t.Rows[0]["cena"]));
            // Only the date part is compared, so a time stored with the purchase date does not
            // fail the check.
            Assert.Equal(new DateTime(2025, 3, 14), Convert.ToDateTime(t.Rows[0]["datazak"]).Date);
            lista.Close();
        }

        [Fact]
        public void WpisEwidencjiPrzebiegu_DodanyZListy_MaWartoscKmRazyStawka()
        {
            int idSam = Pojazd("KR 3003E", 0.8358m);
            var lista = new fListaEwidencjaPrzebiegu();
            lista.Show();
            WpiszPrzebieg(lista, idSam, "Kraków - Wieliczka", 12.5m, new DateTime(2025, 4, 2));

            Assert.Contains("Kraków - Wieliczka", Kolumna(lista, "colTrasa"));
            DataTable t = BazaFixture.Zapytanie("select idsam, km, wartosc, cel from kilometry where trasa = 'Kraków - Wieliczka'");
            Assert.Equal(idSam, Convert.ToInt32(t.Rows[0]["idsam"]));
            Assert.Equal(12.5m, Convert.ToDecimal(t.Rows[0]["km"]));
            // 12.5 km at 0.8358 is 10.4475, saved rounded to 10.45.
            Assert.Equal(10.45m, Convert.ToDecimal(t.Rows[0]["wartosc"]));
            lista.Close();
        }

        [Fact]
        public void WydrukWpisuIKosztu_PokazujaKilometryStawkeIWartosc()
        {
            int idSam = Pojazd("KR 4004W", 0.8358m);
            var lista = new fListaEwidencjaPrzebiegu();
            lista.Show();
            // Both entries fall in May 2025 for the same vehicle; the cost printout later sums
            // them.
            WpiszPrzebieg(lista, idSam, "Kraków - Bochnia", 40m, new DateTime(2025, 5, 6));
            WpiszPrzebieg(lista, idSam, "Kraków - Myślenice", 35.5m, new DateTime(2025, 5, 20));
            int idWpisu = Convert.ToInt32(BazaFixture.Zapytanie("select id from kilometry where trasa = 'Kraków - Bochnia'").Rows[0][0]);

            Zaznacz(lista, idWpisu);
            // Runs the print handler for the selected Bochnia entry. Single throws unless exactly
            // one fwKilometry is open, which is why each printout is closed after it is checked.
            Wywolaj(lista, "btDrukuj_Click");
            Form wydruk = Application.OpenForms.OfType<fwKilometry>().Single();
            string tekst = Podglad(wydruk);
            Assert.Contains("Pojazd: KR 4004W", tekst);
            Assert.Contains("Trasa: Kraków - Bochnia", tekst);
            Assert.Contains("Liczba kilometrów: " + 40m.ToString("0.00"), tekst);
            Assert.Contains("Stawka za 1 km: " + 0.8358m.ToString(), tekst);
            // 40 × 0.8358 = 33.432, shown as 33.43.
            Assert.Contains("Wartość: " + 33.43m.ToString("0.00"), tekst);
            wydruk.Close();
            lista.Close();

            // The cost is dated 10 May, which places its printout's mileage summary in month
            // 05.2025.
            var koszt = new cKosztyEksploatacyjne { idSam = idSam, nrFakt = "FV/PAL/77", opis = "Paliwo PB95", cena = 310.20m, dataZak = new DateTime(2025, 5, 10) };
            koszt.Dodaj();
            var listaKosztow = new fListaKosztyEksploatacyjne();
            listaKosztow.Show();
            Zaznacz(listaKosztow, koszt.id_insert);
            Wywolaj(listaKosztow, "btDrukuj_Click");
            wydruk = Application.OpenForms.OfType<fwPaliwa>().Single();
            tekst = Podglad(wydruk);
            Assert.Contains("Nr faktury: FV/PAL/77", tekst);
            Assert.Contains("Kwota: " + 310.20m.ToString("0.00"), tekst);
            Assert.Contains("Przebieg pojazdu w miesiącu 05.2025", tekst);
            // May: 40 + 35.5 km, valued 33.43 + 29.67 (35.5 × 0.8358 = 29.6709).
            Assert.Contains("Liczba kilometrów: " + 75.5m.ToString("0.00"), tekst);
            Assert.Contains("Stawka za 1 km: " + 0.8358m.ToString(), tekst);
            Assert.Contains("Wartość przebiegu: " + 63.10m.ToString("0.00"), tekst);
            wydruk.Close();
            listaKosztow.Close();
        }

        [Fact]
        public void Handlowiec_DodanyZListy_JestWBazieINaLiscie()
        {
            var lista = new fListaHandlowcow();
            lista.Show();
            var komunikaty = ZOknem<fHandlowiec>(f =>
            {
                f.txtSkrot.Text = "PWI";
                f.txtNazwa.Text = "Piotr Wiśniewski";
                f.txtProcent.Text = 4.5m.ToString();
                Wywolaj(f, "przepiszOpis");
                f.btZapisz.PerformClick();
            }, () => lista.btDodaj.PerformClick());

            Assert.Empty(komunikaty);
            Assert.Contains("Piotr Wiśniewski", Kolumna(lista, "colNazwa"));
            DataTable t = BazaFixture.Zapytanie("select skrot, procent from handlowiec where nazwa = 'Piotr Wiśniewski'");
            Assert.Equal("PWI", t.Rows[0]["skrot"]);
            Assert.Equal(4.5m, Convert.ToDecimal(t.Rows[0]["procent"]));
            lista.Close();
        }

        [Fact]
        public void Handlowiec_OSkrocieJuzZapisanym_NieJestDodany()
        {
            new cHandlowiec { skrot = "ZDU", nazwa = "Zofia Dudek", procent = 3m }.Dodaj();
            var okno = new fHandlowiec();
            okno.Show();
            okno.txtSkrot.Text = "ZDU";
            okno.txtNazwa.Text = "Zenon Duda";
            okno.txtProcent.Text = "2";
            Wywolaj(okno, "przepiszOpis");
            // The empty filler leaves visible windows, okno included, untouched. ZOknem only
            // closes and records the message boxes the save raises.
            var komunikaty = ZOknem<fHandlowiec>(f => { }, () => okno.btZapisz.PerformClick());

            Assert.Contains(komunikaty, k => k.Contains("Handlowiec o skrócie: 'ZDU' istnieje w bazie. Podaj inny."));
            Assert.Equal(0, BazaFixture.Zapytanie("select id from handlowiec where nazwa = 'Zenon Duda'").Rows.Count);
            okno.Close();
        }

        [Fact]
        public void Prowizja_NaDokumencie_LiczonaOdNettoBezKosztuIZapisana()
        {
            var handlowiec = new cHandlowiec { skrot = "MKO", nazwa = "Marek Kowalczyk", procent = 5m };
            handlowiec.Dodaj();
            int idHand = handlowiec.id_insert;
            var dok = new cDok
            {
                Nr = 91, nazwa = "FV/91/2025", typ = new cTypDok("FV").id, nazwaKontrahent = "Firma Testowa",
                wyst = new DateTime(2025, 6, 2), sprz = new DateTime(2025, 6, 2), termin = new DateTime(2025, 6, 16),
                netto = 1000m, vat = 230m, brutto = 1230m
            };
            dok.Dodaj();
            // Reloads the document by its new id, which sets dok.id for the salesperson link
            // below.
            dok.CzyJestDokumentPoId(dok.id_insert);
            int idDok = dok.id;

            var prowizja = new fDokHand(0);
            // odpal opens the salesperson list. The test selects the new salesperson there and
            // clicks Uzyj, which hands that salesperson and rate back to the commission form.
            ZOknem<fListaHandlowcow>(l =>
            {
                Zaznacz(l, idHand);
                l.btUzyj.PerformClick();
            }, () => prowizja.odpal(idDok));
            prowizja.Show();

            Assert.Equal("FV/91/2025", prowizja.txtDok.Text);
            Assert.Equal(5m, Convert.ToDecimal(prowizja.txtProwizja.Text));
            Assert.Equal(50m.ToString("0.00"), prowizja.txtWyplata.Text);   // 5 × 1000 / 100

            prowizja.txtKoszt.Text = 200m.ToString();
            // The payout is recomputed only in the Leave handler, so editing the cost text alone
            // would leave the 50.00 in place.
            Wywolaj(prowizja, "txtKoszt_Leave");
            Assert.Equal(40m.ToString("0.00"), prowizja.txtWyplata.Text);   // 5 × (1000 − 200) / 100
            prowizja.btZapisz.PerformClick();

            DataTable t = BazaFixture.Zapytanie("select idhand, wartosc, procent, koszt from dokhand where iddok = " + idDok);
            Assert.Equal(idHand, Convert.ToInt32(t.Rows[0]["idhand"]));
            // The saved wartosc is the full net 1000, not 800. The 200 cost is kept in its own
            // column, and the payout is derived from the two.
            Assert.Equal(1000m, Convert.ToDecimal(t.Rows[0]["wartosc"]));
            Assert.Equal(5m, Convert.ToDecimal(t.Rows[0]["procent"]));
            Assert.Equal(200m, Convert.ToDecimal(t.Rows[0]["koszt"]));
        }
    }
}
