/*
 * Tests that the JPK, EPP and Format 3.0 export wizards write the expected data for one month.
 * WOkresie saves a sales invoice and a purchase through the data classes, runs a test's checks
 * against a unique temporary file, and then removes the documents, the file and any company row it
 * added. Each test opens a wizard through Generuj, which fills the period and file controls by
 * name and presses the generate button while Komunikaty collects the message boxes. The checks
 * then read the file: XML for JPK, and code page 1250 text lines for EPP and Format 3.0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using ZaldeVel.Operacje.EPP;
using ZaldeVel.Operacje.Format30;
using ZaldeVel.Operacje.JPK;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Eksporty JPK, EPP i Format 3.0: marzec 2024 z fakturą w stawkach 23% i 8% oraz zakupem w 23%,
    /// zapisanymi jak w edytorze; kreator otwarty, okres i plik wpisane, Generuj naciśnięty.
    /// </summary>
    [Collection("Baza")]
    public class EksportTests
    {
        /// <summary>
        /// March 1st 2024 anchors every date in these tests; the documents are dated March 15th to
        /// 29th, so they fall inside March and outside February.
        /// </summary>
        private static readonly DateTime Marzec = new DateTime(2024, 3, 1);

        /// <summary>
        /// Saves one document with its positions and returns its id. The header totals are summed
        /// from the positions: for the invoice, 100 × 2.50 + 2 × 50 = 350 net, and 250 × 0.23 + 100
        /// × 0.08 = 57.50 + 8 = 65.50 VAT. Each stawka must parse as a number here, because it is
        /// passed to decimal.Parse.
        /// </summary>
        private static int Dokument(string skrot, string nazwa, out string numer, (string towar, decimal ilosc, decimal cena, string stawka)[] pozycje)
        {
            // A new contractor row is added on every call, so the invoice and the purchase each
            // get their own contractor.
            var kontrahent = new cKontrahent { nazwa = "Hurtownia Mróz Sp. z o.o.", nip = "5260250274", miejscowosc = "Kraków", KodPocztowy = "30-001" };
            kontrahent.Dodaj();
            var typ = new cTypDok(skrot);
            decimal netto = pozycje.Sum(p => p.ilosc * p.cena);
            decimal vat = pozycje.Sum(p => p.ilosc * p.cena * decimal.Parse(p.stawka) / 100);
            var dok = new cDok
            {
                Nr = 5, nazwa = nazwa, typ = typ.id, idKontrahent = kontrahent.id_insert, nazwaKontrahent = "Hurtownia Mróz Sp. z o.o.",
                nip = "5260250274", miasto = "Kraków", kodPocztowy = "30-001", platnosc = "przelew",
                wyst = Marzec.AddDays(14), sprz = Marzec.AddDays(14), termin = Marzec.AddDays(28), dataOtrzymania = Marzec.AddDays(16),
                nrDokDostawcy = "ZK/15/2024", netto = netto, vat = vat, brutto = netto + vat
            };
            // After Dodaj, id_insert holds the new key; the reload below then fills id and nazwa
            // from the stored record.
            dok.Dodaj();
            // The number returned through numer is read from the reloaded record rather than from
            // the name set above.
            dok.CzyJestDokumentPoId(dok.id_insert);
            int id = dok.id;
            numer = dok.nazwa;
            foreach (var p in pozycje)
            {
                // The rate as a fraction, e.g. "23" becomes 0.23; the gross price and line gross
                // are derived from it.
                decimal w = decimal.Parse(p.stawka) / 100;
                new cPozycja
                {
                    nrDok = id, nazwa = p.towar, jm = "szt", ilosc = p.ilosc, cena = p.cena, cenaBrutto = p.cena * (1 + w),
                    netto = p.ilosc * p.cena, brutto = p.ilosc * p.cena * (1 + w), vatStawka = p.stawka, vatStawkaWartosc = w
                }.Dodaj(typ.rodzaj, typ.stan, 0);
            }
            // Called once, after every position is stored, with the count of positions.
            new cZapiszVat().ZapiszVat(id, typ.id, pozycje.Length);
            return id;
        }

        /// <summary>
        /// Faktura 250 zł w 23% i 100 zł w 8% oraz zakup 200 zł w 23% w marcu 2024 (akcja dostaje plik
        /// i numer faktury nadany przy zapisie); po akcji usuwa dokumenty (i firmę, jeśli ją dodał).
        /// </summary>
        private static void WOkresie(Action<string, string> akcja)
        {
            // The export code reads these parameters, so they are created if no earlier test has
            // done so.
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            // The company row is added only when the table is empty, and only then deleted in the
            // finally block, so an existing company survives the test.
            bool bezFirmy = BazaFixture.Zapytanie("select id from firma").Rows.Count == 0;
            if (bezFirmy)
                new cFirma { nazwa = "Firma Testowa", nip = "7251801126", miejscowosc = "Łódź", kodPocztowy = "90-001", ulica = "Piotrkowska", nrDomu = "1", email = "biuro@firma.example" }.Dodaj();
            int faktura = Dokument("FV", "FV/5/2024", out string numer, new[] { ("Śruba M8", 100m, 2.50m, "23"), ("Książka", 2m, 50m, "8") });
            int zakup = Dokument("FZ", "FZ/5/2024", out _, new[] { ("Papier", 10m, 20m, "23") });
            // The N format gives 32 hex digits without hyphens, so parallel or repeated runs never
            // share a file name.
            string plik = Path.Combine(Path.GetTempPath(), "zaldevel-eksport-" + Guid.NewGuid().ToString("N"));
            try
            {
                akcja(plik, numer);
            }
            finally
            {
                // These cleanup steps sit in finally so the documents and the file go away even
                // when an assertion inside akcja fails.
                new cDok().Usun(faktura);
                new cDok().Usun(zakup);
                if (bezFirmy)
                    cZapytanieSql.Wykonaj("delete from firma");
                if (File.Exists(plik))
                    File.Delete(plik);
            }
        }

        /// <summary>
        /// Searches all nested controls by name; Single throws if the name is missing or appears
        /// more than once.
        /// </summary>
        private static T Kontrolka<T>(Form f, string nazwa) where T : Control => (T)f.Controls.Find(nazwa, true).Single();

        /// <summary>Otwiera kreator, wpisuje okres (miesiąc), plik i kod urzędu, naciska Generuj.</summary>
        private static List<string> Generuj(Form kreator, string plik, DateTime od, DateTime doDnia)
        {
            // The form is shown before its controls are set and the button is clicked, and it is
            // closed once the click returns.
            kreator.Show();
            Kontrolka<DateTimePicker>(kreator, "dtOd").Value = od;
            Kontrolka<DateTimePicker>(kreator, "dtDo").Value = doDnia;
            Kontrolka<TextBox>(kreator, "txtPlik").Text = plik;
            // Some wizards have no tax office field, so it is filled only where Find locates it.
            var kod = kreator.Controls.Find("txtKodUrzedu", true).SingleOrDefault();
            if (kod != null)
                kod.Text = "1471";
            // The click runs inside ZKomunikatami, so any message box it raises is closed and its
            // text returned instead of blocking the test.
            List<string> komunikaty = ZKomunikatami(() => Kontrolka<Button>(kreator, "btGeneruj").PerformClick());
            kreator.Close();
            return komunikaty;
        }

        /// <summary>
        /// The XML amounts use a dot as decimal separator, so they are parsed with the invariant
        /// culture whatever the machine's culture is.
        /// </summary>
        private static decimal Kwota(XElement e) => decimal.Parse(e.Value, CultureInfo.InvariantCulture);

        /// <summary>
        /// Finds exactly one direct child by local name, ignoring the namespace of each JPK
        /// variant.
        /// </summary>
        private static decimal Pole(XElement rodzic, string nazwa) => Kwota(rodzic.Elements().Single(e => e.Name.LocalName == nazwa));

        /// <summary>
        /// Matches by local name at any depth, so the same query works across schema namespaces.
        /// </summary>
        private static IEnumerable<XElement> Elementy(XContainer x, string nazwa) => x.Descendants().Where(e => e.Name.LocalName == nazwa);

        [Fact]
        public void JpkFa3IFa2_FakturaOkresuZSumamiStawekIWierszami()
        {
            WOkresie((plik, numer) =>
            {
                // Both variants write to the same path in turn; each Load reads the file that its
                // own generation just wrote.
                foreach (var (kreator, wariant) in new (Form, string)[] { (new fwJKP_FA_3(), "3"), (new fwJKP_FA(), "2") })
                {
                    // Marzec.AddMonths(1).AddDays(-1) is March 31st, so the period is the whole
                    // month.
                    List<string> komunikaty = Generuj(kreator, plik, Marzec, Marzec.AddMonths(1).AddDays(-1));
                    // Assert.Single also fails if the wizard raised a second message, such as a
                    // warning.
                    Assert.Contains("Plik JPK_FA(" + wariant + ") wygenerowany", Assert.Single(komunikaty));
                    XDocument jpk = XDocument.Load(plik);
                    Assert.Equal("JPK_FA (" + wariant + ")", Elementy(jpk, "KodFormularza").Single().Attribute("kodSystemowy").Value);
                    XElement fa = Elementy(jpk, "Faktura").Single();
                    Assert.Equal(numer, Elementy(fa, "P_2A").Single().Value);
                    // Sums per rate: P_13_1/P_14_1 hold 250 and 57.50 at 23%, P_13_2/P_14_2 hold
                    // 100 and 8 at 8%, and P_15 holds the gross 350 + 65.50 = 415.50.
                    Assert.Equal(250m, Pole(fa, "P_13_1"));
                    Assert.Equal(57.50m, Pole(fa, "P_14_1"));
                    Assert.Equal(100m, Pole(fa, "P_13_2"));
                    Assert.Equal(8m, Pole(fa, "P_14_2"));
                    Assert.Equal(415.50m, Pole(fa, "P_15"));
                    // Only the sales invoice is counted; the purchase is not part of this export.
                    Assert.Equal(1m, Pole(Elementy(jpk, "FakturaCtrl").Single(), "LiczbaFaktur"));
                    Assert.Equal(415.50m, Pole(Elementy(jpk, "FakturaCtrl").Single(), "WartoscFaktur"));
                    // The rates are sorted by length and then by value, so the check does not
                    // depend on the order of rows in the file.
                    Assert.Equal(new[] { "23", "8" }, Elementy(jpk, "P_12").Select(e => e.Value).OrderByDescending(v => v.Length).ThenBy(v => v));
                    Assert.Equal(2m, Pole(Elementy(jpk, "FakturaWierszCtrl").Single(), "LiczbaWierszyFaktur"));
                    // 350 is the net of both rows, 250 + 100.
                    Assert.Equal(350m, Pole(Elementy(jpk, "FakturaWierszCtrl").Single(), "WartoscWierszyFaktur"));
                    // The tax rate table must appear in variant 2 and be absent in variant 3.
                    Assert.Equal(wariant == "2", Elementy(jpk, "StawkiPodatku").Any());
                }
            });
        }

        [Fact]
        public void JpkV7MIV7K_EwidencjaIDeklaracjaMiesiacaIKwartalu()
        {
            WOkresie((plik, numer) =>
            {
                // Each wizard is paired with the declaration code it should write; both are given
                // March 1st as both start and end of the period.
                foreach (var (kreator, dekl) in new (Form, string)[] { (new fwJKP_V7M(), "VAT-7 (22)"), (new fwJKP_V7K(), "VAT-7K (16)") })
                {
                    Assert.Contains("wygenerowany", Assert.Single(Generuj(kreator, plik, Marzec, Marzec)));
                    XDocument jpk = XDocument.Load(plik);
                    XElement sprzedaz = Elementy(jpk, "SprzedazWiersz").Single();
                    Assert.Equal(numer, Elementy(sprzedaz, "DowodSprzedazy").Single().Value);
                    // K_19/K_20 take the 23% sale and K_17/K_18 the 8% sale, and PodatekNalezny is
                    // 57.50 + 8 = 65.50.
                    Assert.Equal(250m, Pole(sprzedaz, "K_19"));
                    Assert.Equal(57.50m, Pole(sprzedaz, "K_20"));
                    Assert.Equal(100m, Pole(sprzedaz, "K_17"));
                    Assert.Equal(8m, Pole(sprzedaz, "K_18"));
                    Assert.Equal(65.50m, Pole(Elementy(jpk, "SprzedazCtrl").Single(), "PodatekNalezny"));
                    XElement zakup = Elementy(jpk, "ZakupWiersz").Single();
                    // The purchase row carries the supplier's document number set in Dokument
                    // rather than the number given when the document was saved.
                    Assert.Equal("ZK/15/2024", Elementy(zakup, "DowodZakupu").Single().Value);
                    Assert.Equal(200m, Pole(zakup, "K_42"));
                    Assert.Equal(46m, Pole(zakup, "K_43"));
                    Assert.Equal(1m, Pole(Elementy(jpk, "ZakupCtrl").Single(), "LiczbaWierszyZakupow"));
                    Assert.Equal(46m, Pole(Elementy(jpk, "ZakupCtrl").Single(), "PodatekNaliczony"));

                    Assert.Equal(dekl, Elementy(jpk, "KodFormularzaDekl").Single().Attribute("kodSystemowy").Value);
                    XElement p = Elementy(jpk, "PozycjeSzczegolowe").Single();
                    // The declaration is checked in whole złoty: 57.50 becomes 58, 65.50 becomes
                    // 66, and P_51 is 66 − 46 = 20.
                    Assert.Equal(250m, Pole(p, "P_19"));
                    Assert.Equal(58m, Pole(p, "P_20"));
                    Assert.Equal(350m, Pole(p, "P_37"));
                    Assert.Equal(66m, Pole(p, "P_38"));
                    Assert.Equal(46m, Pole(p, "P_48"));
                    Assert.Equal(20m, Pole(p, "P_51"));
                }

                // VAT-7K tylko w ostatnim miesiącu kwartału: za luty sama ewidencja.
                Generuj(new fwJKP_V7K(), plik, Marzec.AddMonths(-1), Marzec.AddMonths(-1));
                // This file comes from a February period; no sales row is expected because both
                // documents are dated in March.
                XDocument luty = XDocument.Load(plik);
                Assert.Empty(Elementy(luty, "Deklaracja"));
                Assert.Empty(Elementy(luty, "SprzedazWiersz"));
            });
        }

        [Fact]
        public void JpkBezKoduUrzedu_OstrzezenieIPlikNiePowstaje()
        {
            // This test creates no documents; the tax office code "14" is too short, so generation
            // must stop before writing the file.
            string plik = Path.Combine(Path.GetTempPath(), "zaldevel-eksport-" + Guid.NewGuid().ToString("N"));
            var kreator = new fwJKP_V7M();
            kreator.Show();
            Kontrolka<TextBox>(kreator, "txtPlik").Text = plik;
            Kontrolka<TextBox>(kreator, "txtKodUrzedu").Text = "14";
            List<string> komunikaty = ZKomunikatami(() => Kontrolka<Button>(kreator, "btGeneruj").PerformClick());
            kreator.Close();
            Assert.Contains("Wpisz czterocyfrowy kod urzędu skarbowego.", Assert.Single(komunikaty));
            Assert.False(File.Exists(plik));
        }

        [Fact]
        public void JpkVat3_EwidencjaSprzedazyIZakupowOkresu()
        {
            WOkresie((plik, numer) =>
            {
                // JPK_VAT(3) puts the purchase in K_45/K_46, unlike K_42/K_43 in the V7 files
                // above.
                Assert.Contains("Plik JPK_VAT(3) wygenerowany", Assert.Single(Generuj(new fwJKP_VAT(), plik, Marzec, Marzec.AddMonths(1).AddDays(-1))));
                XDocument jpk = XDocument.Load(plik);
                XElement sprzedaz = Elementy(jpk, "SprzedazWiersz").Single();
                Assert.Equal(250m, Pole(sprzedaz, "K_19"));
                Assert.Equal(57.50m, Pole(sprzedaz, "K_20"));
                Assert.Equal(100m, Pole(sprzedaz, "K_17"));
                Assert.Equal(8m, Pole(sprzedaz, "K_18"));
                Assert.Equal(1m, Pole(Elementy(jpk, "SprzedazCtrl").Single(), "LiczbaWierszySprzedazy"));
                Assert.Equal(65.50m, Pole(Elementy(jpk, "SprzedazCtrl").Single(), "PodatekNalezny"));
                XElement zakup = Elementy(jpk, "ZakupWiersz").Single();
                Assert.Equal(200m, Pole(zakup, "K_45"));
                Assert.Equal(46m, Pole(zakup, "K_46"));
                Assert.Equal(46m, Pole(Elementy(jpk, "ZakupCtrl").Single(), "PodatekNaliczony"));
            });
        }

        [Fact]
        public void Epp_NaglowkiITabeleVatDokumentowOkresu()
        {
            WOkresie((plik, numer) =>
            {
                Assert.Contains("Plik EPP wygenerowany", Assert.Single(Generuj(new fwEpp(), plik, Marzec, Marzec.AddMonths(1).AddDays(-1))));
                // The file is read in code page 1250, the same encoding the Format 3.0 test uses.
                string[] wiersze = File.ReadAllLines(plik, Encoding.GetEncoding(1250));
                Assert.Equal("[INFO]", wiersze[0]);
                // Each header is the line that follows a [NAGLOWEK] marker; x.i + 1 picks it.
                var naglowki = wiersze.Select((w, i) => (w, i)).Where(x => x.w == "[NAGLOWEK]").Select(x => wiersze[x.i + 1]).ToList();
                Assert.Equal(2, naglowki.Count);
                // The sales invoice is expected as "FS" and the purchase as "FZ", with four
                // decimals and a dot separator: 350 + 65.50 = 415.50 and 200 + 46 = 246.
                Assert.StartsWith("\"FS\",1,0,", naglowki[0]);
                Assert.Contains("\"" + numer + "\"", naglowki[0]);
                Assert.Contains(",350.0000,65.5000,415.5000,", naglowki[0]);
                Assert.StartsWith("\"FZ\",1,0,", naglowki[1]);
                Assert.Contains(",200.0000,46.0000,246.0000,", naglowki[1]);
                // The first five fields of each line starting with a rate label are kept, in file
                // order: the invoice's 23% and 8% rows, then the purchase's 23% row (250 + 57.50 =
                // 307.50, 100 + 8 = 108).
                var vat = wiersze.Where(w => w.StartsWith("\"23\",") || w.StartsWith("\"8\",")).Select(w => string.Join(",", w.Split(',').Take(5))).ToList();
                Assert.Equal(new[] { "\"23\",23.0000,250.0000,57.5000,307.5000", "\"8\",8.0000,100.0000,8.0000,108.0000", "\"23\",23.0000,200.0000,46.0000,246.0000" }, vat);
            });
        }

        [Fact]
        public void Format3_DokumentyRejestryVatIPozycjeOkresu()
        {
            WOkresie((plik, numer) =>
            {
                Assert.Contains("Plik w formacie 3.0 wygenerowany", Assert.Single(Generuj(new fwFormat3(), plik, Marzec, Marzec.AddMonths(1).AddDays(-1))));
                string[] wiersze = File.ReadAllLines(plik, Encoding.GetEncoding(1250));
                // One document block is expected for the invoice and one for the purchase.
                Assert.Equal(2, wiersze.Count(w => w == "Dokument{"));
                // Rejestry VAT: (rejestr, stawka) -> netto i VAT.
                var rejestry = new Dictionary<string, (decimal netto, decimal vat)>();
                // Each "\tRejestr{" block is read up to its closing "\t}". Only lines indented by
                // exactly two tabs that contain "=" are kept, so deeper nested blocks are skipped.
                // Each kept line is split at its first "=", so a value containing "=" stays whole.
                for (int i = 0; i < wiersze.Length; i++)
                {
                    if (wiersze[i] != "\tRejestr{")
                        continue;
                    var pola = wiersze.Skip(i + 1).TakeWhile(w => w != "\t}").Where(w => w.StartsWith("\t\t") && !w.StartsWith("\t\t\t") && w.Contains("="))
                        .Select(w => w.Trim().Split(new[] { '=' }, 2)).ToDictionary(p => p[0].Trim(), p => p[1]);
                    // The key joins the register's short name and rate, e.g. "rSPV 23"; a repeated
                    // key would overwrite the earlier entry, which the count check below would
                    // catch.
                    rejestry[pola["Skrot"] + " " + pola["stawka"]] = (decimal.Parse(pola["netto"], CultureInfo.InvariantCulture), decimal.Parse(pola["vat"], CultureInfo.InvariantCulture));
                }
                // Three keys: two sales rates and one purchase rate.
                Assert.Equal(3, rejestry.Count);
                Assert.Equal((250m, 57.50m), rejestry["rSPV 23"]);
                Assert.Equal((100m, 8m), rejestry["rSPV 8"]);
                Assert.Equal((200m, 46m), rejestry["rZPV 23"]);
                // Pozycje faktury: netto, VAT, brutto i stawka wiersza.
                var pozycje = wiersze.Select((w, i) => w == "\tPozycja dokumentu{" ? wiersze.Skip(i + 1).TakeWhile(p => p != "\t}").Select(p => p.Trim().Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]) : null)
                    .Where(p => p != null).ToDictionary(p => p["opis"], p => (decimal.Parse(p["wartnetto"], CultureInfo.InvariantCulture), decimal.Parse(p["wartvat"], CultureInfo.InvariantCulture), decimal.Parse(p["wartbrutto"], CultureInfo.InvariantCulture), p["wartstvat"]));
                // Positions are keyed by their opis field; 250 + 57.50 = 307.50 gross at 23% and
                // 100 + 8 = 108 at 8%.
                Assert.Equal((250m, 57.50m, 307.50m, "23"), pozycje["Śruba M8"]);
                Assert.Equal((100m, 8m, 108m, "8"), pozycje["Książka"]);
            });
        }
    }
}
