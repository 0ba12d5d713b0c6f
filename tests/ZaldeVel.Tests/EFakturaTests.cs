/*
 * Checks that an invoice stored in the database comes out of eFaktura2Generator as FA (2) XML
 * which, read back into the Faktura class, carries the expected seller, buyer, per-rate totals,
 * exemption notes, rows and payment. The first test writes the document, its items and its VAT
 * rows directly, checks the raw XML text and then the deserialized object, and deletes its rows in
 * finally. The second test creates a buyer through the fKontrahent form with a country taken from
 * the dictionary, issues an invoice through the DokumentTests helpers and checks the buyer's
 * country code.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using ZaldeVel.Class.Ksef;
using ZaldeVel.eFaktura2;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so tests sharing the database
    /// cannot interfere with each other.
    /// </summary>
    [Collection("Baza")]
    public class EFakturaTests
    {
        [Fact]
        public void FakturaZapisanaWBazieDajeEFaktureFA2ZSumamiWgStawekIZwolnieniem()
        {
            // The seller is the company row; one is added only when the database has none, and removed again.
            bool nowaFirma = new cFirma().czyPoczatek();
            if (nowaFirma)
                new cFirma { nazwa = "Zakład Ślusarski Łódź", nip = "725-180-11-26", miejscowosc = "Łódź", kodPocztowy = "90-001" }.Dodaj();
            // A fresh cFirma reads back whatever company row exists, new or old, so the seller
            // name is compared against it rather than against a literal.
            var firma = new cFirma();

            int idTypu = new cTypDok("FV").id;
            // Header totals agree with the items: net 1050 = 1000 at 23% + 50 exempt, VAT 230 =
            // 1000 × 0.23, gross 1280 = 1050 + 230.
            int id = mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] {
                { "nazwa", "FV/EF/1/2026" }, { "typ", idTypu }, { "nr", 0 }, { "wyst", "2026-03-15" }, { "sprz", "2026-03-14" },
                { "termin", "2026-03-29" }, { "nazwak", "Hurtownia \"Mróz\"" }, { "nip", "526-025-02-74" }, { "ulica", "Polna" },
                { "nrdomu", "5" }, { "kod", "30-001" }, { "miasto", "Kraków" }, { "platnosc", "przelew" }, { "nettoczybrutto", 0 },
                { "netto", "1050.00" }, { "vat", "230.00" }, { "brutto", "1280.00" } }, "");
            try
            {
                // 10 × 100 gives 1000 net, and 1000 × 1.23 gives 1230 gross.
                new cPozycja { nrDok = id, nazwa = "Śruba M8", jm = "szt.", ilosc = 10, cena = 100, netto = 1000, vatStawka = "23%", vatStawkaWartosc = 0.23m, brutto = 1230 }.Dodaj(0, 0, 0);
                // A fractional quantity and a four-decimal price show that P_8B and P_9A keep
                // their precision ("1.5", "33.3333") instead of being rounded to two places.
                new cPozycja { nrDok = id, nazwa = "Szkolenie BHP", jm = "usł.", ilosc = 1.5m, cena = 33.3333m, netto = 50, vatStawka = "zw", vatStawkaWartosc = 0, brutto = 50 }.Dodaj(0, 0, 0);
                // Writes the per-rate vat rows for this document, which the finally block deletes
                // again.
                new cZapiszVat().ZapiszVat(id, idTypu, 2);

                string xml = new eFaktura2Generator(id).Generuj();

                // The declaration, namespace and form code are checked on the raw text, because
                // deserialization would not show their exact form.
                Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
                Assert.Contains("<Faktura xmlns=\"http://crd.gov.pl/wzor/2023/06/29/12648/\">", xml);
                Assert.Contains("<KodFormularza kodSystemowy=\"FA (2)\" wersjaSchemy=\"1-0E\">FA</KodFormularza>", xml);
                // Read back the way purchase import reads a received invoice.
                var f = (Faktura)new XmlSerializer(typeof(Faktura)).Deserialize(new StringReader(xml));
                Assert.Equal(2, f.Naglowek.WariantFormularza);
                // The dashes are stripped from the stored NIP: "725-180-11-26" becomes
                // "7251801126".
                Assert.Equal("7251801126", f.Podmiot1.DaneIdentyfikacyjne.NIP);
                Assert.Equal(firma.nazwa, f.Podmiot1.DaneIdentyfikacyjne.Nazwa);
                Assert.Equal("5260250274", f.Podmiot2.DaneIdentyfikacyjne.NIP);
                Assert.Equal("Hurtownia \"Mróz\"", f.Podmiot2.DaneIdentyfikacyjne.Nazwa);
                Assert.Equal("PL", f.Podmiot2.Adres.KodKraju);
                // Street and house number are joined with a space, and the postal code and city
                // with another.
                Assert.Equal("Polna 5", f.Podmiot2.Adres.AdresL1);
                Assert.Equal("30-001 Kraków", f.Podmiot2.Adres.AdresL2);

                Assert.Equal("PLN", f.Fa.KodWaluty);
                Assert.Equal("2026-03-15", f.Fa.P_1);
                Assert.Equal("FV/EF/1/2026", f.Fa.P_2);
                Assert.Equal("2026-03-14", f.Fa.P_6);
                Assert.Equal("1000.00", f.Fa.P_13_1);
                Assert.Equal("230.00", f.Fa.P_14_1);
                Assert.Equal("50.00", f.Fa.P_13_7);
                // No item uses the rate behind P_13_2, so that field is left out entirely.
                Assert.Null(f.Fa.P_13_2);
                Assert.Equal("1280.00", f.Fa.P_15);
                Assert.Equal("VAT", f.Fa.RodzajFaktury);
                // The exempt item sets P_19 to "1" and leaves P_19N absent.
                Assert.Equal("1", f.Fa.Adnotacje.Zwolnienie.P_19);
                Assert.Null(f.Fa.Adnotacje.Zwolnienie.P_19N);
                Assert.Equal("2", f.Fa.Adnotacje.P_18);
                Assert.Equal("1", f.Fa.Adnotacje.PMarzy.P_PMarzyN);

                Assert.Equal(2, f.Fa.FaWiersz.Count);
                Assert.Equal("Śruba M8", f.Fa.FaWiersz[0].P_7);
                Assert.Equal("szt.", f.Fa.FaWiersz[0].P_8A);
                Assert.Equal("10", f.Fa.FaWiersz[0].P_8B);
                Assert.Equal("100.00", f.Fa.FaWiersz[0].P_9A);
                Assert.Equal("1000.00", f.Fa.FaWiersz[0].P_11);
                Assert.Equal("23", f.Fa.FaWiersz[0].P_12);
                Assert.Equal("1.5", f.Fa.FaWiersz[1].P_8B);
                Assert.Equal("33.3333", f.Fa.FaWiersz[1].P_9A);
                Assert.Equal("zw", f.Fa.FaWiersz[1].P_12);

                // "przelew" is expected to map to payment form "6".
                Assert.Equal("6", f.Fa.Platnosc.FormaPlatnosci);
                Assert.Equal("2026-03-29", f.Fa.Platnosc.TerminPlatnosci[0].Termin);
            }
            finally
            {
                // Items, VAT rows and the header are deleted even when an assertion fails. The
                // company row is removed only if this test added it.
                mDanePodstawowe.mDB.querySql("delete from dane where nrdok=" + id);
                mDanePodstawowe.mDB.querySql("delete from vat where iddok=" + id);
                mDanePodstawowe.mDB.querySql("delete from dok where id=" + id);
                if (nowaFirma)
                    mDanePodstawowe.mDB.querySql("delete from firma");
            }
        }

        [Fact]
        public void KontrahentZKrajemZeSlownika_FakturaFA2MaKodKrajuWAdresieNabywcy()
        {
            // Settings is created only when no earlier test has set it, so an existing instance is
            // kept.
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
            // Germany is added to the country dictionary only when CzyJestPoTypie finds no such
            // entry, so repeated runs add no duplicates.
            var kraj = new cSlownik(6) { subTyp = 6, nazwa = "Niemcy", kod = "DE", krajUE = 1 };
            if (kraj.CzyJestPoTypie() == 0)
                kraj.Dodaj();
            // The form is shown so its controls exist, and they are then reached by name through
            // DokumentTests.Pole.
            var okno = new fKontrahent();
            okno.Show();
            DokumentTests.Pole<TextBox>(okno, "txtNazwa").Text = "Maschinenbau Berlin GmbH";
            DokumentTests.Pole<TextBox>(okno, "txtMiejscowosc").Text = "Berlin";
            ComboBox cbKraj = DokumentTests.Pole<ComboBox>(okno, "cbKraj");
            // Selection is by exact display text, so the combo box must list the dictionary entry
            // added above.
            cbKraj.SelectedIndex = cbKraj.FindStringExact("Niemcy");
            // Saving must raise no messages at all.
            Assert.Empty(Komunikaty.ZKomunikatami(() => DokumentTests.Pole<Button>(okno, "btZapisz").PerformClick()));
            // The klienci table stores the country name, so the generator has to turn "Niemcy"
            // into "DE" itself.
            Assert.Equal("Niemcy", BazaFixture.Zapytanie("select kraj from klienci where id = " + okno.ID).Rows[0][0]);

            int t = DokumentTests.Towar("Pompa", "23%", 100m, 123m);
            // The helper user has the new contractor as its buyer, and Wystaw issues an FV with
            // one line of the product.
            using (var u = new DokumentTests.Uzytkownik { Kontrahent = okno.ID })
            {
                int id = DokumentTests.Wystaw(u, "FV", 0, null, new DokumentTests.Pozycja { Id = t });
                var f = (Faktura)new XmlSerializer(typeof(Faktura)).Deserialize(new StringReader(new eFaktura2Generator(id).Generuj()));
                Assert.Equal("DE", f.Podmiot2.Adres.KodKraju);
            }
        }
    }
}
