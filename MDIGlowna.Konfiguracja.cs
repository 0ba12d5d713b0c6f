/*
 * Configures the main MDI window from license and installation flags held in the shared static
 * mDanePodstawowe. It enables or hides menu items and toolbar buttons, builds the title-bar text,
 * and lays out the top toolbar when MF is 1. It also runs the first-start wizard, creates local
 * output folders, opens and closes KSeF sessions while ignoring any exception, and downloads
 * exchange rates from a web service. Most methods only read mDanePodstawowe, but
 * PokazywanieMenuWgTypuProgramu also writes the form fields rok, rok2, miesiac and miesiac2.
 * NazwaProgramuNaBelce calls Firma.Odswiez when PRO is 1, so the Firma field must already be
 * assigned, which SpawdzenieCzyPierwszeUruchomienie does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ZaldeVel;
using System.IO;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using ZaldeVel.Class;
using ZaldeVel.Class.Ksef;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace ZaldeVel
{

    internal partial class MDIGlowna : Form
    {

        /// <summary>
        /// Sets Enabled, Visible and sometimes Text of menu items and buttons from the flags PRO,
        /// PROPLUS, Trial, MF, LAN, MySql, Serwer, modulCMR, modulWZ, czyWlaczonyKSeF and
        /// WlaczFinanse, plus the admin flag of the logged-in user. Several items are set by more
        /// than one block, and the later block wins. For example, with PRO 0 and PROPLUS 1,
        /// mnuJPK_VAT is disabled in the PRO branch and then re-enabled in the PROPLUS branch.
        /// Reordering the blocks therefore changes the result.
        /// </summary>
        private void PokazywanieMenuWgTypuProgramu()
        {
            // This item is enabled whatever the license flags are.
            menuRachunek.Enabled = true;
            if (mDanePodstawowe.PRO == 1)
            {
                mnuJPK.Enabled = true;
                // Remote help needs a paid, non-trial PRO license. For a PRO trial this item is
                // not touched here, so it keeps its current state.
                if (mDanePodstawowe.Trial == 0)
                {
                    mnuPomocZdalna.Enabled = true;
                }

                mnuWDT.Enabled = true;
                mnuListaNot.Enabled = true;
                mnuFaktwwalucie.Enabled = true;
                mnuMarza.Enabled = true;
                menuParagon.Enabled = true;
                menuRachunekUproszczony.Enabled = true;
                mnuRachunekWWalucie.Enabled = true;
                btKilometrowka.Enabled = true;
                btNoty.Enabled = true;
                btKasa.Enabled = true;
                mnuProformaRachunek.Enabled = true;
                mnuProformawWalucie.Enabled = true;
                mnuProforma.Enabled = true;
                mnuDrukarkaFiskalna.Enabled = true;
            }
            else
            {
                // This branch runs for every PRO value other than 1, including 0 and any negative
                // value tested further down.
                mnuJPK.Enabled = false;
                mnuJPK_VAT.Enabled = false;
                mnuJPKV7.Enabled = false;
                mnuEpp.Enabled = false;
                mnuFormat3.Enabled = false;
                mnuPomocZdalna.Enabled = false;
                menuParagon.Enabled = false;
                mnuMarza.Enabled = false;
                mnuWDT.Enabled = false;
                mnuListaNot.Enabled = false;
                mnuFaktwwalucie.Enabled = false;
                menuRachunekUproszczony.Enabled = false;
                mnuRachunekWWalucie.Enabled = false;
                btKilometrowka.Enabled = false;
                btNoty.Enabled = false;
                btKasa.Enabled = false;
                mnuProformaRachunek.Enabled = false;
                mnuProformawWalucie.Enabled = false;
                mnuProforma.Enabled = false;
            }

            // The CMR module flag switches four items together: the new and list entries for CMR
            // and for export confirmations.
            if (mDanePodstawowe.modulCMR == 1)
            {
                mnuNowaCMR.Enabled = true;
                mnuListaCMR.Enabled = true;
                mnuNowePotwierdzenieWywozu.Enabled = true;
                mnuListaPotwierdzenWywozu.Enabled = true;
            }
            else
            {
                mnuNowaCMR.Enabled = false;
                mnuListaCMR.Enabled = false;
                mnuNowePotwierdzenieWywozu.Enabled = false;
                mnuListaPotwierdzenWywozu.Enabled = false;
            }

            if (mDanePodstawowe.modulWZ == 1)
            {
                mnuNowaWZ.Enabled = true;
                mnuListaWZ.Enabled = true;

            }
            else
            {
                mnuNowaWZ.Enabled = false;
                mnuListaWZ.Enabled = false;

            }

            // The else branch disables only orders, offers and inventory. The JPK and EPP export
            // items are disabled by the PRO branch above, not here.
            if (mDanePodstawowe.PROPLUS == 1)
            {
                mnuJPK_VAT.Enabled = true;
                mnuJPKV7.Enabled = true;
                mnuEpp.Enabled = true;
                mnuFormat3.Enabled = true;
                mnuZamowienie.Enabled = true;
                mnuOferty.Enabled = true;
                mnuOferta.Enabled = true;
                mnuListaOfert.Enabled = true;
                mnuInwentaryzacja.Enabled = true;
                mnuZaliczka.Enabled = true;
            }
            else
            {
                mnuZamowienie.Enabled = false;
                mnuInwentaryzacja.Enabled = false;
                mnuOferta.Enabled = false;
                mnuListaOfert.Enabled = false;
            }

            // The KSeF invoice lists need both PROPLUS equal to 1 and KSeF switched on. Each list
            // has a main-menu item and a context-menu item, and the two are always set to the same
            // value.
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.czyWlaczonyKSeF == true)
            {
                mnuListaFakturZakupowychKSeF.Enabled = true;
                conMenuListaFakturZakupowychKSeF.Enabled = true;

                mnuListaFakturPodmiotuInnegoKSeF.Enabled = true;
                conMenuListaFakturPodmiotuInnegoKSeF.Enabled = true;

                mnuListaFakturSprzedazowychKSeF.Enabled = true;
                conMenuListaFakturSprzedazowychKSeF.Enabled = true;

            }
            else
            {
                mnuListaFakturZakupowychKSeF.Enabled = false;
                conMenuListaFakturZakupowychKSeF.Enabled = false;

                mnuListaFakturPodmiotuInnegoKSeF.Enabled = false;
                conMenuListaFakturPodmiotuInnegoKSeF.Enabled = false;

                mnuListaFakturSprzedazowychKSeF.Enabled = false;
                conMenuListaFakturSprzedazowychKSeF.Enabled = false;
            }
            mnuAktualizacja.Enabled = true;
            mnuZdalnySql.Visible = true;
            mnuPasek1.Visible = true;
            // The nested tests together mean that export is disabled only when PRO is exactly 0. A
            // negative PRO passes the outer test but not the inner one.
            if (mDanePodstawowe.PRO <= 0)
            {
                if (mDanePodstawowe.PRO == 0)
                {
                    mnuEksport.Enabled = false;
                    mnuPasekEx.Enabled = false;
                }
            }

            // When a MySQL database name is configured, the change-database and find-database
            // items are hidden. The later blocks that could show them again require MySql to be 0,
            // so they stay hidden in this setup.
            if (mDanePodstawowe.MySql == 1)
            {
                if (mDanePodstawowe.MySql_NazwaBazy != "")
                {
                    mnuZmian.Visible = false;
                    mnuZnajdzBaze.Visible = false;
                }
            }

            mnuZdalnySql.Enabled = true;
            if (mDanePodstawowe.PRO > 0)
            {
                mnuZamianaHasla.Visible = true;
                // Looks up the current user by the id stored in mDanePodstawowe. That user's admin
                // flag decides whether user management, export, import and database repair are
                // visible.
                cUzytkownik Uzytkownik = new cUzytkownik();
                Uzytkownik.CzyJestID(mDanePodstawowe.idUzytkownik);
                if (Uzytkownik.admin == 1)
                {
                    mnuUzytkownicy.Visible = true;
                    mnuEksport.Visible = true;
                    mnuPasekEx.Visible = true;
                    mnuImport.Visible = true;
                    // Changing the database is offered to an admin only for a LAN setup without
                    // MySQL.
                    if (mDanePodstawowe.LAN > 0 && mDanePodstawowe.MySql == 0)
                    {
                        mnuZmian.Visible = true;
                    }

                    if (mDanePodstawowe.MySql == 0)
                    {
                        mnuNaprawaBazy.Visible = true;
                    }
                }
                else
                {
                    mnuEksport.Visible = false;
                    mnuPasekEx.Visible = false;
                    mnuUzytkownicy.Visible = false;
                    mnuImport.Visible = false;
                    mnuNaprawaBazy.Visible = false;
                }

                // Finding the database is offered only to a LAN client (Serwer 0) that does not
                // use MySQL, whether or not the user is an admin.
                if (mDanePodstawowe.LAN > 0 && mDanePodstawowe.MySql == 0 && mDanePodstawowe.Serwer == 0)
                {
                    mnuZnajdzBaze.Visible = true;
                }
            }

            // This test uses PROPLUS > 0, while most others use == 1, so any positive PROPLUS
            // value enables traders and purchases here.
            if (mDanePodstawowe.PROPLUS > 0)
            {
                mnuListaHandlowcow.Enabled = true;
                btZakupy.Enabled = true;
            }
            else
            {
                mnuListaHandlowcow.Enabled = false;
                mnuListaZakupow.Enabled = false;
                mnuNowyZakup.Enabled = false;
                // The suffix is removed before it is appended, so running this method again does
                // not double it. For example, "Zakupy (w Pro+)" becomes "Zakupy" and then gets the
                // suffix back. When MF is 2 the suffix is removed and not added again.
                mnuHandlowcy.Text = mnuHandlowcy.Text.Replace(" (w Pro+)", "") + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                mnuZakupy.Text = mnuZakupy.Text.Replace(" (w Pro+)", "") + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                btKasa.Text = "Kasa";
            }


            if (mDanePodstawowe.PRO == 1)
            {

                // The background image is kept only when MF is 2 and the copy is a trial. Every
                // other PRO case clears it.
                if (mDanePodstawowe.MF != 2 || (mDanePodstawowe.Trial == 0 && mDanePodstawowe.MF == 2))
                {
                    this.BackgroundImage = null;
                }

                menuGw.Enabled = true;

                mnuKasa.Enabled = true;
                mnuListaKP.Enabled = true;
                mnuListaFinanse.Enabled = true;
                // A non-trial PRO license changes the activation item into "enter a new code". It
                // also shows module activation, except when MF is 2.
                if (mDanePodstawowe.Trial == 0)
                {
                    mnuAktywacja.Text = "Wprowadź nowy kod aktywacyjny";
                    if (mDanePodstawowe.MF != 2)
                    {
                        mnuAktywujModuly.Visible = true;
                    }
                }
                menuParagon.Enabled = true;
                if (mDanePodstawowe.Trial == 0)
                {
                    mnuDeaktywacja.Visible = true;
                }
            }
            else
            {
                mnuListaFinanse.Enabled = false;
                mnuListaKP.Enabled = false;
                // Appends the suffix to the current text without removing an existing one first,
                // and only when MF is not 2.
                mnuKasa.Text = mnuKasa.Text + (mDanePodstawowe.MF != 2 ? " (w Pro+)" : "");
                menuGw.Enabled = false;
            }

            // The mileage-log, cost, vehicle and route items follow PRO equal to 1 as one group.
            if (mDanePodstawowe.PRO == 1)
            {
                menuKlKilometrowka.Enabled = true;
                menuKlKoszty.Enabled = true;
                menuKlPojazdy.Enabled = true;
                menuKlTrasy.Enabled = true;
            }
            else
            {
                menuKlKilometrowka.Enabled = false;
                menuKlKoszty.Enabled = false;
                menuKlPojazdy.Enabled = false;
                menuKlTrasy.Enabled = false;
            }
            // Reads the last document issue date and stores its year and month in rok and miesiac.
            // The current year and month go into rok2 and miesiac2. These form fields are shared
            // with other members of the class.
            cDok fDok = new cDok();
            DateTime data;
            data = fDok.OstatniaDataWystwienia();
            rok = Convert.ToDateTime(data).Year;
            rok2 = DateTime.Now.Year;

            miesiac = Convert.ToDateTime(data).Month;
            miesiac2 = DateTime.Now.Month;
            // Enables the purchase and trader items again for a positive PROPLUS, and this time
            // also enables the mnuZakupy parent item.
            if (mDanePodstawowe.PROPLUS > 0)
            {
                mnuListaHandlowcow.Enabled = true;
                mnuZakupy.Enabled = true;
                btZakupy.Enabled = true;
            }

            // With PROPLUS 1 and finance switched on, the query loads every financial document but
            // only its row count is used. The KP list is shown when at least one such document
            // exists, and the finance list is always shown in this case.
            if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse == true)
            {
                if (mDanePodstawowe.mDB.rs_dataset("select id,nazwa,sprz as data,nazwak as kontrahent,nip,brutto from dok where typ in (" + cTypDokZapytanieSelect.Finansowe + ") order by sprz desc, nr desc ").Tables[0].Rows.Count > 0)
                {

                    mnuListaKP.Visible = true;
                }

                mnuListaFinanse.Visible = true;
            }
            else
            {
                // The right-hand part of this test cannot be true here, because that combination
                // takes the branch above, so in practice the test is PRO == 1. For example, with
                // PRO 1 and PROPLUS 0 the KP list is shown and renamed, and the finance list is
                // hidden.
                if (mDanePodstawowe.PRO == 1 || (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse == true))
                {
                    mnuListaKP.Visible = true;
                    mnuListaKP.Text = "Lista dokumentów KP";
                    mnuListaFinanse.Visible = false;
                }
            }

        }

        /// <summary>
        /// Checks the license key only for a licensed PRO install with MF other than 2. In all
        /// other cases nothing is checked.
        /// </summary>
        private void SpawdzCzyKluczJestWlaczony()
        {
            if (mDanePodstawowe.PRO > 0 && mDanePodstawowe.MF !=2)
            {
                mDanePodstawowe.SpawdzCzyKluczJestWlaczony();
            }
        }

        /// <summary>
        /// Loads the first company record and decides whether the first-start wizard is needed. An
        /// exception while reading is ignored, so the czyPoczatek test still runs on whatever state
        /// cFirma was left in. It also assigns the Firma field that later methods use.
        /// </summary>
        private void SpawdzenieCzyPierwszeUruchomienie()
        {


            Firma = new cFirma();
            try
            {
                Firma.pierwszyRekord();
            }
            catch
            {
            }

            if (Firma.czyPoczatek() == true)
            {
                // The splash window is closed before the modal wizard opens, with this form as the
                // wizard's owner.
                flashWindow.Close();
                var fPierwszeUruchomienie = new Operacje.fPierwszeUruchomienie();
                fPierwszeUruchomienie.ShowDialog(this);
                // The wizard's TypOtwarcia decides what happens next. A value of 1 continues with
                // the default settings, and 0 or any other value ends the process with exit code
                // 1.
                if (fPierwszeUruchomienie.TypOtwarcia == 0)
                {
                    //wyjscie i zamkniecie programu
                    Environment.Exit(1);
                }
                else if (fPierwszeUruchomienie.TypOtwarcia == 1)
                {
                    // Writes default print settings: the copy and original counts go to
                    // mParametry, and four margin sets go to oSettings. The sets are the plain
                    // names plus the names ending in d, r and p, each side set to 100.
                    mDanePodstawowe.mParametry.Zapisz("kopii", 1, 0);
                    mDanePodstawowe.mParametry.Zapisz("orginal", 0, 0);
                    mDanePodstawowe.oSettings.Zapisz("lewymargin", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("prawymargin", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("goramargin", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("dolmargin", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("lewymargind", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("prawymargind", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("goramargind", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("dolmargind", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("lewymarginr", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("prawymarginr", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("goramarginr", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("dolmarginr", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("lewymarginp", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("prawymarginp", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("goramarginp", 100, 0);
                    mDanePodstawowe.oSettings.Zapisz("dolmarginp", 100, 0);
                    // The oSettings values are written out by SaveWriter after all the margin
                    // calls. Values stored after this call would need another SaveWriter call.
                    mDanePodstawowe.oSettings.SaveWriter();
                    fPierwszeUruchomienie.Dispose();
                    fPierwszeUruchomienie = null;
                    // The wizard is disposed and the reference cleared before a forced collection,
                    // so its resources are released before the main window continues.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else
                {
                    //wyjscie i zamkniecie programu
                    Environment.Exit(1);
                }
                return;
            }
        }

        /// <summary>
        /// KSeF session status is loaded only when a user token is present. A null or empty token
        /// skips it without any message.
        /// </summary>
        private void Ksef()
        {
            if (string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
            {
                return;
            }

            WczytanieStatusowSesjiOgolnejKSeF();
        }

        /// <summary>
        /// Runs as async void, so the caller continues at once and cannot await the result or see
        /// its errors. The work runs on a thread-pool thread, and the KSeF flag is checked there.
        /// Every exception from cZarzadzanieKSef is caught and discarded.
        /// </summary>
        private async void WczytanieStatusowSesjiOgolnejKSeF()
        {
            await Task.Run(() =>
            {
                if (mDanePodstawowe.czyWlaczonyKSeF)
                {
                    try
                    {
                        cZarzadzanieKSef zarzadzanieKSef = new cZarzadzanieKSef();
                        zarzadzanieKSef.WszytanieStatusowSesjiOgolnej();
                    }
                    catch (Exception)
                    {
                    }
                }
            });
        }

        /// <summary>
        /// Closes the user's KSeF session synchronously on the calling thread when KSeF is switched
        /// on. Any exception is discarded, so the calling code continues even if the close fails.
        /// </summary>
        private void ZamknijSesjeInteraktywnaKSeF()
        {
            if (mDanePodstawowe.czyWlaczonyKSeF)
            {
                try
                {
                    cZarzadzanieKSef zarzadzanieKSef = new cZarzadzanieKSef();
                    zarzadzanieKSef.ZamknijSesjeUzytkownika();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Makes sure the archive, e-invoice and report folders exist under the path from
        /// SciezkaDoPlikow. Directory.CreateDirectory also creates missing parent folders and does
        /// nothing for a folder that already exists. The path is built by string concatenation with
        /// a forward slash.
        /// </summary>
        private static void UtworzenieLoklanychFolderow()
        {
            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");
            }

            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/eFaktury"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/eFaktury");
            }

            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty");
            }

            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury");
            }

            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/cmr"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/cmr");
            }

            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy");
            }

            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty");
            }
        }

        /// <summary>
        /// Builds the window title in stages, and each later assignment replaces the earlier one.
        /// First the PRO text, then the LAN variant, then the PRO+ text and its LAN variant, then
        /// the trial or Lite text. The KSeF environment suffix is appended at the very end. For PRO
        /// 0 only the later stages can set the title.
        /// </summary>
        private void NazwaProgramuNaBelce()
        {
            string MF = "";
            int dPozostalo;

            if (mDanePodstawowe.PRO == 1)
            {
                Firma.Odswiez();
                // The MySQL part reads "(MySQL)" when the server is "localhost" and "(chmura)" for
                // any other server, and is empty when MySQL is not used.
                Text = mDanePodstawowe.NazwaProgramu + " Pro " + (mDanePodstawowe.MySql == 1 ? (mDanePodstawowe.MySql_Server == "localhost" ? "(MySQL) " : "(chmura) ") : "") + "wersja " + Application.ProductVersion + ", licencja dla: " + mDanePodstawowe.LicFirma;
                if (mDanePodstawowe.LAN > 0)
                {
                    if (mDanePodstawowe.Serwer == 0)
                    {
                        Text = mDanePodstawowe.NazwaProgramu + " Pro Lan (" + (mDanePodstawowe.MySql == 1 ? (mDanePodstawowe.MySql_Server == "localhost" ? "MySQL" : "chmura") : "klient") + ") wersja " + Application.ProductVersion + ", licencja dla: " + mDanePodstawowe.LicFirma;
                    }
                    else
                    {
                        Text = mDanePodstawowe.NazwaProgramu + "  Pro Lan (serwer) wersja " + Application.ProductVersion + ", licencja dla: " + mDanePodstawowe.LicFirma;
                    }
                }

                if (mDanePodstawowe.PROPLUS > 0)
                {
                    Text = mDanePodstawowe.NazwaProgramu + " Pro+ " + (mDanePodstawowe.MySql == 1 ? (mDanePodstawowe.MySql_Server == "localhost" ? "(MySQL) " : "(chmura) ") : "") + "wersja " + Application.ProductVersion + ", licencja dla: " + mDanePodstawowe.LicFirma;
                    if (mDanePodstawowe.LAN > 0)
                    {
                        if (mDanePodstawowe.Serwer == 0)
                        {
                            string MF2 = "";
                            if (mDanePodstawowe.MF == 2)
                            {
                                MF = "";
                                // The subscription text is added only when the license data has an
                                // empty err. Otherwise MF2 stays empty and the title shows no end
                                // date.
                                if (mDanePodstawowe.DaneOLicencjiMc.err == "")
                                {
                                    // The current date is passed through ToShortDateString and
                                    // parsed back to drop the time of day, so the difference is a
                                    // whole number of days. For example, a data_do ten days ahead
                                    // gives "pozostało 10 dni". A data_do in the past gives a
                                    // negative count.
                                    DateTime currentDate = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                                    var dataDo = Convert.ToDateTime(mDanePodstawowe.DaneOLicencjiMc.data_do);
                                    
                                    TimeSpan selectedTime = dataDo - currentDate;

                                    MF2 = " -  abonament do " + mDanePodstawowe.DaneOLicencjiMc.data_do + " pozostało " + selectedTime.Days.ToString() + " dni";
                                }
                            }
                            else
                            {
                                // When MF is not 2 the edition label " Pro+ Lan" is used. For MF 2
                                // the label is empty and the subscription text is shown instead.
                                MF = " Pro+ Lan";
                            }
                            Text = mDanePodstawowe.NazwaProgramu + MF + " (" + (mDanePodstawowe.MySql == 1 ? "chmura" : "klient") + ") wersja " + Application.ProductVersion + MF2 + ", licencja dla: " + mDanePodstawowe.LicFirma;
                        }
                        else
                        {
                            string MF2 = "";
                            if (mDanePodstawowe.MF == 2)
                            {
                                MF = "";
                                if (mDanePodstawowe.DaneOLicencjiMc.err == "")
                                {
                                    DateTime currentDate = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                                    var dataDo = Convert.ToDateTime(mDanePodstawowe.DaneOLicencjiMc.data_do);
                                    
                                    TimeSpan selectedTime = dataDo - currentDate;

                                    MF2 = " - abonament do " + mDanePodstawowe.DaneOLicencjiMc.data_do + " pozostało " + selectedTime.Days.ToString() + " dni";
                                }
                            }
                            else
                            {
                                MF = " Pro+ Lan";
                            }
                            Text = mDanePodstawowe.NazwaProgramu + MF + " (serwer) wersja " + Application.ProductVersion + MF2 + ", licencja dla: " + mDanePodstawowe.LicFirma;
                        }
                    }
                }
            }

            // The trial and Lite titles are applied when trial days remain, when PRO is 0, or when
            // MF is 2 without PROPLUS. Inside that block, Trial 1 picks the text by Trial2: 0
            // gives Pro Trial (or the free edition for MF 2), 1 gives Pro+ Trial and 2 gives the
            // LAN trial. Otherwise PRO 0 gives Lite.
            dPozostalo = cTrial.PozostaloDni();
            if (dPozostalo > 0 || mDanePodstawowe.PRO == 0 || (mDanePodstawowe.MF == 2 && mDanePodstawowe.PROPLUS == 0))
            {
                if (mDanePodstawowe.Trial == 1)
                {
                    if (mDanePodstawowe.Trial2 == 0)
                    {
                        if (mDanePodstawowe.MF == 2)
                        {
                            Text = mDanePodstawowe.NazwaProgramu + " darmowa " + (mDanePodstawowe.MySql == 1 ? "(chmura) " : "") + "wersja " + Application.ProductVersion;
                        }
                        else
                        {
                            Text = mDanePodstawowe.NazwaProgramu + " Pro Trial " + (mDanePodstawowe.MySql == 1 ? "(chmura) " : "") + "wersja " + Application.ProductVersion + ". Pozostało " + dPozostalo.ToString() + " dni testowej wersji.";
                        }
                    }
                    else if (mDanePodstawowe.Trial2 == 1)
                    {
                        Text = mDanePodstawowe.NazwaProgramu + " Pro+ Trial " + (mDanePodstawowe.MySql == 1 ? "(chmura) " : "") + "wersja " + Application.ProductVersion + ". Pozostało " + dPozostalo.ToString() + " dni testowej wersji.";
                    }
                    else if (mDanePodstawowe.Trial2 == 2)
                    {
                        // For the LAN trial, Serwer 0 marks a client ("chmura" with MySQL,
                        // otherwise "klient"), and any other value marks the server.
                        if (mDanePodstawowe.Serwer == 0)
                        {
                            if (mDanePodstawowe.MF == 2)
                            {
                                MF = "";
                            }
                            else
                            {
                                MF = " Pro+ Lan";
                            }
                            Text = mDanePodstawowe.NazwaProgramu + MF + " Trial (" + (mDanePodstawowe.MySql == 1 ? "chmura" : "klient") + ") wersja " + Application.ProductVersion + ". Pozostało " + dPozostalo.ToString() + " dni testowej wersji.";
                        }
                        else
                        {
                            if (mDanePodstawowe.MF == 2)
                            {
                                MF = "";
                            }
                            else
                            {
                                MF = " Pro+ Lan";
                            }

                            Text = mDanePodstawowe.NazwaProgramu + MF + " Trial (serwer) wersja " + Application.ProductVersion + ". Pozostało " + dPozostalo.ToString() + " dni testowej wersji.";
                        }
                    }
                }
                else if (mDanePodstawowe.PRO == 0)
                {
                    Text = mDanePodstawowe.NazwaProgramu + " Lite " + (mDanePodstawowe.MySql == 1 ? "(chmura) " : "") + "wersja " + Application.ProductVersion;
                }
            }

            // The KSeF environment suffix is added only for PRO 1 with KSeF switched on, and only
            // for environment values 1 and 2. Other values add nothing.
            if (mDanePodstawowe.PRO == 1 && mDanePodstawowe.czyWlaczonyKSeF)
            {
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                {
                    Text += " (KSeF - środowisko testowe)";
                }
                if (mDanePodstawowe.SrodowiskoKSeF == 2)
                {
                    Text += " (KSeF - środowisko demonstacyjne)";
                }
            }
        }
        /// <summary>
        /// Chooses the icon scaling for MDI child menus. High contrast always uses 16×16. Otherwise
        /// a system small-icon width above 16, for example 20, selects 24×24, and anything else
        /// selects 16×16. It then loads the toolbar button images by name.
        /// </summary>
        private void IkonyNaPrzyciskach()
        {
            if (SystemInformation.HighContrast == true)
            {
                mnuIconsChildMDI.ImageScalingSize = new Size(16, 16);
            }
            else
            {
                if (SystemInformation.SmallIconSize.Width > 16)
                {
                    mnuIconsChildMDI.ImageScalingSize = new Size(24, 24);
                }
                else
                {
                    mnuIconsChildMDI.ImageScalingSize = new Size(16, 16);
                }
            }
            btDokumenty.Image = cFunkcje.Icona("icon_sprzedaz");
            btKontrahenci.Image = cFunkcje.Icona("icon_kontrahenci");
            btTowary.Image = cFunkcje.Icona("icon_towary");
            btZakupy.Image = cFunkcje.Icona("icon_zakupy");
            btKSeF.Image = cFunkcje.Icona("icon_ksef");
            btKilometrowka.Image = cFunkcje.Icona("icon_kilometrowka");
            btPrzelewy.Image = cFunkcje.Icona("icon_przelewy");
            btKasa.Image = cFunkcje.Icona("icon_kasa");
            btNoty.Image = cFunkcje.Icona("icon_noty");
        }

        /// <summary>
        /// When MF is 2, the recommended CMR, WZ and cloud items are hidden. For any other MF value
        /// they keep their current visibility.
        /// </summary>
        private void PokazywanieMenuPolecamy()
        {
            if (mDanePodstawowe.MF == 2)
            {
                mnuPolecamyCMR.Visible = false;
                mnuPolecamyWZ.Visible = false;
                mnuPolecamyChmura.Visible = false;
            }
        }

        /// <summary>
        /// For MF 1 only, turns the button panel into a top bar and lays out nine equal buttons,
        /// all scaled by j. Each button is 80×58 with its image above its text, and the buttons
        /// start at x = 4 with a step of 86 (4, 90, 176 … 692). For example, j = 1.5 gives 120×87
        /// buttons, a panel height of 94 (the cast truncates 94.5) and a second button at x = 135.
        /// </summary>
        private void PrzyciskiNaGorzeDlaMF()
        {
            if (mDanePodstawowe.MF == 1)
            {
                float j;
                j = mDanePodstawowe.CalculateScaleFactor(this);
                btMinMax.Visible = false;
                PanelDF.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                PanelDF.Dock = DockStyle.Top;
                PanelDF.Height = (int)(63f * j);
                btDokumenty.Width = (int)(80f * j);
                btDokumenty.Height = (int)(58f * j);
                // The other buttons copy size, alignment and anchor from btDokumenty, so
                // btDokumenty must be set before these copies.
                btZakupy.Size = btDokumenty.Size;
                btKSeF.Size = btDokumenty.Size;
                btTowary.Size = btDokumenty.Size;
                btKontrahenci.Size = btDokumenty.Size;
                btKasa.Size = btDokumenty.Size;
                btNoty.Size = btDokumenty.Size;
                btKilometrowka.Size = btDokumenty.Size;
                btPrzelewy.Size = btDokumenty.Size;
                btDokumenty.ImageAlign = ContentAlignment.TopCenter;
                btZakupy.ImageAlign = btDokumenty.ImageAlign;
                btKSeF.ImageAlign = btDokumenty.ImageAlign;
                btTowary.ImageAlign = btDokumenty.ImageAlign;
                btKontrahenci.ImageAlign = btDokumenty.ImageAlign;
                btKasa.ImageAlign = btDokumenty.ImageAlign;
                btNoty.ImageAlign = btDokumenty.ImageAlign;
                btKilometrowka.ImageAlign = btDokumenty.ImageAlign;
                btPrzelewy.ImageAlign = btDokumenty.ImageAlign;
                btDokumenty.TextAlign = ContentAlignment.BottomCenter;
                btZakupy.TextAlign = btDokumenty.TextAlign;
                btKSeF.TextAlign = btDokumenty.TextAlign;
                btTowary.TextAlign = btDokumenty.TextAlign;
                btKontrahenci.TextAlign = btDokumenty.TextAlign;
                btKasa.TextAlign = btDokumenty.TextAlign;
                btNoty.TextAlign = btDokumenty.TextAlign;
                btKilometrowka.TextAlign = btDokumenty.TextAlign;
                btPrzelewy.TextAlign = btDokumenty.TextAlign;
                btDokumenty.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                btZakupy.Anchor = btDokumenty.Anchor;
                btKSeF.Anchor = btDokumenty.Anchor;
                btTowary.Anchor = btDokumenty.Anchor;
                btKontrahenci.Anchor = btDokumenty.Anchor;
                btKasa.Anchor = btDokumenty.Anchor;
                btNoty.Anchor = btDokumenty.Anchor;
                btKilometrowka.Anchor = btDokumenty.Anchor;
                btPrzelewy.Anchor = btDokumenty.Anchor;
                btDokumenty.Location = new Point((int)(4f * j), (int)(3f * j));
                btZakupy.Location = new Point((int)(90f * j), (int)(3f * j));
                btKSeF.Location = new Point((int)(176f * j), (int)(3f * j));
                btTowary.Location = new Point((int)(262f * j), (int)(3f * j));
                btKontrahenci.Location = new Point((int)(348f * j), (int)(3f * j));
                btKasa.Location = new Point((int)(434f * j), (int)(3f * j));
                btNoty.Location = new Point((int)(520f * j), (int)(3f * j));
                btKilometrowka.Location = new Point((int)(606f * j), (int)(3f * j));
                btPrzelewy.Location = new Point((int)(692f * j), (int)(3f * j));
                // The exchange-rate label and grid are hidden in this layout.
                lblKurs.Visible = false;
                gridKurs.Visible = false;
            }
        }
        /// <summary>
        /// Restores a usable default size when the window is collapsed, with all limits scaled by
        /// j. A width at or below 200·j becomes 950·j, and a height at or below 50·j becomes 740·j.
        /// For example, with j = 1 a width of 180 becomes 950, while a width of 201 is left
        /// unchanged.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float j = mDanePodstawowe.CalculateScaleFactor(this);

            if (Width <= ((int)(200f * j)))
            {
                Width = ((int)(950f * j));
            }

            if (Height <= ((int)(50f * j)))
            {
                Height = ((int)(740f * j));
            }
        }

        /// <summary>
        /// Returns null when nothing usable comes back: rate download switched off, empty response,
        /// an empty list, or any exception. Otherwise returns an anonymous object with "data"
        /// (publication date) and "kursy" (a two-column table of currency code and mid rate), so
        /// callers must read it by member name.
        /// </summary>
        private object PobierzKursyNbp()
        {
            // Blocks whichever thread calls it for three seconds before any work starts.
            Thread.Sleep(3000);

            // The table has two string columns, currency code and rate, and those are the columns
            // callers read. The table name is not used anywhere else here.
            DataTable oTable = new DataTable("Customers");
            DataColumn kolumnaWaluta = new DataColumn("waluta");
            DataColumn kolumnaKurs = new DataColumn("kurs");
            // Sets the start date sent to the service to seven days before now. It is written as
            // year-month-day without zero padding, so a single-digit month or day stays one digit.
            DateTime dKursValidFrom = DateTime.Now.AddDays(-7);

            oTable.Columns.Add(kolumnaWaluta);
            oTable.Columns.Add(kolumnaKurs);

            cFirma fFirma = new cFirma();
            string numerSeryjny = "";
            try
            {
                // Reads the BIOS serial number through WMI and keeps the first non-null value. Any
                // WMI failure leaves the serial as an empty string.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(new SelectQuery("select * from Win32_Bios"));
                foreach (ManagementBaseObject bios in searcher.Get())
                {
                    numerSeryjny = bios["SerialNumber"] as string;
                    if (numerSeryjny != null)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }

            IPGlobalProperties wlasciwosciSieci = IPGlobalProperties.GetIPGlobalProperties();
            // Builds a comma-separated list of the currency codes in this dictionary, walking
            // records until czyPoczatek reports true. An exception part-way through keeps the
            // codes collected so far.
            cSlownik slownikWalut = new cSlownik(4);
            string waluty = "";
            try
            {
                slownikWalut.Odswiez();
                slownikWalut.pierwszyRekord();
                while (!slownikWalut.czyPoczatek())
                {
                    if (waluty != "")
                    {
                        waluty += ",";
                    }
                    waluty += slownikWalut.kod;
                    slownikWalut.nastepnyRekord();
                }
            }
            catch
            {
            }

            // Joins the request fields with ";;": start date, a fixed marker, currency list, the
            // company NIP (or REGON when NIP is empty), the PRO/PROPLUS/LAN flags, version, BIOS
            // serial, host name, license key and product name. The result is encrypted with the
            // stored key and IV, then Base64-encoded.
            string parametr = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(dKursValidFrom.Year.ToString() + "-" + dKursValidFrom.Month.ToString() + "-" + dKursValidFrom.Day.ToString() + ";;A;;" + waluty + ";;" + (fFirma.nip != "" ? fFirma.nip : fFirma.regon) + ";;" + mDanePodstawowe.PRO.ToString() + "," + mDanePodstawowe.PROPLUS.ToString() + "," + mDanePodstawowe.LAN.ToString() + ",0;;" + Application.ProductVersion + ";;" + numerSeryjny + ";;" + wlasciwosciSieci.HostName + ";;" + mDanePodstawowe.licKlucz + ";;" + Application.ProductName, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
            ServicePointManager.Expect100Continue = true;
            // Adds TLS 1.2 and 1.3 with a bitwise OR, so protocols that were already allowed stay
            // enabled for the whole process.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            // The service address is passed through AdresUslugi before use.
            string adres = mDanePodstawowe.AdresUslugi("https://www.kursy-walut.example/nbp/akt/df_lista.php?s=" + parametr);

            List<Kurs> kursy = new List<Kurs>();
            try
            {
                // When rate download is switched off, kursy stays empty, the block below is
                // skipped and the method returns null.
                if (mDanePodstawowe.czyKursNBP)
                {
                    using (WebClient klient = new WebClient())
                    {
                        string odpowiedz = klient.DownloadString(adres);
                        if (odpowiedz != "")
                        {
                            // If the body is the JSON literal null, deserialization returns null.
                            // The Count check then throws, and the catch turns that into a null
                            // result.
                            kursy = JsonConvert.DeserializeObject<List<Kurs>>(odpowiedz);
                        }
                    }
                }

                string dataPublikacji = "";
                DataRow oRow = null;
                if (kursy.Count > 0)
                {
                    // Skips entries with an empty mid rate. The first entry that has a rate fixes
                    // the publication date, and only entries with that same date become rows. For
                    // example, entries USD/D1, EUR/D1 and USD/D2 give two rows dated D1.
                    foreach (Kurs kurs in kursy)
                    {
                        if (kurs.kurs_sredni != "")
                        {
                            if (dataPublikacji == "")
                            {
                                dataPublikacji = kurs.data_publikacji;
                            }

                            if (dataPublikacji == kurs.data_publikacji)
                            {
                                oRow = oTable.NewRow();
                                oRow["waluta"] = kurs.kod_waluty.ToString();
                                oRow["kurs"] = kurs.kurs_sredni.ToString();
                                oTable.Rows.Add(oRow);
                            }
                        }
                    }

                    // A non-empty list whose entries all lack a mid rate still returns an object,
                    // with an empty date and an empty table.
                    return new { data = dataPublikacji, kursy = oTable };
                }
            }
            catch
            {
            }

            return null;
        }
        #region ZDARZENIA

        /// <summary>
        /// Opens the company data dialog modally. Afterwards it refreshes the shared Firma so later
        /// readers see the edited data, disposes the dialog, clears the mDane field and forces a
        /// collection.
        /// </summary>
        private void mnuDane_Click(object sender, EventArgs e)
        {
            mDane = new Operacje.Firma.fFirma();
            mDane.ShowDialog(this);
            Firma.Odswiez();
            mDane.Dispose();
            mDane = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void mnuTowar_Click(object sender, EventArgs e)
        {
            // The product form is owned by the window held in mDanePodstawowe._MDI rather than by
            // this instance.
            Towary.fTowar fTowar = new Towary.fTowar();
            fTowar.ShowDialog(mDanePodstawowe._MDI);
        }

        private void mnuKontrahent_Click(object sender, EventArgs e)
        {
            // Opens the contractor form modally, with this window as its owner.
            Kontrahenci.fKontrahent fKontrahent = new Kontrahenci.fKontrahent();
            fKontrahent.ShowDialog(this);
        }

        #endregion
    }
}
