/*
 * Tests the start-up windows and the service-server calls: the first-run company form, the login
 * form, the update check and the licence refusal. It also holds helpers shared by both parts of
 * StartTests. ZKomunikatami closes message boxes and modal windows from a timer while an action
 * runs. ZSerwerem runs an action with the replacement service server set in a fresh Settings
 * object and then restores the earlier synchronization context. Kolejka and Czekaj together let
 * async form code continue on the test's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Class;
using ZaldeVel.Operacje;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public partial class StartTests
    {
        /// <summary>Runs the action and closes every message box it opens; returns their texts.</summary>
        private static List<string> ZKomunikatami(Action akcja)
        {
            var teksty = new List<string>();
            // A WinForms timer ticks on this thread, including while akcja waits in the message
            // loop of a message box or ShowDialog; that is how those windows get closed. Leaving
            // the using block disposes the timer, so nothing is closed after the method returns.
            using (var czas = new Timer { Interval = 200 })
            {
                czas.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList because closing a form changes the
                    // collection during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are recognised by their type's name, and their text is
                        // read through Tekst before they close.
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            teksty.Add(Tekst(f));
                            f.Close();
                        }
                        else if (f is fPierwszeUruchomienie pierwsze && f.Visible)
                        {
                            // The first-run company form of the main window's start.
                            teksty.Add(f.GetType().Name);
                            // The first-run form is filled in and saved rather than closed, so the
                            // start can go on with a company.
                            Wpisz(pierwsze, "txtNazwa", "Pracownia Okna Sp. z o.o.");
                            Kliknij(pierwsze, "btZapisz");
                        }
                        else if (f.Modal && f.Visible)
                        {
                            // Another window opened with ShowDialog: noted by its type and closed.
                            teksty.Add(f.GetType().Name);
                            f.Close();
                        }
                    }
                };
                czas.Start();
                akcja();
            }
            // Texts are returned in the order the timer found the windows.
            return teksty;
        }

        /// <summary>
        /// Controls[name] looks only at the form's direct children, unlike Controls.Find. A field
        /// that is missing or nested gives null and then a NullReferenceException.
        /// </summary>
        private static void Wpisz(Form okno, string pole, string tekst) => okno.Controls[pole].Text = tekst;

        private static void Kliknij(Form okno, string przycisk) => ((Button)okno.Controls[przycisk]).PerformClick();

        [Fact]
        public void PierwszeUruchomienieZapisujeFirme()
        {
            using (var okno = new fPierwszeUruchomienie())
            {
                okno.Show();
                // Without a name nothing is saved and the program would not go on.
                var komunikaty = ZKomunikatami(() => Kliknij(okno, "btZapisz"));
                Assert.Contains(komunikaty, k => k.Contains("Podaj nazwę firmy."));
                // TypOtwarcia stays 0 after the rejected save and becomes 1 after the successful
                // one.
                Assert.Equal(0, okno.TypOtwarcia);

                Wpisz(okno, "txtNazwa", "Pracownia Start Sp. z o.o.");
                Wpisz(okno, "txtNip", "5260250274");
                Wpisz(okno, "txtUlica", "Długa");
                Wpisz(okno, "txtNrDomu", "7");
                Wpisz(okno, "txtKodPocztowy", "00-950");
                Wpisz(okno, "txtMiejscowosc", "Warszawa");
                Kliknij(okno, "btZapisz");
                Assert.Equal(1, okno.TypOtwarcia);
            }
            // The row is read before the delete and checked after it, so a failing assertion still
            // leaves the table without this company.
            var wiersz = BazaFixture.Zapytanie("select * from firma where nazwa='Pracownia Start Sp. z o.o.'").Rows.Cast<System.Data.DataRow>().Single();
            // Other tests read the first company: this one is removed again.
            mDanePodstawowe.mDB.querySql("delete from firma where nazwa='Pracownia Start Sp. z o.o.'");
            Assert.Equal("5260250274", wiersz["nip"].ToString());
            Assert.Equal("Warszawa", wiersz["miejscowosc"].ToString());
            Assert.Equal("00-950", wiersz["kodpoczt"].ToString());
        }

        [Fact]
        public void LogowanieOdrzucaZleHasloIPrzyjmujeDobre()
        {
            // A non-admin user whose password starts with a capital letter, so the attempt below
            // can differ only in case.
            var uzytkownik = new cUzytkownik { nazwa = "ksiegowa_start", nazwisko = "Anna Księgowa", pass = "Tajne#1", admin = 0 };
            uzytkownik.Dodaj();
            int id = uzytkownik.id_insert;
            // With no one logged in, a failed login leaves 0, which the check below can detect.
            mDanePodstawowe.idUzytkownik = 0;

            using (var okno = new fLogin("ksiegowa_start", 1))
            {
                okno.Show();
                // This password differs from the saved one only in the case of its first letter.
                Wpisz(okno, "txtHaslo", "tajne#1");
                var komunikaty = ZKomunikatami(() => Kliknij(okno, "btZaloguj"));
                Assert.Contains(komunikaty, k => k.Contains("Błędna nazwa użytkownika lub hasło."));
                Assert.Equal(0, mDanePodstawowe.idUzytkownik);

                Wpisz(okno, "txtHaslo", "Tajne#1");
                Kliknij(okno, "btZaloguj");
                Assert.Equal(id, mDanePodstawowe.idUzytkownik);
                Assert.Equal("ksiegowa_start", mDanePodstawowe.nUzytkownik);
            }
            // Reset again so later tests start logged out.
            mDanePodstawowe.idUzytkownik = 0;
        }

        /// <summary>Runs the action with the replacement server (version file, rates file) set as the service server.</summary>
        internal static void ZSerwerem(string wersja, string kursy, Action akcja)
        {
            // GetTempFileName creates an empty file. The version and rate texts go to files with
            // .wersja and .kursy added to its name, and the server gets all three paths.
            string plik = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(plik + ".wersja", wersja);
            System.IO.File.WriteAllText(plik + ".kursy", kursy);
            // Settings and the current synchronization context are saved before the swap and
            // restored in finally, before the server is disposed.
            Settings ustawienia = mDanePodstawowe.oSettings;
            var kontekst = System.Threading.SynchronizationContext.Current;
            using (var serwer = new Stubs.Serwer.SerwerUslug(0, plik, null, plik + ".wersja", plik + ".kursy"))
            {
                // The fresh Settings object holds only the server's address under the
                // service-server key at index 0.
                mDanePodstawowe.oSettings = new Settings();
                mDanePodstawowe.oSettings.Zapisz(mDanePodstawowe.UstawienieSerwerUslug, serwer.Adres, 0);
                try
                {
                    akcja();
                }
                finally
                {
                    mDanePodstawowe.oSettings = ustawienia;
                    System.Threading.SynchronizationContext.SetSynchronizationContext(kontekst);
                }
            }
        }

        /// <summary>
        /// Keeps what is posted to it until Czekaj runs it on the test's thread: set after a form is
        /// made (Mono's control sets its own context then) and before it is shown, so that the form's
        /// async handlers go on from their await here.
        /// </summary>
        internal class Kolejka : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// Static, so every Kolejka instance shares one queue and Czekaj can drain it without
            /// holding an instance.
            /// </summary>
            internal static readonly System.Collections.Concurrent.ConcurrentQueue<Action> Zadania = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            /// <summary>
            /// Only Post is overridden: posted callbacks are queued instead of run, and Send keeps
            /// the base behaviour.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object stan) => Zadania.Enqueue(() => d(stan));
        }

        private static void Czekaj(Func<bool> warunek)
        {
            // Waits at most 15 seconds and returns without failing when time runs out. The
            // caller's assertions then show the result.
            var koniec = DateTime.Now.AddSeconds(15);
            while (!warunek() && DateTime.Now < koniec)
            {
                // Each pass runs the queued continuations first, then lets DoEvents handle window
                // messages, then pauses 20 ms before checking the condition again.
                while (Kolejka.Zadania.TryDequeue(out Action zadanie))
                    zadanie();
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void SprawdzenieWersjiIOdmowaLicencjiPrzezSerwerUslug()
        {
            ZSerwerem("# wersja\n7.1.0.0\nNowe raporty.\n", "", () =>
            {
                using (var okno = new fAktualizacja())
                {
                    // Installed before Show, so the form's async continuations land in Kolejka.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new Kolejka());
                    okno.Show();
                    var etykieta = okno.Controls["lblDostepna"];
                    // The label starts with Sprawdzanie while the check runs. Any other text means
                    // the check has finished.
                    Czekaj(() => !etykieta.Text.StartsWith("Sprawdzanie"));
                    Assert.Equal("Dostępna jest nowa wersja 7.1.0.0.", etykieta.Text);
                    Assert.Equal("Nowe raporty.", okno.Controls["txtOpis"].Text);
                    Assert.True(okno.Controls["btPobierz"].Enabled);
                }
                var zapytanie = new readApiTask { klucz = "ABCD-EFGH-IJKL-MNOP" };
                // A rejected key gives a message with this prefix and leaves waznoscProgramu at
                // DateTime.MinValue.
                Assert.StartsWith("Serwer licencji odrzucił klucz: ", zapytanie.GetLicencjaZaldeVel());
                Assert.Equal(DateTime.MinValue, zapytanie.waznoscProgramu);
            });
        }

        [Fact]
        public void SerwerLicencjiOdmawiaINicNiePrzechodzi()
        {
            // The company's config is read before the licence calls and compared after them, so a
            // refused key must not change it.
            string konfiguracja = new cFirma().config;
            var zapytanie = new readApiTask { klucz = "ABCD-EFGH-IJKL-MNOP", klucze_moduly = "QRST-UVWX" };
            Assert.NotEqual("", zapytanie.GetLicencjaZaldeVel());
            string fp = zapytanie.GetLicencjaFakturyPro();
            Assert.NotEqual("", fp);
            // The second licence call may come back neither empty nor as 404.
            Assert.NotEqual("404", fp);
            Assert.Equal(DateTime.MinValue, zapytanie.waznoscProgramu);
            // Even without any key the call returns a non-empty text.
            Assert.NotEqual("", new readApiTask().GetLicencjaZaldeVel());
            Assert.Equal(konfiguracja, new cFirma().config);

            // A licensed state set here is dropped when the server does not confirm the key.
            mDanePodstawowe.PRO = 1;
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.modulKSeF = 1;
            // With PRO, PROPLUS and modulKSeF all at 1, the check must show the Lite message and
            // reset all three to 0.
            var komunikaty = ZKomunikatami(() => mDanePodstawowe.SpawdzCzyKluczJestWlaczony());
            Assert.Contains(komunikaty, k => k.Contains("Program działa w wersji Lite."));
            Assert.Equal(0, mDanePodstawowe.PRO);
            Assert.Equal(0, mDanePodstawowe.PROPLUS);
            Assert.Equal(0, mDanePodstawowe.modulKSeF);
        }
    }
}
