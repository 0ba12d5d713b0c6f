/*
 * Saves a sales document and handles the editing events of the document form. `Zapisz` reads the
 * header from the form's controls and private fields into a `cDok` and saves it under `m_Id`. It
 * then deletes that document's positions, writes each grid row back as a `cPozycja`, and runs the
 * VAT summary through `cZapiszVat`. `ZnajdzKontrahenta` completes the contractor as the user types
 * and sets `idK`, which `Zapisz` and `txtNr_Leave` rely on. Other handlers normalise date and rate
 * fields, keep the paid/remaining amounts and the paid checkbox in step, map function keys to
 * actions, and store the grid column widths when the form closes.
 */
using System.Collections.Generic;
using Devart.Data.MySql;
using System;

using System.Windows.Forms;
using ZaldeVel.Class;

using System.ServiceModel;
using FastReport;
using System.Xml.Serialization;
using MimeKit;
using System.Linq;
using static ZaldeVel.Class.FormatyPlikow;
using ZaldeVel.Properties;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
        /// <summary>
        /// Builds the header, saves it, then rewrites all positions. The amount text boxes carry a
        /// unit suffix, either " zł" or a space plus the currency code, which is stripped before
        /// `Convert.ToDecimal`. Apart from the `PoprawVat` call at the end, no conversion here is
        /// guarded, so unparsable text throws out of the method.
        /// </summary>
        protected virtual void Zapisz()
        {
            // A non-empty fiscal number stops the save before anything is written, so a fiscalised
            // document is not changed by this method.
            if (this.nrFiskalny != "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można zapisać tego dokumentu. Został już on fiskalizowany.");
                return;
            }

            cDok dok;
            // This instance is used only for the `Usun` call that clears the old positions. Each
            // saved row gets a fresh `cPozycja` inside the loop.
            cPozycja poz = new cPozycja();

            dok = new cDok();
            dok.id = this.m_Id;
            dok.Nr = Convert.ToInt32(mNumeracja);
            dok.nazwa = txtNrDok.Text;
            // In currency mode `brutto` holds the converted amount and `bruttoWaluta` the amount
            // as shown. For a gross of 100 in the currency and a rate of 4.3, `bruttoWaluta` is
            // 100 and `brutto` is 430.
            if (mCzyWalutowy)
            {
                dok.brutto = Convert.ToDecimal(txtBrutto.Text.Replace($" {cbWaluta.Text}", "")) * Convert.ToDecimal(txtKurs.Text);
                dok.bruttoWaluta = Convert.ToDecimal(txtBrutto.Text.Replace($" {cbWaluta.Text}", ""));
            }
            else
            {
                dok.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
            }
            // `idK` is set by `ZnajdzKontrahenta` when a contractor is matched, and reset to 0
            // when no match is found.
            dok.idKontrahent = idK;
            dok.indeksKontrahent = txtKod.Text;
            dok.kodPocztowy = _kodPocztowy;
            dok.miasto = _miejscowosc;
            dok.kraj = _kraj;
            dok.kraj_id = _kraj_id;
            // The receipt date and supplier document number are stored only for documents with
            // `rodzaj` 1 or the ZAM type. For other types these `dok` fields are left unassigned.
            if (typ_Dok.rodzaj == 1 || typ_Dok.Skrot == "ZAM")
            {
                dok.dataOtrzymania = Convert.ToDateTime(txtWplyw.Text);
                dok.nrDokDostawcy = txtDokDostawcy.Text;
            }
            if (mCzyWalutowy)
            {
                dok.waluta = cbWaluta.Text;
                dok.kurs = Convert.ToDecimal(txtKurs.Text);
                dok.zDnia = Convert.ToDateTime(txtZdnia.Text);
            }
            if (mCzyMarza)
            {
                // Combo indexes start at 0, so the first margin option is stored as 1. When
                // `mCzyMarza` is off, `marza` is not assigned.
                dok.marza = this.cbMarza.SelectedIndex + 1;
            }
            dok.miejsce = this.mFirmaMiejscowosc;
            dok.nazwaKontrahent = this.txtNazwa.Text;
            if (mCzyWalutowy)
            {
                // Net follows the same rule as gross: the text value in the currency times the
                // rate goes to `netto`, and the value itself goes to `nettoWaluta`.
                dok.netto = Convert.ToDecimal(this.txtNetto.Text.Replace($" {cbWaluta.Text}", "")) * Convert.ToDecimal(txtKurs.Text);
                dok.nettoWaluta = Convert.ToDecimal(this.txtNetto.Text.Replace($" {cbWaluta.Text}", ""));
            }
            else
            {
                dok.netto = Convert.ToDecimal(this.txtNetto.Text.Replace(" zł", ""));
            }
            dok.nip = this.txtNip.Text;
            dok.nipPrefixUE = _nipPrefixUE;
            dok.pesel = _pesel;
            dok.osobaFizyczna = _osobaFizyczna;
            dok.nrDowodu = _nrDowodu;
            dok.Regon = _regon;
            dok.opis = this.txtOpis.Text;
            dok.osoba = this.txtOsoba.Text;
            dok.platnosc = this.cbPlatnosc.Text;
            dok.sprz = Convert.ToDateTime(this.txtDataSp.Text);
            dok.termin = Convert.ToDateTime(this.txtTermin.Text);
            dok.typ = this.Typ;
            dok.ulica = _ulica;
            dok.nrDomu = _nrDomu;
            dok.nrLokalu = _nrLokalu;
            // Both branches strip " zł". When VAT is kept in the currency, the parsed value is
            // multiplied by the rate, so `dok.vat` always ends up as the converted amount.
            if (!mCzyVATwWalucie)
            {
                dok.vat = Convert.ToDecimal(this.txtVat.Text.Replace(" zł", ""));
            }
            else
            {
                dok.vat = Convert.ToDecimal(this.txtVat.Text.Replace(" zł", "")) * Convert.ToDecimal(txtKurs.Text);
            }
            dok.wyst = Convert.ToDateTime(this.txtDataWy.Text);
            dok.odbiorca = this._odbiorca;
            dok.odbiorca2 = this._odbiorca2;
            dok.ulicaOdbiorca = this._ulicaOdbiorca;
            dok.nrDomuOdbiorca = this._nrDomuOdbiorca;
            dok.nrLokaluOdbiorca = this._nrLokaluOdbiorca;
            dok.krs = this._krs;
            dok.kodPocztowyOdbiorca = this._kodPocztowyOdbiorca;
            dok.miejscowoscOdbiorca = this._miejscowoscOdbiorca;
            dok.krajOdbiorca = _krajOdbiorca;
            dok.krajIdOdbiorca = this._krajOdbiorcaId;
            dok.nipOdbiorca = this._nipOdbiorcy;
            dok.regonOdbiorca = this._regonOdbiorcy;
            dok.wystawil = this.cbWystawiajacy.Text;
            dok.zaplacony = this.cbZaplacone.Checked;
            dok.notatka = this.mNotatka;

            // The JPK marking is copied only for these fourteen type abbreviations. Any other type
            // leaves `oznaczenieJpkVAT` unassigned.
            if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || 
                typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM" || typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" ||
                typ_Dok.Skrot == "KRU" || typ_Dok.Skrot == "RUP" || typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
            {
                dok.oznaczenieJpkVAT = this.mOznaczenie_jpk_vat;
            }
            // Split payment is taken from the checkbox only for these eight types. For every other
            // type it is forced to false, so a checked box is not stored there.
            if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || 
                typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
            {
                dok.podzielonaPlatnosc = this.cbPodzielonaPlat.Checked;
            }
            else
            {
                dok.podzielonaPlatnosc = false;
            }

            if (mCzyWalutowy)
            {
                // The converted paid amount is rounded to two decimals by formatting with "0.00"
                // and parsing back. For example, 10.5 × 4.333 = 45.4965 is stored as 45.50.
                dok.zaplacono = Convert.ToDecimal((Convert.ToDecimal(this.txtZaplacono.Text) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
            }
            else
            {
                dok.zaplacono = Convert.ToDecimal(this.txtZaplacono.Text);
            }
            dok.bank = this.BankiZFormy();
            // These three checkboxes are stored as 0 or 1 integers rather than booleans.
            dok.bezTerminu = Convert.ToInt32(this.chbBezTerminu.Checked);
            dok.bezKursu = Convert.ToInt32(this.cbBezKursu.Checked);
            dok.miesieczna = Convert.ToInt32(this.cbxMc.Checked);
            dok.nettoCzyBrutto = this._nettoczybrutto.SelectedIndex;
            // Purchase totals are kept only for margin documents. Otherwise they are written as
            // zero, so stale values from an earlier save are overwritten.
            if (mCzyMarza)
            {
                dok.bruttoZakup = mBrutto_zakup;
                dok.nettoZakup = mNetto_zakup;
            }
            else
            {
                dok.bruttoZakup = 0;
                dok.nettoZakup = 0;
            }
            dok.nettoCalkowite = mNetto_cal;
            dok.bruttoCalkowiete = mBrutto_cal;

            // A positive `IdZamowienie` links the document to that order and sets `czyKoncowa` to
            // 1. With no order, both fields stay unassigned.
            if (this.IdZamowienie > 0)
            {
                dok.czyKoncowa = 1;
                dok.idZam = this.IdZamowienie;
            }

            dok.dokumentFiskalizowany = cbDokumentFiskalny.Checked;

            // The header is saved and closed before the positions are touched, so the positions
            // below are written against an already stored `m_Id`.
            dok.Zapisz(this.m_Id);
            dok.Close();

            // All existing positions of the document are deleted first, then every grid row is
            // inserted again. This way, rows removed in the grid do not survive the save.
            poz.Usun(this.m_Id);
            int i = 0;
            // The loop count comes from `ds_dane` while the values come from `Grid.Rows` at the
            // same index, so the grid is expected to show exactly the `ds_dane` rows.
            for (i = 0; i <= (ds_dane.Rows.Count) - 1; i++)
            {
                poz = new cPozycja();
                poz.idTow = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                poz.vatStawkaWartosc = Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value);
                poz.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                poz.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                poz.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                poz.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();
                poz.ean = Grid.Rows[i].Cells["colEAN"].Value.ToString();

                // With `PROPLUS` active, only FZ and KFZ rows carry the cost and half-VAT flags
                // from the grid and are marked as purchase rows. Other types get all three flags
                // false. Without `PROPLUS`, only `zakupowy` is set, to false.
                if (mDanePodstawowe.PROPLUS > 0)
                {
                    if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
                    {
                        poz.kosztowy = Convert.ToBoolean(Grid.Rows[i].Cells["colKosztowy"].Value);
                        poz.polowaVat = Convert.ToBoolean(Grid.Rows[i].Cells["colPolowavat"].Value);
                        poz.zakupowy = true;

                    }
                    else
                    {
                        poz.kosztowy = false;
                        poz.polowaVat = false;
                        poz.zakupowy = false;
                    }
                }
                else
                {
                    poz.zakupowy = false;
                }
                poz.rabat = Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value);
                poz.vatStawka = Grid.Rows[i].Cells["colVat"].Value.ToString();
                if (mCzyWalutowy)
                {
                    // Net entry in currency: `colCena` and `colWartosc` are net currency values,
                    // and gross is net × (1 + `colV`). Only the converted values are rounded. For
                    // a price of 10, `colV` of 0.23 and a rate of 4: `cenaBrutto_waluta` is 12.3,
                    // `cena` is 40.00 and `cenaBrutto` is 49.20.
                    if (_nettoczybrutto.SelectedIndex == 0)
                    {
                        poz.cena_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                        poz.netto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        poz.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        poz.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));

                        poz.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        poz.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        poz.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        poz.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                    else
                    {
                        // Gross entry in currency: net is derived by dividing gross by (1 +
                        // `colV`) and rounding to two decimals. For `colCenaB` 12.30 and `colV`
                        // 0.23, net is 10.00, and with a rate of 4 `cena` is 40.00 and
                        // `cenaBrutto` is 49.20.
                        poz.cena_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        poz.netto_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        poz.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                        poz.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);

                        poz.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        poz.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        poz.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        poz.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                }
                else
                {
                    // A document not in a currency stores zero in every currency field of the
                    // position.
                    poz.cena_waluta = 0;
                    poz.netto_waluta = 0;
                    poz.cenaBrutto_waluta = 0;
                    poz.brutto_waluta = 0;

                    // In net mode the gross values are computed without rounding. For example,
                    // 9.99 × 1.23 = 12.2877 is stored as is, while the gross branch below rounds
                    // the derived net.
                    if (_nettoczybrutto.SelectedIndex == 0)
                    {
                        poz.cena = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                        poz.netto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        poz.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        poz.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                    }
                    else
                    {
                        poz.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        poz.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        poz.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                        poz.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                    }

                    // Purchase values for margin documents are set only in this non-currency
                    // branch. The purchase net price is the gross purchase price divided by (1 +
                    // `colV`), rounded to two decimals. In the currency branch these fields are
                    // not assigned.
                    if (mCzyMarza)
                    {
                        poz.brutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value);
                        poz.cenaBrutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value);
                        poz.cena_zakup = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value) / (1 + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                    }
                    else
                    {
                        poz.brutto_zakup = 0;
                        poz.cenaBrutto_zakup = 0;
                        poz.cena_zakup = 0;
                    }
                }

                poz.nrDok = this.m_Id;
                poz.pkwiu = Grid.Rows[i].Cells["colPkwiu"].Value.ToString();

                // The GTU code is read only when `PRO` is active. An empty cell gives 0, and any
                // other value is converted to a 16-bit integer. Without `PRO`, `gtu` is not
                // assigned.
                if (mDanePodstawowe.PRO > 0)
                {
                    if(Grid.Rows[i].Cells["colGtu"].Value.ToString() != "")
                    {
                        poz.gtu = Convert.ToInt16(Grid.Rows[i].Cells["colGtu"].Value);
                    }
                    else
                    {
                        poz.gtu = 0;
                    }
                }
                // Each position is inserted with the document type's `rodzaj` and `stan`, then
                // closed before the next row is built.
                poz.Dodaj(this.typ_Dok.rodzaj, this.typ_Dok.stan, 0);

                poz.Close();
            }
            // The VAT summary runs only after every position has been written, and receives the
            // row count.
            cZapiszVat zapVatSpr = new cZapiszVat();
            zapVatSpr.ZapiszVat(this.m_Id, Typ, ds_dane.Rows.Count);
            // For documents not in a currency that come from an order, the VAT of the order is
            // corrected against this document's gross. Any exception is swallowed, so a failure
            // here leaves the already saved document in place.
            if (mCzyWalutowy == false)
            {
                try
                {
                    if (IdZamowienie > 0)
                    {
                        zapVatSpr.PoprawVat(m_Id, IdZamowienie, System.Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "")), ds_dane.Rows.Count, 1);
                    }
                }
                catch
                {

                }
            }

        }

        protected void btUsun_Click(System.Object sender, System.EventArgs e)
        {
            UsunC();
        }
        /// <summary>
        /// Does nothing on an empty grid. Without a "Yes" to the confirmation, the row stays.
        /// </summary>
        private void UsunC()
        {

            if (Grid.Rows.Count < 1)
                return;

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć ten towar z dokumentu?") == DialogResult.Yes)
            {
                // Removes the ds_dane row bound to the grid's current row, in any sort order.
                // Przelicz then refreshes the totals.
                ds_dane.Rows.Remove(((System.Data.DataRowView)Grid.CurrentRow.DataBoundItem).Row);
                Przelicz();
            }
        }

        /// <summary>
        /// Backspace does not trigger a lookup, so deleting the selected completion is not filled
        /// in again at once. PAR and KPA documents also skip the lookup by NIP.
        /// </summary>
        protected void txtNip_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back)
            {
                if (this.typ_Dok.Skrot == "PAR")
                    return;
                if (this.typ_Dok.Skrot == "KPA")
                    return;
                ZnajdzKontrahenta(0);
            }
        }

        protected void txtNazwa_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back)
            {
                ZnajdzKontrahenta(2);
            }
        }

        protected void txtKod_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back)
            {
                ZnajdzKontrahenta(1);
            }
        }

        /// <summary>
        /// `PoCzym` selects the search field: 0 is NIP, 1 is the index code, 2 is the name. The
        /// query appends a `*` wildcard to the converted typed text and orders by that field, so
        /// only the first record is checked.
        /// </summary>
        protected void ZnajdzKontrahenta(int PoCzym)
        {
            string query = null;
            IZestawRekordowService mt;
            string s = null;
            string s2 = null;
            int i1 = 0;
            int i1a = 0;
            TextBoxPlaceholder s1 = null;

            switch (PoCzym)
            {
                case 1:
                    query = "select id,indeks,nazwa,nip,Osoba from klienci  WHERE indeks like '" + cFunkcje.KonwersjaDoSql(txtKod.Text) + "*' order by indeks ; ";
                    s2 = this.txtKod.Text;
                    s1 = this.txtKod;
                    break;
                case 2:
                    query = "select id,indeks,nazwa,nip,Osoba from klienci where nazwa like '" + cFunkcje.KonwersjaDoSql(txtNazwa.Text) + "*' order by nazwa;";
                    s2 = this.txtNazwa.Text;
                    s1 = this.txtNazwa;
                    break;
                case 0:
                    query = "select id,indeks,nazwa,nip,Osoba from klienci where nip like'" + cFunkcje.KonwersjaDoSql(txtNip.Text) + "*' order by nip;";
                    s2 = this.txtNip.Text;
                    s1 = this.txtNip;
                    break;
            }

            mt = new ZestawRekordowService(query);
            mt.pierwszyRekord();
            // The typed length is captured before any box is overwritten. It is both the length
            // compared and the start of the selected completion.
            i1 = s1.Text.Length;
            if ((mt.czyKoniec() == false))
            {
                switch (PoCzym)
                {
                    case 1:
                        s = mt.wartoscTekstowa("indeks");
                        break;
                    case 2:
                        s = mt.wartoscTekstowa("nazwa");
                        break;
                    case 0:
                        s = mt.wartoscTekstowa("nip");
                        break;
                }
                // A match means the first record's field begins with the typed text, ignoring
                // case. For example, typing "ab" in the name box matches "ABC Trade". The box then
                // holds "ABC Trade" with the 7 characters after position 2 selected, so further
                // typing replaces the completion.
                if (s.Substring(0, i1).ToLower() == s1.Text.ToLower())
                {
                    txtNazwa.Text = mt.wartoscTekstowa("nazwa");
                    txtNip.Text = mt.wartoscTekstowa("nip");
                    txtKod.Text = mt.wartoscTekstowa("indeks");
                    txtOsoba.Text = mt.wartoscTekstowa("Osoba");
                    this.idK = mt.wartoscCalkowita("id");
                    i1a = 0;
                    s1.SelectionStart = i1;
                    i1a = s1.Text.Length;
                    s1.SelectionLength = (i1a - i1);
                    btDodaj.Enabled = true;
                }
                else
                {
                    // On a mismatch the three search boxes are cleared, which also empties the box
                    // being typed in. Its typed text is then restored with the caret at its end.
                    // `txtOsoba` keeps its value in this branch only.
                    this.txtNazwa.Text = "";
                    this.txtKod.Text = "";
                    this.txtNip.Text = "";
                    this.idK = 0;
                    s1.Text = s2;
                    s1.SelectionStart = i1;
                    this.btDodaj.Enabled = false;

                }
            }
            else
            {
                // With no records at all, the contact person is cleared as well, `idK` drops to 0
                // and adding goods is disabled.
                this.txtNazwa.Text = "";
                this.txtKod.Text = "";
                this.txtNip.Text = "";
                this.txtOsoba.Text = "";
                s1.Text = s2;
                this.idK = 0;
                s1.SelectionStart = i1;
                this.btDodaj.Enabled = false;

            }

        }

        /// <summary>
        /// Ignored when the grid is empty or the current row's `colId` is 0. Otherwise it opens the
        /// edit path that F4 also uses.
        /// </summary>
        protected void grid_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            ZmienKlik();
        }

        /// <summary>
        /// An unparsable issue date is replaced by today. For a new document, or one created from
        /// another, the document number is regenerated for that date.
        /// </summary>
        protected virtual void txtDataWy_Leave(System.Object sender, System.EventArgs e)
        {
            System.DateTime dto;
            try
            {
                dto = System.Convert.ToDateTime(txtDataWy.Text);
            }
            catch
            {
                this.txtDataWy.Text = System.DateTime.Now.Date.ToShortDateString();
                dto = System.Convert.ToDateTime(this.txtDataWy.Text);
            }
            if (m_Id == 0 | _czyNowyDokumentNaPodstawie == true)
            {
                dto = System.Convert.ToDateTime(txtDataWy.Text);
                NowyNumerDokumemtu(dto, 0);
            }
            try
            {
                // Looks up the selected payment method and, for types other than WZ and OFE, sets
                // the due date to the issue date plus its `wartosc` in days. A `wartosc` of 14
                // gives a term 14 days after issue. Any failure leaves the term unchanged.
                this.Slownik.CzyJestPoId(System.Convert.ToInt32(this.cbPlatnosc.SelectedValue));
                System.DateTime dt = System.Convert.ToDateTime(this.txtDataWy.Text);
                if (this.typ_Dok.Skrot != "WZ" && this.typ_Dok.Skrot != "OFE")
                {
                    dt = dt.AddDays(System.Convert.ToInt32(this.Slownik.wartosc));
                    this.txtTermin.Text = dt.ToShortDateString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites a valid due date in short date form. Unparsable text becomes today.
        /// </summary>
        protected void txtTermin_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                System.DateTime d = System.Convert.ToDateTime(this.txtTermin.Text);
                this.txtTermin.Text = d.ToShortDateString();
            }
            catch
            {
                this.txtTermin.Text = System.DateTime.Now.Date.ToShortDateString();
            }
        }

        /// <summary>
        /// Enter is swallowed and turned into Tab, moving focus to the next control instead of
        /// closing or submitting.
        /// </summary>
        protected void cbWystawiajacy_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void cbPlatnosc_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;

            }
        }

        /// <summary>
        /// The remaining amount is gross minus paid, with either value taken as 0 when it cannot be
        /// parsed. A gross of "123.00 zł" and a paid amount of 100 give "23.00".
        /// </summary>
        private void ZaplaconoLicz()
        {
            decimal deZapl = default(decimal);
            try
            {
                deZapl = System.Convert.ToDecimal(this.txtZaplacono.Text);
            }
            catch
            {
                deZapl = 0;
            }
            decimal deKwWal = default(decimal);
            try
            {
                if (mCzyWalutowy)
                {
                    deKwWal = System.Convert.ToDecimal(txtBrutto.Text.Replace($" {cbWaluta.Text}", ""));
                }
                else
                {
                    deKwWal = System.Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
                }
            }
            catch
            {
                deKwWal = 0;
            }
            // Writing this box fires `txtPozostalo_TextChanged`, which updates the paid checkbox.
            this.txtPozostalo.Text = (deKwWal - deZapl).ToString("0.00");

        }

        private void txtZaplacono_Leave(System.Object sender, System.EventArgs e)
        {
            ZaplaconoLicz();
        }

        private void txtZaplacono_TextChanged(System.Object sender, System.EventArgs e)
        {
            ZaplaconoLicz();
        }

        /// <summary>
        /// The paid box is checked only when the remainder is exactly zero. An overpayment gives a
        /// negative remainder and leaves it unchecked. The text is parsed without a guard.
        /// </summary>
        private void txtPozostalo_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((System.Convert.ToDecimal(this.txtPozostalo.Text) == 0))
            {
                cbZaplacone.Checked = true;
            }
            else
            {
                cbZaplacone.Checked = false;
            }

        }

        /// <summary>
        /// Applies the same zero-remainder rule when the box's modified flag changes.
        /// </summary>
        private void txtPozostalo_ModifiedChanged(System.Object sender, System.EventArgs e)
        {
            if ((System.Convert.ToDecimal(this.txtPozostalo.Text) == 0))
            {
                cbZaplacone.Checked = true;
            }
            else
            {
                cbZaplacone.Checked = false;
            }

        }
        /// <summary>
        /// Rewrites a valid receipt date in short date form. Unparsable text becomes today.
        /// </summary>
        private void txtWplyw_Leave(System.Object sender, System.EventArgs e)
        {
            {
                System.DateTime d = default(System.DateTime);
                try
                {
                    d = System.Convert.ToDateTime(txtWplyw.Text);
                    txtWplyw.Text = d.ToShortDateString();
                }
                catch
                {
                    this.txtWplyw.Text = System.DateTime.Now.Date.ToShortDateString();
                }
            }
        }

        private void txtDokDostawcy_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Accepts only digits, '-', '.', backspace and the three listed control characters. Enter
        /// is turned into Tab, and every other key is dropped, so a date can be typed only with '-'
        /// or '.' separators.
        /// </summary>
        private void txtWplyw_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b'
                        && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
            {
                if (e.KeyChar == '\r')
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
        /// Shortcuts only act when the matching button is visible or enabled, or when rows exist.
        /// F4 and F8 check `ds_dane` rather than the grid.
        /// </summary>
        protected virtual void fDokument_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:

                    if (btDodaj.Visible == false)
                        return;
                    DodajC();
                    break;

                case Keys.F4:
                    if (ds_dane.Rows.Count < 1)
                        return;

                    ZmienKlik();
                    break;
                case Keys.F8:
                    if (ds_dane.Rows.Count < 1)
                        return;

                    if (btUsun.Visible == false)
                        return;
                    UsunC();
                    break;

                case Keys.F12:
                    if (btZapisz.Enabled == true)
                        ZapiszKlik();
                    break;

                // F9 bulk EAN adding needs both `LAN` and `PROPLUS` active as well as a visible
                // add button.
                case Keys.F9:
                    if (mDanePodstawowe.LAN <= 0)
                        return;
                    if (mDanePodstawowe.PROPLUS <= 0)
                        return;

                    if (btDodaj.Visible == false)
                        return;
                    DodajZbiorczyEan();
                    break;

                case Keys.F10:
                    if (mDanePodstawowe.LAN <= 0)
                        return;
                    if (mDanePodstawowe.PROPLUS <= 0)
                        return;

                    // F10 switches the three auto flags together, deciding only by
                    // `AutoOtworzDadajTowar`, and relabels the add button to show the current
                    // mode.
                    if (mDanePodstawowe.AutoOtworzDadajTowar == true)
                    {
                        this.btDodaj.Text = "Dodaj (F2)";
                        mDanePodstawowe.AutoOtworzDadajTowar = false;
                        mDanePodstawowe.AutoSumujTowar = false;
                        mDanePodstawowe.AutoDodajTowar = false;
                    }
                    else
                    {
                        this.btDodaj.Text = "Dodaj (auto)";
                        mDanePodstawowe.AutoOtworzDadajTowar = true;
                        mDanePodstawowe.AutoSumujTowar = true;
                        mDanePodstawowe.AutoDodajTowar = true;
                    }
                    break;

            }
        }

        /// <summary>
        /// Uses the same key filter as the receipt date box.
        /// </summary>
        private void txtZdnia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b'
                        && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
            {
                if (e.KeyChar == '\r')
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
        /// Rewrites a valid rate date in short date form. Unparsable text becomes today.
        /// </summary>
        private void txtZdnia_Leave(object sender, EventArgs e)
        {
            System.DateTime d = default(System.DateTime);
            try
            {
                d = System.Convert.ToDateTime(txtZdnia.Text);
                txtZdnia.Text = d.ToShortDateString();
            }
            catch
            {
                this.txtZdnia.Text = System.DateTime.Now.Date.ToShortDateString();
            }
        }

        private void txtKurs_Leave(object sender, EventArgs e)
        {
            // An empty rate or the exact text "0" becomes "1", so later multiplication by the rate
            // does not zero every amount.
            if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0")
            {
                txtKurs.Text = "1";
            }

            // The totals are recalculated only when the rate differs from `mKursPoprzedni`, so
            // leaving the box unchanged costs nothing.
            if (mKursPoprzedni != Convert.ToDecimal(txtKurs.Text))
            {
                Przelicz();
            }
        }

        private void cbCzyBrutto_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Index 1 shows the gross sale column and sets `czyBrutto` to false. Any other index
            // shows the net sale column and sets it to true. The price and value columns stay
            // visible either way.
            if (this._nettoczybrutto.SelectedIndex == 1)
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = false;
                Grid.Columns["colSprzedazB"].Visible = true;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
                czyBrutto = false;
            }
            else
            {
                Grid.Columns["colCena"].Visible = true;
                Grid.Columns["colCenaB"].Visible = true;
                Grid.Columns["colSprzedaz"].Visible = true;
                Grid.Columns["colSprzedazB"].Visible = false;
                Grid.Columns["colWartosc"].Visible = true;
                Grid.Columns["colWartoscB"].Visible = true;
                czyBrutto = true;
            }

            // `ds_dane` is checked for null before recalculating, and a recalculation runs only
            // when there are rows.
            if (ds_dane != null && ds_dane.Rows.Count > 0)
            {
                Przelicz();
            }
        }

        /// <summary>
        /// Returns the id of the document type whose abbreviation equals `typ`, or 0 when none
        /// matches. If positioning on the first record throws, the type list is created and
        /// refreshed before searching.
        /// </summary>
        protected int JakiTyp(string typ)
        {
            int i = 0;
            try
            {
                typyDokumentow.pierwszyRekord();
            }
            catch
            {
                typyDokumentow = new cTypDok(0);
                typyDokumentow.Odswiez();
                typyDokumentow.pierwszyRekord();
            }

            // Records are walked with `nastepnyRekord` until a match, or until `czyPoczatek`
            // reports true.
            while ((typyDokumentow.czyPoczatek() == false))
            {
                if ((typyDokumentow.Skrot == typ))
                {
                    i = typyDokumentow.id;
                    break;
                }
                else
                {
                    typyDokumentow.nastepnyRekord();
                }
            }
            return i;
        }

        /// <summary>
        /// The form position is saved first. Then 13 column widths are stored as "name:width" pairs
        /// joined by ';', for example "colLp:40;colNazwa:250", under the form name plus "_columns"
        /// for the current user. The parameters are refreshed afterwards.
        /// </summary>
        private void fDokument_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy obslFormy = new ObslugaFormy(this, nazwaFormy);
            obslFormy.ZapiszPozycji();

            List<string> columns = new List<string>();
            columns.Add($"colLp:{Grid.Columns["colLp"].Width}");
            columns.Add($"colNazwa:{Grid.Columns["colNazwa"].Width}");
            columns.Add($"colKod:{Grid.Columns["colKod"].Width}");
            columns.Add($"colIlosc:{Grid.Columns["colIlosc"].Width}");
            columns.Add($"colJm:{Grid.Columns["colJm"].Width}");
            columns.Add($"colCena:{Grid.Columns["colCena"].Width}");
            columns.Add($"colCenaB:{Grid.Columns["colCenaB"].Width}");
            columns.Add($"colVat:{Grid.Columns["colVat"].Width}");
            columns.Add($"colRabat:{Grid.Columns["colRabat"].Width}");
            columns.Add($"colSprzedaz:{Grid.Columns["colSprzedaz"].Width}");
            columns.Add($"colSprzedazB:{Grid.Columns["colSprzedazB"].Width}");
            columns.Add($"colWartosc:{Grid.Columns["colWartosc"].Width}");
            columns.Add($"colWartoscB:{Grid.Columns["colWartoscB"].Width}");

            mDanePodstawowe.mParametry.Zapisz($"{nazwaFormy}_columns", string.Join(";", columns.ToArray()), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Acts only once the data has been copied in and a contractor is chosen. The number typed
        /// by the user is applied for the issue date first, and only then checked for duplicates
        /// and replaced by the next free one when needed.
        /// </summary>
        protected virtual void txtNr_Leave(object sender, EventArgs e)
        {
            if (CzyDanePrzepisane == false) return;
            if (idK == 0) return;

            int nr = NumerZPolaTeksowego();
            NowyNumerDokumemtu(Convert.ToDateTime(txtDataWy.Text), nr);
            SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }
    }
}
