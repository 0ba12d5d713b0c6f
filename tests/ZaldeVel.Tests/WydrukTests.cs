/*
 * Tests an invoice saved the same way as the editor. They check that its preview shows the number,
 * buyer, items and total. They check that e-mailing it to a local SMTP stub delivers a PDF
 * carrying the same data, and that printing with no printer shows an error without setting the
 * print date. The helper builds the whole document in the database and returns its id, and each
 * test deletes that document in finally. The e-mail test changes the firma mail settings for its
 * run and restores every saved row afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using Xunit;
using ZaldeVel.Sprzedaz;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// The shared "Baza" collection keeps these tests from running in parallel with other tests
    /// that use the same database.
    /// </summary>
    [Collection("Baza")]
    public class WydrukTests
    {

        /// <summary>
        /// Builds a full invoice with a customer, a header, two items and a VAT summary. It returns
        /// the new document id and gives back the document number.
        /// </summary>
        private static int FakturaZapisanaJakEdytor(out string numer)
        {
            // A parameter object is created only if none has been loaded yet.
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            var kontrahent = new cKontrahent { nazwa = "Hurtownia Mróz Sp. z o.o.", nip = "5260250274", miejscowosc = "Kraków", KodPocztowy = "30-001", email = "zakupy@mroz.example" };
            kontrahent.Dodaj();

            var typ = new cTypDok("FV");
            var dok = new cDok
            {
                Nr = 77, nazwa = "FV/77/2025", typ = typ.id,
                idKontrahent = kontrahent.id_insert, nazwaKontrahent = "Hurtownia Mróz Sp. z o.o.", nip = "5260250274",
                miasto = "Kraków", kodPocztowy = "30-001", platnosc = "przelew",
                wyst = new DateTime(2025, 11, 20), sprz = new DateTime(2025, 11, 20), termin = new DateTime(2025, 12, 4),
                netto = 1000m, vat = 230m, brutto = 1230m
            };
            dok.Dodaj();
            // The document is looked up by its inserted id, and the id and number are then read
            // from it.
            dok.CzyJestDokumentPoId(dok.id_insert);
            int id = dok.id;
            numer = dok.nazwa;

            foreach (var (nazwa, ilosc, cena) in new[] { ("Śruba M8", 100m, 2.50m), ("Usługa montażu", 1m, 750m) })
            {
                new cPozycja
                {
                    // The header totals match the items. The first item is 100 × 2.50 = 250 net,
                    // the second is 750 net, together 1000 net and 1230 gross at 1.23.
                    nrDok = id, nazwa = nazwa, jm = "szt", ilosc = ilosc, cena = cena, cenaBrutto = cena * 1.23m,
                    netto = ilosc * cena, brutto = ilosc * cena * 1.23m, vatStawka = "23", vatStawkaWartosc = 0.23m
                }.Dodaj(typ.rodzaj, typ.stan, 0);
            }
            // The VAT summary is written only after all items exist.
            new cZapiszVat().ZapiszVat(id, typ.id, 2);
            return id;
        }

        [Fact]
        public void FakturaMaPodglad_JejPdfMaNumerNabywceIBrutto_EmailDostarczaPdf()
        {
            int id = FakturaZapisanaJakEdytor(out string numer);
            // The current culture's decimal separator is used, so the expected total follows the
            // same formatting as the printout.
            string brutto = 1230m.ToString("0.00");

            var podglad = new wDokument(id, "dok", false);
            bool przygotowany = false;
            // ZKomunikatami collects any messages shown while the preview is prepared, and none
            // are allowed.
            Assert.Empty(ZKomunikatami(() => przygotowany = podglad.Podglad()));
            Assert.True(przygotowany);
            string tekst = podglad.podglad.Controls[0].Text;
            Assert.Contains("ORYGINAŁ", tekst);
            Assert.Contains(numer, tekst);
            Assert.Contains("Hurtownia Mróz Sp. z o.o.", tekst);
            Assert.Contains("Śruba M8", tekst);
            Assert.Contains("Do zapłaty: " + brutto, tekst);
            podglad.Dispose();

            // A new folder each run keeps earlier messages out of the single-file check.
            string skrzynka = Path.Combine(Path.GetTempPath(), "zaldevel-smtp-" + Guid.NewGuid().ToString("N"));
            // The company's mail settings point at the local mail server for this test and are put back afterwards.
            const string pola = "emailfrom, emailsmtpserver, emailsmtpport, emailsmtpssl, emailsmtpuser, emailsubject, emailbody";
            var firmy = BazaFixture.Zapytanie("select id, " + pola + " from firma");
            // With no firma row the update below would change nothing, so a row is added, and
            // finally deletes it again.
            if (firmy.Rows.Count == 0)
                new cFirma { nazwa = "Firma Testowa" }.Dodaj();
            try
            {
                // Port 0 lets the stub take any free port, which is then read back through
                // serwer.Port.
                using (var serwer = new Stubs.Smtp.SerwerSmtp(0, skrzynka))
                {
                    cZapytanieSql.Wykonaj("update firma set emailfrom = ?, emailsmtpserver = ?, emailsmtpport = ?, emailsmtpssl = 0, emailsmtpuser = '', emailsubject = '', emailbody = ?",
                        "faktury@firma.example", "127.0.0.1", serwer.Port.ToString(), "W załączniku faktura.");

                    var okno = new wDokument(id, "dok", false);
                    List<string> komunikaty = ZKomunikatami(() => okno.Email());
                    Assert.Single(komunikaty);
                    Assert.Contains("został wysłany na adres zakupy@mroz.example", komunikaty[0]);
                }

                // Leaving the using block ends the stub first, and then exactly one message file
                // must exist.
                string eml = Directory.GetFiles(skrzynka, "*.eml").Single();
                MimeMessage wiadomosc = MimeMessage.Load(eml);
                Assert.Equal("zakupy@mroz.example", wiadomosc.To.Mailboxes.Single().Address);
                Assert.Equal("faktury@firma.example", wiadomosc.From.Mailboxes.Single().Address);
                Assert.Contains(numer, wiadomosc.Subject);
                MimePart zalacznik = wiadomosc.Attachments.OfType<MimePart>().Single();
                Assert.EndsWith(".pdf", zalacznik.FileName);
                var pdf = new MemoryStream();
                zalacznik.Content.DecodeTo(pdf);
                // ISO-8859-1 maps each byte to one character, so the PDF's own byte codes remain
                // searchable as text.
                string tresc = Encoding.GetEncoding("ISO-8859-1").GetString(pdf.ToArray());
                Assert.StartsWith("%PDF-1.4", tresc);
                Assert.Contains("%%EOF", tresc);
                Assert.Contains(numer, tresc);
                Assert.Contains("Hurtownia Mróz Sp. z o.o.", tresc);
                // "ł" is written with its own code (0x83) in the PDF's font encoding.
                Assert.Contains("Do zap\u0083aty: " + brutto, tresc);

                // A successful send stores the e-mail date on the document.
                Assert.NotEqual(DBNull.Value, BazaFixture.Zapytanie("select dataemail from dok where id = " + id).Rows[0][0]);
            }
            finally
            {
                if (firmy.Rows.Count == 0)
                    cZapytanieSql.Wykonaj("delete from firma");
                // Each row's saved mail settings are written back by its id.
                foreach (System.Data.DataRow r in firmy.Rows)
                    cZapytanieSql.Wykonaj("update firma set emailfrom = ?, emailsmtpserver = ?, emailsmtpport = ?, emailsmtpssl = ?, emailsmtpuser = ?, emailsubject = ?, emailbody = ? where id = ?",
                        r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[0]);
                new cDok().Usun(id);
                if (Directory.Exists(skrzynka))
                    Directory.Delete(skrzynka, true);
            }
        }

        [Fact]
        public void DrukBezDrukarkiPokazujeBladWydruku()
        {
            int id = FakturaZapisanaJakEdytor(out _);
            try
            {
                var okno = new wDokument(id, "dok", false);
                // Without a printer, exactly one error message is expected.
                List<string> komunikaty = ZKomunikatami(() => okno.Drukuj());
                Assert.Single(komunikaty);
                Assert.Contains("Nie można wydrukować dokumentu.", komunikaty[0]);
                // A failed print leaves the print date empty.
                Assert.Equal(DBNull.Value, BazaFixture.Zapytanie("select datadruk from dok where id = " + id).Rows[0][0]);
            }
            finally
            {
                new cDok().Usun(id);
            }
        }
    }
}
