/*
 * Saves a new sales or purchase document from the form's current contents and returns its database
 * id. The header is built as a cDok: totals, dates and names come from the form controls, the
 * buyer's address comes from the stored contractor record for idK, and the place of issue comes
 * from cFirma. After the header is inserted, each grid row is written as a cPozycja under the new
 * id, with prices converted between net and gross and between currency and home amounts. The
 * header must be stored first because every position needs its id. Afterwards the method writes
 * VAT data, settles a linked order, records salesperson commission and links source documents.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal partial class fDokument : Form
{
    /// <summary>
    /// Every header field is read and parsed before the insert at obiektDok.Dodaj, so bad text in a
    /// header control throws before anything is written. A parse failure inside the position loop
    /// happens after the header already exists.
    /// </summary>
    protected virtual int ZapiszNowy()
    {
        cDok obiektDok = new cDok();
        cPozycja obiektPoz = new cPozycja();
        cKontrahent obiekKontrahent = null;
        cFirma myFirma = new cFirma();
        obiekKontrahent = new cKontrahent();
        obiektDok = new cDok();
        obiektDok.Nr = Convert.ToInt32(txtNr.Text);
        string nazwa = txtNrDok.Text;
        obiektDok.nazwa = nazwa;
        if (mCzyWalutowy)
        {
            // The total text carries the currency code as a suffix, which is stripped before
            // parsing. For example, with a total of 123.00 followed by the currency code and a
            // rate of 4.30, brutto becomes 528.9000 (not rounded) and bruttoWaluta becomes 123.00.
            obiektDok.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
            obiektDok.bruttoWaluta = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
        }
        else
        {
            // Home-currency totals carry a " zł" suffix, which is removed before parsing.
            obiektDok.brutto = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
        }
        obiektDok.idKontrahent = idK;
        obiekKontrahent.id = idK;
        // CzyJest loads the contractor by id. The address, PESEL, REGON and KRS below come from
        // that stored record, while the name, NIP and code come from the form's text boxes.
        obiekKontrahent.CzyJest();
        obiektDok.indeksKontrahent = txtKod.Text;
        obiektDok.kodPocztowy = obiekKontrahent.KodPocztowy;
        obiektDok.miasto = obiekKontrahent.miejscowosc;
        obiektDok.kraj = obiekKontrahent.kraj;
        obiektDok.kraj_id = obiekKontrahent.kraj_id;
        // The place of issue falls back to the company's locality when no separate place is set,
        // whether the value is null or empty.
        if (string.IsNullOrEmpty(myFirma.wystawienie))
        {
            obiektDok.miejsce = myFirma.miejscowosc;
        }
        else
        {
            obiektDok.miejsce = myFirma.wystawienie;
        }
        // The receipt date and supplier document number are read only for documents of kind 1 or
        // orders ("ZAM"). Otherwise those text boxes are not parsed at all.
        if (typ_Dok.rodzaj == 1 || typ_Dok.Skrot == "ZAM")
        {
            obiektDok.dataOtrzymania = Convert.ToDateTime(txtWplyw.Text);
            obiektDok.nrDokDostawcy = txtDokDostawcy.Text;
        }
        if (mCzyWalutowy)
        {
            obiektDok.waluta = cbWaluta.Text;
            obiektDok.kurs = Convert.ToDecimal(txtKurs.Text);
            obiektDok.zDnia = Convert.ToDateTime(txtZdnia.Text);
        }
        if (mCzyMarza)
        {
            // The margin scheme is stored one-based, so SelectedIndex 0 is saved as 1. With
            // nothing selected, the index is -1 and 0 is saved.
            obiektDok.marza = cbMarza.SelectedIndex + 1;
        }
        obiektDok.nazwaKontrahent = txtNazwa.Text;
        if (mCzyWalutowy)
        {
            obiektDok.netto = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
            obiektDok.nettoWaluta = Convert.ToDecimal(txtNetto.Text.Replace(" " + cbWaluta.Text, ""));
        }
        else
        {
            obiektDok.netto = Convert.ToDecimal(txtNetto.Text.Replace(" zł", ""));
        }
        obiektDok.nip = txtNip.Text;
        obiektDok.pesel = obiekKontrahent.pesel;
        obiektDok.osobaFizyczna = obiekKontrahent.osobaFizyczna;
        obiektDok.nrDowodu = obiekKontrahent.nrDowodu;
        obiektDok.Regon = obiekKontrahent.regon;
        obiektDok.opis = txtOpis.Text;
        obiektDok.osoba = txtOsoba.Text;
        obiektDok.platnosc = cbPlatnosc.Text;
        obiektDok.sprz = Convert.ToDateTime(txtDataSp.Text);
        obiektDok.termin = Convert.ToDateTime(txtTermin.Text);
        obiektDok.typ = Typ;
        obiektDok.ulica = obiekKontrahent.ulica;
        obiektDok.nrDomu = obiekKontrahent.nrDomu;
        obiektDok.nrLokalu = obiekKontrahent.nrLokalu;
        obiektDok.nipPrefixUE = obiekKontrahent.nipPrefixUE;
        // Only the " zł" suffix is stripped here, even on currency documents.
        obiektDok.vat = Convert.ToDecimal(txtVat.Text.Replace(" zł", ""));
        obiektDok.wyst = Convert.ToDateTime(txtDataWy.Text);
        obiektDok.wystawil = cbWystawiajacy.Text;
        obiektDok.notatka = mNotatka;
        obiektDok.dokumentFiskalizowany = cbDokumentFiskalny.Checked;
        // The JPK VAT marking is copied only for the invoice, correction, advance, WDT and
        // purchase types listed.
        if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM" || typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT" || typ_Dok.Skrot == "KRU" || typ_Dok.Skrot == "RUP" || typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
        {
            obiektDok.oznaczenieJpkVAT = mOznaczenie_jpk_vat;
        }
        // Split payment is taken from the checkbox only for this smaller set of types. Every other
        // type is forced to false.
        if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
        {
            obiektDok.podzielonaPlatnosc = cbPodzielonaPlat.Checked;
        }
        else
        {
            obiektDok.podzielonaPlatnosc = false;
        }
        // The paid flag and amount come from the form only when the PROPLUS level is 0 or finance
        // is switched off. Otherwise this method does not set them.
        if (mDanePodstawowe.PROPLUS == 0 || !mDanePodstawowe.WlaczFinanse)
        {
            obiektDok.zaplacony = cbZaplacone.Checked;
            if (mCzyWalutowy)
            {
                // The currency payment is converted at the document rate and rounded to two
                // decimals by formatting and reparsing. For example, 33.33 at a rate of 4.3217
                // gives 144.042… and is stored as 144.04.
                obiektDok.zaplacono = Convert.ToDecimal((Convert.ToDecimal(txtZaplacono.Text) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
            }
            else
            {
                obiektDok.zaplacono = Convert.ToDecimal(txtZaplacono.Text);
            }
        }
        // For offers ("OFE", "OFW") and WZ, the amount paid is overwritten with the full gross
        // total. On currency documents this is the amount in the foreign currency, not converted.
        if (typ_Dok.Skrot == "OFE" || typ_Dok.Skrot == "OFW")
        {
            if (mCzyWalutowy)
            {
                obiektDok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
            }
            else
            {
                obiektDok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
            }
        }
        if (typ_Dok.Skrot == "WZ")
        {
            if (mCzyWalutowy)
            {
                obiektDok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
            }
            else
            {
                obiektDok.zaplacono = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
            }
        }
        obiektDok.odbiorca = _odbiorca;
        obiektDok.odbiorca2 = _odbiorca2;
        obiektDok.ulicaOdbiorca = _ulicaOdbiorca;
        obiektDok.nrDomuOdbiorca = _nrDomuOdbiorca;
        obiektDok.nrLokaluOdbiorca = _nrLokaluOdbiorca;
        obiektDok.kodPocztowyOdbiorca = _kodPocztowyOdbiorca;
        obiektDok.miejscowoscOdbiorca = _miejscowoscOdbiorca;
        obiektDok.krajOdbiorca = _krajOdbiorca;
        obiektDok.krajIdOdbiorca = _krajOdbiorcaId;
        obiektDok.regonOdbiorca = _regonOdbiorcy;
        obiektDok.nipOdbiorca = _nipOdbiorcy;
        obiektDok.krs = obiekKontrahent.krs;
        // The checkbox states are stored as 0 or 1.
        obiektDok.bezTerminu = Convert.ToInt32(chbBezTerminu.Checked);
        obiektDok.bezKursu = Convert.ToInt32(cbBezKursu.Checked);
        obiektDok.bank = BankiZFormy();
        if (mCzyMarza)
        {
            obiektDok.bruttoZakup = mBrutto_zakup;
            obiektDok.nettoZakup = mNetto_zakup;
        }
        else
        {
            obiektDok.bruttoZakup = 0m;
            obiektDok.nettoZakup = 0m;
        }
        obiektDok.miesieczna = Convert.ToInt32(cbxMc.Checked);
        obiektDok.nettoCzyBrutto = _nettoczybrutto.SelectedIndex;
        // When the document is created from an order, it is flagged as the final one and linked to
        // that order.
        if (IdZamowienie > 0)
        {
            obiektDok.czyKoncowa = 1;
            obiektDok.idZam = IdZamowienie;
        }
        obiektDok.nettoCalkowite = mNetto_cal;
        obiektDok.bruttoCalkowiete = mBrutto_cal;
        // Dodaj inserts the header. Reloading it by id_insert fills obiektDok.id. If idD stays 0,
        // no positions are written, but the VAT and later steps still run with 0.
        obiektDok.Dodaj();
        obiektDok.CzyJestDokumentPoId(obiektDok.id_insert);
        idD = obiektDok.id;
        if (idD != 0)
        {
            int i = 0;
            // The count comes from ds_dane, but the values are read from Grid rows at the same
            // index. The two must hold the same rows in the same order. A single obiektPoz is
            // reused, so any field not assigned in a branch keeps the previous row's value.
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                obiektPoz.idTow = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                obiektPoz.vatStawkaWartosc = Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value);
                obiektPoz.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                obiektPoz.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                obiektPoz.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                obiektPoz.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();
                obiektPoz.ean = Grid.Rows[i].Cells["colEAN"].Value.ToString();
                // The cost and half-VAT flags are read from the grid only for purchase invoices
                // ("FZ", "KFZ") when the PROPLUS level is above 0. Without PROPLUS, only zakupowy
                // is reset.
                if (mDanePodstawowe.PROPLUS > 0)
                {
                    if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
                    {
                        obiektPoz.kosztowy = Convert.ToBoolean(Grid.Rows[i].Cells["colKosztowy"].Value);
                        obiektPoz.polowaVat = Convert.ToBoolean(Grid.Rows[i].Cells["colPolowavat"].Value);
                        obiektPoz.zakupowy = true;
                    }
                    else
                    {
                        obiektPoz.kosztowy = false;
                        obiektPoz.polowaVat = false;
                        obiektPoz.zakupowy = false;
                    }
                }
                else
                {
                    obiektPoz.zakupowy = false;
                }
                obiektPoz.rabat = Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value);
                obiektPoz.vatStawka = Grid.Rows[i].Cells["colVat"].Value.ToString();
                if (mCzyWalutowy)
                {
                    // Net entry mode (index 0): the grid's net price and value are the source, and
                    // gross equals net × (1 + colV), where colV is a fraction. Currency values
                    // stay unrounded, while home values are multiplied by the rate and rounded to
                    // two decimals. For example, a price of 10.00 with colV 0.23 and rate 4.00
                    // gives a currency gross of 12.30, a home net of 40.00 and a home gross of
                    // 49.20.
                    if (_nettoczybrutto.SelectedIndex == 0)
                    {
                        obiektPoz.cena_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                        obiektPoz.netto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        obiektPoz.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        obiektPoz.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        obiektPoz.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        obiektPoz.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        obiektPoz.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        obiektPoz.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                    else
                    {
                        // Gross entry mode: net is derived by dividing gross by (1 + colV) and
                        // rounding, so 12.30 / 1.23 gives 10.00. The home net uses the unrounded
                        // quotient times the rate before it is rounded.
                        obiektPoz.cena_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        obiektPoz.netto_waluta = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        obiektPoz.cenaBrutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                        obiektPoz.brutto_waluta = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                        obiektPoz.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        obiektPoz.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        obiektPoz.cenaBrutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        obiektPoz.brutto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    }
                }
                else
                {
                    obiektPoz.cena_waluta = 0m;
                    obiektPoz.netto_waluta = 0m;
                    obiektPoz.cenaBrutto_waluta = 0m;
                    obiektPoz.brutto_waluta = 0m;
                    if (_nettoczybrutto.SelectedIndex == 0)
                    {
                        obiektPoz.cena = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                        obiektPoz.netto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        // In home currency net mode, the gross price and value are not rounded.
                        obiektPoz.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                        obiektPoz.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value));
                    }
                    else
                    {
                        obiektPoz.cena = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value) / (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        obiektPoz.netto = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        obiektPoz.cenaBrutto = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                        obiektPoz.brutto = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                    }
                    // Margin purchase prices are set only in the home-currency branch. The
                    // currency branch leaves them untouched on the reused object.
                    if (mCzyMarza)
                    {
                        obiektPoz.brutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value);
                        obiektPoz.cenaBrutto_zakup = Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value);
                        // The purchase net price is derived from the gross purchase price and the
                        // row's VAT fraction, then rounded to two decimals.
                        obiektPoz.cena_zakup = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colCenab_zakup"].Value) / (1m + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                    }
                    else
                    {
                        obiektPoz.brutto_zakup = 0m;
                        obiektPoz.cenaBrutto_zakup = 0m;
                        obiektPoz.cena_zakup = 0m;
                    }
                }
                obiektPoz.nrDok = idD;
                obiektPoz.pkwiu = Grid.Rows[i].Cells["colPkwiu"].Value.ToString();
                if (mDanePodstawowe.PRO > 0)
                {
                    // An empty GTU cell is saved as 0. Any other value must parse as a 16-bit
                    // integer.
                    if (Grid.Rows[i].Cells["colGtu"].Value.ToString() != "")
                    {
                        obiektPoz.gtu = Convert.ToInt16(Grid.Rows[i].Cells["colGtu"].Value);
                    }
                    else
                    {
                        obiektPoz.gtu = 0;
                    }
                }
                // The document type's kind and state are passed with each position.
                obiektPoz.Dodaj(typ_Dok.rodzaj, typ_Dok.stan, 0);
            }
        }
        cZapiszVat cZapiszVat2 = new cZapiszVat();
        // VAT data is written for the whole document, using the number of rows in ds_dane.
        cZapiszVat2.ZapiszVat(idD, Typ, ds_dane.Rows.Count);
        try
        {
            // The VAT correction against the order runs only for home-currency documents made from
            // an order. Any exception it throws is swallowed, so the save continues.
            if (!mCzyWalutowy && IdZamowienie > 0)
            {
                cZapiszVat2.PoprawVat(idD, IdZamowienie, Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "")), ds_dane.Rows.Count, 1);
            }
        }
        catch
        {
        }
        if (IdZamowienie > 0)
        {
            // The source order is marked as paid in full, with its paid amount set to its own
            // gross total, and flagged as final.
            string sql_query = "update dok set zaplacony=1, zaplacono=brutto, iskoncowa=1 where id=" + IdZamowienie;
            mDanePodstawowe.mDB.querySql(sql_query);
        }
        // An empty salesperson label is treated as "0" so the integer parse below does not throw.
        // The label itself is changed as well.
        if (string.IsNullOrEmpty(lblHandlowiec.Text))
        {
            lblHandlowiec.Text = "0";
        }
        // A commission entry is written only when a salesperson is set and the document type has
        // typ_Dok 0, kind 0 and finance 1.
        if (Convert.ToInt32(lblHandlowiec.Text) > 0 && typ_Dok.typ_Dok == 0 && typ_Dok.rodzaj == 0 && typ_Dok.finanse == 1)
        {
            cDokHand cDokHand = new cDokHand();
            cDokHand.idDok = obiektDok.id;
            decimal num = 0m;
            if (mCzyWalutowy)
            {
                // The commission base is the net total, converted at the rate for currency
                // documents. num holds the gross total in the document's own currency for the
                // payment comparison.
                cDokHand.wartosc = Convert.ToDecimal(txtNetto.Text.Replace(" zł", "").Replace(" " + cbWaluta.Text, "")) * Convert.ToDecimal(txtKurs.Text);
                num = Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, ""));
            }
            else
            {
                cDokHand.wartosc = Convert.ToDecimal(txtNetto.Text.Replace(" zł", "").Replace(" " + cbWaluta.Text, ""));
                num = Convert.ToDecimal(txtBrutto.Text.Replace(" zł", ""));
            }
            // If the amount paid equals the gross total, the sale date is used as the payment
            // date. Otherwise a placeholder date is chosen by database type: year 1 for MySQL,
            // 1899-12-30 otherwise.
            if (Convert.ToDecimal(txtZaplacono.Text.Replace(" zł", "")) == num)
            {
                cDokHand.dataZP = Convert.ToDateTime(txtDataSp.Text);
            }
            else if (mDanePodstawowe.MySql == 1)
            {
                cDokHand.dataZP = new DateTime(1, 1, 1);
            }
            else
            {
                cDokHand.dataZP = Convert.ToDateTime("1899-12-30");
            }
            cDokHand.dataSP = Convert.ToDateTime(txtDataSp.Text);
            if (mDanePodstawowe.MySql == 1)
            {
                cDokHand.dataRoz = new DateTime(1, 1, 1);
            }
            else
            {
                cDokHand.dataRoz = Convert.ToDateTime("1899-12-30");
            }
            cHandlowiec cHandlowiec = new cHandlowiec();
            cHandlowiec.id = Convert.ToInt32(lblHandlowiec.Text);
            cHandlowiec.CzyJest();
            cDokHand.idHand = Convert.ToInt32(lblHandlowiec.Text);
            // The commission percent is taken from the salesperson record loaded by CzyJest.
            cDokHand.procent = cHandlowiec.procent;
            cDokHand.koszt = 0m;
            cDokHand.Dodaj();
        }
        // When source documents were recorded, they are linked to the new document.
        if (mDOKzDOKZ != "")
        {
            cPowiazanie cPowiazanie = new cPowiazanie();
            cPowiazanie.DOKzDOKow(idD, mDOKzDOKZ);
        }
        return idD;
    }

    /// <summary>
    /// Joins the Value of every checked bank item with commas and no spaces. For example, checked
    /// values 2 and 5 give "2,5", and with nothing checked the result is an empty string.
    /// </summary>
    protected string BankiZFormy()
    {
        string text = "";
        foreach (CCBoxItem checkedItem in ccBanki.CheckedItems)
        {
            text = text + ((text != "") ? "," : "") + checkedItem.Value.ToString();
        }
        return text;
    }
}
