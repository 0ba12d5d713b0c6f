/*
 * Exercises the settings and administration windows against the shared test database: the document
 * options page, company data with bank accounts and logo, the template page, the VAT dictionary,
 * user accounts and passwords, the MySQL connection parameters and the database backup. ZOknami
 * runs a click while a timer closes message boxes, accepts file dialogs and hands other modal
 * windows to a callback. Strona picks a page in the settings tree. Where a test changes global
 * values in mDanePodstawowe, tables, the settings file or a database, it saves the old state first
 * and restores it in finally, because other tests in the "Baza" collection use the same state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Operacje;
using ZaldeVel.Operacje.Firma;
using ZaldeVel.Operacje.Uzytkownik;
using ZaldeVel.Slowniki;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class UstawieniaTests
    {
        public UstawieniaTests()
        {
            // The program reads its local settings at start; the windows keep their positions there.
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
        }

        /// <summary>
        /// Runs the action; every message box it opens is closed (its texts are returned), every file
        /// dialog is accepted with the file name set on it, and any other modal window is passed to okno.
        /// </summary>
        private static List<string> ZOknami(Action akcja, Action<Form> okno = null)
        {
            // teksty collects the message texts in the order the boxes were met.
            var teksty = new List<string>();
            // Each form is handled once. The timer ticks every 200 ms, and a window may still be
            // listed while it closes or while okno fills it, so a later tick must not click or
            // invoke on it again.
            var obsluzone = new HashSet<Form>();
            using (var czas = new Timer { Interval = 200 })
            {
                czas.Tick += (s, e) =>
                {
                    // The open forms are copied because closing or clicking changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        string typ = f.GetType().Name;
                        // Only message boxes, forms of type DialogForm and modal forms are
                        // handled. A message box is modal too, which is why the branches below
                        // test its type first.
                        if (!(typ.Contains("MessageBox") || typ == "DialogForm" || f.Modal) || !obsluzone.Add(f))
                            continue;
                        if (typ.Contains("MessageBox"))
                        {
                            teksty.Add(Tekst(f));
                            f.Close();
                        }
                        else if (typ == "DialogForm")
                            f.AcceptButton.PerformClick();
                        else
                            okno?.Invoke(f);
                    }
                };
                czas.Start();
                // Ticks run on the UI thread through the message loop of whatever modal window
                // akcja opens; windows opened after akcja returns are not handled.
                akcja();
            }
            return teksty;
        }

        /// <summary>Opens the settings window and selects the page of the tree node with this tag.</summary>
        private static T Strona<T>(fUstawienia ustawienia, string tag) where T : Form
        {
            // Drzewo and Panel are private fields of fUstawienia, read by reflection.
            Func<string, object> pole = nazwa => typeof(fUstawienia).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ustawienia);
            var drzewo = (TreeView)pole("Drzewo");
            // Only top-level nodes and their direct children are searched, each parent before its
            // children. First throws if no node carries the tag.
            TreeNode wezel = drzewo.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Prepend(n)).First(n => Equals(n.Tag, tag));
            drzewo.SelectedNode = wezel;
            // Once the node is selected, the page is taken as the first control of the panel.
            return (T)((Panel)pole("Panel")).Controls[0];
        }

        /// <summary>
        /// Fails the test when querySql returns false, with the statement as the message.
        /// </summary>
        private static void Sql(string sql) => Assert.True(mDanePodstawowe.mDB.querySql(sql), sql);

        /// <summary>
        /// Find searches all nested controls and takes the first one with that name; it throws if
        /// none exists.
        /// </summary>
        private static void Kliknij(Form f, string przycisk) => ((Button)f.Controls.Find(przycisk, true)[0]).PerformClick();

        [Fact]
        public void OpcjaZmienionaNaStronieUstawienJestOdczytywanaPoStarcie()
        {
            int pro = mDanePodstawowe.PRO;
            // PRO is set to 1 for the page; the old value is put back last in finally.
            mDanePodstawowe.PRO = 1;
            mDanePodstawowe.start();
            var ustawienia = new fUstawienia();
            try
            {
                ustawienia.Show();
                var strona = Strona<fUstawieniaDokumentow>(ustawienia, "fUstawieniaDokumentow");
                ((TextBox)strona.Controls.Find("txtMiejscpoprzecinku", true)[0]).Text = "3";
                ((CheckBox)strona.Controls.Find("cbSumowanieVAT", true)[0]).Checked = true;
                // Saving must show exactly one box, which confirms the save.
                Assert.Contains("Dane zostały zapisane", ZOknami(() => Kliknij(strona, "btZapisz")).Single());

                // A new start reads the saved options, not what the page put into memory.
                mDanePodstawowe.Miejsc_po_przecinku = 2;
                mDanePodstawowe.SumowanieVAT = false;
                mDanePodstawowe.start();
                Assert.Equal(3, mDanePodstawowe.Miejsc_po_przecinku);
                // The mask follows the decimal places: 3 gives "0.000".
                Assert.Equal("0.000", mDanePodstawowe.Mask);
                Assert.True(mDanePodstawowe.SumowanieVAT);
            }
            finally
            {
                ustawienia.Close();
                // The options are written back as 2 and false, and start then reloads them, so
                // later tests see two decimal places and the matching mask.
                mDanePodstawowe.mParametry.Zapisz("Miejsc_po_przecinku", 2, 0);
                mDanePodstawowe.mParametry.Zapisz("SumowanieVAT", false, 0);
                mDanePodstawowe.start();
                mDanePodstawowe.PRO = pro;
            }
        }

        [Fact]
        public void DaneFirmyRachunekLogoIPocztaZapisaneWOknieSaOdczytywane()
        {
            // The company rows and bank accounts of the shared test database are put back afterwards.
            Sql("create table firma_kopia as select * from firma");
            Sql("create table banki_kopia as select * from banki");
            // A unique name in the temp folder, filled with a 40 × 20 PNG image.
            string logo = Path.Combine(Path.GetTempPath(), "logo-" + Guid.NewGuid().ToString("N") + ".png");
            using (var obraz = new System.Drawing.Bitmap(40, 20))
                obraz.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            var okno = new fFirma();
            try
            {
                okno.Show();
                okno.txtNazwa.Text = "Piekarnia „Złoty Kłos” s.c.";
                okno.txtNip.Text = "7251801126";
                okno.txtMiejscowosc.Text = "Łódź";
                okno.txtEmailFrom.Text = "biuro@klos.example";
                okno.txtSmtpServer.Text = "smtp.klos.example";
                okno.txtSmtpPass.Text = "Hasło;SMTP";
                okno.cbSmtpSsl.Checked = true;
                okno.Zakladki.SelectedTab = okno.tabBanki;
                okno.txtBankNazwa.Text = "Bank Spółdzielczy";
                okno.txtBankNr.Text = "PL61109010140000071219812874";
                okno.btBankDodaj.PerformClick();
                okno.Zakladki.SelectedTab = okno.tabLogo;
                // FileName is set before the click, so when ZOknami accepts the file dialog, the
                // dialog returns this file.
                okno.openLogo.FileName = logo;
                ZOknami(() => okno.btLogo.PerformClick());
                Assert.NotNull(okno.picLogo.Image);
                Assert.Contains("Dane firmy zostały zapisane.", ZOknami(() => okno.btZapisz.PerformClick()).Single());

                var firma = new cFirma();
                Assert.Equal("Piekarnia „Złoty Kłos” s.c.", firma.nazwa);
                Assert.Equal("7251801126", firma.nip);
                Assert.Equal("Łódź", firma.miejscowosc);
                Assert.Equal("biuro@klos.example", firma.emailFrom);
                Assert.Equal("smtp.klos.example", firma.emailSmtpServer);
                Assert.Equal("Hasło;SMTP", firma.emailSmtpPass);
                // The stored column must differ from the plain password, while cFirma returns the
                // readable one.
                Assert.NotEqual("Hasło;SMTP", BazaFixture.Zapytanie("select emailsmtppass from firma").Rows[0][0]);
                Assert.True(firma.emailSmtpSsl);
                Assert.Equal(logo, firma.logo);
                Assert.Contains(firma.ListaBankow().Cast<ListValues>(), b => b.LongName == "Bank Spółdzielczy");
                Assert.Single(BazaFixture.Zapytanie("select id from banki where nazwa = 'Bank Spółdzielczy' and nr = 'PL61109010140000071219812874'").Rows);

                // An invalid NIP is refused.
                var drugie = new fFirma();
                drugie.Show();
                drugie.txtNip.Text = "1234567890";
                Assert.Contains("NIP jest nieprawidłowy", ZOknami(() => drugie.btZapisz.PerformClick()).Single());
                drugie.Close();
                Assert.Equal("7251801126", new cFirma().nip);
            }
            finally
            {
                okno.Dispose();
                Sql("delete from firma");
                Sql("insert into firma select * from firma_kopia");
                Sql("drop table firma_kopia");
                Sql("delete from banki");
                Sql("insert into banki select * from banki_kopia");
                Sql("drop table banki_kopia");
                File.Delete(logo);
            }
        }

        [Fact]
        public void StronaSzablonuOtwieraSieWUstawieniach()
        {
            var ustawienia = new fUstawienia();
            try
            {
                ustawienia.Show();
                var strona = Strona<fUstawieniaSzablon>(ustawienia, "fUstawieniaSzablon");
                Assert.True(strona.Visible);
                Assert.StartsWith("Potrzebują Państwo własnego wyglądu wydruku dokumentów?", strona.lblOpis.Text);
            }
            finally
            {
                ustawienia.Close();
            }
        }

        [Fact]
        public void StawkaVatDodanaWSlownikuJestWsrodOferowanychStawek()
        {
            mDanePodstawowe.start();
            var ustawienia = new fUstawienia();
            try
            {
                ustawienia.Show();
                // The tag "fSlownik_0" opens dictionary 0, the same one the loop below reads as
                // VAT rates.
                var slownik = Strona<fSlownik>(ustawienia, "fSlownik_0");
                slownik.btDodaj.PerformClick();
                slownik.txtKod.Text = "12%";
                slownik.txtNazwa.Text = "12%";
                // ToString uses the current culture's decimal separator.
                slownik.txtWartosc.Text = 0.12m.ToString();
                slownik.btDodaj.PerformClick();
            }
            finally
            {
                ustawienia.Close();
            }

            // Read as the goods and document editors fill their VAT list: every code of dictionary 0 with its id.
            var stawki = new Dictionary<string, decimal>();
            var s = new cSlownik(0);
            s.Odswiez();
            s.pierwszyRekord();
            // The loop steps with nastepnyRekord until czyPoczatek returns true. A code seen twice
            // keeps its last value.
            while (!s.czyPoczatek())
            {
                stawki[s.kod] = s.wartosc;
                s.nastepnyRekord();
            }
            // Both the new rate and the existing 23% must be offered.
            Assert.Equal(0.12m, stawki["12%"]);
            Assert.Equal(0.23m, stawki["23%"]);
        }

        [Fact]
        public void UzytkownikDodanyWOknieLogujeSieSwoimHaslem_ZmianaHaslaWymagaObecnego()
        {
            // LAN and the logged-in user are saved here and restored in finally, followed by a new
            // start.
            int lan = mDanePodstawowe.LAN, zalogowany = mDanePodstawowe.idUzytkownik;
            mDanePodstawowe.LAN = 1;
            mDanePodstawowe.start();
            var lista = new fListUsers();
            try
            {
                lista.Show();
                // btDodaj opens fUser as a modal window, and the callback fills it in and saves
                // it.
                ZOknami(() => Kliknij(lista, "btDodaj"), f =>
                {
                    var u = (fUser)f;
                    u.txtNazwa.Text = "kasia";
                    u.txtNazwisko.Text = "Katarzyna Wójcik";
                    u.txtHaslo.Text = "Źródło#7";
                    u.txtPowtorzHaslo.Text = "Źródło#7";
                    u.GridPrawa.Rows[0].Cells["colPrawo1"].Value = true;   // sprzedaż: dostęp
                    u.GridPrawa.Rows[0].Cells["colPrawo4"].Value = true;   // sprzedaż: edycja
                    u.GridPrawa.Rows[4].Cells["colPrawo2"].Value = true;   // finanse: dodawanie
                    u.btZapisz.PerformClick();
                });
                var siatka = (DataGridView)lista.Controls.Find("Grid", true)[0];
                Assert.Contains(siatka.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["colNazwa"].Value == "kasia");

                // The login check: the account found by name and its stored (encrypted) password.
                var konto = new cUzytkownik { nazwa = "kasia" };
                konto.Odswiez();
                Assert.Equal("Źródło#7", konto.pass);
                // The Polish letters must survive, not be replaced by plain ones.
                Assert.NotEqual("zrodlo#7", konto.pass);
                Assert.DoesNotContain("Źródło", BazaFixture.Zapytanie("select pass from uzytkownik where nazwa = 'kasia'").Rows[0][0].ToString());

                // Logging in as the new account: start reloads the rights of idUzytkownik. The
                // asserted 5 and 2 equal the numbers in the ticked column names (1 + 4 for sales,
                // 2 for finance), and the untouched admin right stays 0.
                mDanePodstawowe.idUzytkownik = konto.id;
                mDanePodstawowe.start();
                Assert.Equal(5, mDanePodstawowe.p_SPRZEDAZ);
                Assert.Equal(2, mDanePodstawowe.p_FINANSE);
                Assert.Equal(0, mDanePodstawowe.p_ADMIN);

                var zmiana = new fZmianaHaslaUzytkownika();
                zmiana.Show();
                // A wrong current password must be refused before the right one is accepted.
                // Odswiez then reads the new password back.
                zmiana.txtStareHaslo.Text = "inne";
                zmiana.txtNoweHaslo.Text = zmiana.txtPowtorzHaslo.Text = "Nowe-1";
                Assert.Contains("Obecne hasło jest nieprawidłowe.", ZOknami(() => zmiana.btZapisz.PerformClick()).Single());
                zmiana.txtStareHaslo.Text = "Źródło#7";
                Assert.Contains("Hasło zostało zmienione.", ZOknami(() => zmiana.btZapisz.PerformClick()).Single());
                konto.Odswiez();
                Assert.Equal("Nowe-1", konto.pass);
            }
            finally
            {
                lista.Close();
                mDanePodstawowe.LAN = lan;
                mDanePodstawowe.idUzytkownik = zalogowany;
                mDanePodstawowe.start();
            }
        }

        [Fact]
        public void ParametryMySqlZapisaneWOknieSaOdczytywaneZUstawien_ZmianaKlientSerwer()
        {
            string plik = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), Settings.NazwaPliku);
            // The file's old content is kept, or null if the file did not exist, so finally can
            // restore it exactly.
            string przed = File.Exists(plik) ? File.ReadAllText(plik) : null;
            try
            {
                mDanePodstawowe.oSettings = new Settings();
                var okno = new fParamertySql();
                okno.Show();
                string baza = Environment.GetEnvironmentVariable("ZALDEVEL_TEST_DB") ?? "zaldevel_test";
                okno.cbSerwer.Text = "Mój komputer";
                okno.txtPort.Text = "3306";
                okno.txtBaza.Text = baza;
                okno.txtUzytkownik.Text = "zaldevel";
                okno.txtHaslo.Text = "zaldevel";
                Assert.Contains("Parametry połączenia zostały zapisane.", ZOknami(() => okno.btZapisz.PerformClick()).Single());
                // The database name must not be stored in plain text in the settings file.
                Assert.DoesNotContain(baza, File.ReadAllText(plik));

                // Odczyt po nowym starcie, tak jak MDIGlowna_Load: ustawienia z pliku i cDostep.SerwerMySql.
                mDanePodstawowe.oSettings = new Settings();
                // The "MySql" item must be "1" in the freshly read file.
                Assert.Equal("1", mDanePodstawowe.oSettings.Items["MySql"]);
                ZaldeVel.Class.cDostep.SerwerMySql();
                // The expected array includes "localhost" where the window's server box was set to
                // "Mój komputer". The values are compared in the order name, server, port, user,
                // password.
                Assert.Equal(new[] { baza, "localhost", "3306", "zaldevel", "zaldevel" },
                    new[] { mDanePodstawowe.MySql_NazwaBazy, mDanePodstawowe.MySql_Server, mDanePodstawowe.MySql_Port, mDanePodstawowe.MySql_User, mDanePodstawowe.MySql_Pass });
                // A query through the connection must return rows from typdok.
                Assert.NotEqual(0, BazaFixture.Zapytanie("select id from typdok").Rows.Count);

                int serwer = mDanePodstawowe.Serwer;
                var wybor = new fServer();
                wybor.Show();
                wybor.rbSerwer.Checked = true;
                wybor.btOK.PerformClick();
                // Choosing the server option sets Serwer to 1. The old value is restored right
                // after.
                Assert.Equal(1, mDanePodstawowe.Serwer);
                mDanePodstawowe.Serwer = serwer;
            }
            finally
            {
                // The file is restored to its exact old content or deleted, and the settings are
                // reread from it.
                if (przed == null) File.Delete(plik); else File.WriteAllText(plik, przed);
                mDanePodstawowe.oSettings = new Settings();
            }
        }

        [Fact]
        public void KopiaBazyZDokumentemOdtwarzaSieWPustejBazie()
        {
            var dokument = new cDok { nazwa = "FV/1/2025", typ = new cTypDok("FV").id, wyst = new DateTime(2025, 11, 20), netto = 100m, vat = 23m, brutto = 123m };
            dokument.Dodaj();
            // The number is read back from the table, so the restored copy is compared with what
            // was actually stored.
            string numer = BazaFixture.Zapytanie("select nazwa from dok where id = " + dokument.id_insert).Rows[0][0].ToString();
            string archiwum = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), "archiwum");
            // Dumps that already exist are listed first, so Except leaves only the new one. Single
            // fails if there is none or more than one.
            var bylo = Directory.Exists(archiwum) ? Directory.GetFiles(archiwum, "*.dmp") : new string[0];

            var okno = new fArchiwum();
            okno.Show();
            Assert.Contains("Kopia bazy danych została zapisana", ZOknami(() => Kliknij(okno, "btArchiwizuj")).Single());
            string kopia = Directory.GetFiles(archiwum, "*.dmp").Except(bylo).Single();

            string baza = (Environment.GetEnvironmentVariable("ZALDEVEL_TEST_DB") ?? "zaldevel_test") + "_odtw";
            // Dropping first clears a database left by an earlier failed run, so that create can
            // succeed.
            Sql("drop database if exists " + baza);
            Sql("create database " + baza + " character set utf8mb4");
            try
            {
                // The dump is fed to the mariadb client through standard input. Standard error is
                // read to the end before WaitForExit, so a full error pipe cannot block the client
                // while the test waits, and the error text becomes the assertion message.
                var proces = Process.Start(new ProcessStartInfo("mariadb", "-uzaldevel -pzaldevel " + baza)
                    { RedirectStandardInput = true, RedirectStandardError = true, UseShellExecute = false });
                proces.StandardInput.Write(File.ReadAllText(kopia));
                proces.StandardInput.Close();
                string bledy = proces.StandardError.ReadToEnd();
                proces.WaitForExit();
                Assert.True(proces.ExitCode == 0, bledy);

                // The table name is qualified with the restored database's name, so the same
                // connection reads from the copy.
                var dok = BazaFixture.Zapytanie("select nazwa, brutto from " + baza + ".dok where id = " + dokument.id_insert).Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(numer, dok[0]);
                Assert.Equal(123m, Convert.ToDecimal(dok[1]));
                // The restored schema must hold as many tables as the current one, which
                // database() names.
                Assert.Equal(BazaFixture.Zapytanie("select count(*) from information_schema.tables where table_schema = database()").Rows[0][0],
                             BazaFixture.Zapytanie("select count(*) from information_schema.tables where table_schema = '" + baza + "'").Rows[0][0]);
            }
            finally
            {
                Sql("drop database if exists " + baza);
            }
        }
    }
}
