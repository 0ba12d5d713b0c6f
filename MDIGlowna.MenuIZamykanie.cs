namespace ZaldeVel {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Summary description for MDIGlowna.
    /// </summary>
    internal sealed partial class MDIGlowna : System.Windows.Forms.Form {
        #region "Obs³uga grafiki przyciskow f1330"
        /// <summary>
        /// While the button is held down it shows the "2" image variant, and MouseUp restores the
        /// normal one. The same pairing is used for every button below.
        /// </summary>
        private void btTowary_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btTowary.Image = cFunkcje.Icona("icon_towary2");
        }
        
        private void btTowary_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btTowary.Image = cFunkcje.Icona("icon_towary");
        }
        
        private void btKontrahenci_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btKontrahenci.Image = cFunkcje.Icona("icon_kontrahenci2");
        }
        
        private void btKontrahenci_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btKontrahenci.Image = cFunkcje.Icona("icon_kontrahenci");
        }
        
        private void btKasa_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btKasa.Image = cFunkcje.Icona("icon_kasa2");
        }
        
        private void btKasa_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btKasa.Image = cFunkcje.Icona("icon_kasa");
        }
        
        private void btKilometrowka_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btKilometrowka.Image = cFunkcje.Icona("icon_kilometrowka2");
        }
        
        private void btKilometrowka_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btKilometrowka.Image = cFunkcje.Icona("icon_kilometrowka");
        }
        
        private void BtNoty_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btNoty.Image = cFunkcje.Icona("icon_noty2");
        }
        
        private void BtNoty_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btNoty.Image = cFunkcje.Icona("icon_noty");
        }
        
        private void btPrzelewy_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btPrzelewy.Image = cFunkcje.Icona("icon_przelewy2");
        }
        
        private void btPrzelewy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btPrzelewy.Image = cFunkcje.Icona("icon_przelewy");
        }
        #endregion
        
        #region "Obsluga MENU"
        /// <summary>
        /// The document type is looked up by its code, and its id is what the document form
        /// receives as Typ.
        /// </summary>
        private void mnuMarza_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("FM");
            int typFM = mtyp.id;

            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { MdiParent = this, Typ = typFM };
            fd.Show();
            fd.Focus();
            // Odpal runs only after the form has been given its parent, shown and focused, which
            // is the same order every new-document entry below uses.
            fd.Odpal();
        }
        
        private void mnuZamianaHasla_Click(object sender, System.EventArgs e) {
            Operacje.fZmianaHaslaUzytkownika fzmHaslo = new Operacje.fZmianaHaslaUzytkownika();
            fzmHaslo.Show();
        }
        
        /// <summary>
        /// The dialog starts at the current database path. Cancel leaves the path null, so nothing
        /// is saved and there is no restart.
        /// </summary>
        private void mnuZnajdzBaze_Click(object sender, System.EventArgs e) {
            string plik = null;
            plik = mDanePodstawowe.oSettings.Items["sciezka"].ToString();
            this.openMDB.FileName = plik;
            if ((this.openMDB.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                plik = this.openMDB.FileName;
            } else {
                plik = null;
            }

            // The new path is saved before the restart, so the next start opens the chosen
            // database.
            if (!string.IsNullOrEmpty(plik)) {
                mDanePodstawowe.oSettings.Items["sciezka"] = plik;
                mDanePodstawowe.oSettings.SaveWriter();
                cFunkcje.OknoWiadomosciInformacyjne("Zmieniono bazę danych. Program zostanie ponownie uruchomiony.");
                Program.ZamknijIUruchomPonownie();
            }
        }
            

        private void mnuUzytkownicy_Click(object sender, System.EventArgs e) {
            try {
                // The list window is kept in a field and reused. Once the user has closed it, it
                // is disposed and a fresh one is created. While the field is still null, reading
                // IsDisposed throws, and the catch creates the first window.
                if ((mListaUytkownikow.IsDisposed == true)) {
                    mListaUytkownikow.Dispose();
                    mListaUytkownikow = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    mListaUytkownikow = new ZaldeVel.Operacje.Uzytkownik.fListUsers();
                    mListaUytkownikow.MdiParent = this;
                    mListaUytkownikow.Show();
                }
                mListaUytkownikow.Show();
                mListaUytkownikow.Focus();
            } catch {
                mListaUytkownikow = new ZaldeVel.Operacje.Uzytkownik.fListUsers();
                mListaUytkownikow.MdiParent = this;
                mListaUytkownikow.Show();
            }
        }
        
        private void mnuDeaktywacja_Click(object sender, System.EventArgs e) {
            Oprogramie.fDeActivation fDeaktywuj = new Oprogramie.fDeActivation();
            fDeaktywuj.ShowDialog();
        }
        
        private void mnuListaZakupow_Click(object sender, System.EventArgs e) {
            // Returns without opening anything when the menu item is disabled, whatever raised the
            // click.
            if (!mnuListaZakupow.Enabled) return;

            try {
                if ((mListaDokZak.IsDisposed == true)) {
                    mListaDokZak.Dispose();
                    mListaDokZak = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    mListaDokZak = new ZaldeVel.Zakupy.fListaDokumentowZakupowych();
                    mListaDokZak.MdiParent = this;
                    mListaDokZak.Show();
                }
                mListaDokZak.Show();
                mListaDokZak.Focus();
            } catch {
                mListaDokZak = new ZaldeVel.Zakupy.fListaDokumentowZakupowych();
                mListaDokZak.MdiParent = this;
                mListaDokZak.Show();
            }
        }
        
        private void mnuNowyZakup_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("FZ");
            int typFZ = mtyp.id;

            // Wywolanie is set here to 1; other entries use 2, 3 or 0, and the value is passed
            // unchanged to the document form.
            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { Typ = typFZ, Wywolanie = 1, MdiParent = this };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }
        
        private void menuSasiadujaco_Click(object sender, System.EventArgs e) {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }
        
        private void MenuKaskada_Click(object sender, System.EventArgs e) {
            this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }

        private void MenuItem20_Click_1(object sender, System.EventArgs e) {
            this.ListaKP();
        }
        
        private void mnuProformaRachunek_Click(object sender, System.EventArgs e) {
            int typPRR = 0;

            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("PRR");
            typPRR = mtyp.id;


            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { MdiParent = this, Typ = typPRR };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }
        
        private void mnuProformawWalucie_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("PFW");
            int typPFW = mtyp.id;

            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { MdiParent = this, Typ = typPFW };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }
        
        private void mnuRachunekWWalucie_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("RAW");
            int typRAW = mtyp.id;

            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { MdiParent = this, Typ = typRAW };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }
        
        /// <summary>
        /// fServer sets mDanePodstawowe.Serwer, and the branch below depends on the value chosen
        /// there.
        /// </summary>
        private void mnuZmian_Click(object sender, System.EventArgs e) {
            string plik = null;
            plik = mDanePodstawowe.oSettings.Items["sciezka"].ToString();

            Operacje.fServer fs = new ZaldeVel.Operacje.fServer();
            fs.ShowDialog();
            if ((mDanePodstawowe.Serwer == 0)) {
                // The file name is cleared so the dialog does not suggest the previously used
                // database.
                this.openMDB.FileName = "";
                plik = "";
                if ((this.openMDB.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                    plik = this.openMDB.FileName;
                }
                // A cancelled or empty selection returns before anything is saved, leaving both
                // "sciezka" and "serwer" unchanged.
                if (string.IsNullOrEmpty(plik)) {
                    cFunkcje.OknoWiadomosciOstrzezenie("Nie znaleziono bazy danych. Nie można wykonać zmianu klient/serwer.");
                    return;
                }
                mDanePodstawowe.oSettings.Items["sciezka"] = plik;
                mDanePodstawowe.oSettings.SaveWriter();
            } else {
                // For non-zero Serwer, the path points to a fixed file in SciezkaDoPlikow chosen
                // by MF: 0 and 2 have their own files, and any other value uses the third.
                if (mDanePodstawowe.MF == 0) {
                    mDanePodstawowe.oSettings.Items["sciezka"] = mDanePodstawowe.SciezkaDoPlikow() + "\\zaldevel.mdb";
                } else if (mDanePodstawowe.MF == 2) {
                    mDanePodstawowe.oSettings.Items["sciezka"] = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturypro.mdb";
                } else {
                    mDanePodstawowe.oSettings.Items["sciezka"] = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturka.mdb";
                }
                mDanePodstawowe.oSettings.SaveWriter();
            }

            // "serwer" is stored only after the path has been saved, so the restart reads a
            // matching pair.
            mDanePodstawowe.oSettings.Items["serwer"] = mDanePodstawowe.Serwer;
            mDanePodstawowe.oSettings.SaveWriter();

            cFunkcje.OknoWiadomosciInformacyjne("Zmieniono typ programu. Program zostanie ponownie uruchomiony.");


            Program.ZamknijIUruchomPonownie();
        }
        
        private void mnuZamowienie_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("ZAM");
            int typZAM = mtyp.id;

            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { MdiParent = this, Typ = typZAM };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }

        #endregion
        
        #region "Strona glowna"

        private void btZakupy_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btZakupy.Image = cFunkcje.Icona("icon_zakupy2");
        }
        
        private void btZakupy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.btZakupy.Image = cFunkcje.Icona("icon_zakupy");
        }

        #endregion
        
        #region "Zamykanie Okna"
        private void MDIGlowna_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // When the flag is set, closing skips both the logout record and OtwarcieOknaKup.
            if (!wylaczPytanieOArchiwum)
            {
                cUzytkownik.ZapiszWylogowanie(mDanePodstawowe.idUzytkownik);
                ZaldeVel.Class.cTrial.OtwarcieOknaKup();
            }

        }

        /// <summary>
        /// The archive question is asked only for PRO == 1 with CzyArchiwizowac on and the flag
        /// off. In LAN mode a non-admin is asked only when bit 0x1 of p_USTAWIENIA is set;
        /// otherwise it is always asked.
        /// </summary>
        private void MDIGlowna_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Sprawdzanie czy okno archiwum ma się otworzyć
            if (mDanePodstawowe.PRO == 1 && mDanePodstawowe.CzyArchiwizowac && !wylaczPytanieOArchiwum)
            {
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_USTAWIENIA & 0x00000001) == 0x00000001)
                    {
                        // Cancel in the archive question keeps the program open.
                        if (!CzyWykonacArchiwumIZamknacProgram())
                            e.Cancel = true;
                    }
                }
                else if (!CzyWykonacArchiwumIZamknacProgram())
                {
                    e.Cancel = true;
                }
            }
            // Nothing below runs when closing was cancelled, so the window position, panel state
            // and KSeF session stay as they are while the window remains open.
            if (!wylaczPytanieOArchiwum && !e.Cancel)
            {
                ZaldeVel.Class.ObslugaFormy FNasza = new ZaldeVel.Class.ObslugaFormy(this, "");
                FNasza.ZapiszPozycji();
                try
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch
                {

                }

                // Failures while saving the panel state are swallowed so they cannot block
                // closing.
                try
                {
                    // The collapsed width is 54 scaled, e.g. 54 * 1.5 = 81. A wider panel is
                    // stored as expanded ("minmax" 0), and any other width as collapsed (1).
                    int defWidth = 54;
                    // Przelicz defaultową szerokość z uwzględnieniem skali
                    float scale = mDanePodstawowe.CalculateScaleFactor(this);
                    if (scale != 1)
                    {
                        defWidth = (int)(54 * scale);
                    }

                    if (PanelDF.Width > defWidth)
                        mDanePodstawowe.mParametry.Zapisz("minmax", 0, mDanePodstawowe.idUzytkownik);
                    else
                        mDanePodstawowe.mParametry.Zapisz("minmax", 1, mDanePodstawowe.idUzytkownik);

                    mDanePodstawowe.oSettings.SaveWriter();
                }
                catch
                {

                }

                // Zamknięcie sesji KSeF jeśli jest otwarta
                if (!string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
                {
                    // The KSeF session is closed only when a user token is present.
                    ZamknijSesjeInteraktywnaKSeF();
                }
            }

        }

        /// <summary>
        /// Returns false only for Cancel. Yes runs the archive dialog modally with
        /// zamykanieProgramu set and then returns true; No returns true without archiving.
        /// </summary>
        private static bool CzyWykonacArchiwumIZamknacProgram()
        {
            DialogResult czyArchiwum = cFunkcje.OknoWiadomosciPytanieIAnuluj("Czy chcesz wykonać archiwizację teraz?");
            if (czyArchiwum == DialogResult.Yes)
            {
                var archiwum = new ZaldeVel.Operacje.fArchiwum { zamykanieProgramu = true };
                archiwum.ShowDialog();
            }
            else if (czyArchiwum == DialogResult.Cancel)
            {
                return false;
            }
            return true;
        }
        #endregion
        
        #region "Minimalizacja i maksymalizacja MENU"
        /// <summary>
        /// min == 1 collapses the panel: captions are cleared, the width becomes 54 scaled and the
        /// rate table is hidden. Any other value expands it to 126 scaled. The cast truncates, e.g.
        /// 126 * 1.25 = 157.5 gives 157.
        /// </summary>
        private void MinMax(int min=0) {
            float scale;
            if (min==1) {
                this.btDokumenty.Text = "";
                this.btZakupy.Text = "";
                this.btKSeF.Text = "";
                this.btTowary.Text = "";
                this.btKontrahenci.Text = "";
                this.btKasa.Text = "";
                this.btPrzelewy.Text = "";
                this.btNoty.Text = "";
                this.btKilometrowka.Text = "";
                scale = mDanePodstawowe.CalculateScaleFactor(this);
                if (scale != 1) {
                    this.PanelDF.Width = (int)(54 * scale);
                }
                else {
                    this.PanelDF.Width = 54;
                }
                lblKurs.Visible = false;
                gridKurs.Visible = false;
                this.btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            } else {
                this.btDokumenty.Text = "Sprzedaż";
                this.btZakupy.Text = "Zakupy";
                this.btKSeF.Text = "KSeF";
                this.btTowary.Text = "Towary";
                this.btKontrahenci.Text = "Kontrahenci";
                // The caption reads "Finanse" only when PROPLUS > 0 and WlaczFinanse is on;
                // otherwise it reads "Kasa".
                if (mDanePodstawowe.PROPLUS > 0 && mDanePodstawowe.WlaczFinanse == true) {
                    this.btKasa.Text = "Finanse";
                } else {
                    this.btKasa.Text = "Kasa";
                }
                this.btNoty.Text = "Noty";
                this.btPrzelewy.Text = "Przelewy";
                this.btKilometrowka.Text = "Kilometrówka";
                scale = mDanePodstawowe.CalculateScaleFactor(this);
                if (scale !=1) {
                    this.PanelDF.Width = (int)(126 * scale);
                }
                else {
                    this.PanelDF.Width = 126;
                }
                // This must come after the captions are set, because WlaczWidocznoscKursow refuses
                // to show the rates while btDokumenty.Text is empty.
                WlaczWidocznoscKursow();
                this.btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Pokazywanie kursow jeśli wszystko poprawne i ustawienia pozwalają
        /// </summary>
        private void WlaczWidocznoscKursow()
        {            
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            // The grid is placed 16 scaled pixels below the top of the label each time, e.g. 16 *
            // 1.5 = 24.
            gridKurs.Top = lblKurs.Top + (int)(16 * scale);

            // Rates stay hidden while the label still holds only "Z dnia: " with no date, or while
            // the panel is collapsed. This method only shows them, never hides them.
            if (lblKurs.Text != "Z dnia: " && btDokumenty.Text != "")
            {
                lblKurs.Visible = true;
                gridKurs.Visible = true;
            }
        }
        
        private void btMinMax_Click(object sender, System.EventArgs e) {
            int defWidth = 54;
            // Przelicz defaultową szerokość z uwzględnieniem skali
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1)
            {
                defWidth = (int)(54 * scale);
            }
            // This uses the same threshold as saving on close: a panel wider than the scaled 54
            // collapses, and any other width expands.
            if (PanelDF.Width > defWidth) {
                MinMax(1);
            } else {
                MinMax();
            }
        }

        private void btMinMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            int defWidth = 54;

            // Przelicz defaultową szerokość z uwzględnieniem skali
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1)
            {
                defWidth = (int)(54 * scale);
            }

            // The pressed image shows the action the click will perform: min2 when the panel will
            // collapse, max2 when it will expand.
            if (PanelDF.Width > defWidth) {
                ((System.Windows.Forms.Button)(sender)).BackgroundImage = cFunkcje.Icona("icon_min2");
            } else {
                ((System.Windows.Forms.Button)(sender)).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }
        
        private void btMinMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            int defWidth = 54;

            // Przelicz defaultową szerokość z uwzględnieniem skali
            float scale = mDanePodstawowe.CalculateScaleFactor(this);
            if (scale != 1)
            {
                defWidth = (int)(54 * scale);
            }

            if (PanelDF.Width > defWidth) {
                ((System.Windows.Forms.Button)(sender)).BackgroundImage = cFunkcje.Icona("icon_min");
            } else {
                ((System.Windows.Forms.Button)(sender)).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }
        #endregion
        
        #region "Odczyt danych z faktur źródłowych"
        private void mnuZdalnySql_Click(object sender, System.EventArgs e) {
            Operacje.fParamertySql fd = new Operacje.fParamertySql();
            fd.ShowDialog();
        }
        #endregion
        
        #region "Eksport / Import towarów / Kontrahentów"

        private void mnuEksportTowary_Click(object sender, System.EventArgs e) {
            string plik = "";
            // Export runs only when the dialog returns OK with a non-empty file name.
            if ((this.saveFileDialogImportEksport.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                plik = this.saveFileDialogImportEksport.FileName.ToString();
            }
            
            if (!string.IsNullOrEmpty(plik)) {
                ZaldeVel.Towary.cGoogsIE cgoodeks = new ZaldeVel.Towary.cGoogsIE();
                cgoodeks.Export(plik);
            }
        }
        
        private void mnuEksportKontrahenci_Click(object sender, System.EventArgs e) {
            string plik = "";
            if ((this.saveFileDialogImportEksport.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                plik = this.saveFileDialogImportEksport.FileName.ToString();
            }
            
            if (!string.IsNullOrEmpty(plik)) {
                ZaldeVel.Kontrahenci.cKontrahentEksport cged = new ZaldeVel.Kontrahenci.cKontrahentEksport();
                cged.Export(plik);
            }
        }

        #endregion
        
        #region "Zdalna pomoc"
        private void menuItem6_Click(object sender, System.EventArgs e) {
            try {
                // The program is started by bare file name; any failure to start it is ignored.
                System.Diagnostics.Process.Start("TeamViewerQS.exe");
            }
            catch {
            }
        }
        #endregion
        
        #region "Inwentaryzacje"
        private void mnuInwentaryzacja_Click(object sender, System.EventArgs e) {
            try {
                if ((mListaInwentaryzacyjne.IsDisposed == true)) {
                    mListaInwentaryzacyjne.Dispose();
                    mListaInwentaryzacyjne = null;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    mListaInwentaryzacyjne = new ZaldeVel.Towary.fListaInwentaryzacyjne();
                    mListaInwentaryzacyjne.MdiParent = this;
                    mListaInwentaryzacyjne.Show();
                }
                mListaInwentaryzacyjne.Show();
                mListaInwentaryzacyjne.Focus();
            } catch {
                mListaInwentaryzacyjne = new ZaldeVel.Towary.fListaInwentaryzacyjne();
                mListaInwentaryzacyjne.MdiParent = this;
                mListaInwentaryzacyjne.Show();
            }
        }
        #endregion
        
        #region "Inne"
        private void mnuParametryNew_Click(object sender, System.EventArgs e) {
            try {
                if ((mParametrynew.IsDisposed == true)) {
                    mParametrynew.Dispose();
                    mParametrynew = null;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    mParametrynew = new ZaldeVel.Operacje.fUstawienia();
                    mParametrynew.MdiParent = this;
                    mParametrynew.Show();
                }
                mParametrynew.Show();
                mParametrynew.Focus();
            } catch {
                mParametrynew = new ZaldeVel.Operacje.fUstawienia();
                mParametrynew.MdiParent = this;
                mParametrynew.Show();
            }
        }
        
        private void mnuOferta_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("OFE");
            int typOFE = mtyp.id;

            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { Wywolanie = 2, MdiParent = this, Typ = typOFE };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }
        
        private void menuItem12_Click(object sender, System.EventArgs e) {
            try {
                if ((mListaOfert.IsDisposed == true)) {
                    mListaOfert.Dispose();
                    mListaOfert = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    mListaOfert = new ZaldeVel.Oferty.fListaOfert();
                    mListaOfert.MdiParent = this;
                    mListaOfert.Show();
                }
                mListaOfert.Show();
                mListaOfert.Focus();
            } catch {
                mListaOfert = new ZaldeVel.Oferty.fListaOfert();
                mListaOfert.MdiParent = this;
                mListaOfert.Show();
            }
        }
        
        private void mnuNowaWZ_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("WZ");
            int typWZ = mtyp.id;

            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { Wywolanie = 3, MdiParent = this, Typ = typWZ };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }
        
        private void mnuListaWZ_Click(object sender, System.EventArgs e) {
            try {
                if ((mListaWZ.IsDisposed == true)) {
                    mListaWZ.Dispose();
                    mListaWZ = null;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    mListaWZ = new ZaldeVel.Wz.fListaWZ();
                    mListaWZ.MdiParent = this;
                    mListaWZ.Show();
                }
                mListaWZ.Show();
                mListaWZ.Focus();
            } catch {
                mListaWZ = new ZaldeVel.Wz.fListaWZ();
                mListaWZ.MdiParent = this;
                mListaWZ.Show();
            }
        }
        
        private void mnuImportKontrahenci_Click(object sender, System.EventArgs e) {
            Kontrahenci.fImportKontrahenci fd;
            fd = new ZaldeVel.Kontrahenci.fImportKontrahenci();
            fd.ShowDialog();
        }

        private void mnuImportTowary_Click(object sender, System.EventArgs e) {
            Towary.fImportTowary fdt;
            fdt = new ZaldeVel.Towary.fImportTowary();
            fdt.ShowDialog();
        }

        private void mnuZaliczka_Click(object sender, System.EventArgs e) {
            // The help page address is built from StronaWWW and opened with the system's default
            // handler.
            System.Diagnostics.Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/pomoc/Wystawianiefakturyzaliczkowej.html");
        }
        
        private void mnuJPK_VAT_Click(object sender, System.EventArgs e) {
            // The window's parent is the shared main form from mDanePodstawowe rather than this.
            var jpk = new ZaldeVel.Operacje.JPK.fwJKP_VAT { MdiParent = mDanePodstawowe._MDI };
            jpk.Show();
        }
        
        private void mnuEpp_Click(object sender, System.EventArgs e) {
            var epp = new ZaldeVel.Operacje.EPP.fwEpp { MdiParent = mDanePodstawowe._MDI };
            epp.Show();
        }
        
        private void mnuFormat3_Click(object sender, System.EventArgs e) {
            var f3 = new ZaldeVel.Operacje.Format30.fwFormat3 { MdiParent = mDanePodstawowe._MDI };
            f3.Show();
        }
        
        private void mnuListaCMR_Click(object sender, System.EventArgs e) {
            try {
                if ((mListaCMR.IsDisposed == true)) {
                    mListaCMR.Dispose();
                    mListaCMR = null;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    mListaCMR = new ZaldeVel.CMR.fListaCMR();
                    mListaCMR.MdiParent = this;
                    mListaCMR.Show();
                }
                mListaCMR.Show();
                mListaCMR.Focus();
            } catch {
                mListaCMR = new ZaldeVel.CMR.fListaCMR();
                mListaCMR.MdiParent = this;
                mListaCMR.Show();
            }
        }
        
        private void mnuNowaCMR_Click(object sender, System.EventArgs e) {
            try {
                var fd = new ZaldeVel.CMR.fCMR { MdiParent = mDanePodstawowe._MDI };
                fd.Show();
                fd.Focus();
                fd.Odpal();
            }
            catch {
                var fd = new ZaldeVel.CMR.fCMR { MdiParent = mDanePodstawowe._MDI };
                fd.Show();
                fd.Focus();
                fd.Odpal();
            }
        }
        
        private void mnuAktywujModuly_Click(object sender, System.EventArgs e) {
            Oprogramie.fDodajModul fa = new Oprogramie.fDodajModul();
            fa.ShowDialog();
        }
        
        private void MenuItem2_Click(object sender, System.EventArgs e) {

        }
        
        private void mnuJpkFA3_Click(object sender, System.EventArgs e) {
            var jpk = new ZaldeVel.Operacje.JPK.fwJKP_FA_3 { MdiParent = mDanePodstawowe._MDI };
            jpk.Show();
        }

        private void mnuJpkFa2_Click(object sender, System.EventArgs e) {
            var jpk = new ZaldeVel.Operacje.JPK.fwJKP_FA { MdiParent = mDanePodstawowe._MDI };
            jpk.Show();
        }
        
        private void mnuJpk_V7M_Click(object sender, System.EventArgs e) {
            var jpk = new ZaldeVel.Operacje.JPK.fwJKP_V7M { MdiParent = mDanePodstawowe._MDI };
            jpk.Show();
        }
        
        private void mnuJpkv7m_Click(object sender, System.EventArgs e) {
            var jpk = new ZaldeVel.Operacje.JPK.fwJKP_V7K { MdiParent = mDanePodstawowe._MDI };
            jpk.Show();
        }
        #endregion
        
        #region "Drukarka TEST"

        private void mnuUstawieniaDrukarki_Click(object sender, System.EventArgs e) {
            ZaldeVel.Operacje.fUstawieniaDrukarki fu;
            fu = new ZaldeVel.Operacje.fUstawieniaDrukarki();
            fu.ShowDialog();
        }
        
        private void mnuDrukarkaFiskalna_Click(object sender, System.EventArgs e) {
            ZaldeVel.Operacje.fUstawieniaDrukarkaFiskalna fu;
            fu = new ZaldeVel.Operacje.fUstawieniaDrukarkaFiskalna();
            fu.ShowDialog();
        }

        #endregion

        #region "OSS"

        private void mnuFaktwwalucieOSS_Click(object sender, System.EventArgs e) {
            ZaldeVel.cTypDok mtyp = new ZaldeVel.cTypDok("FVWOSS");
            int typFVWOSS = mtyp.id;
            ZaldeVel.Sprzedaz.fDokument fd = new ZaldeVel.Sprzedaz.fDokument { Wywolanie = 0, MdiParent = this, Typ = typFVWOSS };
            fd.Show();
            fd.Focus();
            fd.Odpal();
        }
        #endregion

        private void MDIGlowna_MdiChildActivate(Object sender, System.EventArgs e) {
            // The version label stays behind child windows while any child is active, and comes to
            // the front when none is.
            if (base.ActiveMdiChild != null)
            {
                lblWersja.SendToBack();
            } else
                lblWersja.BringToFront();
        }

        #region Potwierdzenia Wywozu
        
        private void mnuListaPotwierdzenWywozu_Click(object sender, EventArgs e)
        {
            try
            {
                if ((mListaPotwierdzenWywozu.IsDisposed == true))
                {
                    mListaPotwierdzenWywozu.Dispose();
                    mListaPotwierdzenWywozu = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    mListaPotwierdzenWywozu = new ZaldeVel.CMR.fListaPotwiedzenWywozu();
                    mListaPotwierdzenWywozu.MdiParent = this;
                    mListaPotwierdzenWywozu.Show();
                }
                mListaPotwierdzenWywozu.Show();
                mListaPotwierdzenWywozu.Focus();
            }
            catch
            {
                mListaPotwierdzenWywozu = new ZaldeVel.CMR.fListaPotwiedzenWywozu();
                mListaPotwierdzenWywozu.MdiParent = this;
                mListaPotwierdzenWywozu.Show();
            }
        }
        private void mnuNowePowierdzenieWywozu_Click(object sender, EventArgs e)
        {
            try
            {
                var fd = new ZaldeVel.CMR.fPotwierdzenieWywozu { MdiParent = mDanePodstawowe._MDI };
                fd.Show();
                fd.Focus();
                fd.Odpal();
            }
            catch
            {
                var fd = new ZaldeVel.CMR.fPotwierdzenieWywozu { MdiParent = mDanePodstawowe._MDI };
                fd.Show();
                fd.Focus();
                fd.Odpal();
            }
        }
        #endregion

        #region "Linki"
        private void menuItem3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://notes-app.example");
        }
        
        private void mnuPolecamyWZ_Click(object sender, EventArgs e)
        {
            // Only MF values 0 and 1 have a page here; any other value opens nothing. The same
            // holds for the two handlers below.
            if (mDanePodstawowe.MF == 0) // ZaldeVel
            {
                System.Diagnostics.Process.Start("https://www.vendor-home.example/modul-wz");
            }
            else
            {
                if (mDanePodstawowe.MF == 1) // MegaFakturka
                {
                    System.Diagnostics.Process.Start("https://www.product-two.example/modul-wz,349.html");
                }
            }
        }
        
        private void mnuPolecamyCMR_Click(object sender, EventArgs e)
        {
            if (mDanePodstawowe.MF == 0) // ZaldeVel
            {
                System.Diagnostics.Process.Start("https://www.vendor-home.example/modul-cmr");
            }
            else
            {
                if (mDanePodstawowe.MF == 1) // MegaFakturka
                {
                    System.Diagnostics.Process.Start("https://www.product-two.example/modul-cmr,350.html");
                }
            }
        }
        
        private void mnuPolecamyChmura_Click(object sender, EventArgs e)
        {
            if (mDanePodstawowe.MF == 0) // ZaldeVel
            {
                System.Diagnostics.Process.Start("https://www.vendor-home.example/baza-danych-do-pracy-online,286.html");
            }
            else
            {
                if (mDanePodstawowe.MF == 1) // MegaFakturka
                {
                    System.Diagnostics.Process.Start("https://www.product-two.example/chmura-do-pracy-online,320.html");
                }
            }
        }
        private void mnuIconsChildMDI_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Items added to this strip with empty text are hidden.
            if (e.Item.Text == "")
            {
                e.Item.Visible = false;
            }
        }

        #endregion
        
        #region Lista Faktur z KSeF
        private void mnuListaFakturZakupowychKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturZakupowychKSeF();
        }

        private void PokazListaFakturZakupowychKSeF()
        {
            try
            {
                // Unlike the other lists, the disposed field is replaced without being set to null
                // first. The parent is set on every call, including on a window that already
                // exists; the catch handles a still-null field.
                if ((mListaFakturZakupowychKSeF.IsDisposed == true))
                {
                    mListaFakturZakupowychKSeF.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    mListaFakturZakupowychKSeF = new ZaldeVel.KSeFListy.fListaFakturZakupowychKSeF();
                }
                mListaFakturZakupowychKSeF.MdiParent = this;
                mListaFakturZakupowychKSeF.Show();
                mListaFakturZakupowychKSeF.Focus();
            }
            catch
            {
                mListaFakturZakupowychKSeF = new ZaldeVel.KSeFListy.fListaFakturZakupowychKSeF();
                mListaFakturZakupowychKSeF.MdiParent = this;
                mListaFakturZakupowychKSeF.Show();
            }
        }

        private void mnuListaFakturPodmiotuInnegoKSeF_Click(object sender, EventArgs e)
        {
            PokazListaFakturPodmiotuInnegoKSeF();
        }

        private void PokazListaFakturPodmiotuInnegoKSeF()
        {
            try
            {
                // This follows the same reuse rule as the purchase invoice list from KSeF above.
                if ((mListaFakturPodmiotuInnegoKSeF.IsDisposed == true))
                {
                    mListaFakturPodmiotuInnegoKSeF.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    mListaFakturPodmiotuInnegoKSeF = new ZaldeVel.KSeFListy.fListaFakturPodmiotuInnegoKSeF();
                }
                mListaFakturPodmiotuInnegoKSeF.MdiParent = this;
                mListaFakturPodmiotuInnegoKSeF.Show();
                mListaFakturPodmiotuInnegoKSeF.Focus();
            }
            catch
            {
                mListaFakturPodmiotuInnegoKSeF = new ZaldeVel.KSeFListy.fListaFakturPodmiotuInnegoKSeF();
                mListaFakturPodmiotuInnegoKSeF.MdiParent = this;
                mListaFakturPodmiotuInnegoKSeF.Show();
            }
        }
        #endregion
    }
}
