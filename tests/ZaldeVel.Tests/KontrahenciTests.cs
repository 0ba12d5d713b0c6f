/*
 * Tests contractor handling through the real forms and data classes: saving in the edit window,
 * listing and picking, CSV export and import into a new database, a per-contractor sales summary,
 * and taxpayer checks against a local services server. Private controls are reached through Pole,
 * which looks up fields by name by reflection. Unikalny adds a random suffix to names and codes so
 * rows from earlier runs do not match. The import test swaps the static database connection and
 * always restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class KontrahenciTests
    {

        /// <summary>
        /// Walks from the runtime type up through every base type, since DeclaredOnly returns only
        /// each level's own fields; a missing name throws MissingFieldException.
        /// </summary>
        private static T Pole<T>(object o, string nazwa)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, nazwa);
        }

        /// <summary>
        /// Creates the static parameters and settings only when they are missing, so values set by
        /// earlier tests are kept.
        /// </summary>
        private static void Parametry()
        {
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
        }

        /// <summary>
        /// Six hex digits from a new GUID are added to the text, e.g. "DAB 3f9a1c".
        /// </summary>
        private static string Unikalny(string tekst) => tekst + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        [Fact]
        public void KontrahentZapisanyWOknie_JestNaLiscieIWWyborze()
        {
            Parametry();
            string nazwa = Unikalny("Zakład Stolarski Dąb");
            var okno = new fKontrahent();
            okno.Show();
            // The code, name, NIP and town are typed into the private text boxes; saving must
            // raise no message and set Zapisane.
            Pole<TextBox>(okno, "txtKod").Text = Unikalny("DAB");
            Pole<TextBox>(okno, "txtNazwa").Text = nazwa;
            Pole<TextBox>(okno, "txtNip").Text = "5260250274";
            Pole<TextBox>(okno, "txtMiejscowosc").Text = "Łódź";
            Assert.Empty(ZKomunikatami(() => Pole<Button>(okno, "btZapisz").PerformClick()));
            Assert.True(okno.Zapisane);
            int id = okno.ID;
            Assert.Equal("Łódź", BazaFixture.Zapytanie("select miejscowosc from klienci where id = " + id).Rows[0][0]);

            var lista = new fListKontrahentow();
            lista.Show();
            DataGridView grid = Pole<DataGridView>(lista, "Grid");
            // The grid row is found by its colId cell, not its position, because other rows may be
            // present.
            DataGridViewRow wiersz = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["colId"].Value) == id);
            Assert.Equal(nazwa, wiersz.Cells["colNazwa"].Value);
            lista.Close();

            // With Uzyj set, the list works as a picker: the chosen row's id ends up in mId_ after
            // btUzyj.
            var wybor = new fListKontrahentow { Uzyj = true };
            wybor.Show();
            grid = Pole<DataGridView>(wybor, "Grid");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["colId"].Value) == id).Cells["colNazwa"];
            Pole<Button>(wybor, "btUzyj").PerformClick();
            Assert.Equal(id, wybor.mId_);
            okno.Dispose();
        }

        /// <summary>
        /// The compared columns leave out id, so rows match even though the new database gives them
        /// new keys.
        /// </summary>
        private static readonly string[] KolumnyEksportu = { "indeks", "nazwa", "ulica", "nrdomu", "nrlokalu", "kodpoczt", "miejscowosc", "kraj", "nip2", "nip", "krs", "regon", "pesel",
            "nrdowodu", "osoba", "email", "tel", "kontakt", "odbiorca", "odbiorca2", "ulicaod", "nrdomuod", "nrlokaluod", "kodpocztowyod", "miejscowoscod", "krajod", "nipod", "regonod",
            "opis", "bank", "nr", "typ_odbiorca", "typ_dostawca", "notatka", "termin", "nrbanku", "rabat", "jpk_tp", "cennik" };

        /// <summary>
        /// Each active row (status = 0) becomes one "|"-joined string, and the list is sorted
        /// ordinally, so the comparison ignores row order.
        /// </summary>
        private static List<string> Kontrahenci() =>
            BazaFixture.Zapytanie("select " + string.Join(", ", KolumnyEksportu) + " from klienci where status = 0").Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v)))).OrderBy(s => s, StringComparer.Ordinal).ToList();

        [Fact]
        public void EksportIImportDoNowejBazy_DajaTychSamychKontrahentow()
        {
            Parametry();
            // The values include a quoted name, a CRLF inside the note and a decimal discount, so
            // the CSV round trip must keep quotes, line breaks and decimals.
            new cKontrahent { nazwa = Unikalny("Hurtownia \"Pod Lipą\""), indeks = Unikalny("HPL"), ulica = "Lipowa", nrDomu = "5", nrLokalu = "2", KodPocztowy = "00-950",
                miejscowosc = "Warszawa", kraj = "Polska", nipPrefixUE = "PL", nip = "5260250274", regon = "012345678", email = "biuro@lipa.example", tel = "22 111 22 33",
                odbiorca = "Magazyn Lipa", ulicaOdbiorca = "Składowa", kodPocztowyOdbiorca = "05-800", miejscowoscOdbiorca = "Pruszków", opis = "Stały klient",
                nrKonta = "61109010140000071219812874", typ_odbiorca = true, notatka = "Dzwonić rano\r\nFaktury e-mailem", rabat = 5.5m, domyslnyTermin = "14" }.Dodaj();
            new cKontrahent { nazwa = Unikalny("Jan Kowalski"), osobaFizyczna = true, pesel = "80010112345", miejscowosc = "Gdańsk", typ_dostawca = true, jpk_tp = true }.Dodaj();
            List<string> przed = Kontrahenci();

            string plik = Path.Combine(Path.GetTempPath(), "kontrahenci-" + Guid.NewGuid().ToString("N") + ".csv");
            Assert.Contains("Eksport kontrahentów wykonany.", ZKomunikatami(() => new cKontrahentEksport().Export(plik)).Single());

            // The new database is named after ZALDEVEL_TEST_DB, or "zaldevel_test" when the
            // variable is unset, plus "_import"; any leftover copy is dropped first.
            string nowa = (Environment.GetEnvironmentVariable("ZALDEVEL_TEST_DB") ?? "zaldevel_test") + "_import";
            cDB stara = mDanePodstawowe.mDB;
            stara.querySql("drop database if exists " + nowa);
            stara.querySql("create database " + nowa + " character set utf8mb4");
            try
            {
                // The static connection is cleared before the new one is opened; OpenDB must
                // return 0.
                mDanePodstawowe.mDB = null;
                Assert.Equal(0, new cDB(nowa, "zaldevel", "zaldevel", "localhost", "3306").OpenDB(0));
                new TworzenieBazy().SprawdzBazeNowa(true);
                // The freshly created database must have no active contractors before the import.
                Assert.Empty(Kontrahenci());

                var import = new fImportKontrahenci();
                import.Show();
                Pole<TextBox>(import, "txtPlik").Text = plik;
                string komunikat = ZKomunikatami(() => Pole<Button>(import, "btImportuj").PerformClick()).Single();
                // Every exported row must be added and none skipped, and the imported rows must
                // equal the earlier ones column by column.
                Assert.Contains("Dodano: " + przed.Count + ", pominięto: 0.", komunikat);
                Assert.Equal(przed, Kontrahenci());
                import.Close();
            }
            finally
            {
                // The original connection is restored before the import database is dropped, so
                // later tests use the usual database.
                mDanePodstawowe.mDB = stara;
                stara.querySql("drop database if exists " + nowa);
            }
        }

        /// <summary>
        /// Saves a bare FV header at 23%, e.g. net 100 gives VAT 23 and gross 123.
        /// </summary>
        private static void Faktura(int idKontrahenta, string nazwaKontrahenta, int nr, decimal netto)
        {
            new cDok
            {
                Nr = nr, nazwa = "FV/" + nr + "/T", typ = new cTypDok("FV").id, idKontrahent = idKontrahenta, nazwaKontrahent = nazwaKontrahenta,
                wyst = DateTime.Today, sprz = DateTime.Today, termin = DateTime.Today.AddDays(14), platnosc = "przelew",
                netto = netto, vat = netto * 0.23m, brutto = netto * 1.23m
            }.Dodaj();
        }

        [Fact]
        public void SprzedazKontrahentom_SumujeDokumentyKontrahenta()
        {
            Parametry();
            string nazwaA = Unikalny("Sklep Żabka"), nazwaB = Unikalny("Kwiaciarnia Róża");
            var a = new cKontrahent { nazwa = nazwaA };
            a.Dodaj();
            var b = new cKontrahent { nazwa = nazwaB };
            b.Dodaj();
            // A gets 100 + 200 = 300 net, which gives 69 VAT and 369 gross; B's 50 must not appear
            // in A's summary.
            Faktura(a.id_insert, nazwaA, 9101, 100m);
            Faktura(a.id_insert, nazwaA, 9102, 200m);
            Faktura(b.id_insert, nazwaB, 9103, 50m);

            var okno = new fwSprzedazKontahentom(nazwaA);
            okno.Show();
            // The period runs from yesterday to today, typed as yyyy-MM-dd text.
            Pole<TextBox>(okno, "txtOd").Text = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            Pole<TextBox>(okno, "txtDo").Text = DateTime.Today.ToString("yyyy-MM-dd");
            Assert.Empty(ZKomunikatami(() => Pole<Button>(okno, "btPodglad").PerformClick()));

            // The preview opens as a new window; the last open one of that type is taken, and its
            // text is read from the first control of podglad.
            wSprzedazKontahentom wydruk = Application.OpenForms.OfType<wSprzedazKontahentom>().Last();
            string tekst = wydruk.podglad.Controls[0].Text;
            Assert.Contains(nazwaA, tekst);
            Assert.DoesNotContain(nazwaB, tekst);
            // The amounts are formatted with "0.00" in the current culture, matching the summary's
            // own formatting.
            Assert.Contains("Razem: dokumentów 2   netto " + 300m.ToString("0.00") + "   VAT " + 69m.ToString("0.00") + "   brutto " + 369m.ToString("0.00"), tekst);
            wydruk.Close();
            okno.Close();
        }

        [Fact]
        public void KontrolePodatnika_CzynnyDlaZarejestrowanego_NiezarejestrowanyDlaInnego()
        {
            Parametry();
            string rejestr = Path.GetTempFileName();
            // The register file holds one ';'-separated record per line after a "#" header: one
            // domestic number and one EU number.
            File.WriteAllText(rejestr, "# numer;status;nazwa;adres;rachunki;regon\n5260250274;C;Hurtownia Mróz;ul. Długa 1, 30-001 Kraków;61109010140000071219812874;\n" +
                "DE129273398;C;Muster Handel GmbH;Hauptstraße 1, 10115 Berlin;;\n", Encoding.UTF8);
            // The current settings are kept so the finally block can put them back after the
            // service address has been pointed at the local server.
            Settings ustawienia = mDanePodstawowe.oSettings;
            using (var serwer = new Stubs.Serwer.SerwerUslug(0, rejestr))
            {
                mDanePodstawowe.oSettings = new Settings();
                mDanePodstawowe.oSettings.Zapisz(mDanePodstawowe.UstawienieSerwerUslug, serwer.Adres, 0);
                try
                {
                    // Status VAT (MF)
                    Assert.Contains("zarejestrowany jako podatnik VAT czynny", ZKomunikatami(() => cSprawdzaniePodatnika.Execute("5260250274")).Single());
                    // A NIP absent from the register file is reported as not registered.
                    Assert.Contains("nie jest zarejestrowany jako podatnik VAT", ZKomunikatami(() => cSprawdzaniePodatnika.Execute("1234563218")).Single());

                    // VIES
                    cSprawdzenieVatEU vies = null;
                    // Get returns an object only for an active number; an unknown number yields
                    // null, and a malformed one gets its own message.
                    Assert.Contains("Numer VAT jest aktywny. DE 129273398: Muster Handel GmbH", ZKomunikatami(() => vies = cSprawdzenieVatEU.Get("DE129273398")).Single());
                    Assert.NotNull(vies);
                    Assert.Contains("Nieważny numer VAT", ZKomunikatami(() => vies = cSprawdzenieVatEU.Get("DE999999999")).Single());
                    Assert.Null(vies);
                    Assert.Contains("Niepoprawny numer VAT.", ZKomunikatami(() => cSprawdzenieVatEU.Get("D1-")).Single());

                    // Biała lista: rachunek zgłoszony i inny
                    var k = new cKontrahent { nazwa = Unikalny("Hurtownia Mróz") };
                    k.Dodaj();
                    // The NIP with dashes and the account with spaces still match the register
                    // entry, while an account differing in its first two digits does not.
                    Assert.Contains("pasuje do jednego z rachunków", ZKomunikatami(() => new cSprawdzanieBialalista().Sprawdz("526-025-02-74", "", "61 1090 1014 0000 0712 1981 2874", k.id_insert)).Single());
                    Assert.Contains("Brak sprawdzanego numeru rachunku", ZKomunikatami(() => new cSprawdzanieBialalista().Sprawdz("5260250274", "", "12109010140000071219812874", k.id_insert)).Single());
                    // Both checks are stored for the contractor in order, with the account as
                    // digits only and pozytywny true, then false.
                    DataTable wyniki = BazaFixture.Zapytanie("select numer, pozytywny from bialalista where klient_id = " + k.id_insert + " order by id");
                    Assert.Equal(new[] { "61109010140000071219812874:True", "12109010140000071219812874:False" },
                        wyniki.Rows.Cast<DataRow>().Select(r => r["numer"] + ":" + Convert.ToBoolean(r["pozytywny"])).ToArray());
                }
                finally
                {
                    mDanePodstawowe.oSettings = ustawienia;
                    File.Delete(rejestr);
                }
            }
        }
    }
}
