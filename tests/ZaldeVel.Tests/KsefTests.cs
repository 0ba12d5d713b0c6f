using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class.Ksef;
using ZaldeVel.KSeFListy;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class KsefTests : IDisposable
    {
        private const string NipFirmy = "1234563218";
        private const string NipDostawcy = "5260250274";
        private readonly string plikDanych = Path.Combine(Path.GetTempPath(), "zaldevel-ksef-" + Guid.NewGuid().ToString("N") + ".txt");
        private readonly SerwerTestowy serwer;
        private readonly System.Data.DataTable firmy;

        /// <summary>
        /// KSeF na zastępczym serwerze z tokenami firmy i dostawcy; firma z NIP-em, KSeF włączony w
        /// środowisku testowym dla użytkownika z tokenem (tak, jak ustawia go licencja i logowanie).
        /// </summary>
        public KsefTests()
        {
            File.WriteAllText(plikDanych, "TOKEN-FIRMY;" + NipFirmy + "\nTOKEN-DOSTAWCY;" + NipDostawcy + "\n");
            serwer = new SerwerTestowy(plikDanych);
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
            mDanePodstawowe.oSettings.Items["KSeFAdres"] = serwer.Adres + "/ksef/api";
            firmy = BazaFixture.Zapytanie("select id, nip, nazwa from firma");
            if (firmy.Rows.Count == 0)
                new cFirma { nazwa = "Firma Testowa" }.Dodaj();
            cZapytanieSql.Wykonaj("update firma set nip = ?", "PL 123-456-32-18");
            mDanePodstawowe.nipFirmy = NipFirmy;
            mDanePodstawowe.czyWlaczonyKSeF = true;
            mDanePodstawowe.SrodowiskoKSeF = 1;
            mDanePodstawowe.uzytkownikToken = "TOKEN-FIRMY";
            cZapytanieSql.Wykonaj("delete from ksef");
        }

        public void Dispose()
        {
            mDanePodstawowe.czyWlaczonyKSeF = false;
            mDanePodstawowe.uzytkownikToken = "";
            mDanePodstawowe.oSettings.Items.Remove("KSeFAdres");
            cZapytanieSql.Wykonaj("delete from ksef");
            if (firmy.Rows.Count == 0)
                cZapytanieSql.Wykonaj("delete from firma");
            foreach (System.Data.DataRow r in firmy.Rows)
                cZapytanieSql.Wykonaj("update firma set nip = ? where id = ?", r[1], r[0]);
            serwer.Dispose();
            File.Delete(plikDanych);
            if (Directory.Exists(plikDanych + ".faktury"))
                Directory.Delete(plikDanych + ".faktury", true);
        }

        /// <summary>Uruchamia akcję i zamyka (z timera) każde okno komunikatu, które otworzy; zwraca ich teksty.</summary>
        private static List<string> ZKomunikatami(Action akcja)
        {
            var teksty = new List<string>();
            using (var czas = new Timer { Interval = 200 })
            {
                czas.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            var pola = new List<string>();
                            for (Type t = f.GetType(); t != null; t = t.BaseType)
                                pola.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                                    .Where(p => p.FieldType == typeof(string)).Select(p => (string)p.GetValue(f)).Where(v => v != null));
                            teksty.Add(string.Join("\n", pola));
                            f.Close();
                        }
                    }
                };
                czas.Start();
                akcja();
            }
            return teksty;
        }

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
            int id = dok.id_insert;
            new cPozycja
            {
                nrDok = id, nazwa = "Usługa montażu", jm = "szt", ilosc = 1m, cena = 1000m, cenaBrutto = 1230m,
                netto = 1000m, brutto = 1230m, vatStawka = "23", vatStawkaWartosc = 0.23m
            }.Dodaj(typ.rodzaj, typ.stan, 0);
            new cZapiszVat().ZapiszVat(id, typ.id, 1);
            return id;
        }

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
            Assert.Empty(ZKomunikatami(() => wyslana = ksef.wyslijDokument(id)));
            Assert.True(wyslana);

            var dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            Assert.StartsWith(NipFirmy + "-" + DateTime.UtcNow.ToString("yyyyMMdd") + "-", dok.nrKSeF);
            Assert.Equal(100, ksef.sprawdzenieSesjiInteraktywnej());

            // Zamknięta sesja dostaje w KSeF UPO z numerem faktury, a program zapisuje je przy sesji.
            ksef.ZamknijSesjeUzytkownikow();
            ksef.WszytanieStatusowSesjiOgolnej();
            var sesja = BazaFixture.Zapytanie("select upo, processingCode from ksef where upo is not null and upo <> ''");
            Assert.Single(sesja.Rows);
            Assert.Contains(dok.nrKSeF, Convert.ToString(sesja.Rows[0]["upo"]));
            Assert.Equal(200, Convert.ToInt32(sesja.Rows[0]["processingCode"]));

            var lista = new fListaFakturSprzedazowychKSeF();
            lista.Show();
            List<string> komunikaty = ZKomunikatami(() => ((Button)lista.Controls.Find("btPobierz", true)[0]).PerformClick());
            Assert.Equal(new[] { "Pobrano z KSeF nowych faktur: 1" }, komunikaty.Select(k => k.Split('\n')[0]));
            DataGridViewRow wiersz = Wiersz(lista, dok.nrKSeF);
            Assert.NotNull(wiersz);
            Assert.Equal(dok.nazwa, wiersz.Cells["colNumer"].Value);
            Assert.Equal("Hurtownia Mróz Sp. z o.o.", wiersz.Cells["colNazwa"].Value);
            Assert.Equal(1230m, Convert.ToDecimal(wiersz.Cells["colBrutto"].Value));
            lista.Close();
        }

        [Fact]
        public void NieznanyTokenNieOtwieraSesji_ListaPokazujeBladKlienta()
        {
            mDanePodstawowe.uzytkownikToken = "TOKEN-OBCY";
            var wyjatek = Assert.Throws<InvalidOperationException>(() => new cZarzadzanieKSef());
            Assert.Equal("Nieprawidłowy token autoryzacyjny dla NIP " + NipFirmy + ".", wyjatek.Message);

            var lista = new fListaFakturSprzedazowychKSeF();
            lista.Show();
            List<string> komunikaty = ZKomunikatami(() => ((Button)lista.Controls.Find("btPobierz", true)[0]).PerformClick());
            Assert.Equal(new[] { wyjatek.Message }, komunikaty.Select(k => k.Split('\n')[0]));
            lista.Close();
            Assert.Empty(BazaFixture.Zapytanie("select id from ksef").Rows);
        }

        /// <summary>Tymczasowy gospodarz HTTP obsługi KSeF zastępczego serwera (do czasu serwera usług).</summary>
        private sealed class SerwerTestowy : IDisposable
        {
            private readonly System.Net.HttpListener sluchacz = new System.Net.HttpListener();
            private readonly Stubs.Serwer.SerwerKsef ksef;
            public readonly string Adres;

            public SerwerTestowy(string plik)
            {
                ksef = new Stubs.Serwer.SerwerKsef(plik);
                var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                l.Start();
                int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                Adres = "http://127.0.0.1:" + port;
                sluchacz.Prefixes.Add(Adres + "/");
                sluchacz.Start();
                new System.Threading.Thread(() =>
                {
                    while (sluchacz.IsListening)
                    {
                        System.Net.HttpListenerContext k;
                        try { k = sluchacz.GetContext(); } catch { return; }
                        string tresc = new StreamReader(k.Request.InputStream).ReadToEnd();
                        k.Response.StatusCode = ksef.Obsluz(k.Request.HttpMethod, k.Request.Url.PathAndQuery, k.Request.Headers["SessionToken"], tresc, out string odp);
                        byte[] b = System.Text.Encoding.UTF8.GetBytes(odp);
                        k.Response.OutputStream.Write(b, 0, b.Length);
                        k.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => sluchacz.Close();
        }
    }
}
