/*
 * Tests fiscal receipt printing against each printer type listed in the InlineData. Drukarka
 * configures the shared static printer settings in mDanePodstawowe for one type. One type is
 * reached over TCP through a local server on a free port; the others are given the printout path
 * through an environment variable. Either way, the printout lands in a text file that the tests
 * read line by line. Paragon saves a four-position receipt directly through its data classes.
 * Fiskalizuj then sends it, and the tests check the printout, the messages and the fiscal numbers
 * stored on the document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Operacje;
using ZaldeVel.Sprzedaz;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class FiskalneTests
    {
        /// <summary>
        /// The environment variable that carries the printout path; it is cleared before and after
        /// each use so one test's path never leaks into another.
        /// </summary>
        private const string Zmienna = "ZALDEVEL_DRUKARKA_FISKALNA";

        /// <summary>
        /// Puts the printer of the given type on the line: Elzab and Novitus through the stand-ins'
        /// variable, Thermal as its TCP stand-in. Returns the printout file and what to dispose.
        /// </summary>
        private static IDisposable Drukarka(string typ, out string wydruk)
        {
            // The path sits in a fresh GUID-named directory, so every call gets a printout file of
            // its own.
            wydruk = Path.Combine(Path.GetTempPath(), "zaldevel-fisk-" + Guid.NewGuid().ToString("N"), "wydruk.txt");
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            // The main window's start reads the local settings that the windows keep their places in.
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
            // Fiscal document numbering is turned on and the cash drawer is turned off for every
            // type.
            mDanePodstawowe.TypDrukarkiFiskalnej = typ;
            mDanePodstawowe.NrDokumentuDrukarkiFiskalnej = true;
            mDanePodstawowe.SzufladaDrukarkiFiskalnej = false;
            Environment.SetEnvironmentVariable(Zmienna, null);
            // The TCP type gets a local server started on port 0, so the system picks a free port,
            // which is then read back from serwer.Port. Disposing the returned server ends the
            // setup.
            if (typ == "termal1")
            {
                var serwer = new Stubs.Thermal.SerwerThermal(0, wydruk);
                mDanePodstawowe.PolaczeniDrukarkiFiskalnej = 1;
                mDanePodstawowe.IPDrukarkiFiskalnej = "127.0.0.1";
                mDanePodstawowe.PortIPDrukarkiFiskalnej = serwer.Port.ToString();
                return serwer;
            }
            // The other types use connection mode 0 with the port setting "1", and get the
            // printout path through the variable; the returned object clears the variable on
            // Dispose.
            mDanePodstawowe.PolaczeniDrukarkiFiskalnej = 0;
            mDanePodstawowe.PortDrukarkiFiskalnej = "1";
            Environment.SetEnvironmentVariable(Zmienna, wydruk);
            return new Sprzatanie(() => Environment.SetEnvironmentVariable(Zmienna, null));
        }

        /// <summary>
        /// Wraps a cleanup action so it can sit in a using block; Dispose runs the action each time
        /// it is called.
        /// </summary>
        private class Sprzatanie : IDisposable
        {
            private readonly Action akcja;
            public Sprzatanie(Action akcja) { this.akcja = akcja; }
            public void Dispose() => akcja();
        }

        /// <summary>A receipt saved through its data classes: 23%, 5%, 8% with a 10% discount, and exempt.</summary>
        private static int Paragon(decimal brutto = 190.74m)
        {
            // The header totals are given directly rather than summed. The default brutto of
            // 190.74 equals the line gross sum 45.99 + 11.00 + 33.75 + 100, and a different brutto
            // lets a test produce a mismatch.
            var typ = new cTypDok("PAR");
            var dok = new cDok
            {
                typ = typ.id, nazwaKontrahent = "", nip = "", platnosc = "gotówka",
                wyst = DateTime.Today, sprz = DateTime.Today, termin = DateTime.Today,
                netto = 170.36m, vat = 20.38m, brutto = brutto
            };
            dok.Dodaj();
            int id = dok.id_insert;
            // The 8% line is 3 × 12.50 = 37.50 less 10%, so 33.75. The "zw" line has a rate value
            // of 0, so its net equals its gross.
            foreach (var (nazwa, jm, ilosc, cenaBrutto, rabat, brt, st, w) in new[]
            {
                ("Kawa ziarnista", "szt", 1m, 45.99m, 0m, 45.99m, "23", 0.23m),
                ("Chleb żytni", "szt", 2m, 5.50m, 0m, 11.00m, "5", 0.05m),
                ("Herbata", "op.", 3m, 12.50m, 10m, 33.75m, "8", 0.08m),
                ("Usługa szkoleniowa", "usł.", 1m, 100m, 0m, 100m, "zw", 0m),
            })
            {
                new cPozycja
                {
                    // Net values are derived from gross and rounded to two places, e.g. 45.99 /
                    // 1.23 = 37.39.
                    nrDok = id, nazwa = nazwa, jm = jm, ilosc = ilosc, cenaBrutto = cenaBrutto, rabat = rabat, brutto = brt,
                    cena = Math.Round(cenaBrutto / (1 + w), 2), netto = Math.Round(brt / (1 + w), 2), vatStawka = st, vatStawkaWartosc = w
                }.Dodaj(typ.rodzaj, typ.stan, 0);
            }
            return id;
        }

        /// <summary>
        /// Reloads the document by id so fields written during fiscalisation, such as nrFiskalny,
        /// can be read.
        /// </summary>
        private static cDok Dokument(int id)
        {
            var dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            return dok;
        }

        [Theory]
        [InlineData("Elzab8")]
        [InlineData("novitus3")]
        [InlineData("termal1")]
        public void ParagonDochodziDoDrukarkiZPozycjamiStawkamiISuma_DokumentMaNumerFiskalny(string typ)
        {
            int id = Paragon();
            using (Drukarka(typ, out string wydruk))
            {
                string nr = null;
                // 200 is paid and the change is 200 − 190.74 = 9.26; no message may appear, and
                // the returned fiscal number must be "1".
                Assert.Empty(ZKomunikatami(() => nr = new cWykonajFiskalizacje().Fiskalizuj(id, 200m, 9.26m)));
                Assert.Equal("1", nr);

                string[] w = File.ReadAllLines(wydruk);
                Assert.Contains("PARAGON FISKALNY nr 1", w);
                // Rate letters follow the printer's table: A for 23%, B for 8%, C for 5% and E for
                // exempt. The discount line shows 37.50 − 33.75 = 3.75.
                Assert.Contains("Kawa ziarnista 1 szt x 45,99 = 45,99 A", w);
                Assert.Contains("Chleb żytni 2 szt x 5,50 = 11,00 C", w);
                Assert.Contains("Herbata 3 op. x 12,50 = 37,50 B", w);
                Assert.Contains("Rabat -3,75 B", w);
                Assert.Contains("Usługa szkoleniowa 1 usł. x 100,00 = 100,00 E", w);
                // The 23% tax is 45.99 − 37.39 = 8.60.
                Assert.Contains("PTU A 23,00% 8,60", w);
                Assert.Contains("PTU E zw 0,00", w);
                Assert.Contains("SUMA PLN 190,74", w);
                Assert.Contains("gotówka 200,00", w);
                Assert.Contains("Reszta 9,26", w);
                cDok dok = Dokument(id);
                Assert.Contains(dok.nazwa, w);
                Assert.Equal("1", dok.nrFiskalny);
                Assert.Equal("1 #01", dok.dobowyNrFiskalny);

                // A document that already has its fiscal number is not sent again.
                Assert.Equal("", new cWykonajFiskalizacje().Fiskalizuj(id));
                Assert.Single(File.ReadAllLines(wydruk), "PARAGON FISKALNY nr 1");
            }
        }

        [Theory]
        [InlineData("Elzab8")]
        [InlineData("termal1")]
        public void ParagonZaplaconyPonadKwote_DrukarkaDostajeReszte(string typ)
        {
            // The product's gross price is 119.85; paying 120.00 must print change of 0.15.
            int t = DokumentTests.Towar("Kawa mielona", "23%", 97.44m, 119.85m);
            // The retail contractor is created only when no record with that code exists.
            if (!new cKontrahent().CzyJestKod("detaliczny"))
                new cKontrahent { nazwa = "Klient detaliczny", indeks = "detaliczny", miejscowosc = "" }.Dodaj();
            using (Drukarka(typ, out string wydruk))
            using (var u = new DokumentTests.Uzytkownik { Zaplacono = 120m.ToString("0.00") })
            {
                // This flag sends PAR documents to the printer when they are issued. It is static
                // state, so the finally block turns it off again for later tests.
                mDanePodstawowe.CzyPARDrukarkiFiskalnej = true;
                try
                {
                    Assert.NotEqual(0, DokumentTests.Wystaw(u, "PAR", 0, null, new DokumentTests.Pozycja { Id = t }));
                    Assert.Contains("Reszta 0,15", File.ReadAllLines(wydruk));
                }
                finally
                {
                    mDanePodstawowe.CzyPARDrukarkiFiskalnej = false;
                }
            }
        }

        [Theory]
        [InlineData("Elzab8", "Stawka E: zw")]
        [InlineData("novitus3", "Stawka E: zw")]
        [InlineData("termal1", "Stawka E: zw")]
        public void UstawieniaPokazujaDaneDrukarki_RaportyDobowyIOkresowyIdaNaDrukarke(string typ, string stawkaZw)
        {
            using (Drukarka(typ, out string wydruk))
            {
                var okno = new fUstawieniaDrukarkaFiskalna();
                okno.Show();
                // The buttons and the description box are private fields of the window, so they
                // are read through reflection.
                Button Przycisk(string nazwa) => (Button)typeof(fUstawieniaDrukarkaFiskalna).GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);

                Assert.Empty(ZKomunikatami(() => Przycisk("cbSprawdz").PerformClick()));
                string opis = ((TextBox)typeof(fUstawieniaDrukarkaFiskalna).GetField("txtOpis", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno)).Text;
                Assert.Contains("Drukarka fiskalna (atrapa)", opis);
                Assert.Contains("Numer seryjny drukarki: ATR 00001234", opis);
                Assert.Contains("Stawka A: 23%", opis);
                Assert.Contains("Stawka B: 8%", opis);
                Assert.Contains(stawkaZw, opis);

                Assert.Empty(ZKomunikatami(() => Przycisk("btRaportDzienny").PerformClick()));
                Assert.Contains("RAPORT DOBOWY FISKALNY nr 1", File.ReadAllLines(wydruk));

                // The period report opens a separate window, expected to be the only open one of
                // its type; it is driven through its public date and print controls.
                Przycisk("btRaporOkresowy").PerformClick();
                var raport = Application.OpenForms.OfType<fwRaportFiskalny>().Single();
                raport.dtOd.Value = DateTime.Today.AddDays(-7);
                raport.dtDo.Value = DateTime.Today;
                Assert.Empty(ZKomunikatami(() => raport.btDrukuj.PerformClick()));
                raport.Close();
                okno.Close();

                string[] w = File.ReadAllLines(wydruk);
                Assert.Contains("RAPORT OKRESOWY FISKALNY " + DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd") + " - " + DateTime.Today.ToString("yyyy-MM-dd"), w);
                // The count of 1 reflects the daily report printed earlier in the same test, on a
                // printer configured fresh by Drukarka.
                Assert.Contains("Liczba raportów dobowych 1", w);
            }
        }

        [Theory]
        [InlineData("Elzab8", "Brak odpowiedzi z drukarki")]
        [InlineData("novitus3", "Drukarka fiskalna nie odpowiada")]
        [InlineData("termal1", "Drukarka fiskalna nie odpowiada")]
        public void DrukarkaKtoraNieOdpowiada_DajeBladSterownika_DokumentBezNumeru(string typ, string blad)
        {
            int id = Paragon();
            using (Drukarka(typ, out string wydruk))
            {
                // Clearing the variable leaves the variable-driven types without a printout path.
                Environment.SetEnvironmentVariable(Zmienna, null);
                // Nothing listens on the Thermal port any more.
                var wolny = new TcpListener(IPAddress.Loopback, 0);
                wolny.Start();
                mDanePodstawowe.PortIPDrukarkiFiskalnej = ((IPEndPoint)wolny.LocalEndpoint).Port.ToString();
                wolny.Stop();

                string nr = null;
                List<string> komunikaty = ZKomunikatami(() => nr = new cWykonajFiskalizacje().Fiskalizuj(id));
                // A failed send returns an empty number, shows the type's own error text, leaves
                // nrFiskalny empty and creates no printout file.
                Assert.Equal("", nr);
                Assert.Contains(komunikaty, k => k.Contains(blad));
                Assert.Equal("", Dokument(id).nrFiskalny);
                Assert.False(File.Exists(wydruk));
            }
        }

        [Theory]
        [InlineData("novitus3")]
        [InlineData("termal1")]
        public void ParagonZSumaInnaNizPozycje_DrukarkaOdrzuca_DokumentBezNumeru(string typ)
        {
            // The header brutto of 190.00 is 0.74 below the line sum of 190.74, so the printer
            // must reject the receipt.
            int id = Paragon(190.00m);
            using (Drukarka(typ, out string wydruk))
            {
                string nr = null;
                List<string> komunikaty = ZKomunikatami(() => nr = new cWykonajFiskalizacje().Fiskalizuj(id));
                Assert.Equal("", nr);
                Assert.Contains(komunikaty, k => k.Contains("Suma pozycji nie zgadza się z wartością dokumentu"));
                Assert.Equal("", Dokument(id).nrFiskalny);
                // ReadAllLines needs the printout file to exist, so the test also expects the
                // printer to have written output that lacks a receipt header.
                Assert.DoesNotContain("PARAGON FISKALNY nr 1", File.ReadAllLines(wydruk));
            }
        }
    }
}
