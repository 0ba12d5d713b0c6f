using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using FastReport.Export.Pdf;
using MailKit.Security;
using MimeKit;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Okno wydruku dokumentu (tabela dok): podgląd, wydruk (oryginał, kopie, duplikat, seria), PDF
    /// i e-mail z PDF. Wydruk powstaje z szablonu .frx wybranego w cbSzablon, wypełnionego danymi
    /// dokumentu (Dokument), firmy (Sprzedawca), pozycji (Pozycje) i podsumowania VAT (Vat).
    /// Szablony wbudowane są w folderze raporty programu, własne w raporty/... folderu danych.
    /// </summary>
    internal partial class wPodglad : Form
    {
        protected readonly int[] mId;
        protected readonly string mNazwaFormy;
        protected readonly bool mCzyPrzelew;
        protected readonly cDok mDok = new cDok();
        protected readonly int mIloscKopii;
        protected readonly string mNazwaPliku;
        protected readonly Report raport = new Report();

        /// <param name="id">Id dokumentu albo kilka id rozdzielonych średnikiem (wydruk seryjny).</param>
        /// <param name="nazwa_Formy">Nazwa okna, pod którą zapamiętany jest wybrany szablon.</param>
        /// <param name="czyPrzelew">Dołącza do wydruku polecenie przelewu.</param>
        internal wPodglad(string id, string nazwa_Formy, bool czyPrzelew)
        {
            InitializeComponent();
            mId = id.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            mNazwaFormy = nazwa_Formy;
            mCzyPrzelew = czyPrzelew;
            mIloscKopii = mDanePodstawowe.mParametry.CzyJestCalkowita("kopii");
            mNazwaPliku = string.Join("_", NazwaPliku(mId[0]).Split(Path.GetInvalidFileNameChars()));

            cbJezyk.Items.AddRange(new object[] { "Polski", "Angielski" });
            cbJezyk.SelectedIndex = 0;
            SzblonyWydruku();
            int zapamietany = cbSzablon.Items.IndexOf(mDanePodstawowe.mParametry.CzyJest("szablon_" + mNazwaFormy, mDanePodstawowe.idUzytkownik));
            cbSzablon.SelectedIndex = Math.Max(zapamietany, 0);
            cbSzablon.SelectedIndexChanged += Zmiana_SelectedIndexChanged;
            cbJezyk.SelectedIndexChanged += Zmiana_SelectedIndexChanged;
        }

        /// <summary>
        /// Lista szablonów: wydruki wbudowane (dodatkowe od wersji PRO) i, w wersji PRO, własne
        /// szablony faktur z raporty/faktury. Bez PRO język wydruku jest tylko polski.
        /// </summary>
        protected virtual void SzblonyWydruku()
        {
            if (mDanePodstawowe.PRO == 0)
            {
                cbJezyk.Enabled = false;
            }
            cbSzablon.Items.Add("Wydruk podstawowy A");
            if (mDanePodstawowe.PRO > 0)
            {
                cbSzablon.Items.Add("Wydruk podstawowy B");
                cbSzablon.Items.Add("Wydruk DL prawy");
                cbSzablon.Items.Add("Wydruk DL lewy");
            }
            if (mDanePodstawowe.PRO == 1 && Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury"))
            {
                foreach (FileInfo f in new DirectoryInfo(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury").GetFiles("*.frx"))
                {
                    cbSzablon.Items.Add(f.Name.Replace(".frx", ""));
                }
            }
        }

        /// <summary>Nazwa dokumentu id dla pliku PDF; okna wydruku innych danych niż dok podają własną.</summary>
        protected virtual string NazwaPliku(int id)
        {
            mDok.CzyJestDokumentPoId(id);
            return mDok.nazwa;
        }

        /// <summary>Przygotowuje podgląd dokumentu; false, gdy nie da się go przygotować.</summary>
        public bool Podglad()
        {
            if (!Przygotuj(mId[0], mDanePodstawowe.BezOryginal ? "" : "ORYGINAŁ", false))
            {
                return false;
            }
            raport.Preview = podglad;
            raport.ShowPrepared();
            return true;
        }

        /// <summary>Drukuje oryginał i ustawioną w parametrach liczbę kopii.</summary>
        public void Drukuj()
        {
            if (PrzygotujOryginalIKopie(mId[0], false))
            {
                Wydrukuj(mId);
            }
        }

        public void DrukujKopie()
        {
            if (Przygotuj(mId[0], "KOPIA", false))
            {
                Wydrukuj(mId);
            }
        }

        /// <summary>Drukuje duplikat z dzisiejszą datą i pokazuje go w podglądzie.</summary>
        public void DrukujDuplikat()
        {
            if (Przygotuj(mId[0], "DUPLIKAT z dnia " + DateTime.Today.ToString("yyyy-MM-dd"), false))
            {
                raport.Preview = podglad;
                raport.ShowPrepared();
                Wydrukuj(mId);
            }
        }

        /// <summary>Jeden wydruk oznaczony "ORYGINAŁ/KOPIA".</summary>
        public void DrukujOryginalKopie()
        {
            if (Przygotuj(mId[0], "ORYGINAŁ/KOPIA", false))
            {
                Wydrukuj(mId);
            }
        }

        /// <summary>Drukuje seryjnie wszystkie dokumenty podane w id, każdy z kopiami, jednym zleceniem.</summary>
        public void DrukujS()
        {
            for (int i = 0; i < mId.Length; i++)
            {
                if (!PrzygotujOryginalIKopie(mId[i], i > 0))
                {
                    return;
                }
            }
            Wydrukuj(mId);
        }

        /// <summary>Zapisuje dokument jako PDF w wybranym pliku.</summary>
        public void Pdf()
        {
            if (!Przygotuj(mId[0], "", false))
            {
                return;
            }
            saveFileDialog.FileName = mNazwaPliku;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                raport.Export(new PDFExport(), saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Wysyła dokument jako PDF na adres e-mail kontrahenta przez serwer SMTP z danych firmy
        /// (nadawca emailFrom, kopia ukryta emailUDW, temat emailSubject z numerem dokumentu, treść
        /// emailBody) i zapisuje datę wysłania w dokumencie.
        /// </summary>
        public void Email()
        {
            cKontrahent kontrahent = new cKontrahent { id = mDok.idKontrahent };
            string adres = kontrahent.CzyJest() ? kontrahent.email : "";
            if (string.IsNullOrEmpty(adres))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Kontrahent dokumentu nie ma adresu e-mail.");
                return;
            }
            if (!Przygotuj(mId[0], "", false))
            {
                return;
            }
            cFirma firma = new cFirma();
            string plik = Path.Combine(Path.GetTempPath(), mNazwaPliku + ".pdf");
            raport.Export(new PDFExport(), plik);

            MimeMessage wiadomosc = new MimeMessage();
            wiadomosc.From.Add(new MailboxAddress(firma.nazwa, firma.emailFrom));
            wiadomosc.To.Add(MailboxAddress.Parse(adres));
            if (!string.IsNullOrEmpty(firma.emailUDW))
            {
                wiadomosc.Bcc.Add(MailboxAddress.Parse(firma.emailUDW));
            }
            wiadomosc.Subject = (string.IsNullOrEmpty(firma.emailSubject) ? mDok.nazwaDok : firma.emailSubject) + " " + mDok.nazwa;
            BodyBuilder tresc = new BodyBuilder { TextBody = firma.emailBody };
            tresc.Attachments.Add(plik);
            wiadomosc.Body = tresc.ToMessageBody();
            try
            {
                Cursor = Cursors.WaitCursor;
                using (MailKit.Net.Smtp.SmtpClient smtp = new MailKit.Net.Smtp.SmtpClient())
                {
                    int port;
                    int.TryParse(firma.emailSmtpPort, out port);
                    smtp.Connect(firma.emailSmtpServer, port, firma.emailSmtpSsl ? SecureSocketOptions.Auto : SecureSocketOptions.None);
                    if (!string.IsNullOrEmpty(firma.emailSmtpUser))
                    {
                        smtp.Authenticate(firma.emailSmtpUser, firma.emailSmtpPass);
                    }
                    smtp.Send(wiadomosc);
                    smtp.Disconnect(true);
                }
                mDok.PoprawDataEmail(mId[0]);
                Cursor = Cursors.Default;
                cFunkcje.OknoWiadomosciInformacyjne("Dokument " + mDok.nazwa + " został wysłany na adres " + adres + ".");
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Nie udało się wysłać wiadomości.\n" + ex.Message);
            }
        }

        private bool PrzygotujOryginalIKopie(int id, bool dolacz)
        {
            if (!Przygotuj(id, mDanePodstawowe.BezOryginal ? "" : "ORYGINAŁ", dolacz))
            {
                return false;
            }
            for (int i = 0; i < mIloscKopii; i++)
            {
                Przygotuj(id, mDanePodstawowe.BezOryginal ? "" : "KOPIA", true);
            }
            return true;
        }

        /// <summary>
        /// Wypełnia szablon danymi dokumentu id z napisem (ORYGINAŁ, KOPIA...); dolacz dokłada strony
        /// do już przygotowanych.
        /// </summary>
        protected virtual bool Przygotuj(int id, string napis, bool dolacz)
        {
            string szablon = PlikSzablonu(cbSzablon.Text);
            if (szablon == null)
            {
                cFunkcje.OknoWiadomosciBlad("Nie znaleziono szablonu wydruku \"" + cbSzablon.Text + "\".");
                return false;
            }
            raport.Load(szablon);
            if (!DaneWydruku(raport, id))
            {
                return false;
            }
            raport.SetParameterValue("Napis", napis);
            raport.SetParameterValue("Jezyk", cbJezyk.Text);
            raport.SetParameterValue("Przelew", mCzyPrzelew ? "1" : "");
            return raport.Prepare(dolacz);
        }

        /// <summary>
        /// Rejestruje w raporcie dane wydruku id: dokument (Dokument), firmę (Sprzedawca), pozycje
        /// (Pozycje) i VAT (Vat); false, gdy dokumentu nie ma. Okna wydruku innych danych podają
        /// tu swoje.
        /// </summary>
        protected virtual bool DaneWydruku(Report raport, int id)
        {
            DataTable dokument = cZapytanieSql.Tabela("select * from dok where id = ?", id);
            if (dokument.Rows.Count == 0)
            {
                cFunkcje.OknoWiadomosciBlad("Nie znaleziono dokumentu do wydruku.");
                return false;
            }
            raport.RegisterData(dokument, "Dokument");
            raport.RegisterData(cZapytanieSql.Tabela("select * from firma"), "Sprzedawca");
            raport.RegisterData(cZapytanieSql.Tabela("select * from dane where nrdok = ? order by id", id), "Pozycje");
            raport.RegisterData(cZapytanieSql.Tabela("select * from vat where iddok = ? order by vatw desc, vatnazwa", id), "Vat");
            return true;
        }

        /// <summary>Po wydruku: zapisuje datę wydruku dokumentu id.</summary>
        protected virtual void Wydrukowano(int id)
        {
            mDok.PoprawDataDruk(id);
        }

        /// <summary>Szablon wbudowany z raporty obok pliku programu albo własny z raporty/... folderu danych.</summary>
        protected static string PlikSzablonu(string nazwa)
        {
            string wbudowany = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "raporty", nazwa + ".frx");
            if (File.Exists(wbudowany))
            {
                return wbudowany;
            }
            string wlasne = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), "raporty");
            return Directory.Exists(wlasne) ? Directory.GetFiles(wlasne, nazwa + ".frx", SearchOption.AllDirectories).FirstOrDefault() : null;
        }

        /// <summary>Drukuje przygotowane strony i zapisuje datę wydruku dokumentów.</summary>
        protected virtual void Wydrukuj(IEnumerable<int> dokumenty)
        {
            try
            {
                raport.PrintSettings.ShowDialog = mDanePodstawowe.WyborDrukarki;
                raport.Print();
                foreach (int id in dokumenty)
                {
                    Wydrukowano(id);
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować dokumentu.\n" + ex.Message);
            }
        }

        private void Zmiana_SelectedIndexChanged(object sender, EventArgs e)
        {
            mDanePodstawowe.mParametry.Zapisz("szablon_" + mNazwaFormy, cbSzablon.Text, mDanePodstawowe.idUzytkownik);
            Podglad();
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            Wydrukuj(mId);
        }

        private void btPdf_Click(object sender, EventArgs e)
        {
            Pdf();
        }

        private void btEmail_Click(object sender, EventArgs e)
        {
            Email();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
