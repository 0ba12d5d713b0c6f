/*
 * Works out which program features the license unlocks and opens the database the program works
 * on, keeping every result in the shared static state of mDanePodstawowe. SprawdzDostep is the
 * entry point: it runs SprawdzDostepFP when MF is 2 and SprawdzDostepDFiMF otherwise. Both reset
 * the feature flags, parse license JSON from cFirma.config, and when that has no company name fall
 * back to a local license file plus a readApiTask call. SprawdzDostep then applies trial overrides
 * and may reset the "serwer" and "sciezka" settings, which SerwerMySql reads when it later chooses
 * and opens the database. DodajKluczModulu and UsunDostep edit the stored config that the checks
 * parse.
 */
using System;
using System.Linq;

namespace ZaldeVel.Class
{
    class cDostep
    {
        /// <summary>
        /// Every feature flag starts at 0 and is raised only by the license data. An exception
        /// anywhere in the outer try is swallowed, so flags set before it keep their values, the
        /// rest stay 0, and LAN is still saved at the end.
        /// </summary>
        static private void SprawdzDostepDFiMF()
        {
            mDanePodstawowe.PRO = 0;
            mDanePodstawowe.LicFirma = "";
            mDanePodstawowe.PROPLUS = 0;
            mDanePodstawowe.modulWZ = 0;
            mDanePodstawowe.LAN = 0;
            mDanePodstawowe.modulCMR = 0;
            mDanePodstawowe.modulKSeF = 0;

            cFirma oFirma = new cFirma();
            getLic DaneLic = null;
            try
            {
                // A null result or one without nazwa counts as "no stored license" and switches to
                // the file and API path below.
                DaneLic = Newtonsoft.Json.JsonConvert.DeserializeObject<getLic>(oFirma.config);
                if (DaneLic == null || string.IsNullOrEmpty(DaneLic.nazwa))
                {
                    string licencja = null;
                    try
                    {
                        // The license file is read through cLic.Read. A missing or unreadable file
                        // gives an empty string, and the API call further down still runs, with
                        // empty keys.
                        if (System.IO.File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/lic.txt"))
                        {
                            licencja = cLic.Read(mDanePodstawowe.SciezkaDoPlikow() + "/lic.txt");
                        }
                        else
                        {
                            licencja = "";
                        }
                    }
                    catch
                    {
                        licencja = "";
                    }

                    string licKl = "";
                    string licKMM = "";
                    string[] licArray = null;
                    if (!string.IsNullOrEmpty(licencja))
                    {
                        try
                        {
                            // The file holds semicolon-separated fields: field 1 is the main key
                            // and fields 2 onward are module keys, joined again with ';'. Example:
                            // "a;k1;m1;m2" gives licKl "K1" and licKMM "M1;M2". With fewer than
                            // two fields the index throws, the exception is swallowed, and both
                            // keys stay empty.
                            licArray = licencja.Split(';');
                            licKl = licArray[1].ToUpper();
                            if (licArray != null && licArray.Count() > 2)
                            {
                                string v = null;
                                for (int i = 2; i < licArray.Count(); i++)
                                {
                                    v = v + (!string.IsNullOrEmpty(v) ? ";" : "") + licArray[i].ToUpper();
                                }
                                licKMM = v;
                            }
                        }
                        catch { }
                    }

                    readApiTask apiTask = new readApiTask();
                    apiTask.klucz = licKl;
                    apiTask.klucze_moduly = licKMM;

                    // An empty string from GetLicencjaZaldeVel is treated as success, and only
                    // then is the config parsed again through a new cFirma. On any other result
                    // DaneLic keeps its first parse, which may be null or have no name.
                    if (apiTask.GetLicencjaZaldeVel() == "")
                    {
                        oFirma = new cFirma();
                        DaneLic = Newtonsoft.Json.JsonConvert.DeserializeObject<getLic>(oFirma.config);
                    }

                    // Module keys from the file replace klucze_moduly in DaneLic, joined the same
                    // way as above. If DaneLic is null at this point, the assignment throws and
                    // the outer catch skips all flag setting.
                    if (licArray != null && licArray.Count() > 2)
                    {
                        string _v = null;
                        for (int i = 2; i < licArray.Count(); i++)
                        {
                            _v = _v + (!string.IsNullOrEmpty(_v) ? ";" : "") + licArray[i].ToUpper();
                        }
                        DaneLic.klucze_moduly = _v;
                    }
                }

                // Stored even when null, so other code sees the last parsed license or null.
                mDanePodstawowe.DaneOLicencjiMc = DaneLic;

                if (DaneLic != null)
                {
                    mDanePodstawowe.Trial = 0;
                    mDanePodstawowe.Trial2 = 0;
                    mDanePodstawowe.TrialWZ = 0;
                    mDanePodstawowe.TrialCMR = 0;
                    mDanePodstawowe.TrialKSeF = 0;
                    // prog is a cumulative tier: "1" sets PRO, "2" also sets PROPLUS, "3" also
                    // sets LAN. Any other value leaves all three at 0.
                    switch (DaneLic.prog)
                    {
                        case "1":
                            mDanePodstawowe.PRO = 1;
                            break;
                        case "2":
                            mDanePodstawowe.PRO = 1;
                            mDanePodstawowe.PROPLUS = 1;
                            break;
                        case "3":
                            mDanePodstawowe.PRO = 1;
                            mDanePodstawowe.PROPLUS = 1;
                            mDanePodstawowe.LAN = 1;
                            break;
                    }

                    if (DaneLic.modul_wz == "1")
                    {
                        mDanePodstawowe.modulWZ = 1;
                    }

                    if (DaneLic.modul_cmr == "1")
                    {
                        mDanePodstawowe.modulCMR = 1;
                    }

                    if (DaneLic.modul_ksef == "1")
                    {
                        mDanePodstawowe.modulKSeF = 1;
                    }
                    else
                    {
                        // czyWlaczonyKSeF is only ever switched off here, never on.
                        mDanePodstawowe.czyWlaczonyKSeF = false;
                    }

                    // Company label is the name followed by the NIP or, when the NIP is empty, the
                    // REGON.
                    mDanePodstawowe.LicFirma = DaneLic.nazwa + " " + ((!string.IsNullOrEmpty(DaneLic.nip)) ? DaneLic.nip : DaneLic.regon);
                    mDanePodstawowe.licKlucz = DaneLic.klucz;

                    // Each module key is checked by sprawdzK, which can switch on modulCMR or
                    // modulWZ on top of the flags set above.
                    if (!string.IsNullOrEmpty(DaneLic.klucze_moduly))
                    {
                        string[] _p = DaneLic.klucze_moduly.Split(';');
                        if (_p.Count() > 0)
                        {
                            for (int i = 0; i < _p.Count(); i++)
                            {
                                sprawdzK(_p[i].ToUpper());
                            }
                        }
                    }
                }

            }
            catch
            {
            }

            // Runs even after a swallowed exception, so the saved LAN value always matches the
            // flag left by this check.
            mDanePodstawowe.oSettings.Items["LAN"] = mDanePodstawowe.LAN;
            mDanePodstawowe.oSettings.SaveWriter();
        }

        /// <summary>
        /// Appends a module key to klucze_moduly in the stored license config, separated by ';'
        /// (for example "A" becomes "A;X"), and writes the config back. Contains is a substring
        /// test, so a key that already occurs inside the list is not added again; the config is
        /// saved either way. Nothing happens when the config does not parse to an object. A parse
        /// exception reaches the caller.
        /// </summary>
        internal static void DodajKluczModulu(string kluczModulu)
        {
            getLic DaneLic = null;
            cFirma oFirma = new cFirma();
            DaneLic = Newtonsoft.Json.JsonConvert.DeserializeObject<getLic>(oFirma.config);
            if (DaneLic != null)
            {
                if (string.IsNullOrEmpty(DaneLic.klucze_moduly) || !DaneLic.klucze_moduly.Contains(kluczModulu))
                {
                    if (DaneLic.klucze_moduly == null)
                    {
                        DaneLic.klucze_moduly = "";
                    }
                    DaneLic.klucze_moduly = DaneLic.klucze_moduly + (DaneLic.klucze_moduly.Trim() != "" ? ";" : "") + kluczModulu;
                }

                oFirma.config = Newtonsoft.Json.JsonConvert.SerializeObject(DaneLic);
                oFirma.ZapiszKonfiguracje();
            }
        }


        /// <summary>
        /// Variant of the check used when MF is 2. It starts with Trial at 1 and every feature flag
        /// at 0. The flags are granted and Trial cleared only when result never becomes "blad" and
        /// no early return runs; the early returns also skip saving LAN.
        /// </summary>
        static private void SprawdzDostepFP()
        {
            mDanePodstawowe.LicFirma = "";
            mDanePodstawowe.licKlucz = "";
            mDanePodstawowe.Miesieczny = 0;
            mDanePodstawowe.PRO = 0;
            mDanePodstawowe.PROPLUS = 0;
            mDanePodstawowe.modulWZ = 0;
            mDanePodstawowe.LAN = 0;
            mDanePodstawowe.modulCMR = 0;
            mDanePodstawowe.Trial = 1;

            cFirma oFirma = new cFirma();
            getLic DaneLic = null;

            // Both dates are today at midnight, made by a round trip through the short date
            // string, so the subtraction below counts whole days.
            DateTime waznoscLic = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            DateTime dzis = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            string result = "";
            try
            {
                DaneLic = Newtonsoft.Json.JsonConvert.DeserializeObject<getLic>(oFirma.config);
                if (DaneLic == null || string.IsNullOrEmpty(DaneLic.nazwa))
                {
                    string licencja = null;
                    try
                    {
                        if (System.IO.File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/licfp.txt"))
                        {
                            licencja = cLic.Read(mDanePodstawowe.SciezkaDoPlikow() + "/licfp.txt");
                        }
                        else
                        {
                            licencja = "";
                        }
                    }
                    catch
                    {
                        licencja = "";
                    }

                    string licKl = "";
                    if (!string.IsNullOrEmpty(licencja))
                    {
                        try
                        {
                            // Only field 1 of the file is used here, as the key. A file with fewer
                            // fields leaves the key empty.
                            licKl = licencja.Split(';')[1].ToUpper();
                        }
                        catch
                        {
                        }
                    }

                    readApiTask apiTask = new readApiTask();
                    apiTask.klucz = licKl;

                    // As in the other variant, an empty result means success and triggers a fresh
                    // parse of the config. Any other value stays in result, and if DaneLic is
                    // still null the else branch below sets "blad".
                    result = apiTask.GetLicencjaFakturyPro();
                    if (result == "")
                    {
                        oFirma = new cFirma();
                        DaneLic = Newtonsoft.Json.JsonConvert.DeserializeObject<getLic>(oFirma.config);
                    }
                }
                mDanePodstawowe.DaneOLicencjiMc = DaneLic;

                if (DaneLic != null)
                {
                    mDanePodstawowe.LicFirma = DaneLic.nazwa + (!string.IsNullOrEmpty(DaneLic.nip) ? " NIP: " + DaneLic.nip : " REGON: " + DaneLic.regon);
                    mDanePodstawowe.licKlucz = DaneLic.klucz;
                    // If data_do does not parse, the outer catch sets "blad". Otherwise the value
                    // is replaced right away by waznoscProgramu after the online call.
                    waznoscLic = Convert.ToDateTime(DaneLic.data_do);

                    try
                    {
                        readApiTask apiTask = new readApiTask();
                        apiTask.klucz = DaneLic.klucz;
                        // The stored key is checked online even when the config already held a
                        // license. A result of "404" skips both the expiry check and the key
                        // check, and leaves result unequal to "blad", so the flags below are
                        // granted.
                        result = apiTask.GetLicencjaFakturyPro();
                        waznoscLic = apiTask.waznoscProgramu;

                        if (result != "404")
                        {
                            if (result == "")
                            {
                                // A warning appears when fewer than 7 days remain. For example, an
                                // expiry 3 days ahead gives t2.Days 3 and "Pozostało 3 dni ..."; 1
                                // and 0 days get their own wording. Choosing the first button
                                // opens the purchase page and returns without granting flags. Any
                                // other choice falls through to full access.
                                if (waznoscLic >= dzis)
                                {
                                    TimeSpan t2 = waznoscLic - dzis;
                                    if (t2.Days < 7 && t2.Days >= 0)
                                    {
                                        string _text = "Pozostało " + t2.Days.ToString() + " dni ważności programu. Dokonaj zakupu teraz aby pracować dalej.";
                                        if (t2.Days == 1)
                                        {
                                            _text = "Pozostał 1 dzień ważności programu. Dokonaj zakupu teraz aby pracować dalej.";
                                        }
                                        else if (t2.Days == 0)
                                        {
                                            _text = "Dzisiaj kończy się ważność programu. Dokonaj zakupu teraz aby pracować dalej.";
                                        }

                                        string wynik = null;
                                        if (mDanePodstawowe.DialogBox(mDanePodstawowe.NazwaProgramu, _text, ref wynik, "Przedłuż", "Uruchom", null) == System.Windows.Forms.DialogResult.OK)
                                        {
                                            ZaldeVel.Operacje.cKupFPmiesiec x = new ZaldeVel.Operacje.cKupFPmiesiec();
                                            x.otworzStroneWWWwDomyslnejPrzegladarce();
                                            return;
                                        }

                                    }
                                }
                                else
                                {
                                    // The license has expired: the end-of-validity window is shown
                                    // and the method returns, so Trial stays 1.
                                    fOknoKoniecWaznosciFP fOknoKoniecWaznosciFP = new fOknoKoniecWaznosciFP();
                                    fOknoKoniecWaznosciFP.ShowDialog();
                                    return;
                                }
                            }
                            else
                            {
                                // Any non-empty result other than "404" is treated as an invalid
                                // key. The method shows an error, opens the activation window and
                                // returns with Trial still 1.
                                result = "blad";
                                cFunkcje.OknoWiadomosciBlad("Błędny klucz licencyjny. Wprowadź poprawny.");
                                ZaldeVel.Oprogramie.fWlacz fWlacz = new ZaldeVel.Oprogramie.fWlacz();
                                fWlacz.ShowDialog();
                                return;
                            }
                        }
                    }
                    catch
                    {
                        result = "blad";
                    }
                }
                else
                {
                    result = "blad";
                }
            }
            catch
            {
                result = "blad";
            }

            // Reached only on success or a "404" result. It unlocks every tier and module, clears
            // Trial, and relabels the purchase menu item.
            if (result != "blad")
            {
                mDanePodstawowe.Miesieczny = 1;
                mDanePodstawowe.PRO = 1;
                mDanePodstawowe.PROPLUS = 1;
                mDanePodstawowe.LAN = 1;

                mDanePodstawowe.modulWZ = 1;
                mDanePodstawowe.modulCMR = 1;
                mDanePodstawowe.modulKSeF = 1;

                mDanePodstawowe.Trial = 0;
                mDanePodstawowe._MDI.menuZakup.Text = "Przedłuż ważność licencji";
            }
            mDanePodstawowe.oSettings.Items["LAN"] = mDanePodstawowe.LAN;
            mDanePodstawowe.oSettings.SaveWriter();
        }

        /// <summary>
        /// After the branch-specific check, trial flags override the tiers. Trial 1 allows only
        /// PRO; Trial2 1 adds PROPLUS and Trial2 2 adds LAN. Trial2 is applied last, so it wins
        /// when both are set. The DF/MF variant resets the Trial fields only when license data
        /// exists, so otherwise their earlier values apply here.
        /// </summary>
        internal static void SprawdzDostep()
        {
            if (mDanePodstawowe.MF == 2)
            {
                SprawdzDostepFP();
            }
            else
            {
                SprawdzDostepDFiMF();
            }

            cFirma oFirma = new cFirma();
            // KSeF is switched off whenever the company has no NIP, whatever the license allows.
            if (string.IsNullOrEmpty(oFirma.nip))
            {
                mDanePodstawowe.czyWlaczonyKSeF = false;
            }

            if (mDanePodstawowe.Trial == 1)
            {
                mDanePodstawowe.PRO = 1;
                mDanePodstawowe.PROPLUS = 0;
                mDanePodstawowe.LAN = 0;
            }

            if (mDanePodstawowe.Trial2 == 1)
            {
                mDanePodstawowe.PRO = 1;
                mDanePodstawowe.PROPLUS = 1;
                mDanePodstawowe.LAN = 0;
            }

            if (mDanePodstawowe.Trial2 == 2)
            {
                mDanePodstawowe.PRO = 1;
                mDanePodstawowe.PROPLUS = 1;
                mDanePodstawowe.LAN = 1;
            }

            if (mDanePodstawowe.TrialWZ == 1)
            {
                mDanePodstawowe.modulWZ = 1;
            }
            if (mDanePodstawowe.TrialCMR == 1)
            {
                mDanePodstawowe.modulCMR = 1;
            }
            if (mDanePodstawowe.TrialKSeF == 1)
            {
                mDanePodstawowe.modulKSeF = 1;
            }

            mDanePodstawowe.oSettings.Items["LAN"] = mDanePodstawowe.LAN;

            // Without LAN and with cTrial.PozostaloDni() at 0 or below, or in Trial mode without
            // Trial2 2, "serwer" is forced to 1 and "sciezka" cleared. SerwerMySql then finds no
            // stored file and falls back to the default database path for MF.
            if (((mDanePodstawowe.LAN == 0) && (cTrial.PozostaloDni() <= 0)) || ((mDanePodstawowe.Trial2 != 2) && (mDanePodstawowe.Trial == 1)))
            {
                mDanePodstawowe.oSettings.Items["serwer"] = 1;
                mDanePodstawowe.oSettings.Items["sciezka"] = "";
            }

            mDanePodstawowe.oSettings.SaveWriter();
        }

        /// <summary>
        /// Opens mDanePodstawowe.mDB. When MySql is 1, it first decrypts the connection settings
        /// with the AES keys from resources. If that leaves a database name, a MySQL cDB is opened.
        /// Otherwise it falls back to a file database chosen from the "sciezka" setting, a default
        /// for MF, or the user. Any decryption or settings failure is swallowed and leaves the
        /// fields read so far.
        /// </summary>
        internal static void SerwerMySql()
        {
            string sBaza = "";
            if (mDanePodstawowe.MySql == 1)
            {
                try
                {
                    mDanePodstawowe.MySql_Wlasny = true;
                    mDanePodstawowe.MySql_NazwaBazy = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["dbName"].ToString(), ZaldeVel.Properties.Resources.name_aes);
                    mDanePodstawowe.MySql_Pass = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["Pass"].ToString(), ZaldeVel.Properties.Resources.pass_aes);
                    mDanePodstawowe.MySql_Port = mDanePodstawowe.oSettings.Items["Port"].ToString();
                    string server = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["Server"].ToString(), ZaldeVel.Properties.Resources.server_aes);
                    // The three known server labels map to fixed hosts and clear MySql_Wlasny. Any
                    // other decrypted value is used as the host name, with MySql_Wlasny left true.
                    if (server == "Mój komputer")
                    {
                        server = "localhost";
                        mDanePodstawowe.MySql_Wlasny = false;
                    }
                    if (server == "Serwer A")
                    {
                        server = "mysql-a.example";
                        mDanePodstawowe.MySql_Wlasny = false;
                    }
                    if (server == "Serwer B")
                    {
                        server = "mysql-b.example";
                        mDanePodstawowe.MySql_Wlasny = false;
                    }

                    mDanePodstawowe.MySql_Server = server;
                    mDanePodstawowe.MySql_User = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["User"].ToString(), ZaldeVel.Properties.Resources.user_aes);
                }
                catch { }
            }

            if ((mDanePodstawowe.MySql == 1) && (mDanePodstawowe.MySql_NazwaBazy != ""))
            {
                if (mDanePodstawowe.mDB != null)
                {
                    // Any open connection is closed before mDB is replaced, in both branches.
                    mDanePodstawowe.mDB.CloseDB();
                }
                mDanePodstawowe.mDB = new cDB(mDanePodstawowe.MySql_NazwaBazy, mDanePodstawowe.MySql_User, mDanePodstawowe.MySql_Pass, mDanePodstawowe.MySql_Server, mDanePodstawowe.MySql_Port);
                mDanePodstawowe.mDB.OpenDB(0);
            }
            else
            {
                if (mDanePodstawowe.mDB != null)
                {
                    mDanePodstawowe.mDB.CloseDB();
                }

                // From here the program works on a file database, so MySql is forced to 0.
                mDanePodstawowe.MySql = 0;
                try
                {
                    // A missing or non-numeric "serwer" value counts as 0.
                    mDanePodstawowe.Serwer = Convert.ToInt32(mDanePodstawowe.oSettings.Items["serwer"].ToString());
                }
                catch
                {
                    mDanePodstawowe.Serwer = 0;
                }
                try
                {
                    sBaza = mDanePodstawowe.oSettings.Items["sciezka"].ToString();
                    // In both Serwer modes a stored path that does not exist is replaced by the
                    // default file for MF: 0 gives zaldevel.mdb, 2 gives fakturypro.mdb, and any
                    // other value gives fakturka.mdb. Only when Serwer is not 0 is the replacement
                    // written to settings right away.
                    if (mDanePodstawowe.Serwer == 0)
                    {
                        if (!System.IO.File.Exists(sBaza))
                        {
                            if (mDanePodstawowe.MF == 0)
                            {
                                sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\zaldevel.mdb";
                            }
                            else if (mDanePodstawowe.MF == 2)
                            {
                                sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturypro.mdb";
                            }
                            else
                            {
                                sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturka.mdb";
                            }
                        }
                    }
                    else
                    {
                        if (!System.IO.File.Exists(sBaza))
                        {
                            if (mDanePodstawowe.MF == 0)
                            {
                                sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\zaldevel.mdb";
                            }
                            else if (mDanePodstawowe.MF == 2)
                            {
                                sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturypro.mdb";
                            }
                            else
                            {
                                sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturka.mdb";
                            }
                            mDanePodstawowe.oSettings.Items["sciezka"] = sBaza;
                        }
                    }
                }
                catch
                {
                    // Any failure reading "sciezka" falls back to the same default file.
                    if (mDanePodstawowe.MF == 0)
                    {
                        sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\zaldevel.mdb";
                    }
                    else if (mDanePodstawowe.MF == 2)
                    {
                        sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturypro.mdb";
                    }
                    else
                    {
                        sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturka.mdb";
                    }
                }

                if (string.IsNullOrEmpty(sBaza))
                {
                    // With no path, the user chooses the server mode. For Serwer 0 a file picker
                    // follows, preset to the empty path, so cancelling keeps it empty and the
                    // application exits.
                    ZaldeVel.Operacje.fServer fServer = new ZaldeVel.Operacje.fServer();
                    fServer.ShowDialog();
                    if (mDanePodstawowe.Serwer == 0)
                    {
                        System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                        // Filter text is the display name, then the single file name allowed for
                        // the current MF.
                        openFileDialog1.Filter = "Baza " + mDanePodstawowe.NazwaProgramu + "| " + ((mDanePodstawowe.MF == 0) ? "zaldevel.mdb" : ((mDanePodstawowe.MF == 2) ? "fakturypro.mdb" : "fakturka.mdb"));
                        openFileDialog1.InitialDirectory = mDanePodstawowe.SciezkaDoPlikow();
                        openFileDialog1.Multiselect = false;
                        openFileDialog1.FileName = sBaza;
                        if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            sBaza = openFileDialog1.FileName.ToString();
                        }
                        if (string.IsNullOrEmpty(sBaza))
                        {
                            cFunkcje.OknoWiadomosciBlad("Nie znaleziono bazy danych. Nie można uruchomić programu.");
                            System.Windows.Forms.Application.Exit();
                            return;
                        }
                    }
                }

                // Whatever is still empty, for example when the dialog sets a nonzero Serwer, gets
                // the default file for MF.
                if (string.IsNullOrEmpty(sBaza))
                {
                    if (mDanePodstawowe.MF == 0)
                    {
                        sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\zaldevel.mdb";
                    }
                    else if (mDanePodstawowe.MF == 2)
                    {
                        sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturypro.mdb";
                    }
                    else
                    {
                        sBaza = mDanePodstawowe.SciezkaDoPlikow() + @"\fakturka.mdb";
                    }
                }

                // For MF 0 the older file names in the path are rewritten to zaldevel.mdb. For
                // example, "...\fakturka.mdb" becomes "...\zaldevel.mdb".
                if (mDanePodstawowe.MF == 0)
                {
                    sBaza = sBaza.Replace("fakturka.mdb", "zaldevel.mdb");
                    sBaza = sBaza.Replace("m2faktury.mdb", "zaldevel.mdb");
                }

                // If zaldevel.mdb is absent, the first existing file among megafaktury.mdb,
                // m2faktury.mdb and fakturka.mdb in the same path is renamed to it, checked in
                // that order.
                if (!System.IO.File.Exists(sBaza) && mDanePodstawowe.MF == 0)
                {

                        if (System.IO.File.Exists(sBaza.Replace("zaldevel.mdb", "megafaktury.mdb")))
                        {
                        System.IO.File.Move(sBaza.Replace("zaldevel.mdb", "megafaktury.mdb"), sBaza);
                    }
                        else if (System.IO.File.Exists(sBaza.Replace("zaldevel.mdb", "m2faktury.mdb")))
                        {
                        System.IO.File.Move(sBaza.Replace("zaldevel.mdb", "m2faktury.mdb"), sBaza);
                    }
                    else if (System.IO.File.Exists(sBaza.Replace("zaldevel.mdb", "fakturka.mdb")))
                    {
                            System.IO.File.Move(sBaza.Replace("zaldevel.mdb", "fakturka.mdb"), sBaza);
                        }
                }

                // Opens the file database as user "admin" with an empty password, then stores the
                // chosen mode and path so the next start reuses them. A failed save is ignored.
                mDanePodstawowe.mDB = new cDB(sBaza, "admin", "");
                mDanePodstawowe.mDB.OpenDB(0);
                try
                {
                    mDanePodstawowe.oSettings.Items["serwer"] = mDanePodstawowe.Serwer;
                    mDanePodstawowe.oSettings.Items["sciezka"] = sBaza;
                    mDanePodstawowe.oSettings.SaveWriter();
                }
                catch { }
            }
        }

        /// <summary>
        /// Empties the stored license config, so the next check finds no company name and goes back
        /// to the license file and API path.
        /// </summary>
        internal static void UsunDostep()
        {
            cFirma oFirma = new cFirma();
            oFirma.config = "";
            oFirma.ZapiszKonfiguracje();
        }

        /// <summary>
        /// Checks one module key against the character table klucz_g, made by joining three strings
        /// from mDanePodstawowe, which must be at least 32 characters for the lookups below. The
        /// key, with dashes removed, is split into single characters. The characters at indexes 3,
        /// 7, 10 and 13 must match table positions derived from the key itself. A valid key sets
        /// TypProgramu and unlocks CMR or WZ. Keys longer than 30 characters overflow myWORDS and
        /// throw, which the caller's outer catch swallows.
        /// </summary>
        static private void sprawdzK(string klucz)
        {
            int i;
            string klucz_g = mDanePodstawowe.B23Map + mDanePodstawowe.B3Map + mDanePodstawowe.B2Map;
            string _z = klucz.Replace("-", "");
            int wer = 0;
            int k = 0;
            string[] myWORDS = new string[30];
            k = _z.Length - 1;
            for (i = 0; i <= k; i++)
            {
                myWORDS[i] = _z.Substring(i, 1);
            }

            int x_sum = 0;
            x_sum = 0;
            for (i = 0; i <= k; i++)
            {
                // Weighted sum of character codes, with the weight for each position taken from
                // kontrolnamod2, so that array must have at least as many entries as the key has
                // characters.
                x_sum += mDanePodstawowe.Asc(myWORDS[i]) * Convert.ToInt16(mDanePodstawowe.kontrolnamod2[i]);
            }
            int poz2 = 0;
            // poz2 falls in 1..25 and poz1 in 1..32, both used as 1-based table positions.
            // Example: a sum of 100 gives 100 % 25 = 0, so poz2 = 25; with the other weights a sum
            // of 100 gives 100 % 32 = 4, so poz1 = 28.
            poz2 = x_sum % 25;
            poz2 = 25 - poz2;

            x_sum = 0;
            for (i = 0; i <= k; i++)
            {
                x_sum += mDanePodstawowe.Asc(myWORDS[i]) * Convert.ToInt16(mDanePodstawowe.kontrolnamod[i]);
            }
            int poz1 = 0;
            poz1 = x_sum % 32;
            poz1 = 32 - poz1;

            int blok_poz = 0;

            // The character at index 7 picks the key type: the table character at index 14 gives
            // 15 and the one at index 15 gives 16. Anything else leaves wer at 0, which fails the
            // check below.
            if (myWORDS[7] == klucz_g.Substring(14, 1))
            {
                wer = 15;
            }
            if (myWORDS[7] == klucz_g.Substring(15, 1))
            {
                wer = 16;
            }

            for (i = 0; i < 32; i++)
            {
                if (klucz_g.Substring(i, 1) == myWORDS[10])
                {
                    // blok_poz must come out as 3. With wer 15, the character at index 10 must
                    // first occur at table index 17; with wer 16, at index 18.
                    blok_poz = i + 1 - wer;
                    break;
                }
            }


            string mm;
            // Keys shorter than 14 characters leave some of the checked slots null, so the
            // comparison fails and the key is rejected.
            if (myWORDS[13] == klucz_g.Substring(poz1 - 1, 1) && myWORDS[3] == klucz_g.Substring(poz2 - 1, 1) && wer > 0 && blok_poz == 3)
            {
                mm = "tak";
                mDanePodstawowe._MDI.TypProgramu = wer;
            }
            else
            {
                mm = "blad";
            }

            if (mm != "blad")
            {
                // wer 15 unlocks CMR and wer 16 unlocks WZ. When that module is already on (for
                // WZ, PROPLUS too), the key is appended to licKlucz after a comma.
                switch (wer)
                {
                    case 15:
                        if (mDanePodstawowe.modulCMR == 1)
                        {
                            mDanePodstawowe.licKlucz = mDanePodstawowe.licKlucz + "," + klucz;
                        }
                        mDanePodstawowe.modulCMR = 1;
                        break;
                    case 16:
                        if (mDanePodstawowe.modulWZ == 1 && mDanePodstawowe.PROPLUS == 1)
                        {
                            mDanePodstawowe.licKlucz = mDanePodstawowe.licKlucz + "," + klucz;
                        }
                        mDanePodstawowe.modulWZ = 1;
                        break;
                }
            }
        }
    }
}
