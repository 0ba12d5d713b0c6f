/*
 * Tests editor rules in sales: the monthly document limit without a licence, the remaining-amount
 * calculation in fZaplacono, the choice of an exchange rate from an HTTP source, and the splitting
 * of an advance invoice over an order's VAT rates, including refusal when it exceeds the order and
 * lowering it with a correction. Static settings (Trial, AdresKursow) are changed only inside try
 * and restored in finally, so later tests in the shared collection see the original values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Sprzedaz;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class EdytorTests
    {

        [Fact]
        public void BezLicencjiMiesiacMaLimitDokumentow()
        {
            var typ = new cTypDok("FV");
            var miesiac = new DateTime(2031, 3, 1);
            // Clearing March and April 2031 first makes the count start at zero, so exactly
            // LimitDokumentowBezLicencji documents are in March.
            mDanePodstawowe.mDB.querySql("delete from dok where wyst >= '2031-03-01' and wyst < '2031-05-01'");
            int ostatni = 0;
            for (int i = 1; i <= mDanePodstawowe.LimitDokumentowBezLicencji; i++)
            {
                // Issue dates are March 1 plus i % 28 days, which keeps them all in March: i = 27
                // falls on March 28 and i = 28 on March 1.
                var dok = new cDok { Nr = i, nazwa = "FV/" + i + "/03/2031", typ = typ.id, wyst = miesiac.AddDays(i % 28), sprz = miesiac, termin = miesiac };
                dok.Dodaj();
                // The last id is kept so that editing an existing document can be checked against
                // the limit.
                ostatni = dok.id_insert;
            }
            int trial = mDanePodstawowe.Trial;
            try
            {
                mDanePodstawowe.Trial = 1;
                bool zaDuzo = false;
                // With Trial = 1 and the limit already reached, a new document (id 0) dated March
                // 31 is refused, and the message names the limit.
                var komunikaty = ZKomunikatami(() => zaDuzo = mDanePodstawowe.CzyJestZaDuzoDokumentow(0, new DateTime(2031, 3, 31)));
                Assert.True(zaDuzo);
                Assert.Contains(komunikaty, k => k.Contains("najwyżej " + mDanePodstawowe.LimitDokumentowBezLicencji));
                // Editing one of them does not count it; the next month is free.
                Assert.False(mDanePodstawowe.CzyJestZaDuzoDokumentow(ostatni, new DateTime(2031, 3, 5)));
                Assert.False(mDanePodstawowe.CzyJestZaDuzoDokumentow(0, new DateTime(2031, 4, 1)));

                // Trial = 0 lifts the limit, so the same March date passes.
                mDanePodstawowe.Trial = 0;
                Assert.False(mDanePodstawowe.CzyJestZaDuzoDokumentow(0, new DateTime(2031, 3, 31)));
            }
            finally
            {
                mDanePodstawowe.Trial = trial;
            }
        }

        [Fact]
        public void ZaplaconoLiczyPozostalo()
        {
            using (var f = new fZaplacono(new Form()))
            {
                f.Show();
                // Values are formatted with "0.00" in the current culture to match the form. The
                // remainder is lDo minus txtZaplacono: 1230.50 − 1000 = 230.50.
                f.lDo.Text = (1230.50m).ToString("0.00");
                f.txtZaplacono.Text = (1000m).ToString("0.00");
                Assert.Equal((230.50m).ToString("0.00"), f.lPo.Text);
                // An empty paid amount counts as zero, so the remainder returns to the full
                // amount.
                f.txtZaplacono.Text = "";
                Assert.Equal((1230.50m).ToString("0.00"), f.lPo.Text);
            }
        }
        [Fact]
        public void KursWalutyZDniaPrzedSprzedaza()
        {
            // A random port from 20000 to 39999 on loopback, and the listener answers exactly one
            // request.
            int port = new Random().Next(20000, 40000);
            var serwer = new System.Net.HttpListener();
            serwer.Prefixes.Add("http://127.0.0.1:" + port + "/");
            serwer.Start();
            var odpowiedz = System.Threading.Tasks.Task.Run(() =>
            {
                var ctx = serwer.GetContext();
                // There are two EUR rates and one USD rate. Filtering by currency and taking the
                // day before the sale date 2025-03-03 gives 4.15 from 2025-02-28.
                byte[] json = System.Text.Encoding.UTF8.GetBytes("[" +
                    "{\"data_publikacji\":\"2025-03-03\",\"kod_waluty\":\"EUR\",\"kurs_sredni\":\"4.1800\"}," +
                    "{\"data_publikacji\":\"2025-02-28\",\"kod_waluty\":\"EUR\",\"kurs_sredni\":\"4.1500\"}," +
                    "{\"data_publikacji\":\"2025-02-28\",\"kod_waluty\":\"USD\",\"kurs_sredni\":\"3.9900\"}]");
                ctx.Response.OutputStream.Write(json, 0, json.Length);
                ctx.Response.Close();
            });
            string adres = fWyberzKurs.AdresKursow;
            try
            {
                fWyberzKurs.AdresKursow = "http://127.0.0.1:" + port + "/kursy";
                var f = new fWyberzKurs("EUR", new DateTime(2025, 3, 3));
                f.Wczytaj();
                f.WybierzPierwszy();
                Assert.Equal("2025-02-28", f.Data);
                Assert.Equal((4.15m).ToString("0.0000"), f.Kurs);
            }
            finally
            {
                fWyberzKurs.AdresKursow = adres;
                // Waits up to five seconds for the response task before stopping the listener.
                odpowiedz.Wait(5000);
                serwer.Stop();
            }
        }
        /// <summary>
        /// The fields are looked up on fZaliczka, so the form passed in must be an fZaliczka or a
        /// subclass of it, as fZaliczkaKorekta is here.
        /// </summary>
        private static void Kliknij(Form f, string przycisk) =>
            ((Button)typeof(fZaliczka).GetField(przycisk, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();

        private static void Kwota(Form f, string kwota) =>
            ((TextBox)typeof(fZaliczka).GetField("txtKwota", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Text = kwota;

        [Fact]
        public void ZaliczkaDzielonaNaStawkiZamowienia()
        {
            var zamTyp = new cTypDok("ZAM");
            // The order is 1000 net at 23% plus 500 at 8%, totalling 1500 net, 270 VAT and 1770
            // gross.
            var zam = new cDok { Nr = 1, nazwa = "ZAM/1/2031", typ = zamTyp.id, nazwaKontrahent = "Firma Lis", nip = "5260250274", platnosc = "przelew",
                wyst = new DateTime(2031, 6, 2), sprz = new DateTime(2031, 6, 2), termin = new DateTime(2031, 6, 2), netto = 1500m, vat = 270m, brutto = 1770m };
            zam.Dodaj();
            int idZam = zam.id_insert;
            new cVat { idDok = idZam, vatStawka = "23", vatStawkaWartosc = 0.23m, netto = 1000m, vat = 230m, brutto = 1230m }.Dodaj();
            new cVat { idDok = idZam, vatStawka = "8", vatStawkaWartosc = 0.08m, netto = 500m, vat = 40m, brutto = 540m }.Dodaj();

            var f = new fZaliczka(idZam);
            f.Show();
            // 885 is half of 1770, so each rate gets half: 615 gross = 500 + 115 at 23%, and 270 =
            // 250 + 20 at 8%. That gives totals of 750 net and 135 VAT.
            Kwota(f, (885m).ToString("0.00"));
            Kliknij(f, "btZapisz");
            var zal = BazaFixture.Zapytanie("select id, netto, vat, brutto, iszaliczka from dok where idzam=" + idZam);
            Assert.Equal(1, zal.Rows.Count);
            Assert.Equal(750m, Convert.ToDecimal(zal.Rows[0]["netto"]));
            Assert.Equal(135m, Convert.ToDecimal(zal.Rows[0]["vat"]));
            // Sorting by gross descending puts the 615 row first.
            var stawki = BazaFixture.Zapytanie("select vatnazwa, netto, vat, brutto from vat where iddok=" + zal.Rows[0]["id"] + " order by brutto desc");
            Assert.Equal(new[] { 500m, 115m, 615m }, new[] { "netto", "vat", "brutto" }.Select(k => Convert.ToDecimal(stawki.Rows[0][k])));
            Assert.Equal(new[] { 250m, 20m, 270m }, new[] { "netto", "vat", "brutto" }.Select(k => Convert.ToDecimal(stawki.Rows[1][k])));

            // More than remains of the order is refused; a correction lowers the advance.
            var druga = new fZaliczka(idZam);
            druga.Show();
            // 900 exceeds the 1770 − 885 = 885 that remains, so it is refused with a "przekracza"
            // message and no document is saved.
            Kwota(druga, (900m).ToString("0.00"));
            var komunikaty = ZKomunikatami(() => Kliknij(druga, "btZapisz"));
            Assert.Contains(komunikaty, k => k.Contains("przekracza"));
            var kor = new fZaliczkaKorekta(Convert.ToInt32(zal.Rows[0]["id"]), 0);
            kor.Show();
            // A correction of −85 lowers the advance, so Zaliczono gives 885 − 85 = 800.
            Kwota(kor, (-85m).ToString("0.00"));
            Kliknij(kor, "btZapisz");
            Assert.Equal(800m, fZaliczka.Zaliczono(idZam, 0));
            // Exactly one document points at the advance through idzal: the correction.
            Assert.Equal(1, BazaFixture.Zapytanie("select id from dok where idzam=" + idZam + " and idzal=" + zal.Rows[0]["id"]).Rows.Count);
        }
    }
}
