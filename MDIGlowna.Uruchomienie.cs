/*
 * Runs the main MDI window's startup and keeps its Okno menu in step with the open child windows.
 * The constructor links child activation to a 100 ms one-shot timer, and the timer's tick rebuilds
 * the window list after activation has finished. The Load handler then runs a fixed sequence. It
 * reads the MySql and LAN flags from settings, prepares folders and database access, and creates
 * or upgrades the database by comparing weighted version numbers. It then runs the startup checks,
 * shows the login when needed, sets menus, wallpaper and window position, and closes the splash
 * form. These steps share state through mDanePodstawowe, so their order matters: settings must
 * exist before login, and the menu methods read the user id and permission flags that login fills
 * in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


using Devart.Data.MySql;

using ZaldeVel.Operacje;


using Microsoft.Win32;

using QRCoder;

namespace ZaldeVel
{
    internal partial class MDIGlowna : Form
    {
        /// <summary>
        /// One-shot timer: activation starts it and each tick stops it before rebuilding. Start on
        /// a running WinForms timer does not reset its interval, so a burst of activations gives
        /// one rebuild about 100 ms after the first.
        /// </summary>
        private readonly Timer updateTimer = new Timer();
        
        /// <summary>
        /// The splash form is kept so that Load, or the login step, can close it once startup is
        /// done.
        /// </summary>
        internal MDIGlowna(fFlash flash)
        {
            Text = Application.ProductName;
         
            float dpiX = CreateGraphics().DpiX;
         
            InitializeComponent();
            
            flashWindow = flash;
            updateTimer.Interval = 100; // Ustawiamy interwał timera (w milisekundach), np. 100 ms
            updateTimer.Tick += UpdateTimer_Tick;
            // Every child activation, including the one raised when the last child closes,
            // schedules a menu rebuild rather than rebuilding inside the event.
            MdiChildActivate += MainForm_MdiChildActivate;
        }
        
        /// <summary>
        /// Stopping first makes each Start produce exactly one rebuild.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // Wstrzymujemy timer
            updateTimer.Stop();

            // Wywołujemy metodę odświeżającą MenuStrip
            RefreshMenuStrip();
        }
        
        /// <summary>
        /// Rebuilds the Okno drop-down from scratch. The two layout items come first, then at most
        /// one separator, then one item per visible and enabled child. With three children, one of
        /// them hidden, the menu shows cascade, tile, a separator and two child items, and the
        /// active child is checked.
        /// </summary>
        private void RefreshMenuStrip()
        {
            // Clear only detaches items, so the same two layout items are put back at the top
            // after it.
            ToolStripMenuItem kaskada = this.MenuKaskada;
            ToolStripMenuItem sąsiadując = this.menuSasiadujaco;
            
            mnuOkno.DropDownItems.Clear();
            mnuOkno.DropDownItems.Add(kaskada);
            mnuOkno.DropDownItems.Add(sąsiadując);

            // This pass only decides whether a separator is needed, and it breaks at the first
            // match so no more than one is added.
            foreach (Form child in this.MdiChildren)
            {
                if (child.Visible && child.Enabled)
                {
                    mnuOkno.DropDownItems.Add(new ToolStripSeparator());
                    break;
                }
            }

            foreach (Form child in this.MdiChildren)
            {
                if (child.Visible && child.Enabled)
                {
                    // The caption is copied at rebuild time, so a later change of a child's title
                    // shows only after the next activation.
                    var item = new ToolStripMenuItem(child.Text);
                    item.Tag = child;
                    // The handler finds the form through the clicked item's Tag instead of
                    // capturing the loop variable.
                    item.Click += delegate (object menuItemSender, EventArgs menuItemEvent)
                    { ((Form)((ToolStripMenuItem)menuItemSender).Tag).BringToFront(); };
                    // The check mark follows ActiveMdiChild at rebuild time, which is why the
                    // rebuild runs after activation has completed.
                    item.Checked = (child == this.ActiveMdiChild);

                    mnuOkno.DropDownItems.Add(item);
                }
            }
        }
        
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // Uruchom timer, który opóźni odświeżenie MenuStrip
            updateTimer.Start();
        }

        private void mnuWyjscie_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Startup sequence. Settings and database steps must come before login, and login must
        /// come before menu setup, because the menu methods read the user and permission values
        /// that login sets.
        /// </summary>
        private void MDIGlowna_Load(object sender, EventArgs e)
        {
            // The form registers itself in the shared holder before any helper runs.
            mDanePodstawowe._MDI = this;

            PrzyciskiNaGorzeDlaMF();
            IkonyNaPrzyciskach();

            // The filter has a description, then a pattern chosen by MF: 0 gives zaldevel.mdb, 2
            // gives fakturypro.mdb, and any other value gives fakturka.mdb.
            openMDB.Filter = "Baza " + mDanePodstawowe.NazwaProgramu + "| " +
                             (mDanePodstawowe.MF == 0 ? "zaldevel.mdb" : mDanePodstawowe.MF == 2 ? "fakturypro.mdb" : "fakturka.mdb");

            // Settings are loaded here, and every later read of MySql, LAN, Firma, Uzytkownik and
            // the per-user flags depends on this object.
            mDanePodstawowe.oSettings = new Settings();

            // A missing key or a non-numeric value falls back to 0, so "1" gives 1 and an absent
            // key gives 0.
            try
            {
                mDanePodstawowe.MySql = Convert.ToInt32(mDanePodstawowe.oSettings.Items["MySql"].ToString());
            }
            catch
            {
                mDanePodstawowe.MySql = 0;
            }

            // LAN follows the same rule: an unreadable value means 0, which counts as a non-LAN
            // install in the checks below.
            try
            {
                mDanePodstawowe.LAN = Convert.ToInt32(mDanePodstawowe.oSettings.Items["LAN"].ToString());
            }
            catch
            {
                mDanePodstawowe.LAN = 0;
            }

            UtworzenieLoklanychFolderow();

            ZaldeVel.Class.cDostep.SerwerMySql();
            ZaldeVel.Class.cDostep.SprawdzDostep();

            if (mDanePodstawowe.MySql == 0)
            {
                ZaldeVel.Class.cDostep.SerwerMySql();
                ZaldeVel.Class.cDostep.SprawdzDostep();
                ZaldeVel.Class.cDostep.SerwerMySql();
            }

            // Database creation or upgrade runs before start and login. If a LAN install finds a
            // database newer than the program, this step may end the process.
            TworzenieBazyLubAktualizacjaBazyWgWersjiProgramu();
            SpawdzenieCzyPierwszeUruchomienie();
            ZaldeVel.Class.cTrial.SprawdzCzyWersjaDemo();
            SpawdzCzyKluczJestWlaczony();
            // start runs here and again at the end of login when PRO is above 0 or a password
            // exists, so it reruns with the chosen user and company.
            mDanePodstawowe.start();
            PokazOknoLogowania();
            UstawienieDomyslnyDokument();

            // Menu setup has to follow login, because it reads p_ADMIN, the p_* permission masks
            // and the user id that login fills in.
            UstawieniaWidocznosciMenu();
            NazwaProgramuNaBelce();
            UstawienieTapety();
            UstawieniePozycjiOknaProgramu();
            timerPoUruchomieniuProgramu.Enabled = true;
            Ksef();
            // The splash is closed last, but the LAN or password login branch may already have
            // closed it before showing its dialog.
            flashWindow.Close();
        }
        /// <summary>
        /// Restores the window state for the current user. Any exception skips the remaining steps
        /// and leaves the form as it already is.
        /// </summary>
        private void UstawieniePozycjiOknaProgramu()
        {
            try
            {
                // The maximize flag is stored per user id, so it only works once login has set
                // idUzytkownik.
                if (mDanePodstawowe.oSettings.CzyJest("max", mDanePodstawowe.idUzytkownik) == "1")
                {
                    this.WindowState = FormWindowState.Maximized;
                }

                var oo = new ZaldeVel.Class.ObslugaFormy(this, "");
                oo.OdczytaniePozycji();
                oo.CzyJestWOknie();

                UstawMinimalnyRozmiarOkna();

                // The minmax parameter is read as an integer for the current user and passed to
                // MinMax.
                MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax", mDanePodstawowe.idUzytkownik));
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Module visibility is set first. The possible lockdown runs last, so it overrides any
        /// item enabled by the earlier steps.
        /// </summary>
        private void UstawieniaWidocznosciMenu()
        {
            PokazywanieMenuWgTypuProgramu();
                  
            PokazywanieMenuWgUprawnien();

            PokazywanieMenuZwolnienieZVat();
            
            PokazywanieMenuOss();
            PokazywanieMenuPolecamy();

            // Because && binds tighter than ||, this reads as two cases, both requiring MySql 1
            // and a server other than the two hosted names. The first case is PRO 0. The second is
            // LAN 0 with a server other than localhost. So PRO 1, LAN 0 on localhost keeps access,
            // while PRO 0 on localhost is locked down.
            if (mDanePodstawowe.MySql_Server != "mysqlv.hosting.example" && mDanePodstawowe.MySql_Server != "mysqlbv.hosting.example" &&
                mDanePodstawowe.MySql == 1 && mDanePodstawowe.PRO == 0 ||
                mDanePodstawowe.MySql == 1 && mDanePodstawowe.LAN == 0 && mDanePodstawowe.MySql_Server != "mysqlv.hosting.example" && mDanePodstawowe.MySql_Server != "mysqlbv.hosting.example" && mDanePodstawowe.MySql_Server != "localhost")
            {
                WylaczeniePozycjieMenuDlaBazyObecjDlaLiteIPro();
            }
        }
        
        /// <summary>
        /// Disables the main modules' buttons and menus, clears their shortcut keys, and then
        /// explains why with one of two messages.
        /// </summary>
        private void WylaczeniePozycjieMenuDlaBazyObecjDlaLiteIPro()
        {
            btDokumenty.Enabled = false;
            mnuSprzedaz.Enabled = false;

            btZakupy.Enabled = false;
            mnuZakupy.Enabled = false;

            btKontrahenci.Enabled = false;
            mnuKonrtahenci.Enabled = false;

            btTowary.Enabled = false;
            mnuTowary.Enabled = false;

            btKSeF.Enabled = false;
            mnuKSeF.Enabled = false;

            btKasa.Enabled = false;
            mnuKasa.Enabled = false;

            btNoty.Enabled = false;
            mnuNoty.Enabled = false;

            btKilometrowka.Enabled = false;
            mnuKilometrowka.Enabled = false;

            btPrzelewy.Enabled = false;
            mnuPrzelewy.Enabled = false;

            mnuWz.Enabled = false;
            mnuCMR.Enabled = false;
            mnuOferty.Enabled = false;
            mnuSlowniki.Enabled = false;
            mnuImport.Enabled = false;
            mnuEksport.Enabled = false;
            mnuParametryNew.Enabled = false;

            mnuDruk.Enabled = false;

            mnuAktualizacja.Enabled = false;

            mnuJPK.Enabled = false;
            mnuJPK_VAT.Enabled = false;
            mnuJPKV7.Enabled = false;
            mnuEpp.Enabled = false;
            mnuFormat3.Enabled = false;

            mnuUzytkownicy.Enabled = false;
            mnuArchiwizacja.Enabled = false;

            mnuHandlowcy.Enabled = false;           

            // Clearing the shortcut keys keeps these commands from being reached through the
            // keyboard.
            mnuFaktura.ShortcutKeys = Keys.None;
            mnuListaDok.ShortcutKeys = Keys.None;
            mnuListaZakupow.ShortcutKeys = Keys.None;
            mnuTowar.ShortcutKeys = Keys.None;
            mnuListaTow.ShortcutKeys = Keys.None;
            mnuKontrahent.ShortcutKeys = Keys.None;
            mnuListaKon.ShortcutKeys = Keys.None;
            mnuListaFinanse.ShortcutKeys = Keys.None;
            // With PRO 0 and a server other than "Mój komputer" the licensed-version text is
            // shown; every other case gets the PRO+ LAN text.
            if (mDanePodstawowe.PRO == 0 && mDanePodstawowe.MySql_Server != "Mój komputer")
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nie masz dostępu do tej bazy danych.\nTylko wersja licencjonowana pozwala na połączenie z lokalnym serwerm bazy.");
            }
            else
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nie masz dostępu do tej bazy danych.\nTylko wersja PRO+ LAN pozwala na połączenie z własnym serwerm bazy.");
            }
        }
        
        /// <summary>
        /// Without PRO the default document is limited. VAT payers may keep FV or RAC, and any
        /// other value becomes FV, so "PAR" turns into "FV". VAT-exempt users always get RAC. With
        /// PRO above 0 the value is left as it is.
        /// </summary>
        private void UstawienieDomyslnyDokument()
        {
            if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 0 && mDanePodstawowe.DomyslnyDokument != "FV" && mDanePodstawowe.DomyslnyDokument != "RAC")
            {
                mDanePodstawowe.DomyslnyDokument = "FV";
            }

            if (mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 0 && mDanePodstawowe.DomyslnyDokument != "RAC")
            {
                mDanePodstawowe.DomyslnyDokument = "RAC";
            }
        }
        
        /// <summary>
        /// OpenDB(0) decides the path: 0 creates a new database, 1 does nothing, and any other
        /// result compares the stored version with the program version.
        /// </summary>
        private void TworzenieBazyLubAktualizacjaBazyWgWersjiProgramu()
        {
            int i = mDanePodstawowe.mDB.OpenDB(0);
            if (i == 0)
            {
                TworzenieBazy baza = new TworzenieBazy();
                baza.SprawdzBazeNowa(true);
            }
            else if (i == 1)
            {
            }
            else
            {
                // Parameters are reloaded before the stored version name is read through cWer.
                mDanePodstawowe.mParametry = new cParametry();
                cWer v = new cWer();
                v.Odswiez();

                string[] wersja1 = null;
                // wersja2 keeps the full stored version string, because SprawdzBaze upgrades from
                // it.
                string wersja2 = null;
                long w = 0;
                long w2 = 0;
                wersja1 = v.nazwa.Split('.');
                wersja2 = v.nazwa;
                try
                {
                    // If a part is missing or not a number, the swallowed exception leaves w with
                    // the sum built so far: "5.3" stops at the weight of 5.3.0.0, and an
                    // unparsable first part leaves 0.
                    w = Convert.ToInt64(wersja1[0]) * 1000000000000000L;
                    w += Convert.ToInt64(wersja1[1]) * 10000000000L;
                    w += Convert.ToInt64(wersja1[2]) * 100000L;
                    w += Convert.ToInt64(wersja1[3]);
                }
                catch
                {
                }

                // The running program's version is weighted the same way for the newer-database
                // check.
                wersja1 = Application.ProductVersion.ToString().Split('.');
                try
                {
                    w2 = Convert.ToInt64(wersja1[0]) * 1000000000000000L;
                    w2 += Convert.ToInt64(wersja1[1]) * 10000000000L;
                    w2 += Convert.ToInt64(wersja1[2]) * 100000L;
                    w2 += Convert.ToInt64(wersja1[3]);
                }
                catch
                {
                }

                // Databases whose version weighs less than 6.0.0.0 get compacted, backed up and then
                // upgraded from their recorded version.
                wersja1 = "6.0.0.0".Split('.');
                long w3 = 0;
                try
                {
                    w3 = Convert.ToInt64(wersja1[0]) * 1000000000000000L;
                    w3 += Convert.ToInt64(wersja1[1]) * 10000000000L;
                    w3 += Convert.ToInt64(wersja1[2]) * 100000L;
                    w3 += Convert.ToInt64(wersja1[3]);
                }
                catch
                {
                }

                if (w < w3)
                {
                    // Compacting and backup happen before SprawdzBaze, so a copy exists before the
                    // schema changes.
                    mDanePodstawowe.mDB.KompaktMDB();
                    mDanePodstawowe.mDB.MysqlBackup();

                    TworzenieBazy baza = new TworzenieBazy();
                    baza.SprawdzBaze(wersja2);
                }

                else if (mDanePodstawowe.LAN > 0 && w > w2)
                {
                    if (cFunkcje.OknoWiadomosciPytanie("Wersja bazy danych jest nowsza od wersji programu." + "\n" + "Aktualna wersja bazy danych to " + v.nazwa + ".\n" + "Zainstaluj najnowaszą wersje programu.") == DialogResult.Yes)
                    {
                        fAktualizacja dlg2 = new fAktualizacja();
                        dlg2.ShowDialog();
                    }

                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Decides whether a login dialog is needed. It sets idUzytkownik and the company, and it
        /// ends the process when no user is chosen.
        /// </summary>
        private void PokazOknoLogowania()
        {
            bool hasloJest = false;
            int fir;
            try
            {
                // A missing or unreadable Firma setting falls back to company 1 for the dialog.
                fir = Convert.ToInt32(mDanePodstawowe.oSettings.Items["Firma"].ToString());
            }
            catch
            {
                fir = 1;
            }
            // The password check runs only with MySql 1, so in every other mode hasloJest stays
            // false.
            if (mDanePodstawowe.MySql == 1)
            {
                cUzytkownik uzytk = new cUzytkownik();
                hasloJest = uzytk.czyJestHaslo();
            }

            string uzytkownik;
            try
            {
                uzytkownik = mDanePodstawowe.oSettings.Items["Uzytkownik"].ToString();
            }
            catch
            {
                uzytkownik = "";
            }
            fLogin dlg = null;
            // LAN installs, or any install with a password, always get the dialog, and the splash
            // is closed before the modal dialog opens.
            if (mDanePodstawowe.LAN > 0 || hasloJest)
            {
                dlg = new fLogin(uzytkownik, fir);
                flashWindow.Close();
                dlg.ShowDialog(this);
                // An id below 1 after the dialog means no user logged in, and the process exits
                // with code 1.
                if (mDanePodstawowe.idUzytkownik < 1)
                {
                    Environment.Exit(1);
                }

                // The remote SQL menu is enabled only for users with p_ADMIN equal to 1.
                if (mDanePodstawowe.p_ADMIN == 1)
                {
                    mnuZdalnySql.Enabled = true;
                }
                else
                {
                    mnuZdalnySql.Enabled = false;
                }

                // The logged-in name is saved as the default user name for the next start.
                mDanePodstawowe.oSettings.Items["Uzytkownik"] = mDanePodstawowe.nUzytkownik;
                mDanePodstawowe.oSettings.SaveWriter();
            }
            else if (mDanePodstawowe.PRO > 0 || hasloJest)
            {
                cUzytkownik u = new cUzytkownik();
                // Any exception here is swallowed, leaving idUzytkownik unchanged, and Load goes
                // on.
                try
                {
                    // If the "admin" user has a password the dialog is shown. Otherwise the first
                    // user's id and token are used silently, with no dialog.
                    u.nazwa = "admin";
                    u.CzyJest();
                    if (u.czyJestHaslo())
                    {
                        dlg = new fLogin(uzytkownik, fir);
                        dlg.ShowDialog(this);
                        if (mDanePodstawowe.idUzytkownik < 1)
                        {
                            Environment.Exit(1);
                        }

                        if (mDanePodstawowe.p_ADMIN == 1)
                        {
                            mnuZdalnySql.Enabled = true;
                        }
                        else
                        {
                            mnuZdalnySql.Enabled = false;
                        }

                        mDanePodstawowe.oSettings.Items["Uzytkownik"] = mDanePodstawowe.nUzytkownik;
                        mDanePodstawowe.oSettings.SaveWriter();
                    }
                    else
                    {
                        u.PierszeID();
                        mDanePodstawowe.idUzytkownik = u.id;
                        mDanePodstawowe.uzytkownikToken = u.token;
                    }
                }
                catch
                {
                }
            }

            // Records the login and reruns start so that it picks up the chosen user.
            if (mDanePodstawowe.PRO > 0 || hasloJest)
            {
                cUzytkownik.ZapiszLogowanie();

                // dlg is null when the silent path was taken, and then the saved company stays as
                // it is.
                if (dlg != null)
                {
                    mDanePodstawowe.IDFirmy = dlg.idFirmy;
                    mDanePodstawowe.oSettings.Items["Firma"] = mDanePodstawowe.IDFirmy;
                }

                mDanePodstawowe.oSettings.SaveWriter();
                mDanePodstawowe.start();
            }
        }
        
        /// <summary>
        /// VAT-exempt users lose the VAT document entries. Paragon and Zamowienie are removed and
        /// reinserted at positions 12 and 13 to move them. Each insert index must not exceed the
        /// item count after removal, or Insert throws.
        /// </summary>
        private void PokazywanieMenuZwolnienieZVat()
        {
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                mnuFaktura.Visible = false;
                mnuProforma.Visible = false;
                mnuZaliczka.Visible = false;
                mnuMarza.Visible = false;
                mnuFaktwwalucie.Visible = false;
                mnuProformawWalucie.Visible = false;
                menuRachunekUproszczony.Visible = false;
                mnuWDT.Visible = false;
                mnuStawkiVat.Visible = false;
                MenuItem34.Visible = false;
                mnuSprzedaz.DropDownItems.Remove(menuParagon);
                mnuSprzedaz.DropDownItems.Insert(12, menuParagon);
                mnuSprzedaz.DropDownItems.Remove(mnuZamowienie);
                mnuSprzedaz.DropDownItems.Insert(13, mnuZamowienie);
            }
        }
        
        private void PokazywanieMenuOss()
        {
            // Parameters are refreshed first so that dokumentyOSS is current. The OSS item shows
            // only with that flag on, PROPLUS above 0 and no VAT exemption.
            mDanePodstawowe.mParametry.Odswiez();
            if (mDanePodstawowe.dokumentyOSS && mDanePodstawowe.PROPLUS > 0 && mDanePodstawowe.ZwolnienieZVAT == false)
            {
                mnuFaktwwalucieOSS.Visible = true;
            }
            else
            {
                mnuFaktwwalucieOSS.Visible = false;
            }
        }
        
        /// <summary>
        /// Shows the wallpaper when PRO is 0, or MF is 2 during a trial, and the first issued
        /// document is more than three days old. If today is day 10 the cutoff is day 7, so a first
        /// document on day 5 triggers it and one on day 8 does not.
        /// </summary>
        private void UstawienieTapety()
        {
            if (mDanePodstawowe.PRO == 0 || (mDanePodstawowe.MF == 2 && mDanePodstawowe.Trial == 1))
            {
                DateTime dm = DateTime.Now.Date.AddDays(-3);
                DateTime dp;
                dp = new DateTime();
                cDok dok = new cDok();
                dp = dok.PierwszaDataWystawienia();
                // The OLE Automation zero date is replaced with today, so it never counts as older
                // than the cutoff.
                DateTime dtrms = new DateTime(1899, 12, 30);
                if (dp == dtrms) dp = DateTime.Now.Date;
                if (dp < dm)
                {
                    Image img1 = null;
                    try
                    {
                        string tempDir;
                        tempDir = System.Environment.GetEnvironmentVariable("TEMP");
                        // A pending .jpg2 file replaces the .jpg and is then deleted. If the file
                        // is missing or unreadable, FromFile throws and the catch falls back to
                        // the built-in resource.
                        if (File.Exists(tempDir + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg2"))
                        {
                            File.Delete(tempDir + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg");
                            File.Copy(tempDir + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg2",
                                      tempDir + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg");
                            File.Delete(tempDir + "/elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg2");
                        }

                        // Image.FromFile keeps the file open for as long as the image is in use as
                        // the background.
                        img1 = Image.FromFile(tempDir + "\\elvetor2" + mDanePodstawowe.MF.ToString() + ".jpg");
                        if (img1 != null)
                        {
                            BackgroundImage = img1;
                        }
                        else
                        {
                            BackgroundImage = ZaldeVel.Properties.Resources.elvetor2;
                        }
                    }
                    catch
                    {
                        BackgroundImage = ZaldeVel.Properties.Resources.elvetor2;
                    }
                }
            }
        }
        
        /// <summary>
        /// Applies only to LAN 1 users who are not admins; for everyone else nothing changes. It
        /// disables everything, then re-enables items from bit masks. Bit 1 usually opens a
        /// module's button, list or menu, and bit 2 its new-document entries. For example,
        /// p_SPRZEDAZ 3 enables both, while 2 enables the entries but leaves the Sprzedaż menu and
        /// button disabled.
        /// </summary>
        private void PokazywanieMenuWgUprawnien()
        {

            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btDokumenty.Enabled = false;
                mnuSprzedaz.Enabled = false;
                mnuFaktura.Enabled = false;
                mnuProforma.Enabled = false;
                mnuZamowienie.Enabled = false;
                mnuZaliczka.Enabled = false;
                menuParagon.Enabled = false;
                mnuMarza.Enabled = false;
                mnuFaktwwalucie.Enabled = false;
                mnuProformawWalucie.Enabled = false;
                mnuWDT.Enabled = false;
                menuRachunekUproszczony.Enabled = false;
                menuRachunek.Enabled = false;
                mnuRachunekWWalucie.Enabled = false;
                mnuProformaRachunek.Enabled = false;
                btZakupy.Enabled = false;
                mnuListaZakupow.Enabled = false;
                mnuNowyZakup.Enabled = false;
                mnuInwentaryzacja.Enabled = false;
                mnuNowyZakup.Enabled = false;
                mnuNowyZakup.Enabled = false;
                btKontrahenci.Enabled = false;
                mnuKonrtahenci.Enabled = false;
                mnuKontrahent.Enabled = false;
                btTowary.Enabled = false;
                mnuTowary.Enabled = false;
                mnuTowar.Enabled = false;
                btKasa.Enabled = false;
                mnuListaFinanse.Enabled = false;
                mnuListaKP.Enabled = false;
                mnuOferta.Enabled = false;
                mnuListaOfert.Enabled = false;
                mnuNowaWZ.Enabled = false;
                mnuListaWZ.Enabled = false;
                mnuNowaCMR.Enabled = false;
                mnuNowePotwierdzenieWywozu.Enabled = false;
                mnuListaPotwierdzenWywozu.Enabled = false;
                mnuListaCMR.Enabled = false;
                btNoty.Enabled = false;
                mnuListaNot.Enabled = false;
                mnuListaHandlowcow.Enabled = false;
                btKilometrowka.Enabled = false;
                mnuKilometrowka.Enabled = false;
                btPrzelewy.Enabled = false;
                mnuPrzelewy.Enabled = false;
                mnuSlowniki.Enabled = false;
                menuZakup.Enabled = false;
                mnuDeaktywacja.Enabled = false;
                mnuAktualizacja.Enabled = false;
                mnuAktywacja.Enabled = false;
                mnuAktywujModuly.Enabled = false;
                mnuDane.Enabled = false;
                menuZakup.Enabled = false;
                mnuParametryNew.Enabled = false;
                mnuDrukarkaFiskalna.Enabled = false;
                mnuArchiwizacja.Enabled = false;
                mnuJPK.Enabled = false;
                mnuJPK_VAT.Enabled = false;
                mnuJPKV7.Enabled = false;
                mnuEpp.Enabled = false;
                mnuFormat3.Enabled = false;
                mnuListaFakturZakupowychKSeF.Enabled = false;
                conMenuListaFakturZakupowychKSeF.Enabled = false;
                mnuListaFakturPodmiotuInnegoKSeF.Enabled = false;
                conMenuListaFakturPodmiotuInnegoKSeF.Enabled = false;
                mnuListaFakturSprzedazowychKSeF.Enabled = false;
                conMenuListaFakturSprzedazowychKSeF.Enabled = false;



                // Bit 1 of the sales mask enables only the button and the top menu, not the
                // individual documents.
                if ((mDanePodstawowe.p_SPRZEDAZ & 1) == 1)
                {
                    btDokumenty.Enabled = true;
                    mnuSprzedaz.Enabled = true;
                }

                if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
                {
                    mnuFaktura.Enabled = true;
                    mnuProforma.Enabled = true;
                    mnuZamowienie.Enabled = true;
                    mnuZaliczka.Enabled = true;
                    menuParagon.Enabled = true;
                    mnuMarza.Enabled = true;
                    mnuFaktwwalucie.Enabled = true;
                    mnuProformawWalucie.Enabled = true;
                    mnuWDT.Enabled = true;
                    menuRachunekUproszczony.Enabled = true;
                    menuRachunek.Enabled = true;
                    mnuRachunekWWalucie.Enabled = true;
                    mnuProformaRachunek.Enabled = true;
                }

                // Purchase bit 1 already includes the new purchase entry, so bit 2 matters only
                // when bit 1 is not set.
                if ((mDanePodstawowe.p_ZAKUPY & 1) == 1)
                {
                    btZakupy.Enabled = true;
                    mnuNowyZakup.Enabled = true;
                    mnuListaZakupow.Enabled = true;
                    mnuInwentaryzacja.Enabled = true;
                }

                if ((mDanePodstawowe.p_ZAKUPY & 2) == 2)
                {
                    mnuNowyZakup.Enabled = true;
                }

                if ((mDanePodstawowe.p_KONTRAHENCI & 1) == 1)
                {
                    btKontrahenci.Enabled = true;
                    mnuKonrtahenci.Enabled = true;
                }

                if ((mDanePodstawowe.p_KONTRAHENCI & 2) == 2)
                {
                    mnuKontrahent.Enabled = true;
                }

                if ((mDanePodstawowe.p_TOWARY & 1) == 1)
                {
                    btTowary.Enabled = true;
                    mnuTowary.Enabled = true;
                }

                if ((mDanePodstawowe.p_TOWARY & 2) == 2)
                {
                    mnuTowar.Enabled = true;
                }

                // Bit 1 of the finance mask enables the Kasa menu, its button and both lists.
                if ((mDanePodstawowe.p_FINANSE & 1) == 1)
                {
                    btKasa.Enabled = true;
                    mnuKasa.Enabled = true;
                    mnuListaFinanse.Enabled = true;
                    mnuListaKP.Enabled = true;
                }

                if ((mDanePodstawowe.p_OFERTY & 1) == 1)
                {
                    mnuOferty.Enabled = true;
                    mnuListaOfert.Enabled = true;
                }

                if ((mDanePodstawowe.p_OFERTY & 2) == 2)
                {
                    mnuOferta.Enabled = true;
                }

                // For WZ, bit 1 opens only the list and bit 2 only the new-document entry.
                if ((mDanePodstawowe.p_WZ & 1) == 1)
                {
                    mnuListaWZ.Enabled = true;
                }

                if ((mDanePodstawowe.p_WZ & 2) == 2)
                {
                    mnuNowaWZ.Enabled = true;
                }

                // CMR bits cover export confirmations as well: bit 1 for both lists and bit 2 for
                // both new entries.
                if ((mDanePodstawowe.p_CMR & 1) == 1)
                {
                    mnuListaCMR.Enabled = true;
                    mnuListaPotwierdzenWywozu.Enabled = true;
                }

                if ((mDanePodstawowe.p_CMR & 2) == 2)
                {
                    mnuNowaCMR.Enabled = true;
                    mnuNowePotwierdzenieWywozu.Enabled = true;
                }

                if ((mDanePodstawowe.p_NOTY & 1) == 1)
                {
                    btNoty.Enabled = true;
                    mnuListaNot.Enabled = true;
                }

                if ((mDanePodstawowe.p_HANDLOWCY & 1) == 1)
                {
                    mnuListaHandlowcow.Enabled = true;
                }

                if ((mDanePodstawowe.p_KLIMETROWKA & 1) == 1)
                {
                    btKilometrowka.Enabled = true;
                    mnuKilometrowka.Enabled = true;
                }

                if ((mDanePodstawowe.p_PRZELEWY & 1) == 1)
                {
                    btPrzelewy.Enabled = true;
                    mnuPrzelewy.Enabled = true;
                }

                if ((mDanePodstawowe.p_JPK & 1) == 1)
                {
                    mnuJPK.Enabled = true;
                    mnuJPK_VAT.Enabled = true;
                    mnuJPKV7.Enabled = true;
                    mnuEpp.Enabled = true;
                    mnuFormat3.Enabled = true;
                }

                // Settings bit 1 re-enables the dictionaries, activation, update, parameters,
                // archiving and the fiscal printer.
                if ((mDanePodstawowe.p_USTAWIENIA & 1) == 1)
                {
                    mnuSlowniki.Enabled = true;
                    menuZakup.Enabled = true;
                    mnuDeaktywacja.Enabled = true;
                    mnuAktualizacja.Enabled = true;
                    mnuAktywacja.Enabled = true;
                    mnuAktywujModuly.Enabled = true;
                    mnuDane.Enabled = true;
                    menuZakup.Enabled = true;
                    mnuParametryNew.Enabled = true;
                    mnuArchiwizacja.Enabled = true;
                    mnuDrukarkaFiskalna.Enabled = true;
                }

                // KSeF purchase and third-party lists need bit 4 and also modulKSeF equal to 1.
                if ((mDanePodstawowe.p_KSEF & 4) == 4 && mDanePodstawowe.modulKSeF == 1)
                {
                    mnuListaFakturZakupowychKSeF.Enabled = true;
                    conMenuListaFakturZakupowychKSeF.Enabled = true;
                    mnuListaFakturPodmiotuInnegoKSeF.Enabled = true;
                    conMenuListaFakturPodmiotuInnegoKSeF.Enabled = true;
                }

                // The KSeF sales list needs only bit 2 and does not check the module flag.
                if ((mDanePodstawowe.p_KSEF & 2) == 2)
                {
                    mnuListaFakturSprzedazowychKSeF.Enabled = true;
                    conMenuListaFakturSprzedazowychKSeF.Enabled = true;
                }
            }
        }
    }
}
