/*
 * Starts the real main window, MDIGlowna, on a new empty MySQL database and checks what its start
 * does. That covers the schema and first company, the restricted state without a licence, the
 * administrator account and password change, opening each menu window, the exchange-rate panel,
 * the side buttons of two lists and the saving of column widths. ZOknemGlownym does the setup and
 * afterwards restores the shared statics of mDanePodstawowe. ZLicencja sets a licensed state by
 * hand and makes the window recompute its menus. Private members of MDIGlowna are reached by
 * reflection, and ZKomunikatami, from the class's other part, answers message boxes and modal
 * dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Operacje;

namespace ZaldeVel.Tests
{
    /// <summary>The main window's start (MDIGlowna): schema, Lite state, menus, rates panel.</summary>
    public partial class StartTests
    {
        /// <summary>
        /// Rate lines for two dates, served by the replacement server. The panel test expects the
        /// later date, 2025-06-03, with that date's two rates.
        /// </summary>
        private const string KursyNaSerwerze = "2025-06-02;EUR;1;4.2611\n2025-06-02;USD;1;3.7402\n2025-06-03;EUR;1;4.2693\n2025-06-03;USD;1;3.7468\n";

        /// <summary>
        /// Starts the main window as Program.Main does, on a new empty database named in a settings
        /// file that selects the MySQL mode on this machine, with the replacement server; runs the
        /// action and puts the test database and state back.
        /// </summary>
        private static void ZOknemGlownym(Action<MDIGlowna, List<string>> akcja)
        {
            // The new database takes the test database's name with _okno appended, so both sit on
            // the same server and can be compared table by table.
            string baza = (Environment.GetEnvironmentVariable("ZALDEVEL_TEST_DB") ?? "zaldevel_test") + "_okno";
            // The shared connection, parameters, licence flags and user id are saved here and each
            // one is put back in finally.
            cDB bazaTestow = mDanePodstawowe.mDB;
            var parametry = mDanePodstawowe.mParametry;
            int pro = mDanePodstawowe.PRO, proplus = mDanePodstawowe.PROPLUS, wz = mDanePodstawowe.modulWZ, cmr = mDanePodstawowe.modulCMR, ksef = mDanePodstawowe.modulKSeF, uzytkownik = mDanePodstawowe.idUzytkownik;
            // Any database left over from an interrupted run is dropped before the empty one is
            // created.
            bazaTestow.querySql("DROP DATABASE IF EXISTS " + baza);
            bazaTestow.querySql("CREATE DATABASE " + baza + " CHARACTER SET utf8mb4");
            // The settings file goes into the program's file folder under the name Settings uses,
            // and it is deleted in finally.
            string plik = System.IO.Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), Settings.NazwaPliku);
            ZSerwerem("1.0.0.0\n", KursyNaSerwerze, () =>
            {
                // The database name, user, password and server are stored encrypted with the
                // program's resource keys. The service-server entry is copied from the settings
                // ZSerwerem just installed, so the window uses the replacement server.
                System.IO.File.WriteAllLines(plik, new[] { "MySql=1", "LAN=0",
                    "dbName=" + Crypto.EncryptStringAES(baza, Properties.Resources.name_aes),
                    "User=" + Crypto.EncryptStringAES("zaldevel", Properties.Resources.user_aes),
                    "Pass=" + Crypto.EncryptStringAES("zaldevel", Properties.Resources.pass_aes),
                    "Server=" + Crypto.EncryptStringAES("Mój komputer", Properties.Resources.server_aes),
                    "Port=3306", "serwer_uslug_0=" + mDanePodstawowe.oSettings.CzyJest(mDanePodstawowe.UstawienieSerwerUslug, 0) });
                MDIGlowna okno = null;
                try
                {
                    // The window is built inside ZKomunikatami because its start shows the
                    // first-run form and messages that would otherwise wait for a user.
                    var komunikaty = ZKomunikatami(() => { okno = new MDIGlowna(new fFlash()); okno.Show(); });
                    // This confirms the start connected to the new database and not to the test
                    // database.
                    Assert.Equal(baza, mDanePodstawowe.mDB.rs_datatabel("select database()").Rows[0][0]);
                    akcja(okno, komunikaty);
                }
                finally
                {
                    // okno stays null when the constructor throws, and then there is no window to
                    // close.
                    if (okno != null)
                    {
                        okno.wylaczPytanieOArchiwum = true;
                        okno.Close();
                    }
                    // The window's connection is closed before the saved one is put back. The
                    // database is dropped last, after the settings file is gone.
                    mDanePodstawowe.mDB.CloseDB();
                    mDanePodstawowe.mDB = bazaTestow;
                    mDanePodstawowe.mParametry = parametry;
                    mDanePodstawowe.PRO = pro; mDanePodstawowe.PROPLUS = proplus;
                    mDanePodstawowe.modulWZ = wz; mDanePodstawowe.modulCMR = cmr; mDanePodstawowe.modulKSeF = ksef;
                    mDanePodstawowe._MDI = null;
                    mDanePodstawowe.idUzytkownik = uzytkownik;
                    System.IO.File.Delete(plik);
                    bazaTestow.querySql("DROP DATABASE IF EXISTS " + baza);
                }
            });
        }

        /// <summary>
        /// Reads an instance field of MDIGlowna by name, public or not. A wrong name makes GetField
        /// return null, and the call then throws NullReferenceException.
        /// </summary>
        private static T Pole<T>(MDIGlowna okno, string nazwa) => (T)typeof(MDIGlowna).GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(okno);

        /// <summary>The items the Lite state (no licence, MySQL on a server that is not the maker's) disables.</summary>
        private static readonly string[] WylaczoneWLite = { "btDokumenty", "mnuSprzedaz", "btZakupy", "mnuZakupy", "btKontrahenci", "mnuKonrtahenci",
            "btTowary", "mnuTowary", "btKSeF", "mnuKSeF", "btKasa", "mnuKasa", "btNoty", "mnuNoty", "btKilometrowka", "mnuKilometrowka",
            "btPrzelewy", "mnuPrzelewy", "mnuWz", "mnuCMR", "mnuOferty", "mnuSlowniki", "mnuImport", "mnuEksport", "mnuParametryNew",
            "mnuDruk", "mnuAktualizacja", "mnuJPK", "mnuUzytkownicy", "mnuArchiwizacja", "mnuHandlowcy" };

        /// <summary>The state a licence would give, set by the test: the Lite items stay on as in a licensed start.</summary>
        private static void ZLicencja(MDIGlowna okno)
        {
            // The flags are set first, so UstawieniaWidocznosciMenu, invoked last, works from the
            // licensed values.
            mDanePodstawowe.PRO = 1;
            mDanePodstawowe.PROPLUS = 1;
            mDanePodstawowe.modulWZ = mDanePodstawowe.modulCMR = mDanePodstawowe.modulKSeF = 1;
            foreach (string n in WylaczoneWLite)
            {
                // The list mixes ToolStripItems with Controls, so each name is enabled through
                // whichever type it has.
                if (Pole<Component>(okno, n) is ToolStripItem m) m.Enabled = true; else ((Control)Pole<Component>(okno, n)).Enabled = true;
            }
            // The private menu routine is invoked by reflection to apply visibility again now that
            // the flags have changed.
            typeof(MDIGlowna).GetMethod("UstawieniaWidocznosciMenu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
        }

        [Fact]
        public void OknoGlowneNaNowejBazieBudujeJaIStartujeWWersjiLite()
        {
            ZOknemGlownym((okno, komunikaty) =>
            {
                // The new database gets the whole schema and the company from the first-run form.
                string tabele(string baza) => string.Join(",", BazaFixture.Zapytanie("select table_name from information_schema.tables where table_schema='" + baza + "' order by table_name").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                // Both databases must hold the same tables in name order, which shows the start
                // built the full schema on the empty one.
                Assert.Equal(tabele(Environment.GetEnvironmentVariable("ZALDEVEL_TEST_DB") ?? "zaldevel_test"), tabele(mDanePodstawowe.MySql_NazwaBazy));
                // ZKomunikatami records the first-run form by its type name, before any message,
                // and fills in the company checked below.
                Assert.Equal("fPierwszeUruchomienie", komunikaty[0]);
                Assert.Equal("Pracownia Okna Sp. z o.o.", BazaFixture.Zapytanie("select nazwa from firma").Rows[0][0]);

                // No licence: Lite, with its message and its menus off.
                Assert.Equal(0, mDanePodstawowe.PRO);
                // The text is matched exactly as the program writes it, spelling included.
                Assert.Contains(komunikaty, k => k.Contains("Tylko wersja licencjonowana pozwala na połączenie z lokalnym serwerm bazy."));
                // Each name is checked through its own type and passed as the assertion message,
                // so a failure names the item that stayed on.
                Assert.All(WylaczoneWLite, n => Assert.False(Pole<Component>(okno, n) is ToolStripItem m ? m.Enabled : ((Control)Pole<Component>(okno, n)).Enabled, n));
            });
        }

        [Fact]
        public void NowaBazaMaAdministratora_ZLicencjaZmianaHaslaIListaUzytkownikow()
        {
            ZOknemGlownym((okno, komunikaty) =>
            {
                // The first-run form leaves the account the start looks up by name: no password, admin rights, the company.
                var admin = BazaFixture.Zapytanie("select * from uzytkownik").Rows.Cast<System.Data.DataRow>().Single();
                // The fields are compared as strings: an empty pass, and the company id the firma
                // table holds.
                Assert.Equal(new[] { "admin", "1", "", "15", "7", BazaFixture.Zapytanie("select id from firma").Rows[0][0].ToString() },
                    new[] { "nazwa", "admin", "pass", "p3", "p12", "fir" }.Select(k => admin[k].ToString()));

                // The state a licence would give, set here; then the login and the menus as the start runs them.
                mDanePodstawowe.PRO = 1;
                Pole<ToolStripMenuItem>(okno, "mnuUzytkownicy").Enabled = true;
                // Login is invoked before the menu routine, so the menus are set for the logged-in
                // user. The id check below shows that the admin got in with the empty password.
                typeof(MDIGlowna).GetMethod("PokazOknoLogowania", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
                typeof(MDIGlowna).GetMethod("UstawieniaWidocznosciMenu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
                Assert.Equal(Convert.ToInt32(admin["id"]), mDanePodstawowe.idUzytkownik);

                Pole<ToolStripMenuItem>(okno, "mnuUzytkownicy").PerformClick();
                // The user list opens as an MDI child of the main window.
                var lista = okno.MdiChildren.OfType<ZaldeVel.Operacje.Uzytkownik.fListUsers>().Single();
                Assert.Contains(((DataGridView)lista.Controls.Find("Grid", true)[0]).Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["colNazwa"].Value == "admin");

                Pole<ToolStripMenuItem>(okno, "mnuZamianaHasla").PerformClick();
                var zmiana = Application.OpenForms.OfType<fZmianaHaslaUzytkownika>().Single();
                // Both fields get the same text, so the new password and its repetition match.
                zmiana.txtNoweHaslo.Text = zmiana.txtPowtorzHaslo.Text = "Admin#1";
                // Exactly one message box is expected, and it must be the confirmation.
                Assert.Contains("Hasło zostało zmienione.", ZKomunikatami(() => zmiana.btZapisz.PerformClick()).Single());
                // A new object looked up by name reads the stored password back, and it must equal
                // the typed text.
                var konto = new cUzytkownik { nazwa = "admin" };
                konto.Odswiez();
                Assert.Equal("Admin#1", konto.pass);
            });
        }

        [Fact]
        public void ProgramUruchamianyPonownieJestObokZbudowanego()
        {
            // Program.ZamknijIUruchomPonownie starts zaldevel.exe from the program's folder (the build's, beside the tests' one).
            string plik(string nazwa) => System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace("tests/ZaldeVel.Tests/", ""), nazwa);
            // The two names differ only in letter case. On a case-sensitive file system they are
            // two files, and the restart copy must match the built program byte for byte.
            Assert.Equal(System.IO.File.ReadAllBytes(plik("ZaldeVel.exe")), System.IO.File.ReadAllBytes(plik("zaldevel.exe")));
            Assert.True(System.IO.File.Exists(plik("zaldevel.exe.config")));
        }

        [Fact]
        public void ZLicencjaMenuOtwierajaOknaAKursyPochodzaZSerwera()
        {
            ZOknemGlownym((okno, komunikaty) =>
            {
                ZLicencja(okno);

                // Every menu item and toolbar button that opens a window (not: exit, window layout,
                // web pages, the drop-downs of buttons whose items are clicked on their own,
                // restarting with another database, the repair question).
                var pomin = new HashSet<string> { "mnuWyjscie", "MenuKaskada", "menuSasiadujaco", "mnuPolecamyChmura", "mnuPolecamyWZ", "mnuPolecamyCMR",
                    "mnuPolecamyEsticknotes", "mnuPomoc", "mnuPomocZdalna", "menuZakup", "mnuZaliczka", "mnuZnajdzBaze", "mnuZmian", "mnuNaprawaBazy",
                    "btKSeF", "btKilometrowka", "btPrzelewy", "btMinMax" };
                // Candidates are leaf menu items (no drop-down items, so a click acts) and Button
                // fields whose names start with bt. The skip list then removes the items that open
                // no window.
                var pozycje = typeof(MDIGlowna).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .Where(p => (typeof(ToolStripMenuItem).IsAssignableFrom(p.FieldType) && ((ToolStripMenuItem)p.GetValue(okno)).DropDownItems.Count == 0)
                        || (p.FieldType == typeof(Button) && p.Name.StartsWith("bt")))
                    .Where(p => !pomin.Contains(p.Name)).ToList();
                // A lower bound, so a reflection lookup gone wrong cannot pass with an empty list.
                Assert.True(pozycje.Count > 80);
                var bezOkna = new List<string>();
                foreach (var p in pozycje)
                {
                    object pozycja = p.GetValue(okno);
                    // Disabled menu items are left out. Buttons are clicked whatever their state.
                    if (pozycja is ToolStripMenuItem m && !m.Enabled) continue;
                    // A window shown (an MDI child or another form), or one opened with ShowDialog.
                    var otwarte = ZKomunikatami(() => { if (pozycja is ToolStripMenuItem mm) mm.PerformClick(); else ((Button)pozycja).PerformClick(); });
                    var pokazane = Application.OpenForms.Cast<Form>().Where(f => f != okno && f.Visible).ToList();
                    // A click passes when any form other than the main window is visible. It also
                    // passes when ZKomunikatami recorded a single word, which is a modal form's
                    // type name rather than message text with spaces.
                    if (pokazane.Count == 0 && !otwarte.Any(o => System.Text.RegularExpressions.Regex.IsMatch(o, "^\\w+$")))
                        bezOkna.Add(p.Name);
                    // Shown forms are hidden, so the next item is judged only by what it opens
                    // itself.
                    pokazane.ForEach(f => f.Hide());
                }
                Assert.Empty(bezOkna);

                // The rates panel shows the last table the replacement server holds.
                mDanePodstawowe.czyKursNBP = true;
                // Kolejka catches the continuations of the rate download's awaits. Czekaj runs
                // them on this thread while it waits for the grid.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new Kolejka());
                typeof(MDIGlowna).GetMethod("PobieranieKursowNBP", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
                var siatka = Pole<DataGridView>(okno, "gridKurs");
                // Czekaj gives up after 15 seconds without failing. The assertions below then
                // report the missing data.
                Czekaj(() => siatka.Visible);
                mDanePodstawowe.czyKursNBP = false;
                // Of the two dates in KursyNaSerwerze, the later one is shown, with only that
                // date's EUR and USD rates.
                Assert.Equal("Z dnia: 2025-06-03", Pole<Label>(okno, "lblKurs").Text);
                // IsNewRow skips the grid's empty input row. Each remaining row is read as
                // currency code and rate.
                Assert.Equal(new[] { "EUR 4.2693", "USD 3.7468" }, siatka.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
            });
        }

        [Fact]
        public void ListySprzedazyITowarowZMenuPokazujaPrzyciskiWCalosci()
        {
            ZOknemGlownym((okno, komunikaty) =>
            {
                ZLicencja(okno);
                // Both lists are opened inside ZKomunikatami, so any message they raise gets
                // closed.
                ZKomunikatami(() => Pole<ToolStripMenuItem>(okno, "mnuListaDok").PerformClick());
                ZKomunikatami(() => Pole<Button>(okno, "btTowary").PerformClick());
                foreach (Form lista in okno.MdiChildren)
                {
                    // DoEvents lets each child finish its layout before its bounds are measured.
                    Application.DoEvents();
                    var panel = DokumentTests.Pole<Panel>(lista, "panelPrzyciski");
                    // btMinMax is left out and only visible buttons count. At least five must
                    // remain.
                    var przyciski = panel.Controls.OfType<Button>().Where(b => b.Visible && b.Name != "btMinMax").ToList();
                    Assert.True(przyciski.Count >= 5, lista.Name);
                    // Each side button at its design width, inside the panel that the form shows.
                    Assert.All(przyciski, b => Assert.True(b.Width == 120 && panel.ClientRectangle.Contains(b.Bounds) && panel.Bottom <= lista.ClientSize.Height, lista.Name + "." + b.Name + " " + b.Bounds));
                }
                // ToList copies the children first, because each close removes one from
                // MdiChildren.
                okno.MdiChildren.ToList().ForEach(f => ZKomunikatami(f.Close));
            });
        }

        [Fact]
        public void ZamkniecieEdytoraIListyZapisujeSzerokosciKolumnBezBledu()
        {
            ZOknemGlownym((okno, komunikaty) =>
            {
                ZLicencja(okno);
                ZKomunikatami(() => Pole<ToolStripMenuItem>(okno, "mnuListaDok").PerformClick());
                ZKomunikatami(() => Pole<ToolStripMenuItem>(okno, "mnuFaktura").PerformClick());
                // The array is taken once, before any window closes.
                var okna = okno.MdiChildren;
                Assert.Equal(new[] { "fDokument", "fListaDokumentow" }, okna.Select(f => f.GetType().Name).OrderBy(n => n));
                var bledy = new List<Exception>();
                // Exceptions thrown in UI event handlers during Close go to
                // Application.ThreadException, not to the test. This handler collects them so the
                // test can fail on them, and finally removes it.
                System.Threading.ThreadExceptionEventHandler zapisz = (s, e) => bledy.Add(e.Exception);
                Application.ThreadException += zapisz;
                try
                {
                    foreach (Form f in okna)
                    {
                        // colNazwa gets a new width in both windows, and closing each window must
                        // store that width in the user's parameters.
                        DokumentTests.Pole<DataGridView>(f, "Grid").Columns["colNazwa"].Width = 237;
                        ZKomunikatami(f.Close);
                    }
                }
                finally
                {
                    Application.ThreadException -= zapisz;
                }
                Assert.Empty(bledy);
                // What the next opening reads back (fListaDokumentow "LD", fDokument "Dok").
                Assert.Contains("colNazwa:237", mDanePodstawowe.mParametry.CzyJest("LD_columns", mDanePodstawowe.idUzytkownik));
                Assert.Contains("colNazwa:237", mDanePodstawowe.mParametry.CzyJest("Dok_columns", mDanePodstawowe.idUzytkownik));
            });
        }
    }
}
