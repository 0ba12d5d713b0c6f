/*
 * A Windows Forms sales-document editor that loads a stored document into its header controls and
 * its position table, and builds new documents from other documents. WpiszDokument reads the
 * document record and derives the currency and margin flags from its type abbreviation and
 * exchange rate. Those flags then decide which fields are shown and whether amounts are taken in
 * the local currency or the foreign one. WpiszPozycjeDokument then turns the position records into
 * rows of ds_dane for the grid. fDokument_Load prepares lists, column widths and licence-dependent
 * controls. WZ_na_Dok, Dok_na_FV and Dok_na_RAC start a new document from the ids of existing
 * ones.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ZaldeVel.Class;
using MimeKit;
using MailKit.Net.Smtp;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using Newtonsoft.Json;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {

        #region wywoanie

        /// <summary>
        /// Plain accessor over mWywolanie; the Wywolanie_* properties below likewise only store the
        /// list form passed in by the caller.
        /// </summary>
        public int Wywolanie
        {
            get { return mWywolanie; }
            set { mWywolanie = value; }
        }

        internal fListaDokumentow Wywolanie_dok
        {
            get { return mWywolanie_dok; }
            set { mWywolanie_dok = value; }
        }

        public Oferty.fListaOfert Wywolanie_ofert
        {
            get { return mWywolanie_ofert; }
            set { mWywolanie_ofert = value; }
        }

        public Wz.fListaWZ Wywolanie_wz
        {
            get { return mWywolanie_wz; }
            set { mWywolanie_wz = value; }
        }

        internal Zakupy.fListaDokumentowZakupowych Wywolanie_dokzak
        {
            get { return mWywolanie_dokzak; }
            set { mWywolanie_dokzak = value; }
        }

        public fListaDokumentowGwarancje Wywolanie_gw
        {
            get { return mWywolanie_gw; }
            set { mWywolanie_gw = value; }
        }

        #endregion

        /// <summary>
        /// Write-only setter; the value is kept in mDOKzDOKZ and cannot be read back through this
        /// property.
        /// </summary>
        public string DOKzDOKZ
        {
            set { mDOKzDOKZ = value; }
        }

        /// <summary>
        /// Document type id; WpiszDokument overwrites it with the stored document's type and
        /// WZ_na_Dok with the id of the requested type, so a value set beforehand does not survive
        /// either call.
        /// </summary>
        public int Typ
        {
            get { return mTyp; }
            set { mTyp = value; }
        }

        public int idK
        {
            get { return midK; }
            set { midK = value; }
        }


        public bool Zapisane
        {
            get { return zapisane; }
            set { zapisane = value; }
        }

        /// <summary>
        /// Id of the document to open; WpiszDokument reads m_Id directly, so this must be set
        /// before that method runs.
        /// </summary>
        public int ID
        {
            set { m_Id = value; }
            get { return m_Id; }
        }

        /// <summary>
        /// Fills the whole form from the document whose id is in m_Id. The type abbreviation
        /// decides the flags: mCzyMarza for FM/KFM, mCzyVATwWalucie for FVWOSS/KFVWOSS, and
        /// mCzyWalutowy for the listed currency types. A stored rate other than 0 or 1 also sets
        /// mCzyWalutowy, for example 4.30 on an FV. The flags are set before any amount is read, so
        /// the later steps copy foreign-currency totals and prices instead of local ones. Positions
        /// are loaded last and then Przelicz runs.
        /// </summary>
        protected virtual void WpiszDokument()
        {
            // StylTabeli and NoweDane run before any control is filled from the stored record.
            StylTabeli();
            NoweDane();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(m_Id);
            Typ = dok.typ;
            typ_Dok = new cTypDok(Typ);

            // The code column is shown only when the document type's pokazKod flag equals 1.
            if (typ_Dok.pokazKod == 1)
            {
                Grid.Columns["colKod"].Visible = true;
            }
            else
            {
                Grid.Columns["colKod"].Visible = false;
            }

            // The flags are reset first because the form can be refilled, and a value from a
            // previously shown document must not carry over.
            mCzyWalutowy = false;
            cbDokumentFiskalny.Checked = false;

            // marża
            if ((typ_Dok.Skrot == "FM") || (typ_Dok.Skrot == "KFM")) mCzyMarza = true;
            else mCzyMarza = false;

            // FV VAT w walucie
            if ((typ_Dok.Skrot == "FVWOSS") || (typ_Dok.Skrot == "KFVWOSS")) mCzyVATwWalucie = true;
            else mCzyVATwWalucie = false;

            // czy waluta
            if ((typ_Dok.Skrot == "WDT") || (typ_Dok.Skrot == "KWDT"))
            {
                mCzyWalutowy = true;
            }
            else if ((typ_Dok.Skrot == "FVW") || (typ_Dok.Skrot == "KFVW")
                || (typ_Dok.Skrot == "FVWOSS") || (typ_Dok.Skrot == "KFVWOSS")
                || (typ_Dok.Skrot == "OFW") || (typ_Dok.Skrot == "PFW")
                || (typ_Dok.Skrot == "RAW") || (typ_Dok.Skrot == "KRAW"))
            {
                mCzyWalutowy = true;
            }
            else if (dok.kurs != 0 && dok.kurs != 1)
            {
                mCzyWalutowy = true;
            }

            // Walks dictionary 4 record by record with a one-based counter. When a record's name
            // equals the stored currency, the combo gets index ii-1, so the first record maps to
            // index 0. The loop ends when czyPoczatek reports true, and any exception leaves the
            // combo unchanged.
            cSlownik walut = new cSlownik(4);
            int ii = 0;
            if (mCzyWalutowy)
            {
                try
                {
                    walut.Odswiez();
                    walut.pierwszyRekord();
                    ii = 1;
                    while (!walut.czyPoczatek())
                    {
                        if (walut.nazwa == dok.waluta)
                        {
                            cbWaluta.SelectedIndex = ii - 1;
                            break;
                        }
                        ii = ii + 1;
                        walut.nastepnyRekord();
                    }
                }
                catch
                {
                }
            }

            // Runs only after mCzyWalutowy is final, so the currency controls match the flags
            // decided above.
            UstawWidocznoscPolDlaWalutowej();


            // The split-payment checkbox is offered only for the eight listed types. The next
            // block shows it again for FZ/KFZ and also shows the cbIMP checkbox for them.
            if ((typ_Dok.Skrot == "FV") ||
                (typ_Dok.Skrot == "KFV") ||
                (typ_Dok.Skrot == "FVW") ||
                (typ_Dok.Skrot == "KFVW") ||
                (typ_Dok.Skrot == "ZAL") ||
                (typ_Dok.Skrot == "KZAL") ||
                (typ_Dok.Skrot == "FZ") ||
                (typ_Dok.Skrot == "KFZ")
                )
            {
                this.cbPodzielonaPlat.Visible = true;
            }
            else
            {
                this.cbPodzielonaPlat.Visible = false;
            }

            if ((typ_Dok.Skrot == "FZ") ||
                (typ_Dok.Skrot == "KFZ")
                )
            {
                this.cbPodzielonaPlat.Visible = true;

                this.cbIMP.Visible = true;
            }
            else
            {
                this.cbIMP.Visible = false;
            }

            txtNrDok.Text = dok.nazwa;
            txtNr.Text = Convert.ToString(dok.Nr);
            mNumeracja = Convert.ToString(dok.Nr);
            // Currency documents show bruttoWaluta and local documents show brutto. The same
            // choice is made for netto further down.
            if (!mCzyWalutowy)
            {
                txtBrutto.Text = Convert.ToString(dok.brutto);
            }
            else
            {
                txtBrutto.Text = Convert.ToString(dok.bruttoWaluta);
            }
            idK = dok.idKontrahent;
            txtKod.Text = dok.indeksKontrahent;
            _kodPocztowy = dok.kodPocztowy;
            _miejscowosc = dok.miasto;

            _kraj = dok.kraj;
            _kraj_id = dok.kraj_id;

            mFirmaMiejscowosc = dok.miejsce;
            _odbiorca = dok.odbiorca;
            _odbiorca2 = dok.odbiorca2;
            _ulicaOdbiorca = dok.ulicaOdbiorca;
            _nrDomuOdbiorca = dok.nrDomuOdbiorca;
            _nrLokaluOdbiorca = dok.nrLokaluOdbiorca;
            _kodPocztowyOdbiorca = dok.kodPocztowyOdbiorca;
            _miejscowoscOdbiorca = dok.miejscowoscOdbiorca;
            _krajOdbiorca = dok.krajOdbiorca;
            _krajOdbiorcaId = dok.krajIdOdbiorca;

            _nipOdbiorcy = dok.nipOdbiorca;
            _regonOdbiorcy = dok.regonOdbiorca;

            txtNazwa.Text = dok.nazwaKontrahent;
            mNotatka = dok.notatka;

            cbPodzielonaPlat.Checked = dok.podzielonaPlatnosc;

            // Stores the split-payment flag at index jpk_MPP of aOznaczenie_jpk_vat as "1" or "0".
            // After that, the stored mark string is read with Oznaczenie_jpk_vat_odczyt and
            // written back with Oznaczenie_jpk_vat_zapis.
            if (cbPodzielonaPlat.Checked)
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
            }
            else
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
            }

            mOznaczenie_jpk_vat = dok.oznaczenieJpkVAT;
            Oznaczenie_jpk_vat_odczyt();
            Oznaczenie_jpk_vat_zapis();

            // cbIMP reflects the jpk_IMP slot only for FZ/KFZ. For other types its checked state
            // is left unchanged and it stays hidden.
            if ((typ_Dok.Skrot == "FZ") || (typ_Dok.Skrot == "KFZ"))
            {
                if (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IMP] == "1")
                {
                    cbIMP.Checked = true;
                }
                else
                {
                    cbIMP.Checked = false;
                }
            }

            cbDokumentFiskalny.Checked = dok.dokumentFiskalizowany;

            // The note button uses the edit icon whenever mNotatka is non-empty.
            if (mNotatka != "")
            {
                btNotatka.Image = Properties.Resources.icon_notatka_edit;
            }
            else
            {
                btNotatka.Image = Properties.Resources.icon_notatka;
            }

            if (!mCzyWalutowy)
            {
                txtNetto.Text = Convert.ToString(dok.netto);
            }
            else
            {
                txtNetto.Text = Convert.ToString(dok.nettoWaluta);
            }

            txtNip.Text = dok.nip;
            _nipPrefixUE = dok.nipPrefixUE;
            _pesel = dok.pesel;
            _osobaFizyczna = dok.osobaFizyczna;
            _nrDowodu = dok.nrDowodu;
            _regon = dok.Regon;
            _krs = dok.krs;
            txtOpis.Text = dok.opis;
            txtOsoba.Text = dok.osoba;

            cRozszerzenia.ZaznaczWybraneBanki(ccBanki, dok.bank, false);
            cbPlatnosc.Text = dok.platnosc;
            // An exception while formatting the sale or due date is swallowed, so those text boxes
            // keep whatever they held before.
            try
            {
                txtDataSp.Text = dok.sprz.ToShortDateString();
                txtTermin.Text = dok.termin.ToShortDateString();
            }
            catch
            {
            }
            _ulica = dok.ulica;
            _nrDomu = dok.nrDomu;
            _nrLokalu = dok.nrLokalu;
            txtVat.Text = Convert.ToString(dok.vat);
            try
            {
                txtDataWy.Text = dok.wyst.ToShortDateString();
            }
            catch
            {
            }
            cbWystawiajacy.Text = dok.wystawil;
            cbZaplacone.Checked = dok.zaplacony;
            // Index 1 of the netto/brutto selector shows the gross selling-price column and hides
            // the net one; index 0 does the reverse. The other price and value columns stay
            // visible in both cases.
            _nettoczybrutto.SelectedIndex = Convert.ToInt32(dok.nettoCzyBrutto);
            if (_nettoczybrutto.SelectedIndex == 1)
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = false;
                Grid.Columns["colSprzedazB"].Visible = true;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
            }
            else
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = true;
                Grid.Columns["colSprzedazB"].Visible = false;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
            }

            // For currency documents the stored paid amount is divided by the rate, e.g. 430 at
            // rate 4.30 shows 100.00. A rate of 0 shows the raw amount so that no division by zero
            // happens.
            if (mCzyWalutowy)
            {
                if (dok.kurs != 0)
                {
                    txtZaplacono.Text = (dok.zaplacono / dok.kurs).ToString("0.00");
                }
                else
                {
                    txtZaplacono.Text = dok.zaplacono.ToString("0.00");
                }
            }
            else
            {
                txtZaplacono.Text = Convert.ToString(dok.zaplacono);
            }

            chbBezTerminu.Checked = Convert.ToBoolean(dok.bezTerminu);
            cbBezKursu.Checked = Convert.ToBoolean(dok.bezKursu);
            // Without a due date the due-date label and box are hidden, but WZ documents keep
            // their current visibility in both branches.
            if (chbBezTerminu.Checked)
            {
                if (typ_Dok.Skrot != "WZ")
                {
                    lblTermin.Visible = false;
                    txtTermin.Visible = false;
                }
            }
            else
            {
                if (typ_Dok.Skrot != "WZ")
                {
                    lblTermin.Visible = true;
                    txtTermin.Visible = true;
                }
            }

            cbxMc.Checked = Convert.ToBoolean(dok.miesieczna);

            // The remaining amount is gross minus paid, each parsed back from the text boxes; text
            // that cannot be parsed counts as 0. The gross text has any " zł" or " <currency>"
            // suffix stripped and is rounded to two places first. For example, gross 123.45 and
            // paid 100 gives a remainder of 23.45.
            decimal dZaplacono;
            dZaplacono = 0;
            try
            {
                dZaplacono = Convert.ToDecimal(txtZaplacono.Text);
            }
            catch
            {
                dZaplacono = 0;
            }
            decimal dBrutto;
            dBrutto = 0;
            try
            {
                if (mCzyWalutowy)
                {
                    dBrutto = Convert.ToDecimal(Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")).ToString("0.00"));
                }
                else
                {
                    dBrutto = Convert.ToDecimal(Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "")).ToString("0.00"));
                }
            }
            catch
            {
                dBrutto = 0;
            }
            txtPozostalo.Text = (dBrutto - dZaplacono).ToString("0.00");
            // The receipt date and supplier document number are loaded only for types with rodzaj
            // 1 and for ZAM.
            if (typ_Dok.rodzaj == 1 || typ_Dok.Skrot == "ZAM")
            {
                try
                {
                    txtWplyw.Text = dok.dataOtrzymania.ToShortDateString();
                }
                catch
                {
                }
                txtDokDostawcy.Text = dok.nrDokDostawcy;
            }
            // Sets the rate with four decimals and the rate date. FindStringExact re-selects the
            // currency by its text and overrides the dictionary walk above only when a match
            // exists.
            if (mCzyWalutowy)
            {
                txtKurs.Text = dok.kurs.ToString("#,####0.0000");
                txtZdnia.Text = dok.zDnia.ToShortDateString();
                int idx = cbWaluta.FindStringExact(dok.waluta);
                if (idx != -1)
                {
                    cbWaluta.SelectedIndex = idx;
                }
            }
            // The stored margin kind 1..4 maps to combo index 0..3, which follows the order of the
            // list built in MarzeDoFormy.
            if (mCzyMarza)
            {
                cbMarza.SelectedIndex = Convert.ToInt32(dok.marza) - 1;
                Oznacznie_jpk_marza();
            }

            // The order id is taken over only when czyKoncowa equals 1; otherwise IdZamowienie
            // keeps its current value.
            if (dok.czyKoncowa == 1)
            {
                IdZamowienie = dok.idZam;
            }
            nrFiskalny = dok.nrFiskalny;
            cbDokumentFiskalny.Checked = dok.dokumentFiskalizowany;

            // Passes a single id; WpiszPozycjeDokument also accepts a comma-separated list.
            WpiszPozycjeDokument(dok.id.ToString());

            btUsun.Enabled = true;
            btZmien.Enabled = true;
            btDodaj.Enabled = true;
            Przelicz();
            txtDataSp.Focus();
        }

        /// <summary>
        /// Shows or hides the eight currency controls together. When shown, an empty or "0" rate
        /// becomes "1", and the controls are laid out left to right. cbWaluta starts at the X
        /// position of txtDataWy, and each following control sits one width plus a 6-pixel gap
        /// further right. With scale factor 1.5 that gap is 9 pixels.
        /// </summary>
        private void UstawWidocznoscPolDlaWalutowej()
        {
            if (mCzyWalutowy)
            {
                lblWaluta.Visible = true;
                cbWaluta.Visible = true;
                btKurs.Visible = true;
                lblkurs.Visible = true;
                txtKurs.Visible = true;
                lblZDnia.Visible = true;
                txtZdnia.Visible = true;
                cbBezKursu.Visible = true;

                if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0")
                {
                    txtKurs.Text = "1";
                }

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                if (scaleFactor != 1)
                {
                    cbWaluta.Location = new Point(txtDataWy.Location.X, cbWaluta.Location.Y);
                    lblWaluta.Location = new Point(txtDataWy.Location.X - lblWaluta.Width - (int)(6 * scaleFactor), lblWaluta.Location.Y);
                    lblkurs.Location = new Point(cbWaluta.Location.X + cbWaluta.Width + (int)(6 * scaleFactor), lblkurs.Location.Y);
                    txtKurs.Location = new Point(lblkurs.Location.X + lblkurs.Width + (int)(6 * scaleFactor), txtKurs.Location.Y);
                    btKurs.Location = new Point(txtKurs.Location.X + txtKurs.Width + (int)(6 * scaleFactor), btKurs.Location.Y);
                    lblZDnia.Location = new Point(btKurs.Location.X + btKurs.Width + (int)(6 * scaleFactor), lblZDnia.Location.Y);
                    txtZdnia.Location = new Point(lblZDnia.Location.X + lblZDnia.Width + (int)(6 * scaleFactor), txtZdnia.Location.Y);
                    cbBezKursu.Location = new Point(txtZdnia.Location.X + txtZdnia.Width + (int)(6 * scaleFactor), cbBezKursu.Location.Y);
                }
                else
                {
                    cbWaluta.Location = new Point(txtDataWy.Location.X, cbWaluta.Location.Y);
                    lblWaluta.Location = new Point(txtDataWy.Location.X - lblWaluta.Width - 6, lblWaluta.Location.Y);
                    lblkurs.Location = new Point(cbWaluta.Location.X + cbWaluta.Width + 6, lblkurs.Location.Y);
                    txtKurs.Location = new Point(lblkurs.Location.X + lblkurs.Width + 6, txtKurs.Location.Y);
                    btKurs.Location = new Point(txtKurs.Location.X + txtKurs.Width + 6, btKurs.Location.Y);
                    lblZDnia.Location = new Point(btKurs.Location.X + btKurs.Width + 6, lblZDnia.Location.Y);
                    txtZdnia.Location = new Point(lblZDnia.Location.X + lblZDnia.Width + 6, txtZdnia.Location.Y);
                    cbBezKursu.Location = new Point(txtZdnia.Location.X + txtZdnia.Width + 6, cbBezKursu.Location.Y);
                }
            }
            else
            {
                lblWaluta.Visible = false;
                cbWaluta.Visible = false;
                btKurs.Visible = false;
                lblkurs.Visible = false;
                txtKurs.Visible = false;
                lblZDnia.Visible = false;
                txtZdnia.Visible = false;
                cbBezKursu.Visible = false;
            }
        }

        /// <summary>
        /// Adds one ds_dane row per position of each document id in the comma-separated list. Each
        /// id goes through Convert.ToInt32, so an empty or non-numeric element throws. The lp
        /// counter is not reset between documents, so numbering runs on: two documents with 3 and 2
        /// positions give lp 1..5. Prices and values come from the *_waluta fields when
        /// mCzyWalutowy is set.
        /// </summary>
        protected void WpiszPozycjeDokument(String m_Id)
        {
            cPozycja poz = new cPozycja();
            string[] id = m_Id.Split(',');
            DataRow newRow = null;
            int i = 1;
            foreach (string element in id)
            {
                poz.nrDok = Convert.ToInt32(element);
                poz.CzyJest();

                while (poz.czyPoczatek() == false)
                {
                    newRow = ds_dane.NewRow();
                    newRow["lp"] = i;
                    newRow["id"] = poz.idTow;
                    newRow["v"] = poz.vatStawkaWartosc;

                    newRow["nazwa"] = poz.nazwa;

                    newRow["kod"] = poz.indeks;
                    // Looks up the product for every row only to copy its split-payment flag into
                    // the row.
                    Towary.cTowary towar = new Towary.cTowary();
                    towar.CzyJestPoId(poz.idTow);
                    newRow["podzielnaplatnosc"] = towar.podzielnaPlatnosc;

                    decimal ilosc;
                    ilosc = 0;
                    ilosc = poz.ilosc;
                    newRow["ilosc"] = myMath.UsuwanieZerZKonca(ilosc).ToString();
                    // Both branches of the netto/brutto selector write the same columns with the
                    // same formulas; only the assignment order differs.
                    if (_nettoczybrutto.SelectedIndex == 0)
                    {
                        if (!mCzyWalutowy)
                        {
                            newRow["cena"] = poz.cena.ToString(mDanePodstawowe.Mask);
                            newRow["cenab"] = poz.cenaBrutto.ToString(mDanePodstawowe.Mask);
                        }
                        else
                        {
                            newRow["cena"] = poz.cena_waluta.ToString(mDanePodstawowe.Mask);
                            newRow["cenab"] = poz.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
                        }

                        newRow["jm"] = poz.jm;
                        newRow["ean"] = poz.ean;
                        newRow["kosztowy"] = poz.kosztowy;
                        newRow["polowavat"] = poz.polowaVat;
                        // The discount is rounded to four decimals before it is shown.
                        newRow["rabat"] = myMath.UsuwanieZerZKonca(Decimal.Round(poz.rabat, 4)).ToString();
                        newRow["vat"] = poz.vatStawka;
                        // The selling price is the list price reduced by the percentage discount.
                        // For example, price 200 with discount 15 gives 200 × (1 − 0.15) = 170.
                        if (poz.rabat != 0)
                        {
                            if (!mCzyWalutowy)
                            {
                                newRow["sprz"] = (poz.cena * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                                newRow["sprzb"] = (poz.cenaBrutto * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                            }
                            else
                            {
                                newRow["sprz"] = (poz.cena_waluta * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                                newRow["sprzb"] = (poz.cenaBrutto_waluta * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                            }
                        }
                        else
                        {
                            if (!mCzyWalutowy)
                            {
                                newRow["sprz"] = poz.cena.ToString(mDanePodstawowe.Mask);
                                newRow["sprzb"] = poz.cenaBrutto.ToString(mDanePodstawowe.Mask);
                            }
                            else
                            {
                                newRow["sprz"] = poz.cena_waluta.ToString(mDanePodstawowe.Mask);
                                newRow["sprzb"] = poz.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
                            }
                        }
                    }
                    else
                    {
                        if (!mCzyWalutowy)
                        {
                            newRow["cena"] = poz.cena.ToString(mDanePodstawowe.Mask);
                            newRow["cenab"] = poz.cenaBrutto.ToString(mDanePodstawowe.Mask);
                        }
                        else
                        {
                            newRow["cena"] = poz.cena_waluta.ToString(mDanePodstawowe.Mask);
                            newRow["cenab"] = poz.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
                        }

                        newRow["jm"] = poz.jm;
                        newRow["ean"] = poz.ean;
                        newRow["kosztowy"] = poz.kosztowy;
                        newRow["polowavat"] = poz.polowaVat;
                        newRow["rabat"] = myMath.UsuwanieZerZKonca(Decimal.Round(poz.rabat, 4)).ToString();
                        newRow["vat"] = poz.vatStawka;

                        if (poz.rabat != 0)
                        {
                            if (!mCzyWalutowy)
                            {
                                newRow["sprzb"] = (poz.cenaBrutto * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                                newRow["sprz"] = (poz.cena * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                            }
                            else
                            {
                                newRow["sprz"] = (poz.cena_waluta * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                                newRow["sprzb"] = (poz.cenaBrutto_waluta * (1 - (poz.rabat / 100))).ToString(mDanePodstawowe.Mask);
                            }
                        }
                        else
                        {
                            if (!mCzyWalutowy)
                            {
                                newRow["sprzb"] = poz.cenaBrutto.ToString(mDanePodstawowe.Mask);
                                newRow["sprz"] = poz.cena.ToString(mDanePodstawowe.Mask);
                            }
                            else
                            {
                                newRow["sprzb"] = poz.cenaBrutto_waluta.ToString(mDanePodstawowe.Mask);
                                newRow["sprz"] = poz.cena_waluta.ToString(mDanePodstawowe.Mask);
                            }
                        }
                    }
                    if (!mCzyWalutowy)
                    {
                        newRow["wartosc"] = poz.netto.ToString(mDanePodstawowe.Mask);
                        newRow["wartoscb"] = poz.brutto.ToString(mDanePodstawowe.Mask);
                    }
                    else
                    {
                        newRow["wartosc"] = poz.netto_waluta.ToString(mDanePodstawowe.Mask);
                        newRow["wartoscb"] = poz.brutto_waluta.ToString(mDanePodstawowe.Mask);
                    }
                    // Purchase price and value are filled only for margin documents; all other
                    // documents get 0 in those columns.
                    if (mCzyMarza)
                    {
                        newRow["cenab_zakup"] = poz.cenaBrutto_zakup.ToString(mDanePodstawowe.Mask);
                        newRow["brutto_zakup"] = poz.brutto_zakup.ToString(mDanePodstawowe.Mask);
                    }
                    else
                    {
                        newRow["cenab_zakup"] = 0;
                        newRow["brutto_zakup"] = 0;
                    }
                    newRow["pkwiu"] = poz.pkwiu;
                    newRow["gtu"] = poz.gtu;
                    ds_dane.Rows.Add(newRow);
                    poz.nastepnyRekord();
                    i = i + 1;
                }
            }
        }

        /// <summary>
        /// Prepares the form when it opens. It restores position and size, fills the issuer, bank
        /// and margin lists, scales the columns and sets the netto/brutto selector from
        /// mDanePodstawowe.Brutto. PRO and PROPLUS settings switch features on or off. The whole
        /// body is inside one try whose catch is empty, so an exception in any step silently skips
        /// every step after it.
        /// </summary>
        protected void fDokument_Load(object sender, EventArgs e)
        {
            try
            {
                ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
                obsluga.OdczytaniePozycji();
                // The minimum size is enforced right after the saved position is read, so a saved
                // size that is too small gets replaced.
                UstawMinimalnyRozmiarOkna();
                WystawcaDoFormy();
                BankiDoFormy();
                MarzeDoFormy();

                UstawRozmiaryKolumn();

                czyBrutto = mDanePodstawowe.mParametry.CzyJestLogiczna("brutto", 0);
                if (mDanePodstawowe.Brutto == false)
                {
                    _nettoczybrutto.SelectedIndex = 0;
                }
                else
                {
                    _nettoczybrutto.SelectedIndex = 1;
                }

                if (mDanePodstawowe.PRO == 1)
                {
                    chbBezTerminu.Visible = true;
                    btNotatka.Enabled = true;
                    cbPodzielonaPlat.Enabled = true;
                    btSprawdzVat.Enabled = true;
                }
                else
                {
                    chbBezTerminu.Visible = false;
                    btNotatka.Enabled = false;
                    cbPodzielonaPlat.Enabled = false;
                    btSprawdzVat.Enabled = false;
                }

                // Syncs the split-payment slot with the checkbox and writes the marks string. If
                // split payment is switched on in the settings, the checkbox is forced on below
                // and the slot is set again.
                if (cbPodzielonaPlat.Checked)
                {
                    aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
                }
                else
                {
                    aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
                }
                Oznaczenie_jpk_vat_zapis();

                if (mDanePodstawowe.PROPLUS == 1)
                {
                    this.lblHandlowiec.Visible = false;
                    // With PROPLUS and finance enabled, the paid amount cannot be typed into the
                    // box.
                    if (mDanePodstawowe.WlaczFinanse)
                    {
                        this.txtZaplacono.Enabled = false;
                    }
                    else
                    {
                        this.txtZaplacono.Enabled = true;
                    }
                }
                else
                {
                    this.txtZaplacono.Enabled = true;
                }

                if (mDanePodstawowe.LAN > 0 && mDanePodstawowe.PROPLUS > 0)
                {
                    if (mDanePodstawowe.AutoOtworzDadajTowar)
                    {
                        this.btDodaj.Text = "Dodaj (auto)";
                    }
                    else
                    {
                        this.btDodaj.Text = "Dodaj (F2)";
                    }
                }


                if (mDanePodstawowe.PodzielonaPlatnosc)
                {
                    this.cbPodzielonaPlat.Checked = true;
                    if (cbPodzielonaPlat.Checked)
                    {
                        aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
                    }
                    else
                    {
                        aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
                    }
                    Oznaczenie_jpk_vat_zapis();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Multiplies the width of every column of the three grids by the screen scale factor. The
        /// widths are changed in place, so a second call would scale them again. For example, 100
        /// at a factor of 1.25 becomes 125, and a second call would make it 156.
        /// </summary>
        private void UstawRozmiaryKolumn()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1)
            {
                for (int i = 0; i < Grid.Columns.Count; i++)
                {
                    Grid.Columns[i].Width = (int)(Grid.Columns[i].Width * scaleFactor);
                }
                for (int i = 0; i < this.tabelkaPlatnosci.Columns.Count; i++)
                {
                    this.tabelkaPlatnosci.Columns[i].Width = (int)(this.tabelkaPlatnosci.Columns[i].Width * scaleFactor);
                }
                for (int i = 0; i < this.tabelkaZaliczki.Columns.Count; i++)
                {
                    this.tabelkaZaliczki.Columns[i].Width = (int)(this.tabelkaZaliczki.Columns[i].Width * scaleFactor);
                }
            }
        }

        /// <summary>
        /// Binds the four margin kinds with display text in LongName and codes "1".."4" in
        /// ShortName. WpiszDokument relies on this order for its index mapping.
        /// </summary>
        private void MarzeDoFormy()
        {
            try
            {
                ArrayList marze = new ArrayList()
                {
                    new ListValues("towar używany", "1"),
                    new ListValues("dla biur podróży", "2"),
                    new ListValues("dzieła sztuki", "3"),
                    new ListValues("przedmioty kolekcjonerskie i antyki", "4")
                };
                this.cbMarza.DataSource = marze;
                this.cbMarza.DisplayMember = "LongName";
                this.cbMarza.ValueMember = "ShortName";
            }
            catch
            {
            }
        }

        private void WystawcaDoFormy()
        {
            try
            {
                cFirma firma = new cFirma();
                string m_miasto = firma.osoba;
                ArrayList wyst = firma.ListaWystawcow();
                cbWystawiajacy.DataSource = wyst;
                cbWystawiajacy.DisplayMember = "LongName";
                cbWystawiajacy.ValueMember = "ShortName";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the bank checklist on each call. Each bank's ShortName is parsed as an int id,
        /// so a non-numeric id throws and the empty catch leaves the list only partly filled. The
        /// selection is then set through ZaznaczWybraneBanki with an empty string.
        /// </summary>
        protected void BankiDoFormy()
        {
            try
            {
                cFirma firma = new cFirma();
                ArrayList m_banki = firma.ListaBankow();
                ccBanki.Items.Clear();
                foreach (ListValues lv in m_banki)
                {
                    CCBoxItem i1 = new CCBoxItem(lv.LongName, Convert.ToInt32(lv.ShortName)); //Create a new item
                    ccBanki.Items.Add(i1);
                }
                cRozszerzenia.ZaznaczWybraneBanki(ccBanki, "", false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scales both the threshold and the replacement size. At factor 1.5, a width of 300 or
        /// less becomes 1050, and a height of 75 or less becomes 684.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (this.Width <= (int)(200 * scaleFactor)) this.Width = (int)(700 * scaleFactor);
            if (this.Height <= (int)(50 * scaleFactor)) this.Height = (int)(456 * scaleFactor);
        }

        /// <summary>
        /// Starts a new document of type nowyTyp from the comma-separated source ids in wz. It gets
        /// a fresh number and today's dates, the positions of every source document, and paid reset
        /// to 0. The due date is the issue date plus the day count stored in the payment-method
        /// dictionary entry. For example, issue on the 10th with a value of 14 gives the 24th. A
        /// non-numeric day count throws, because this method has no catch.
        /// </summary>
        public void WZ_na_Dok(String wz, string nowyTyp)
        {
            IdyWzetek = wz;
            _czyNowyDokumentNaPodstawie = true;
            btPlatnosci.Visible = false;
            if (_czyNowyDokumentNaPodstawie)
            {
                txtNr.Enabled = true;
            }
            else
            {
                txtNr.Enabled = false;
            }
            typ_Dok = new cTypDok(nowyTyp);
            Typ = typ_Dok.id;

            NadajOpisOkna(typ_Dok.Skrot);

            DateTime date;
            // The number is generated for today before the dates are written, and an empty source
            // list skips loading positions.
            NowyNumerDokumemtu((System.DateTime.Now).Date, 0);
            this.txtDataSp.Text = (System.DateTime.Now).Date.ToShortDateString();
            this.txtDataWy.Text = (System.DateTime.Now).Date.ToShortDateString();
            this.txtTermin.Text = (System.DateTime.Now).Date.ToShortDateString();
            if (wz != "")
            {
                WpiszPozycjeDokument(wz);
            }


            Przepisz();

            Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));
            date = Convert.ToDateTime(txtDataWy.Text);
            date = date.AddDays(Convert.ToInt32(Slownik.wartosc));
            txtTermin.Text = date.ToShortDateString();

            txtZaplacono.Text = "0";

            ZaplaconoLicz();

            NadajOpisOkna(typ_Dok.Skrot);

            // For the listed currency types, an exchange rate is fetched only if a currency is
            // already selected in the combo.
            if ((typ_Dok.Skrot == "WDT") ||
                (typ_Dok.Skrot == "KWDT") ||
                (typ_Dok.Skrot == "FVW") ||
                (typ_Dok.Skrot == "KFVW") ||
                (typ_Dok.Skrot == "FVWOSS") ||
                (typ_Dok.Skrot == "KFVWOSS") ||
                (typ_Dok.Skrot == "OFW") ||
                (typ_Dok.Skrot == "PFW") ||
                (typ_Dok.Skrot == "RAW") ||
                (typ_Dok.Skrot == "KRAW"))
            {
                if (cbWaluta.SelectedIndex > -1)
                {
                    wybierzKurs();
                }
            }

            Przelicz();
            Ustawienia();
            btZapisz.Enabled = true;

            // When split payment is enabled in the settings, it is forced on for the new document
            // and the marks string is rewritten.
            if (mDanePodstawowe.PodzielonaPlatnosc)
            {
                this.cbPodzielonaPlat.Checked = true;
                if (cbPodzielonaPlat.Checked)
                {
                    aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
                }
                else
                {
                    aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
                }
                Oznaczenie_jpk_vat_zapis();
            }
        }

        /// <summary>
        /// Keeps the order id in IdZamowienie and then converts to type "FV". A second
        /// recalculation runs only when a positive order id was given; Dok_na_RAC does the same for
        /// "RAC".
        /// </summary>
        public void Dok_na_FV(int zamowinie = 0)
        {
            IdZamowienie = zamowinie;
            Dok_na_Dok("FV");
            if (zamowinie > 0)
            {
                this.Przelicz();
            }
        }
        public void Dok_na_RAC(int zamowinie = 0)
        {
            IdZamowienie = zamowinie;
            Dok_na_Dok("RAC");
            if (zamowinie > 0)
            {
                this.Przelicz();
            }
        }
    }
}
