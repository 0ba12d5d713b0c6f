/*
 * Sets up a sales or purchase document form for the current document type and saves it. Ustawienia
 * reads typ_Dok (Skrot, rodzaj, finanse) and global flags in mDanePodstawowe to decide which
 * fields, labels and grid columns are shown, and it sets mCzyMarza and mCzyWalutowy for later
 * steps. Saving starts in btZapisz_Click, which checks rows, a finished ZAM and the split-payment
 * threshold, then disables the button and calls ZapiszKlik. ZapiszKlik validates required fields,
 * checks the document limit and then takes one of two paths. An existing document goes to Zapisz;
 * a new one gathers payment, runs ZapiszNowy, optional fiscal printing and a preview or printout.
 * Both paths then refresh the calling list and close the form.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using FastReport;
using ZaldeVel.Class;
using System.Linq;
using System.Drawing;
using ZaldeVel.Oferty;
using ZaldeVel.Zakupy;
using ZaldeVel.Wz;
using static mDanePodstawowe;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        /// <summary>
        /// Runs as a chain of independent checks whose order matters, because later blocks override
        /// earlier ones. For example, for FZ the general else branch first hides the supplier
        /// fields, then the rodzaj == 1 and FZ blocks show them again. The header choice near the
        /// end reads lDokDostawcy.Visible, so it must stay after all of those blocks.
        /// </summary>
        protected void Ustawienia()
        {

            // Price-type index 1 is the mode that the fiscal-print check in ZapiszKlik treats as
            // gross prices. Locking the selector here, and recording mCzyMarza, lets the later
            // grid block keep it locked.
            if (typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM")
            {
                mCzyMarza = true;
                lblMarza.Visible = true;
                cbMarza.Visible = true;
                _nettoczybrutto.SelectedIndex = 1;
                _nettoczybrutto.Enabled = false;
                Oznacznie_jpk_marza();
            }
            else
            {
                mCzyMarza = false;
                cbMarza.Visible = false;
                lblMarza.Visible = false;
                _nettoczybrutto.Enabled = true;
            }
            // PAR and KPA get the same locked price mode without the margin flag; the grid block
            // later re-checks these two types explicitly to keep the selector disabled.
            if (typ_Dok.Skrot == "PAR" || typ_Dok.Skrot == "KPA")
            {
                _nettoczybrutto.SelectedIndex = 1;
                _nettoczybrutto.Enabled = false;
            }
            // Both branches only ever set mCzyWalutowy to true; for every other type its previous
            // value is kept. ZapiszKlik reads this flag to strip the currency name instead of "
            // zł" from the gross total.
            if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT")
            {
                mCzyWalutowy = true;
            }
            else if (typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
            {
                mCzyWalutowy = true;
            }
            // Runs after mCzyWalutowy has been decided, so it sees the current value of that flag.
            UstawWidocznoscPolDlaWalutowej();
            if (typ_Dok.Skrot == "ZAM")
            {
                txtDokDostawcy.Visible = true;
                lDokDostawcy.Visible = true;
                lDokDostawcy.Text = "Nr zam. klienta";
                ldataWplywu.Text = "Data zam.";
                ldataWplywu.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;

                // When the factor is 1, both branches give the same points (600 and 680), so the
                // check only skips the multiplication. With a factor of 1.25 the label goes to x =
                // 750 and the box to x = 850. The Y values come from the supplier-number label and
                // box, so the date pair lines up on that row.
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

                if (scaleFactor != 1) // Sprawdź, czy wartość skalowania jest różna od 1, aby tylko wtedy zmieniać pozycję kontrolki
                {
                    ldataWplywu.Location = new Point((int)(600 * scaleFactor), lDokDostawcy.Location.Y);
                    txtWplyw.Location = new Point((int)(680 * scaleFactor), txtDokDostawcy.Location.Y);
                }
                else
                {
                    ldataWplywu.Location = new Point(600, lDokDostawcy.Location.Y);
                    txtWplyw.Location = new Point(680, txtDokDostawcy.Location.Y);
                }

                lblTermin.Text = "Realizacja";
                lblPlatnosc.Visible = false;
                cbPlatnosc.Visible = false;
                chbBezTerminu.Text = "bez terminu";
            }
            else if (typ_Dok.Skrot == "OFE" || typ_Dok.Skrot == "OFW")
            {
                txtZaplacono.Visible = false;
                Zapłacono.Visible = false;
                txtPozostalo.Visible = false;
                lblPozostalo.Visible = false;
                txtOsoba.Visible = false;
                lSprzedazy.Visible = false;
                txtDataSp.Visible = false;
                cbxMc.Visible = false;
                cbZaplacone.Visible = false;
                lblTermin.Text = "Ważna do";
                lblPlatnosc.Visible = true;
                cbPlatnosc.Visible = true;
                lblOdbiorca.Visible = false;
                chbBezTerminu.Text = "bez ważności";
            }
            else if (typ_Dok.Skrot == "WZ")
            {
                txtZaplacono.Visible = false;
                Zapłacono.Visible = false;
                txtPozostalo.Visible = false;
                lblPozostalo.Visible = false;
                txtOsoba.Visible = true;
                lSprzedazy.Visible = true;
                lSprzedazy.Text = "Data operacji";
                txtDataSp.Visible = true;
                cbxMc.Visible = false;
                cbZaplacone.Visible = false;
                chbBezTerminu.Text = "wydruk z cenami";
                lblPlatnosc.Visible = false;
                cbPlatnosc.Visible = false;
                lblTermin.Visible = false;
                txtTermin.Visible = false;
            }
            else
            {
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

                if (scaleFactor != 1) // Sprawdź, czy wartość skalowania jest różna od 1, aby tylko wtedy zmieniać pozycję kontrolki
                {
                    ldataWplywu.Location = new Point((int)(568 * scaleFactor), Label6.Location.Y);
                    txtWplyw.Location = new Point((int)(656 * scaleFactor), txtDataWy.Location.Y);
                }
                else
                {
                    ldataWplywu.Location = new Point(568, Label6.Location.Y);
                    txtWplyw.Location = new Point(656, txtDataWy.Location.Y);
                }
                
                txtZaplacono.Visible = true;
                Zapłacono.Visible = true;
                txtPozostalo.Visible = true;
                lblPozostalo.Visible = true;
                txtOsoba.Visible = true;
                lSprzedazy.Visible = true;
                txtDataSp.Visible = true;
                cbxMc.Visible = true;
                cbZaplacone.Visible = true;
                chbBezTerminu.Text = "bez terminu płatności";
                lSprzedazy.Text = "Data dostawy / wykonania usługi";
                lblTermin.Text = "Termin";
                txtDokDostawcy.Visible = false;
                lDokDostawcy.Visible = false;
                ldataWplywu.Visible = false;
                txtWplyw.Visible = false;
                cbPlatnosc.Visible = true;
                lblPlatnosc.Visible = true;
                lblOdbiorca.Visible = true;
            }
            // This only turns the paid box on; when the type has finanse set and finance is
            // switched on, Enabled is left as it was. The ZAM check that follows overrides both
            // cases.
            if (typ_Dok.finanse == 0 || !mDanePodstawowe.WlaczFinanse)
            {
                txtZaplacono.Enabled = true;
            }
            if (typ_Dok.Skrot == "ZAM")
            {
                txtZaplacono.Enabled = false;
            }
            // Purchase documents (rodzaj 1) show the supplier number and receipt date. ZapiszKlik
            // refuses to save such a document while either of these is empty.
            if (typ_Dok.rodzaj == 1)
            {
                lSprzedazy.Text = "Data zakupu";
                ldataWplywu.Visible = true;
                lDokDostawcy.Visible = true;
                txtDokDostawcy.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;
            }
            // The scale factor computed in this block is not used in it.
            if (typ_Dok.Skrot == "KFZ")
            {

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                lSprzedazy.Text = "Data zakupu";
                ldataWplywu.Visible = true;
                lDokDostawcy.Visible = true;
                txtDokDostawcy.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;
            }

            if (typ_Dok.Skrot == "FZ")
            {
                lSprzedazy.Text = "Data zakupu";
                ldataWplywu.Visible = true;
                lDokDostawcy.Visible = true;
                txtDokDostawcy.Visible = true;
                txtWplyw.Visible = true;
                cbxMc.Visible = false;
            }
            // The visibility set here and in the FZ/KFZ block is read by btZapisz_Click: the
            // split-payment warning is only raised while this checkbox is visible.
            if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL")
            {
                cbPodzielonaPlat.Visible = true;
            }
            else
            {
                cbPodzielonaPlat.Visible = false;
            }
            // FZ and KFZ also show the split-payment checkbox and hide the bank selector and its
            // label.
            if (typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
            {
                cbIMP.Visible = true;
                cbPodzielonaPlat.Visible = true;
                lblBank.Visible = false;
                ccBanki.Visible = false;
            }
            else
            {
                cbIMP.Visible = false;
            }
            // The fiscal-document checkbox appears only for FV and FM, and only when PRO equals
            // exactly 1.
            if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "FM")
            {
                if (mDanePodstawowe.PRO == 1)
                {
                    cbDokumentFiskalny.Visible = true;
                }
                else
                {
                    cbDokumentFiskalny.Visible = false;
                }
            }
            else
            {
                cbDokumentFiskalny.Visible = false;
            }
            // By this point lDokDostawcy is visible for ZAM and for the purchase types handled
            // above, so those get purchase-price headers. All other types get sale-price headers.
            if (lDokDostawcy.Visible)
            {
                Grid.Columns["colSprzedaz"].HeaderText = "Cena zak. netto";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena zak. brutto";
            }
            else
            {
                Grid.Columns["colSprzedaz"].HeaderText = "Cena sprz. netto";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena sprz. brutto";
            }
            // These types, or the global ZwolnienieZVAT setting, force price mode 1 and hide the
            // net price and value columns along with the net and VAT totals.
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "KRA" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || typ_Dok.Skrot == "PRR" || mDanePodstawowe.ZwolnienieZVAT == true)
            {
                _nettoczybrutto.SelectedIndex = 1;
                _nettoczybrutto.Enabled = false;
                Grid.Columns["colWartosc"].Visible = false;
                Grid.Columns["colCena"].Visible = false;
                Grid.Columns["colSprzedaz"].Visible = false;

                lblNetto.Visible = false;
                txtNetto.Visible = false;
                lblVat.Visible = false;
                txtVat.Visible = false;
            }
            else
            {
                // Re-enabling must not undo the locks set above. The selector stays disabled for
                // margin documents and for PAR/KPA, so for FM the result is still false.
                _nettoczybrutto.Enabled = !mCzyMarza && typ_Dok.Skrot != "PAR" && typ_Dok.Skrot != "KPA";
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colCena"].Visible = true;
                if (_nettoczybrutto.SelectedIndex == 1)
                {
                    Grid.Columns["colSprzedaz"].Visible = false;
                }
                else
                {
                    Grid.Columns["colSprzedaz"].Visible = true;
                }
                lblNetto.Visible = true;
                txtNetto.Visible = true;
                lblVat.Visible = true;
                txtVat.Visible = true;
            }

            // The JPK label's default text is written only when the label is empty, so text that
            // is already there is kept.
            if (mDanePodstawowe.PRO > 0)
            {
                if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM" || typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "KRU" || typ_Dok.Skrot == "RUP")
                {
                    lblOznacznieJPK.Visible = true;
                    if (lblOznacznieJPK.Text == "")
                    {
                        lblOznacznieJPK.Text = "Oznaczenia w JPK_VAT";
                    }
                }
                else
                {
                    lblOznacznieJPK.Visible = false;
                }
            }
            else
            {
                lblOznacznieJPK.Visible = false;
            }

            // A second pass over the same columns, which adds FM/KFM to the list above. For FM
            // with ZwolnienieZVAT off, the earlier else branch showed colWartosc and colCena, and
            // this block hides them again. For a plain FV in mode 1, colSprzedaz is shown on one
            // line and hidden again on the next.
            if (typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM" || typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "KRA" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || typ_Dok.Skrot == "PRR" || mDanePodstawowe.ZwolnienieZVAT == true)
            {
                Grid.Columns["colCenaB"].HeaderText = "Cena";
                Grid.Columns["colCena"].Visible = false;
                Grid.Columns["colV"].Visible = false;
                Grid.Columns["colSprzedaz"].Visible = false;
                Grid.Columns["colVat"].Visible = false;
                Grid.Columns["colWartosc"].Visible = false;
                colCenaB.HeaderText = "Cena";
                Grid.Columns["colWartoscB"].HeaderText = "Wartość";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena sprz.";
                lblBrutto.Text = "Razem";
                lblNetto.Visible = false;
                txtNetto.Visible = false;
                lblVat.Visible = false;
                txtVat.Visible = false;
            }
            else
            {
                Grid.Columns["colCenaB"].HeaderText = "Cena Brutto";
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colV"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = true;
                Grid.Columns["colVat"].Visible = true;
                if (_nettoczybrutto.SelectedIndex == 1)
                {
                    Grid.Columns["colSprzedaz"].Visible = false;
                }
                else
                {
                    Grid.Columns["colWartosc"].Visible = true;
                }


                colCenaB.HeaderText = "Cena";
                Grid.Columns["colWartoscB"].HeaderText = "Wartość brutto";
                Grid.Columns["colSprzedazB"].HeaderText = "Cena sprz. brutto";
                lblBrutto.Text = "Brutto";
                lblNetto.Visible = true;
                txtNetto.Visible = true;
                lblVat.Visible = true;
                txtVat.Visible = true;

            }
        }

        /// <summary>
        /// Does the actual save after btZapisz_Click has disabled the button. It returns early with
        /// the button re-enabled when the document limit is hit; otherwise it reaches the last
        /// line, which re-enables it. Any exception in the main body is shown as an error box, and
        /// the form stays open.
        /// </summary>
        protected virtual void ZapiszKlik()
        {
            decimal mZaplacono;
            mZaplacono = 0;
            decimal mPozostalo;
            mPozostalo = 0;
            decimal mWaluta;
            mWaluta = 0;

            // An empty paid amount is replaced by "0" because Convert.ToDecimal throws
            // FormatException on an empty string; the new-document path converts this text.
            if (string.IsNullOrEmpty(txtZaplacono.Text))
            {
                txtZaplacono.Text = "0";
            }
            // Runs before validation, so it happens even when the checks below stop the save.
            Oznaczenie_jpk_vat_zapis();
            try
            {
                // Collects validation messages; an empty string means every check passed. For a
                // currency document with no currency selected and rate "0", it ends up as "
                // Wybierz nazwę waluty. Podaj kurs waluty." and is shown in a single warning.
                String ext = null;
                ext = "";

                if (typ_Dok.rodzaj == 1)
                {
                    if (string.IsNullOrEmpty(txtWplyw.Text) || string.IsNullOrEmpty(txtDokDostawcy.Text))
                    {
                        ext = "Podaj date otrzymania dokumentu i/lub nr dokumentu dostawy.";
                    }
                }

                if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
                {
                    if (string.IsNullOrEmpty(cbWaluta.Text))
                    {
                        ext += " Wybierz nazwę waluty.";
                    }
                    if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0")
                    {
                        ext += " Podaj kurs waluty.";
                    }
                    if (string.IsNullOrEmpty(txtZdnia.Text))
                    {
                        ext += " Podaj z dnia.";
                    }
                }

                if (string.IsNullOrEmpty(ext))
                {
                    // When idK is 0, nothing is saved, no message appears, and the form stays open
                    // with the button re-enabled.
                    if (idK != 0)
                    {
                        // An existing document, not opened as a new document based on another one,
                        // is updated in place; every other case goes to the new-document branch.
                        if (ID != 0 && !_czyNowyDokumentNaPodstawie) //ID=0 to dokument zwykły, nie wystawiony na podstawie zamówienia				
                        {
                            // The issue date is converted from text here; an unparsable date
                            // throws and ends in the outer error box. Hitting the limit re-enables
                            // the button and returns, leaving the form open.
                            if (mDanePodstawowe.CzyJestZaDuzoDokumentow(m_Id, System.Convert.ToDateTime(txtDataWy.Text)))
                            {
                                btZapisz.Enabled = true;
                                return;
                            }
                            // An existing document gets no payment dialog, fiscal printing or
                            // preview. It goes straight on to the date record, the list refresh
                            // and closing.
                            Zapisz();
                        }
                        else
                        {
                            // For a new document the limit check gets 0 instead of an existing id.
                            if (mDanePodstawowe.CzyJestZaDuzoDokumentow(0, System.Convert.ToDateTime(txtDataWy.Text)))
                            {
                                btZapisz.Enabled = true;
                                return;
                            }
                            
                            //Nowy dokument
                            int id;
                            string WydrukowanoNaDrFisk;
                            // This condition is the exact negation of the one after ZapiszNowy, so
                            // a new document gets either the simple fZaplacono dialog before
                            // saving or fRozlicz after saving, never both. fZaplacono comes first
                            // so the amounts it writes back into txtZaplacono and txtPozostalo are
                            // set before ZapiszNowy runs.
                            if (mDanePodstawowe.PROPLUS != 1 || typ_Dok.finanse != 1 || !mDanePodstawowe.WlaczFinanse)
                            {                                
                                fZaplacono frm_zaplacono = null;
                                frm_zaplacono = new fZaplacono(this);
                                if (mCzyWalutowy == true)
                                {
                                    // The currency suffix is removed so the dialog gets a bare
                                    // number, which is converted back to decimal after it closes.
                                    // For example, "123,00 zł" becomes "123,00".
                                    frm_zaplacono.lDo.Text = txtBrutto.Text.Replace(" " + cbWaluta.Text, "");
                                }
                                else
                                {
                                    frm_zaplacono.lDo.Text = txtBrutto.Text.Replace(" zł", "");
                                }
                                frm_zaplacono.lPo.Text = txtPozostalo.Text;
                                // Pre-fills the dialog. A non-zero amount already entered is kept.
                                // For cash, the full gross total is proposed with 0 remaining and
                                // the form's own paid box is reset to "0". In every other case the
                                // dialog starts at 0.
                                if (System.Convert.ToDecimal(txtZaplacono.Text) != 0)
                                {
                                    frm_zaplacono.txtZaplacono.Text = txtZaplacono.Text;
                                }
                                else if (cbPlatnosc.Text.ToLower() == "gotówka")
                                {
                                    if (mCzyWalutowy == true)
                                    {
                                        frm_zaplacono.txtZaplacono.Text = txtBrutto.Text.Replace(" " + cbWaluta.Text, "");
                                    }
                                    else
                                    {
                                        frm_zaplacono.txtZaplacono.Text = txtBrutto.Text.Replace(" zł", "");
                                    }
                                    txtZaplacono.Text = "0";

                                    frm_zaplacono.lPo.Text = "0";
                                }
                                else
                                {
                                    frm_zaplacono.txtZaplacono.Text = System.Convert.ToString(0);
                                }
                                // The dialog is not shown for ZAM, OFE, OFW and WZ, so for those
                                // mZaplacono, mPozostalo and mWaluta stay 0.
                                if ((typ_Dok.Skrot != "ZAM") && (typ_Dok.Skrot != "OFE") && (typ_Dok.Skrot != "OFW") && (typ_Dok.Skrot != "WZ"))
                                {
                                    frm_zaplacono.ShowDialog(this);
                                    // Non-numeric text left in the dialog makes these conversions
                                    // throw. The outer catch then shows the message before
                                    // ZapiszNowy has run, so nothing new is saved.
                                    mZaplacono = System.Convert.ToDecimal(frm_zaplacono.txtZaplacono.Text);
                                    mPozostalo = System.Convert.ToDecimal(frm_zaplacono.lPo.Text);
                                    mWaluta = System.Convert.ToDecimal(frm_zaplacono.lDo.Text);

                                    // Overpayment is capped at the amount due. With 100 due and
                                    // 120 entered, txtZaplacono becomes "100" and txtPozostalo
                                    // becomes "0". With 80 entered, both values are copied from
                                    // the dialog.
                                    if (mZaplacono > mWaluta)
                                    {
                                        txtPozostalo.Text = "0";
                                        if (!string.IsNullOrEmpty(frm_zaplacono.lDo.Text))
                                        {
                                            txtZaplacono.Text = frm_zaplacono.lDo.Text;
                                        }
                                    }
                                    else
                                    {
                                        txtPozostalo.Text = frm_zaplacono.lPo.Text;
                                        if (!string.IsNullOrEmpty(frm_zaplacono.txtZaplacono.Text))
                                        {
                                            txtZaplacono.Text = frm_zaplacono.txtZaplacono.Text;
                                        }

                                    }
                                }

                            }
                            // The id returned here is what fRozlicz and fiscalization receive; the
                            // preview below opens this.idD instead.
                            id = ZapiszNowy();
                            if (mDanePodstawowe.PROPLUS == 1 && typ_Dok.finanse == 1 && mDanePodstawowe.WlaczFinanse)
                            {
                                // fRozlicz needs the saved document's id, which is why it opens
                                // only after ZapiszNowy. The Gotowka flag is set for cash payment.
                                // Afterwards mPozostalo takes the dialog's remaining value only
                                // when the amount paid exceeds the amount due; otherwise it is set
                                // to 0.
                                fRozlicz oRozlicz = new fRozlicz(id, 0);
                                if (cbPlatnosc.Text.ToLower() == "gotówka")
                                {
                                    oRozlicz.Gotowka = true;
                                }
                                oRozlicz.ShowDialog();

                                mZaplacono = System.Convert.ToDecimal(oRozlicz.txtZaplacono.Text);
                                mWaluta = System.Convert.ToDecimal(oRozlicz.lDo.Text);
                                if (mWaluta < mZaplacono)
                                {
                                    mPozostalo = System.Convert.ToDecimal(oRozlicz.lPo.Text);
                                }
                                else
                                {
                                    mPozostalo = 0;
                                }
                            }
                            //Wydruk na drukarce fiskalnej czek
                            WydrukowanoNaDrFisk = "";

                            // Fiscal printing is tried only when a printer type is configured. FV
                            // additionally needs full payment, both printer flags and price mode
                            // 1, and the user must confirm. In any other price mode a warning is
                            // shown instead. PAR is sent without asking whenever its flag is set.
                            if (mDanePodstawowe.TypDrukarkiFiskalnej != "") //wdrukuj czek na drukarke fiskalna
                            {
                                if ((mWaluta <= mZaplacono) && (typ_Dok.Skrot == "FV") && (mDanePodstawowe.CzyPARDrukarkiFiskalnej == true) && (mDanePodstawowe.CzyFaktDrukarkiFiskalnej == true))
                                {
                                    if (_nettoczybrutto.SelectedIndex == 1)
                                    {
                                        if (cFunkcje.OknoWiadomosciPytanie("Wysłać do drukarki fiskalnej?") == DialogResult.Yes)
                                        {
                                            cWykonajFiskalizacje obFisk = new cWykonajFiskalizacje();
                                            // The returned text is kept; when it is non-empty for
                                            // PAR, the preview below is skipped.
                                            WydrukowanoNaDrFisk = obFisk.Fiskalizuj(id, mZaplacono, mPozostalo);
                                        }
                                    }
                                    else
                                    {
                                        cFunkcje.OknoWiadomosciOstrzezenie("Aby wysłać na drukarkę fiskalną, Faktura musi być wystawiona w cenach brutto. Edytuj ją i zmień typ cen na brutto.");
                                    }
                                }
                                if ((typ_Dok.Skrot == "PAR") && (mDanePodstawowe.CzyPARDrukarkiFiskalnej == true))
                                {
                                    cWykonajFiskalizacje obFisk = new cWykonajFiskalizacje();
                                    WydrukowanoNaDrFisk = obFisk.Fiskalizuj(id, mZaplacono, mPozostalo);
                                }
                            }
                            Strony = 0;
                            // Any exception during preview or printing is swallowed. The document
                            // is already saved at this point, so the refresh and close below still
                            // run.
                            try
                            {
                                // The id of type "FZ" is looked up and compared with Typ, and no
                                // preview or printout happens for that type.
                                cTypDok oTypDok = new cTypDok("FZ");
                                if (Typ != oTypDok.id)//nie podglądaj oryginału faktki zakupowej
                                {
                                    if (typ_Dok.Skrot == "PAR" && mDanePodstawowe.CzyPARDrukarkiFiskalnej == true && WydrukowanoNaDrFisk != "")//jeżeli rachunek wydrukowany na drukarce fiskalnej to nie podglądaj
                                    {
                                    }
                                    else
                                    {
                                        // With PodgladD off, a preview window matching Wywolanie
                                        // (1 purchase, 2 offer, 3 WZ, otherwise general) is built
                                        // and shown only if Podglad returns true. With it on, the
                                        // general document window prints directly, whatever the
                                        // value of Wywolanie.
                                        if (!mDanePodstawowe.PodgladD)
                                        {
                                            wPodglad wyswDok;
                                            switch (Wywolanie)
                                            {
                                                case 1:
                                                    wyswDok = new Zakupy.wDokumentZakup(this.idD, "zakupy", false);
                                                    break;
                                                case 2:
                                                    wyswDok = new Oferty.wDokumentOferta(this.idD, "oferty", false);
                                                    break;
                                                case 3:
                                                    wyswDok = new Wz.wDokumentWZ(this.idD, "wz", false);
                                                    break;
                                                default:
                                                    wyswDok = new wDokument(this.idD, "dok", false);
                                                    break;
                                            }
                                            wyswDok.MdiParent = mDanePodstawowe._MDI;
                                            if (wyswDok.Podglad())
                                            {
                                                wyswDok.Show();
                                            }
                                        }
                                        else//drukuj bezpośrednio		
                                        {
                                            wDokument wyswDok;
                                            wyswDok = new wDokument(this.idD, "dok", false);
                                            wyswDok.MdiParent = mDanePodstawowe._MDI;
                                            wyswDok.Drukuj();
                                        }
                                    }
                                }
                            }
                            catch
                            { }
                        }
                        // Runs on both the existing-document and new-document paths, with the
                        // issue date as text.
                        ZaldeVel.Class.cTrial.ZapisCofnietejDaty(txtDataWy.Text);

                        try
                        {
                            // Refreshes the list that opened this form, chosen by mWywolanie from
                            // 0 to 3. Any other value refreshes nothing, and errors here are
                            // ignored so that the form still closes.
                            if (mWywolanie == 0)
                            {
                                mWywolanie_dok.Odswiez(this.idD);
                            }
                            else if (mWywolanie == 1)
                            {
                                mWywolanie_dokzak.Odswiez(this.idD);
                            }
                            else if (mWywolanie == 2)
                            {
                                mWywolanie_ofert.Odswiez(this.idD);
                            }
                            else if (mWywolanie == 3)
                            {
                                mWywolanie_wz.Odswiez(this.idD);
                            }
                        }
                        catch
                        {
                            
                        }
                        // The final line of the method still re-enables the button after Close.
                        this.Close();
                    }
                }
                else
                {
                    // All collected messages are shown together; nothing is saved and the form
                    // stays open.
                    cFunkcje.OknoWiadomosciOstrzezenie(ext);
                }
            }

            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message.ToString());
            }
            btZapisz.Enabled = true;
        }

        /// <summary>
        /// Checks that stop the save return before the button is disabled, so none of them need to
        /// re-enable it.
        /// </summary>
        protected void btZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                // Escape is sent synchronously to the focused control before any check runs, and
                // any exception from SendKeys is ignored.
                SendKeys.SendWait("{Escape}");
            }
            catch { }
            // A document with no item rows is never passed on to ZapiszKlik.
            if (ds_dane.Rows.Count <= 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Brak pozycji na dokumencie.");
                return;
            }
            // An existing ZAM is read again by m_Id before saving. When czyKoncowa is 1 on the
            // stored record, the save is refused.
            if (typ_Dok.Skrot == "ZAM" && m_Id > 0 && !_czyNowyDokumentNaPodstawie)
            {
                //Zamowienie najpierw poczytac bo mogla byc wystawiona faktura
                cDok objDok = new cDok();
                objDok.CzyJestDokumentPoId(m_Id);
                if (objDok.czyKoncowa == 1)
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Nie można zapisać tego dokumentu. Została do niego wystawiona faktura końcowa.");
                    return;
                }
            }
            if (string.IsNullOrEmpty(txtZaplacono.Text))
            {
                txtZaplacono.Text = "0";
            }
            // Checked only for PRO == 1, non-cash payment, a visible but unchecked split-payment
            // box and a filled NIP. The gross values of flagged rows are added up: rows of 10000
            // and 6000 give 16000, which reaches 15000 and asks the user, and No cancels the save.
            // A total of 14999.99 saves without asking. The loop counts ds_dane rows but reads
            // Grid rows by the same index, so the two must line up.
            if (mDanePodstawowe.PRO == 1)
            {
                decimal mSuma;
                mSuma = 0;
                if (cbPlatnosc.Text.ToLower() != "gotówka" && !cbPodzielonaPlat.Checked && cbPodzielonaPlat.Visible && txtNip.Text != "")
                {
                    for (int i = 0; i <= ds_dane.Rows.Count - 1; i++)
                    {
                        if (System.Convert.ToBoolean(Grid.Rows[i].Cells["colPodzielnaplatnosc"].Value))
                        {
                            mSuma += System.Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                        }
                    }
                    if (mSuma >= 15000)
                    {
                        if (MessageBox.Show("Na dokumencie znajdują się towary podlegające mechanizmowi podzielonej płatności oraz wartość tych towarów jest większa od 15 tys. PLN brutto. Wymagane jest, aby zaznaczyć znacznik 'Mechanizm podzielonej płatności'.\nCzy jesteś pewien, że chcesz zapisać dokument, mimo braku zaznaczenia wymaganego znacznika?", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            // The button stays disabled while saving runs, so it cannot start a second save.
            // ZapiszKlik re-enables it on its early returns and at its last line.
            btZapisz.Enabled = false;
            ZapiszKlik();
        }
    }
}
