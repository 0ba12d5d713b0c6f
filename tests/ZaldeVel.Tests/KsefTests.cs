/*
 * Runs the KSeF flow end to end against a local SerwerUslug whose Adres becomes the KSeFAdres
 * setting. The constructor writes a token file with one token;NIP pair per line and an empty
 * register file, gives every firma row the company NIP, and turns KSeF on for TOKEN-FIRMY. Dispose
 * undoes each of these and deletes the files. One test sends a sales invoice and follows it
 * through session close, UPO and the sales list. Another has the supplier's token send an XML
 * invoice, which is then saved from the purchase list as a purchase. The third checks that an
 * unknown token fails both in cZarzadzanieKSef and in the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class.Ksef;
using ZaldeVel.KSeFListy;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Tests in the "Baza" collection are not run in parallel by xUnit, which this class needs
    /// because it rewrites global mDanePodstawowe fields and the firma and ksef tables.
    /// </summary>
    [Collection("Baza")]
    public class KsefTests : IDisposable
    {
        /// <summary>
        /// Digits-only form of the NIP written to firma at 41; every expected KSeF number starts
        /// with it.
        /// </summary>
        private const string NipFirmy = "1234563218";
        private const string NipDostawcy = "5260250274";
        /// <summary>
        /// Unique per test instance; Dispose also removes the derived .rejestr file and any
        /// .faktury directory next to it.
        /// </summary>
        private readonly string plikDanych = Path.Combine(Path.GetTempPath(), "zaldevel-ksef-" + Guid.NewGuid().ToString("N") + ".txt");
        private readonly Stubs.Serwer.SerwerUslug serwer;
        /// <summary>
        /// Snapshot of firma taken before the NIP update, so Dispose can restore each row's NIP, or
        /// delete the row the constructor added.
        /// </summary>
        private readonly System.Data.DataTable firmy;

        /// <summary>
        /// KSeF na zastępczym serwerze z tokenami firmy i dostawcy; firma z NIP-em, KSeF włączony w
        /// środowisku testowym dla użytkownika z tokenem (tak, jak ustawia go licencja i logowanie).
        /// </summary>
        public KsefTests()
        {
            // Two token;NIP pairs: the company's token used by cZarzadzanieKSef, and the
            // supplier's token used by LogowanieTokenem in the purchase test.
            File.WriteAllText(plikDanych, "TOKEN-FIRMY;" + NipFirmy + "\nTOKEN-DOSTAWCY;" + NipDostawcy + "\n");
            File.WriteAllText(plikDanych + ".rejestr", "");
            serwer = new Stubs.Serwer.SerwerUslug(0, plikDanych + ".rejestr", plikDanych);
            // Created only when null, so an instance left by another test is kept.
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
            // "/ksef/api" is appended to the server address; Dispose removes the key again.
            mDanePodstawowe.oSettings.Items["KSeFAdres"] = serwer.Adres + "/ksef/api";
            firmy = BazaFixture.Zapytanie("select id, nip, nazwa from firma");
            // Without a firm row the update at 41 would change nothing, so one is added; the empty
            // snapshot then makes Dispose delete all firma rows.
            if (firmy.Rows.Count == 0)
                new cFirma { nazwa = "Firma Testowa" }.Dodaj();
            // No where clause, so every firm gets the NIP, stored with prefix and dashes while
            // nipFirmy holds digits only.
            cZapytanieSql.Wykonaj("update firma set nip = ?", "PL 123-456-32-18");
            mDanePodstawowe.nipFirmy = NipFirmy;
            mDanePodstawowe.czyWlaczonyKSeF = true;
            // Same environment value 1 that the supplier's cKsefSerwis gets at 179.
            mDanePodstawowe.SrodowiskoKSeF = 1;
            mDanePodstawowe.uzytkownikToken = "TOKEN-FIRMY";
            // Emptied so that Assert.Single at 114 and Assert.Empty at 226 see only rows this test
            // created.
            cZapytanieSql.Wykonaj("delete from ksef");
        }

        public void Dispose()
        {
            mDanePodstawowe.czyWlaczonyKSeF = false;
            mDanePodstawowe.uzytkownikToken = "";
            mDanePodstawowe.oSettings.Items.Remove("KSeFAdres");
            cZapytanieSql.Wykonaj("delete from ksef");
            // Empty snapshot means the constructor inserted the firm, so all firm rows go.
            if (firmy.Rows.Count == 0)
                cZapytanieSql.Wykonaj("delete from firma");
            foreach (System.Data.DataRow r in firmy.Rows)
                cZapytanieSql.Wykonaj("update firma set nip = ? where id = ?", r[1], r[0]);
            // Server is disposed before its token and register files are deleted.
            serwer.Dispose();
            File.Delete(plikDanych);
            File.Delete(plikDanych + ".rejestr");
            if (Directory.Exists(plikDanych + ".faktury"))
                Directory.Delete(plikDanych + ".faktury", true);
        }

        /// <summary>
        /// Inserts a buyer carrying the supplier NIP and an FV document of 1000 net plus 230 VAT,
        /// which gives 1230 gross. It then adds one matching line and writes the VAT entries, and
        /// returns the document id.
        /// </summary>
        private static int FakturaSprzedazy(string numer)
        {
            var kontrahent = new cKontrahent { nazwa = "Hurtownia Mróz Sp. z o.o.", nip = NipDostawcy, miejscowosc = "Kraków", KodPocztowy = "30-001" };
            kontrahent.Dodaj();
            var typ = new cTypDok("FV");
            var dok = new cDok
            {
                Nr = 15, nazwa = numer, typ = typ.id,
                idKontrahent = kontrahent.id_insert, nazwaKontrahent = "Hurtownia Mróz Sp. z o.o.", nip = NipDostawcy,
                miasto = "Kraków", kodPocztowy = "30-001", platnosc = "przelew",
                wyst = DateTime.Today, sprz = DateTime.Today, termin = DateTime.Today.AddDays(14),
                netto = 1000m, vat = 230m, brutto = 1230m
            };
            dok.Dodaj();
            // id_insert is read only after Dodaj has stored the document.
            int id = dok.id_insert;
            new cPozycja
            {
                nrDok = id, nazwa = "Usługa montażu", jm = "szt", ilosc = 1m, cena = 1000m, cenaBrutto = 1230m,
                netto = 1000m, brutto = 1230m, vatStawka = "23", vatStawkaWartosc = 0.23m
            }.Dodaj(typ.rodzaj, typ.stan, 0);
            new cZapiszVat().ZapiszVat(id, typ.id, 1);
            return id;
        }

        /// <summary>
        /// Finds the control named "Grid" anywhere in the form. Returns null when no row's
        /// colNrKSeF equals the number.
        /// </summary>
        private static DataGridViewRow Wiersz(fListaFakturKSeF lista, string numerKsef)
        {
            DataGridView grid = (DataGridView)lista.Controls.Find("Grid", true)[0];
            return grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(w => Convert.ToString(w.Cells["colNrKSeF"].Value) == numerKsef);
        }

        [Fact]
        public void WyslanaFakturaDostajeNumerKSeFStatusIUpo_ListaSprzedazyJaPokazuje()
        {
            int id = FakturaSprzedazy("FV/15/KSEF");
            var ksef = new cZarzadzanieKSef();
            bool wyslana = false;
            // The send must produce no messages at all and return true.
            Assert.Empty(ZKomunikatami(() => wyslana = ksef.wyslijDokument(id)));
            Assert.True(wyslana);

            var dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            // Expected number: company NIP, dash, today's UTC date as yyyyMMdd, dash.
            Assert.StartsWith(NipFirmy + "-" + DateTime.UtcNow.ToString("yyyyMMdd") + "-", dok.nrKSeF);
            // Checked before ZamknijSesjeUzytkownikow, while the session opened by the send is
            // still in place.
            Assert.Equal(100, ksef.sprawdzenieSesjiInteraktywnej());

            // Zamknięta sesja dostaje w KSeF UPO z numerem faktury, a program zapisuje je przy sesji.
            ksef.ZamknijSesjeUzytkownikow();
            // Statuses are read after closing, because the UPO and processingCode are stored in
            // the ksef row only then.
            ksef.WszytanieStatusowSesjiOgolnej();
            var sesja = BazaFixture.Zapytanie("select upo, processingCode from ksef where upo is not null and upo <> ''");
            Assert.Single(sesja.Rows);
            Assert.Contains(dok.nrKSeF, Convert.ToString(sesja.Rows[0]["upo"]));
            Assert.Equal(200, Convert.ToInt32(sesja.Rows[0]["processingCode"]));

            var lista = new fListaFakturSprzedazowychKSeF();
            lista.Show();
            // btPobierz fills the list; only the first line of each returned message is compared.
            List<string> komunikaty = ZKomunikatami(() => ((Button)lista.Controls.Find("btPobierz", true)[0]).PerformClick());
            Assert.Equal(new[] { "Pobrano z KSeF nowych faktur: 1" }, komunikaty.Select(k => k.Split('\n')[0]));
            DataGridViewRow wiersz = Wiersz(lista, dok.nrKSeF);
            Assert.NotNull(wiersz);
            Assert.Equal(dok.nazwa, wiersz.Cells["colNumer"].Value);
            Assert.Equal("Hurtownia Mróz Sp. z o.o.", wiersz.Cells["colNazwa"].Value);
            // 1000 net plus 230 VAT from FakturaSprzedazy.
            Assert.Equal(1230m, Convert.ToDecimal(wiersz.Cells["colBrutto"].Value));
            lista.Close();
        }

        /// <summary>
        /// Builds invoice XML with the supplier as Podmiot1 and the company as Podmiot2. Line
        /// totals are 10 × 12.00 = 120.00 and 1 × 30.00 = 30.00, so P_13_1 is 150.00, 23% VAT gives
        /// 34.50, and P_15 is 184.50. The first line's Indeks matches the product the purchase test
        /// adds.
        /// </summary>
        private static string FakturaDostawcy(string numer)
        {
            string dzis = DateTime.Today.ToString("yyyy-MM-dd");
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<Faktura xmlns=\"" + eFaktura2.Faktura.Przestrzen + "\">" +
                "<Naglowek><KodFormularza kodSystemowy=\"FA (2)\" wersjaSchemy=\"1-0E\">FA</KodFormularza><WariantFormularza>2</WariantFormularza></Naglowek>" +
                "<Podmiot1><DaneIdentyfikacyjne><NIP>" + NipDostawcy + "</NIP><Nazwa>Hurtownia Mróz Sp. z o.o.</Nazwa></DaneIdentyfikacyjne>" +
                "<Adres><KodKraju>PL</KodKraju><AdresL1>ul. Długa 1, 30-001 Kraków</AdresL1></Adres></Podmiot1>" +
                "<Podmiot2><DaneIdentyfikacyjne><NIP>" + NipFirmy + "</NIP><Nazwa>Firma Testowa</Nazwa></DaneIdentyfikacyjne></Podmiot2>" +
                "<Fa><KodWaluty>PLN</KodWaluty><P_1>" + dzis + "</P_1><P_2>" + numer + "</P_2>" +
                "<P_13_1>150.00</P_13_1><P_14_1>34.50</P_14_1><P_15>184.50</P_15>" +
                "<Adnotacje><P_16>2</P_16><P_17>2</P_17><P_18>2</P_18><P_18A>2</P_18A></Adnotacje><RodzajFaktury>VAT</RodzajFaktury>" +
                "<FaWiersz><NrWierszaFa>1</NrWierszaFa><P_7>Papier A4 KSeF</P_7><Indeks>PAP-A4-KSEF</Indeks><P_8A>ryza</P_8A><P_8B>10</P_8B><P_9A>12.00</P_9A><P_11>120.00</P_11><P_12>23</P_12></FaWiersz>" +
                "<FaWiersz><NrWierszaFa>2</NrWierszaFa><P_7>Toner KSeF</P_7><P_8A>szt</P_8A><P_8B>1</P_8B><P_9A>30.00</P_9A><P_11>30.00</P_11><P_12>23</P_12></FaWiersz>" +
                "<Platnosc><TerminPlatnosci><Termin>" + DateTime.Today.AddDays(14).ToString("yyyy-MM-dd") + "</Termin></TerminPlatnosci><FormaPlatnosci>6</FormaPlatnosci></Platnosc>" +
                "</Fa></Faktura>";
        }

        /// <summary>Wybiera pierwszy znaleziony wiersz w otwartych oknach wyboru kontrahenta i towaru KSeF (przycisk Użyj); okno bez wierszy zamyka po kilku sekundach.</summary>
        private static int pustePokazania;

        /// <summary>
        /// Tick handler of the timer at 193. OpenForms is copied with ToList because clicking Użyj
        /// can close a form while the loop runs. pustePokazania is static and shared across ticks,
        /// so an empty form closes on the eleventh empty tick, roughly three seconds at 300 ms.
        /// </summary>
        private static void WybierajPierwszy(object s, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if ((f is Kontrahenci.fListaKontrahentowPowiazKSeF || f is Towary.fListaTowarowKSeF) && f.Visible)
                {
                    DataGridView grid = (DataGridView)f.Controls.Find("Grid", true)[0];
                    if (grid.Rows.Count == 0)
                    {
                        if (++pustePokazania > 10)
                            f.Close();
                        continue;
                    }
                    // A current row is set first so btUzyj has a selection to use.
                    grid.CurrentCell = grid.Rows[0].Cells["colNazwa"];
                    ((Button)f.Controls.Find("btUzyj", true)[0]).PerformClick();
                }
            }
        }

        [Fact]
        public void FakturaOdDostawcyJestNaLiscieZakupow_ZapisanaJakoZakupZPozycjamiISprzedawca()
        {
            // Dostawca with the same NIP as Podmiot1 in the XML, so the saved purchase can be tied
            // to an existing contractor.
            var dostawca = new cKontrahent { nazwa = "Hurtownia Mróz Sp. z o.o.", nip = NipDostawcy, nipPrefixUE = "", miejscowosc = "Kraków", typ_dostawca = true };
            dostawca.Dodaj();
            // Indeks PAP-A4-KSEF and name "Toner KSeF" match the XML lines the save maps to
            // products.
            new Towary.cTowary { indeks = "PAP-A4-KSEF", nazwa = "Papier A4 KSeF", jm = "ryza", cena = 12m, cenaBrutto = 14.76m, rodzaj = 1, notatka = "" }.Dodaj();
            new Towary.cTowary { indeks = "TON-KSEF", nazwa = "Toner KSeF", jm = "szt", cena = 30m, cenaBrutto = 36.90m, rodzaj = 1, notatka = "" }.Dodaj();

            // Dostawca wysyła w swojej sesji fakturę, na której firma jest nabywcą.
            var ksefDostawcy = new Ksef.cKsefSerwis(NipDostawcy, "", 1);
            // Token found in the token file with NipDostawcy, so this session sends as the
            // supplier.
            ksefDostawcy.LogowanieTokenem("TOKEN-DOSTAWCY");
            ksefDostawcy.WyslijdokumentFakture(FakturaDostawcy("FS/7/KSEF"));
            // KSeF reference number read from the status of the element just sent; it is the key
            // in the grid and in ksef_dokumenty.
            string numerKsef = ksefDostawcy.SprawdzenieStatusuWyslanejFaktury(ksefDostawcy.StatusSendInvoice.elementReferenceNumber).invoiceStatus.ksefReferenceNumber;

            var lista = new fListaFakturZakupowychKSeF();
            lista.Show();
            Assert.Equal(new[] { "Pobrano z KSeF nowych faktur: 1" }, ZKomunikatami(() => ((Button)lista.Controls.Find("btPobierz", true)[0]).PerformClick()).Select(k => k.Split('\n')[0]));
            DataGridViewRow wiersz = Wiersz(lista, numerKsef);
            Assert.Equal("FS/7/KSEF", wiersz.Cells["colNumer"].Value);
            Assert.Equal("Hurtownia Mróz Sp. z o.o.", wiersz.Cells["colNazwa"].Value);

            // btZapiszZakup acts on the current row, so it is set before the click.
            wiersz.DataGridView.CurrentCell = wiersz.Cells["colNumer"];
            List<string> komunikaty;
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            // inside dialogs the click opens. It is disposed once the click returns.
            using (var wybor = new Timer { Interval = 300 })
            {
                wybor.Tick += WybierajPierwszy;
                wybor.Start();
                komunikaty = ZKomunikatami(() => ((Button)lista.Controls.Find("btZapiszZakup", true)[0]).PerformClick());
            }
            Assert.Equal(new[] { "Dokument zakupowy został zapisany" }, komunikaty.Select(k => k.Split('\n')[0]));

            // ksef_dokumenty links the KSeF number to the purchase document id and number it
            // produced.
            var ksefDok = BazaFixture.Zapytanie("select id_dok, numer_dok from ksef_dokumenty where ksefReferenceNumber = '" + numerKsef + "'").Rows[0];
            var zakup = new cDok();
            zakup.CzyJestDokumentPoId(Convert.ToInt32(ksefDok["id_dok"]));
            Assert.Equal(ksefDok["numer_dok"], zakup.nazwa);
            Assert.Equal("FS/7/KSEF", zakup.nrDokDostawcy);
            // Gross 184.50 taken from P_15.
            Assert.Equal(184.50m, zakup.brutto);
            Assert.Equal(NipDostawcy, BazaFixture.Zapytanie("select nip from klienci where id = " + zakup.idKontrahent).Rows[0][0]);
            var pozycje = BazaFixture.Zapytanie("select nazwa, ilosc from dane where nrdok = " + zakup.id + " order by id");
            Assert.Equal(new[] { "Papier A4 KSeF", "Toner KSeF" }, pozycje.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["nazwa"]));
            // Quantity 10 comes from P_8B of the first line.
            Assert.Equal(10m, Convert.ToDecimal(pozycje.Rows[0]["ilosc"]));
            lista.Close();
        }

        [Fact]
        public void NieznanyTokenNieOtwieraSesji_ListaPokazujeBladKlienta()
        {
            mDanePodstawowe.uzytkownikToken = "TOKEN-OBCY";
            // Token missing from the token file, so the constructor throws before any session row
            // exists.
            var wyjatek = Assert.Throws<InvalidOperationException>(() => new cZarzadzanieKSef());
            Assert.Equal("Nieprawidłowy token autoryzacyjny dla NIP " + NipFirmy + ".", wyjatek.Message);

            var lista = new fListaFakturSprzedazowychKSeF();
            lista.Show();
            List<string> komunikaty = ZKomunikatami(() => ((Button)lista.Controls.Find("btPobierz", true)[0]).PerformClick());
            // The list reports the same message instead of throwing.
            Assert.Equal(new[] { wyjatek.Message }, komunikaty.Select(k => k.Split('\n')[0]));
            lista.Close();
            // Failed login leaves no row in ksef.
            Assert.Empty(BazaFixture.Zapytanie("select id from ksef").Rows);
        }
    }
}
