/*
 * Prepares the sales or purchase document form for display. Odpal opens an existing document
 * (m_Id) or starts a new one of type Typ. Dok_na_Dok turns the loaded document into a new document
 * of another type. Both paths resolve typ_Dok, then set the dates and the due date, fetch an
 * exchange rate for currency types and set the VAT-in-currency flag, and end with Ustawienia.
 * NoweDane and StylTabeli build and style the item grid. The key handlers limit what can be typed
 * in the date fields and move focus on Enter. The methods share form state: typ_Dok, m_Id,
 * ds_dane, aOznaczenie_jpk_vat and _czyNowyDokumentNaPodstawie.
 */
using ZaldeVel.Class;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        /// <summary>
        /// Converts the document already shown in the form into a new document of type nowytyp,
        /// keeping its items. The flag set first marks the form as a new document based on another,
        /// which Odpal also reads when deciding whether the number field stays editable.
        /// </summary>
        public void Dok_na_Dok(string nowytyp)
        {
            _czyNowyDokumentNaPodstawie = true;
            btPlatnosci.Visible = false;
            btZaliczki.Visible = false;
            btPlatnosci.Visible = false;
            // Empty tables replace the advance and payment lists, so the new document does not
            // show the source document's payments.
            tabelkaZaliczki.DataSource = new DataTable();
            tabelkaPlatnosci.DataSource = new DataTable();
            if (_czyNowyDokumentNaPodstawie)
            {
                txtNr.Enabled = true;
            }
            else
            {
                txtNr.Enabled = false;
            }
            // The type object is built from the abbreviation, and Typ takes its id.
            // NowyNumerDokumemtu then numbers the new document for today's date.
            this.typ_Dok = new cTypDok(nowytyp);
            this.Typ = this.typ_Dok.id;
            NowyNumerDokumemtu(DateTime.Now.Date);
            // Currency document types get a rate only when a currency is selected. Unlike Odpal,
            // any rate already in the field is fetched again here.
            if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
            {
                if (cbWaluta.SelectedIndex > -1)
                {
                    wybierzKurs();
                }
            }
            txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
            txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
            txtTermin.Text = DateTime.Now.Date.ToShortDateString();
            Przepisz();
            // The payment dictionary entry is looked up by the selected payment id, and its
            // wartosc is taken as the number of days to the due date. For example, wartosc 14
            // gives a due date 14 days after the issue date.
            Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));

            DateTime termin = Convert.ToDateTime(txtDataWy.Text);
            termin = termin.AddDays(Convert.ToInt32(Slownik.wartosc));
            txtTermin.Text = termin.ToShortDateString();
            ZaplaconoLicz();
            NadajOpisOkna(typ_Dok.Skrot);
            btZapisz.Enabled = true;
            // When split payment is the default, the checkbox is ticked, the MPP mark is set to
            // "1", and Oznaczenie_jpk_vat_zapis stores the marks.
            if (mDanePodstawowe.PodzielonaPlatnosc)
            {
                cbPodzielonaPlat.Checked = true;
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

            // For a receipt, the NIP field is enabled and the source document is read again by
            // m_Id to learn its type. The retail customer is put in only when the source was not
            // already a receipt.
            if (nowytyp == "PAR")
            {

                txtNip.Enabled = true;
                cDok _cDok = new cDok();
                _cDok.CzyJestDokumentPoId(m_Id);
                cTypDok staryTyp = new cTypDok(_cDok.typ);
                if (staryTyp.Skrot != "PAR")
                {
                    wpiszKlientaDetalicznego();
                }

            }

            // The new document starts as non-fiscal, with nothing paid, and ZaplaconoLicz
            // recomputes the paid state from the zero.
            cbDokumentFiskalny.Checked = false;
            txtNr.Enabled = true;
            txtZaplacono.Text = "0";
            ZaplaconoLicz();

            int i = 0;
            Towary.cTowary Towar = new Towary.cTowary();
            // All thirteen GTU marks are cleared before the per-row GTU codes are refreshed below.
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = "0";
            // Walks the rows of ds_dane but reads and writes Grid rows by the same index. This
            // relies on Grid showing ds_dane rows in the same order. Each row's colGtu is reloaded
            // from the product record found by colId.
            i = 0;
            while (i <= ds_dane.Rows.Count - 1)
            {
                Towar.id = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                Towar.CzyJest();
                Grid.Rows[i].Cells["colGtu"].Value = Towar.gtu;
                i++;
            }
            // VAT in currency is used only for the OSS invoice and its correction. The totals are
            // then recalculated with this flag by Przelicz.
            if (typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS")
            {
                mCzyVATwWalucie = true;
            }
            else
            {
                mCzyVATwWalucie = false;
            }
            Przelicz();
            Ustawienia();
        }
        /// <summary>
        /// Sets the payment method to cash, then looks for the contractor with code "detaliczny".
        /// If none is found, the user is asked to choose a contractor. If one is found with a
        /// non-zero id, it becomes the document's contractor, adding items is enabled and focus
        /// goes to the sale date.
        /// </summary>
        private void wpiszKlientaDetalicznego()
        {
            FormyPlatnosciDoFormy();
            cKontrahent kontrahent = new cKontrahent();
            if (!kontrahent.CzyJestKod("detaliczny"))
            {
                WybierzKontrahenta();
            }
            else
            {
                idK = kontrahent.id;
                if (idK != 0)
                {
                    Przepisz();
                    btDodaj.Enabled = true;
                    txtDataSp.Focus();

                }
            }
        }
        /// <summary>
        /// Finds the position of "gotówka" in payment dictionary 2 and selects the same index in
        /// cbPlatnosc. This assumes the combo lists the entries in dictionary order. The counter is
        /// 1-based, so a match at the third record selects index 2. If no match is found or an
        /// exception is raised, the selection is left as it was.
        /// </summary>
        private void FormyPlatnosciDoFormy()
        {
            cSlownik slownik = new cSlownik(2);
            try
            {
                slownik.Odswiez();
                slownik.pierwszyRekord();
                int nrPlatnoscSlownik = 1;

                while (!slownik.czyPoczatek())
                {

                    if (slownik.nazwa == "gotówka")
                    {
                        cbPlatnosc.SelectedIndex = nrPlatnoscSlownik - 1;
                        break;
                    }

                    nrPlatnoscSlownik = nrPlatnoscSlownik + 1;
                    slownik.nastepnyRekord();
                }
            }
            catch { }
        }

        /// <summary>
        /// Main entry for showing the form. It first clears the "based on another document" flag,
        /// so any earlier conversion state does not leak into this opening.
        /// </summary>
        public void Odpal()
        {
            _czyNowyDokumentNaPodstawie = false;
            String idUzytkownik = null;
            cDok _cDok = new cDok();
            // With no type given but an existing id, the type is read from the stored document. In
            // that branch only, _cDok is loaded, and the save-lock checks at the end read it.
            if (this.Typ == 0 && m_Id > 0)
            {
                _cDok.CzyJestDokumentPoId(m_Id);
                this.typ_Dok = new cTypDok(_cDok.typ);
            }
            else
            {
                this.typ_Dok = new cTypDok(this.Typ);
            }

            // The code column is shown when the type asks for it. A width is set only when the
            // column has none: 100 scaled by the form's scale factor, so a scale of 1.25 gives
            // 125.
            if (typ_Dok.pokazKod == 1)
            {
                Grid.Columns["colKod"].Visible = true;
                float scale = mDanePodstawowe.CalculateScaleFactor(this);
                if (scale != 1)
                {
                    if (Grid.Columns["colKod"].Width == 0) { Grid.Columns["colKod"].Width = (int)(100 * scale); }
                }
                else
                {
                    if (Grid.Columns["colKod"].Width == 0) { Grid.Columns["colKod"].Width = 100; }
                }
            }
            else
            {
                Grid.Columns["colKod"].Visible = false;
            }

            // For purchase invoices and their corrections, the net/gross selector follows the
            // BruttoZak setting: index 1 when it is set, 0 otherwise. StylTabeli reads this index
            // to choose which sale price column to show.
            if (typ_Dok.Skrot == "KFZ")
            {
                if (mDanePodstawowe.BruttoZak == true)
                {
                    _nettoczybrutto.SelectedIndex = 1;
                }
                else
                {
                    _nettoczybrutto.SelectedIndex = 0;
                }
            }
            if (typ_Dok.Skrot == "FZ")
            {
                if (mDanePodstawowe.BruttoZak == true)
                {
                    _nettoczybrutto.SelectedIndex = 1;
                }
                else
                {
                    _nettoczybrutto.SelectedIndex = 0;
                }
            }
            mCzyWalutowy = false;
            // Loading an existing document: the payments panel appears only with PROPLUS 1, a
            // finance-enabled type, finance switched on and no conversion. Orders show their
            // advances. WpiszDokument then fills the form.
            if (m_Id != 0)
            {
                if (mDanePodstawowe.PROPLUS == 1 && typ_Dok.finanse == 1 && mDanePodstawowe.WlaczFinanse && !_czyNowyDokumentNaPodstawie)
                {
                    btPlatnosci.Visible = true;
                    WypelnijPlatnosci();
                }
                if (typ_Dok.Skrot == "ZAM")
                {
                    btZaliczki.Visible = true;
                    WypelnijZaliczki();

                }

                if (_czyNowyDokumentNaPodstawie)
                {
                    txtNr.Enabled = true;
                }
                else
                {
                    txtNr.Enabled = false;
                }
                if (!string.IsNullOrEmpty(idUzytkownik))
                {
                    cbWystawiajacy.Text = idUzytkownik;
                }

                WpiszDokument();

            }

            // The month selector can be used only when PRO is above zero.
            if (mDanePodstawowe.PRO > 0)
            {
                cbxMc.Enabled = true;
            }
            else
            {
                cbxMc.Enabled = false;
            }


            // Purchase-only fields (receipt date and supplier document) are hidden, and the sale
            // date label is renamed, before Ustawienia and the window title are applied.
            lSprzedazy.Text = "Data dostawy / wykonania usługi";
            ldataWplywu.Visible = false;
            lDokDostawcy.Visible = false;
            txtDokDostawcy.Visible = false;
            txtWplyw.Visible = false;
            cbxMc.Visible = true;
            Ustawienia();
            CzyDanePrzepisane = true;
            NadajOpisOkna(typ_Dok.Skrot);
            // New document: the dates default to today, and the receipt date too when rodzaj is 1.
            // The grid is styled and given a fresh empty table, and then the contractor is chosen:
            // the retail customer for receipts, the user's choice for other types.
            if (m_Id == 0)
            {
                if (typ_Dok.rodzaj == 1)
                {
                    txtWplyw.Text = DateTime.Now.Date.ToShortDateString();
                }
                txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                txtDataWy.Text = DateTime.Now.Date.ToShortDateString();
                txtTermin.Text = DateTime.Now.Date.ToShortDateString();

                StylTabeli();
                NoweDane();
                if (typ_Dok.Skrot == "PAR")
                {
                    wpiszKlientaDetalicznego();
                }
                else
                {
                    txtDataSp.Focus();
                    WybierzKontrahenta();
                }

                // Picks the first issuer. An empty issuer list makes this throw, and the error is
                // ignored, leaving no issuer selected.
                try
                {
                    cbWystawiajacy.SelectedIndex = 0;
                }
                catch { }
                NadajOpisOkna(typ_Dok.Skrot);

                // The number and the due date are computed from the issue date text, so that field
                // must hold a parseable date at this point.
                NowyNumerDokumemtu(Convert.ToDateTime(txtDataWy.Text));
                Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));

                DateTime termin = Convert.ToDateTime(txtDataWy.Text);
                termin = termin.AddDays(Convert.ToInt32(Slownik.wartosc));
                txtTermin.Text = termin.ToShortDateString();
                txtNr.Enabled = true;
            }


            if (typ_Dok.Skrot =="PAR" || typ_Dok.Skrot == "KPA")
            {
                    txtNip.Enabled = true;
            }

            if (typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS")
            {
                mCzyVATwWalucie = true;
            }
            else
            {
                mCzyVATwWalucie = false;
            }

            // Currency types fetch a rate only when the rate field is empty, "0" or "1". A rate
            // loaded with an existing document is kept.
            if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
            {
                if (cbWaluta.SelectedIndex > -1)
                {
                    if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0" || txtKurs.Text == "1")
                    {
                        wybierzKurs();
                    }
                }
            }

            // Saving is locked for an existing document that is a corrected one (korekta above
            // zero), for an order that already has documents made from it, and for a document with
            // a KSeF reference, a KSeF number or a KSeF send date past the threshold in the code.
            if (m_Id > 0)
            {
                if (_cDok.korekta > 0 )
                {
                    btZapisz.Enabled = false;

                }
                if (typ_Dok.Skrot == "ZAM" && cDok.CzySaDokumentyDoZamowienia(m_Id))
                {
                    btZapisz.Enabled = false;
                }
                if (_cDok.referenceNumberKSeF != "" || _cDok.nrKSeF != "")
                {
                    btZapisz.Enabled = false;
                }
                if (_cDok.dataWysylkiKSeF > new DateTime(1990, 1, 1))
                {
                    btZapisz.Enabled = false;
                }
            }


        }
        /// <summary>
        /// Sets the window title from the type abbreviation. An unknown abbreviation gives an empty
        /// title. When the document is tied to an order (IdZamowienie above zero), " końcowa" is
        /// appended, so ZAL gives "Faktura zaliczkowa końcowa".
        /// </summary>
        protected void NadajOpisOkna(string typ)
        {
            string Okno = "";
            switch (typ)
            {
                case "FV": Okno = "Faktura"; break;
                case "KFV": Okno = "Korekta faktury"; break;
                case "FPV": Okno = "Proforma"; break;
                case "OFE": Okno = "Oferta"; break;
                case "OFW": Okno = "Oferta walutowa"; break;
                case "WZ": Okno = "Wydanie z magazynu"; break;
                case "ZAM": Okno = "Zamówienie"; break;
                case "ZAL": Okno = "Faktura zaliczkowa"; break;
                case "KZAL": Okno = "Korekta faktury zaliczkowej"; break;
                case "FM": Okno = "Faktura marża"; break;
                case "KFM": Okno = "Korekta faktury marża"; break;
                case "PAR": Okno = "Paragon"; break;
                case "KPA": Okno = "Korekta paragonu"; break;
                case "RUP": Okno = "Rachunek uproszczony"; break;
                case "KRU": Okno = "Korekta rachunku uproszczonego"; break;
                case "RAC": Okno = "Faktura bez VAT"; break;
                case "KRA": Okno = "Korekta faktury bez VAT"; break;
                case "RAW": Okno = "Faktura walutowa bez VAT"; break;
                case "KRAW": Okno = "Korekta faktury walutowej bez VAT"; break;
                case "PRR": Okno = "Proforma bez VAT"; break;
                case "WDT": Okno = "Faktura wewnątrzwspólnotowa"; break;
                case "KWDT": Okno = "Korekta faktury wewnątrzwspólnotowej"; break;
                case "FVW": Okno = "Faktura walutowa"; break;
                case "KFVW": Okno = "Korekta faktury walutowej"; break;
                case "FVWOSS": Okno = "Faktura walutowa OSS"; break;
                case "KFVWOSS": Okno = "Korekta faktury walutowej OSS"; break;
                case "PFW": Okno = "Proforma walutowa"; break;
                case "FZ": Okno = "Faktura zakupu"; break;
                case "KFZ": Okno = "Korekta faktury zakupu"; break;
            }
            if (IdZamowienie > 0)
            {
                Okno += " końcowa";
            }
            Text = Okno;

        }

        /// <summary>
        /// Zapisane is set to false before closing, so code reading it after the form closes sees
        /// the document as not saved.
        /// </summary>
        protected void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Zapisane = false;
            this.Close();
        }

        /// <summary>
        /// Sets row colouring, hides the internal and technical columns, and shows the gross sale
        /// price when the selector is at index 1, or the net sale price otherwise. Price and value
        /// columns use the shared number mask.
        /// </summary>
        protected void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colV"].Visible = false;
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
            Grid.Columns["colPkwiu"].Visible = false;
            Grid.Columns["colKorekta"].Visible = false;
            Grid.Columns["colCenab_zakup"].Visible = false;
            Grid.Columns["colBrutto_zakup"].Visible = false;
            Grid.Columns["colIlosc_old"].Visible = false;
            Grid.Columns["colGtu"].Visible = false;
            Grid.Columns["colCena"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colCenaB"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colSprzedaz"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colSprzedazB"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colWartosc"].DefaultCellStyle.Format = mDanePodstawowe.Mask;
            Grid.Columns["colWartoscB"].DefaultCellStyle.Format = mDanePodstawowe.Mask;

            // Saved widths are stored per user under the form name plus "_columns", as
            // "name:width" pairs separated by ';', for example "colNazwa:250;colIlosc:80". An
            // entry with an unknown column, no colon or a non-numeric width is skipped.
            string str = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (str != "")
            {
                string[] coles = str.Split(';');
                foreach (string kol in coles)
                {
                    string[] c = kol.Split(':');
                    try
                    {
                        Grid.Columns[c[0]].Width = Convert.ToInt32(c[1]);
                    }
                    catch { }
                }
            }


        }
        /// <summary>
        /// Replaces ds_dane with an empty item table and binds it to Grid, dropping any rows shown
        /// before. Only id is typed as Int32; all other columns hold strings. Double buffering is
        /// switched on after binding.
        /// </summary>
        protected void NoweDane()
        {
            ds_dane = new DataTable("Customers");
            DataColumn col1 = new DataColumn("id", typeof(Int32));
            DataColumn col2 = new DataColumn("v");
            DataColumn col3 = new DataColumn("lp");
            DataColumn col4 = new DataColumn("nazwa");
            DataColumn col5 = new DataColumn("kod");
            DataColumn col6 = new DataColumn("ilosc");
            DataColumn col7 = new DataColumn("jm");
            DataColumn col8 = new DataColumn("cena");
            DataColumn col8b = new DataColumn("cenab");
            DataColumn col9 = new DataColumn("vat");
            DataColumn col11 = new DataColumn("rabat");
            DataColumn col12 = new DataColumn("sprz");
            DataColumn col12b = new DataColumn("sprzb");
            DataColumn col13 = new DataColumn("wartosc");
            DataColumn col13b = new DataColumn("wartoscb");
            DataColumn col14 = new DataColumn("pkwiu");
            DataColumn col15 = new DataColumn("korekta");
            DataColumn col15a = new DataColumn("ilosc_old");
            DataColumn col16 = new DataColumn("cenab_zakup");
            DataColumn col17 = new DataColumn("brutto_zakup");
            DataColumn col18 = new DataColumn("ean");
            DataColumn col19 = new DataColumn("kosztowy");
            DataColumn col20 = new DataColumn("polowavat");
            DataColumn col21 = new DataColumn("podzielnaplatnosc");
            DataColumn col22 = new DataColumn("gtu");
            ds_dane.Columns.Add(col1);
            ds_dane.Columns.Add(col2);
            ds_dane.Columns.Add(col3);
            ds_dane.Columns.Add(col4);
            ds_dane.Columns.Add(col5);
            ds_dane.Columns.Add(col6);
            ds_dane.Columns.Add(col7);
            ds_dane.Columns.Add(col8);
            ds_dane.Columns.Add(col8b);
            ds_dane.Columns.Add(col9);
            ds_dane.Columns.Add(col11);
            ds_dane.Columns.Add(col12);
            ds_dane.Columns.Add(col12b);
            ds_dane.Columns.Add(col13);
            ds_dane.Columns.Add(col13b);
            ds_dane.Columns.Add(col14);
            ds_dane.Columns.Add(col15);
            ds_dane.Columns.Add(col16);
            ds_dane.Columns.Add(col17);
            ds_dane.Columns.Add(col15a);
            ds_dane.Columns.Add(col18);
            ds_dane.Columns.Add(col19);
            ds_dane.Columns.Add(col20);
            ds_dane.Columns.Add(col21);
            ds_dane.Columns.Add(col22);
            Grid.DataSource = ds_dane;
            Grid.EnableDoubleBuffering();

        }

        /// <summary>
        /// Recomputes the due date when the payment method changes, except for offers and warehouse
        /// releases. The due date is the issue date plus the dictionary's day count, so wartosc 7
        /// gives issue date plus 7. An unparseable issue date leaves the due date unchanged.
        /// </summary>
        protected void cbPlatnosc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (typ_Dok.Skrot != "OFE" && typ_Dok.Skrot != "OFW" && typ_Dok.Skrot != "WZ")
                {
                    Slownik.CzyJestPoId(Convert.ToInt32(cbPlatnosc.SelectedValue));

                    DateTime termin;
                    termin = new DateTime();
                    termin = Convert.ToDateTime(txtDataWy.Text);
                    termin = termin.AddDays((double)(double)Slownik.wartosc);
                    txtTermin.Text = termin.ToShortDateString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Lets through digits, '-', '.', Backspace (8), Ctrl+V (22), Ctrl+A (1) and Ctrl+X (24).
        /// Enter is swallowed and turned into Tab to move to the next field. Every other key is
        /// swallowed.
        /// </summary>
        protected void txtDataSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '-') && (e.KeyChar != '.') && (e.KeyChar != 8) && (e.KeyChar != 22) && (e.KeyChar != 1) && (e.KeyChar != 24))
            {
                if (e.KeyChar == 13)
                {
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key filter as the sale date field, applied to the issue date.
        /// </summary>
        protected void txtDataWy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '-') && (e.KeyChar != '.') && (e.KeyChar != 8) && (e.KeyChar != 22) && (e.KeyChar != 1) && (e.KeyChar != 24))
            {
                if (e.KeyChar == 13)
                {
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key filter as the sale date field, applied to the due date.
        /// </summary>
        protected void txtTermin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '-') && (e.KeyChar != '.') && (e.KeyChar != 8) && (e.KeyChar != 22) && (e.KeyChar != 1) && (e.KeyChar != 24))
            {
                if (e.KeyChar == 13)
                {
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter in the name field is swallowed and jumps straight to the sale date.
        /// </summary>
        protected void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtDataSp.Focus();
            }
        }

        /// <summary>
        /// Enter in the code field is swallowed and jumps straight to the sale date.
        /// </summary>
        protected void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtDataSp.Focus();
            }
        }

        /// <summary>
        /// Enter in the NIP field is only swallowed, and focus stays where it is.
        /// </summary>
        protected void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the contact person field is swallowed and turned into Tab.
        /// </summary>
        protected void txtOsoba_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Adding an item is passed to DodajC. After wpiszKlientaDetalicznego finds a contractor,
        /// this button is enabled.
        /// </summary>
        protected void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }
    }
}
