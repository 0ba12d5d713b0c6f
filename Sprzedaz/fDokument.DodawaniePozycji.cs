/*
 * Adds item lines to a sales document, either from a batch of pasted barcodes or from an
 * item-picking dialog. Both methods pick one of three modes by checking mCzyMarza first and
 * mCzyWalutowy second: margin, domestic and foreign-currency. Each accepted item either appends a
 * new DataRow to ds_dane or, when AutoSumujTowar is set and a Grid row already has the same code,
 * price and discount, adds to that row's quantity. Every insert or quantity change is followed by
 * Przelicz and by enabling the delete and edit buttons. Certain document types, and the
 * ZwolnienieZVAT setting, force a zero VAT value and the "zw" rate label on new lines.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace ZaldeVel.Sprzedaz
{
    partial class fDokument : Form
    {

        #region Metody

        /// <summary>
        /// Reads a block of barcodes, one per line, from fZbiorczyEan and adds each matching
        /// catalogue item with quantity 1 at the document's default discount. Codes not found in
        /// the catalogue produce a warning, and processing continues with the next code.
        /// </summary>
        private void DodajZbiorczyEan()
        {
            // In a non-margin currency document, line prices are divided by the exchange rate.
            // With the rate box empty, focus moves there and nothing else happens. In margin mode
            // this check is skipped even when mCzyWalutowy is set, because the margin branch below
            // never uses the rate.
            if (!mCzyMarza && mCzyWalutowy && txtKurs.Text == "")
            {
                txtKurs.Focus();
                return;
            }
            // The dialog is modal, so Zapisane and Kody are read only after it closes. A cancelled
            // dialog or an empty Kody leaves the document untouched.
            fZbiorczyEan f = new fZbiorczyEan();
            f.ShowDialog();
            if (f.Zapisane && f.Kody != "")
            {
                // Splitting on CR+LF yields an empty element for a trailing newline or for blank
                // lines. Those elements are skipped just below.
                foreach (string kod in Regex.Split(f.Kody, "\r\n"))
                {
                    if (kod != "")
                    {
                        // A fresh cTowary object is created for every code, so no lookup result
                        // carries over from the previous code.
                        Towary.cTowary towAr = new Towary.cTowary();
                        towAr.CzyJestPoEAN(kod);
                        decimal cena = 0.0M, cenaBrutto = 0.0M;
                        // The else branch at the end treats a true czyPoczatek() as "code not in
                        // the catalogue", so this branch runs only for a found item.
                        if (!towAr.czyPoczatek())
                        {
                            // Discount is a percentage taken off the catalogue price, then rounded
                            // through the Mask format string and parsed back. Example: price 10.00
                            // with _rabat 15 gives 10.00 × 0.85 = 8.50.
                            cena = Convert.ToDecimal((towAr.cena * (1.0M - _rabat / 100M)).ToString(mDanePodstawowe.Mask));
                            cenaBrutto = Convert.ToDecimal((towAr.cenaBrutto * (1.0M - _rabat / 100M)).ToString(mDanePodstawowe.Mask));
                            // A selector index other than 0 means gross pricing: the discounted
                            // gross price is kept and the net price is derived from it. Index 0
                            // keeps the net price and derives the gross one.
                            if (_nettoczybrutto.SelectedIndex != 0)
                            {
                                // vatStawkaWartosc is used as a fraction, so 23% is 0.23. Example:
                                // gross 12.30 / 1.23 = 10.00 net.
                                cena = Convert.ToDecimal((cenaBrutto / (1.0M + towAr.vatStawkaWartosc)).ToString(mDanePodstawowe.Mask));
                                cena = Convert.ToDecimal(cena.ToString(mDanePodstawowe.Mask));
                            }
                            else
                            {
                                // The gross price is built as net plus net × rate, with the VAT
                                // part rounded by Mask first. Example with a two-decimal mask:
                                // 8.50 × 0.23 = 1.955, rounded to 1.96 (or 1.95, depending on the
                                // rounding applied), then 8.50 + 1.96 = 10.46.
                                cenaBrutto = Convert.ToDecimal((cena * towAr.vatStawkaWartosc).ToString(mDanePodstawowe.Mask)) + cena;
                                cenaBrutto = Convert.ToDecimal(cenaBrutto.ToString(mDanePodstawowe.Mask));
                            }

                            // Margin mode is checked before currency mode, so a margin document
                            // uses the domestic prices computed above even when mCzyWalutowy is
                            // set.
                            if (mCzyMarza)
                            {
                                // index holds the matching row position plus one, so that 0 can
                                // mean "no match found".
                                int index = 0;

                                if (mDanePodstawowe.AutoSumujTowar)
                                {
                                    for (int i = 0; i < Grid.Rows.Count; i++)
                                    {
                                        // A row matches only when all three agree: the code, the
                                        // undiscounted catalogue price in colCena, and the
                                        // discount. The same item at a different discount
                                        // therefore gets its own line.
                                        if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == towAr.indeks && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == towAr.cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == _rabat)
                                        {
                                            index = i + 1;
                                            break;
                                        }
                                    }
                                }
                                // A new line is added when summing is off or no row matched.
                                // Otherwise the matched row's colIlosc is raised by 1.
                                if (!mDanePodstawowe.AutoSumujTowar || index == 0)
                                {
                                    DataRow dr = null;
                                    dr = ds_dane.NewRow();
                                    dr["id"] = towAr.id;
                                    // For these document types, or under the ZwolnienieZVAT
                                    // setting, the numeric VAT value is 0 and the rate label is
                                    // "zw". The same test is repeated at "vat" below, so both
                                    // columns stay consistent.
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        dr["v"] = 0;
                                    }
                                    else
                                    {
                                        dr["v"] = towAr.vatStawkaWartosc;
                                    }
                                    dr["nazwa"] = towAr.nazwa;
                                    dr["kod"] = towAr.indeks;
                                    dr["ilosc"] = 1;
                                    dr["cena"] = towAr.cena;
                                    dr["cenab"] = towAr.cenaBrutto;
                                    dr["jm"] = towAr.jm;
                                    dr["ean"] = towAr.ean;
                                    // The discount is stored as text after rounding to four
                                    // decimal places.
                                    dr["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(_rabat, 4)).ToString();
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        dr["vat"] = "zw";
                                    }
                                    else
                                    {
                                        dr["vat"] = towAr.vatStawka;
                                    }
                                    // Quantity is 1, so the line value equals the unit selling
                                    // price both net and gross.
                                    dr["sprz"] = cena.ToString(mDanePodstawowe.Mask);
                                    dr["sprzb"] = cenaBrutto.ToString(mDanePodstawowe.Mask);
                                    dr["wartosc"] = cena.ToString(mDanePodstawowe.Mask);
                                    dr["wartoscb"] = cenaBrutto.ToString(mDanePodstawowe.Mask);
                                    // Margin lines have no purchase cost when added from barcodes,
                                    // so both purchase columns start at 0.
                                    if (mCzyMarza)
                                    {
                                        dr["cenab_zakup"] = 0;
                                        dr["brutto_zakup"] = 0;
                                    }
                                    dr["pkwiu"] = towAr.pkwiu;
                                    ds_dane.Rows.Add(dr);
                                }
                                else
                                    Grid.Rows[index - 1].Cells["colIlosc"].Value = 1.0M + Convert.ToDecimal(Grid.Rows[index - 1].Cells["colIlosc"].Value);
                                // Przelicz runs after either a new row or a quantity increase,
                                // once per scanned code.
                                Przelicz();
                                // The delete and edit buttons are enabled once a line has been
                                // added or changed.
                                btUsun.Enabled = true;
                                btZmien.Enabled = true;
                            }
                            else if (!mCzyWalutowy)
                            {
                                // The domestic branch fills the same columns as the margin branch.
                                // It also fills polowavat, kosztowy and podzielnaplatnosc from the
                                // catalogue item, and it has no purchase-cost columns.
                                int index = 0;
                                if (mDanePodstawowe.AutoSumujTowar)
                                {
                                    for (int i = 0; i < Grid.Rows.Count; i++)
                                    {
                                        if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == towAr.indeks && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == towAr.cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == _rabat)
                                        {
                                            index = i + 1;
                                            break;
                                        }
                                    }
                                }
                                if (!mDanePodstawowe.AutoSumujTowar || index == 0)
                                {
                                    DataRow dr = null;
                                    dr = ds_dane.NewRow();
                                    dr["id"] = towAr.id;
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        dr["v"] = 0;
                                    }
                                    else
                                    {
                                        dr["v"] = towAr.vatStawkaWartosc;
                                    }
                                    dr["nazwa"] = towAr.nazwa;
                                    dr["kod"] = towAr.indeks;
                                    dr["ilosc"] = 1;
                                    dr["cena"] = towAr.cena;
                                    dr["cenab"] = towAr.cenaBrutto;
                                    dr["jm"] = towAr.jm;
                                    dr["ean"] = towAr.ean;
                                    // These three flags are copied from the catalogue item
                                    // unchanged. The margin branch does not set them on its rows.
                                    dr["polowavat"] = towAr.PolowaVat;
                                    dr["kosztowy"] = towAr.kosztowy;
                                    dr["podzielnaplatnosc"] = towAr.podzielnaPlatnosc;
                                    dr["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(_rabat, 4)).ToString();
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        dr["vat"] = "zw";
                                    }
                                    else
                                    {
                                        dr["vat"] = towAr.vatStawka;
                                    }
                                    dr["sprz"] = cena.ToString(mDanePodstawowe.Mask);
                                    dr["sprzb"] = cenaBrutto.ToString(mDanePodstawowe.Mask);
                                    dr["wartosc"] = cena.ToString(mDanePodstawowe.Mask);
                                    dr["wartoscb"] = cenaBrutto.ToString(mDanePodstawowe.Mask);
                                    dr["pkwiu"] = towAr.pkwiu;
                                    ds_dane.Rows.Add(dr);
                                }
                                else
                                    Grid.Rows[index - 1].Cells["colIlosc"].Value = 1.0M + Convert.ToDecimal(Grid.Rows[index - 1].Cells["colIlosc"].Value);
                                Przelicz();
                                btUsun.Enabled = true;
                                btZmien.Enabled = true;
                            }
                            else
                            {
                                // In currency mode, the prices computed before the mode check are
                                // replaced inside the new-row path. The quantity-increment path
                                // does not recompute any price.
                                int index = 0;
                                if (mDanePodstawowe.AutoSumujTowar)
                                {
                                    for (int i = 0; i < Grid.Rows.Count; i++)
                                    {
                                        if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == towAr.indeks && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == towAr.cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == _rabat)
                                        {
                                            index = i + 1;
                                            break;
                                        }
                                    }
                                }
                                if (!mDanePodstawowe.AutoSumujTowar || index == 0)
                                {
                                    // The catalogue price is converted by the exchange rate and
                                    // rounded first, then the discount is applied. Example: 40.00
                                    // / rate 4.00 = 10.00, and with _rabat 10 that becomes 9.00.
                                    cena = Convert.ToDecimal((towAr.cena / Convert.ToDecimal(txtKurs.Text)).ToString(mDanePodstawowe.Mask)) * (1.0M - _rabat / 100M);
                                    cena = Convert.ToDecimal(cena.ToString(mDanePodstawowe.Mask));
                                    cenaBrutto = Convert.ToDecimal((towAr.cenaBrutto / Convert.ToDecimal(txtKurs.Text)).ToString(mDanePodstawowe.Mask)) * (1.0M - _rabat / 100M);
                                    cenaBrutto = Convert.ToDecimal(cenaBrutto.ToString(mDanePodstawowe.Mask));
                                    // The same net/gross derivation as in the domestic path,
                                    // applied now to the converted prices.
                                    if (_nettoczybrutto.SelectedIndex != 0)
                                    {
                                        cena = Convert.ToDecimal((cenaBrutto / (1.0M + towAr.vatStawkaWartosc)).ToString(mDanePodstawowe.Mask));
                                        cena = Convert.ToDecimal(cena.ToString(mDanePodstawowe.Mask));
                                    }
                                    else
                                    {
                                        cenaBrutto = Convert.ToDecimal((cena * towAr.vatStawkaWartosc).ToString(mDanePodstawowe.Mask)) + cena;
                                        cenaBrutto = Convert.ToDecimal(cenaBrutto.ToString(mDanePodstawowe.Mask));
                                    }
                                    DataRow dr = null;
                                    dr = ds_dane.NewRow();
                                    dr["id"] = towAr.id;
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        dr["v"] = 0;
                                    }
                                    else
                                    {
                                        dr["v"] = towAr.vatStawkaWartosc;
                                    }
                                    dr["nazwa"] = towAr.nazwa;
                                    dr["kod"] = towAr.indeks;
                                    dr["ilosc"] = 1;
                                    // The "cena" and "cenab" columns hold the converted catalogue
                                    // prices without the discount, while "sprz" and "sprzb" hold
                                    // the discounted ones.
                                    dr["cena"] = Convert.ToDecimal((towAr.cena / Convert.ToDecimal(txtKurs.Text)).ToString(mDanePodstawowe.Mask));
                                    dr["cenab"] = Convert.ToDecimal((towAr.cenaBrutto / Convert.ToDecimal(txtKurs.Text)).ToString(mDanePodstawowe.Mask));
                                    dr["jm"] = towAr.jm;
                                    dr["ean"] = towAr.ean;
                                    dr["polowavat"] = towAr.PolowaVat;
                                    dr["kosztowy"] = towAr.kosztowy;
                                    dr["podzielnaplatnosc"] = towAr.podzielnaPlatnosc;
                                    dr["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(_rabat, 4)).ToString();
                                    if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                                    {
                                        dr["vat"] = "zw";
                                    }
                                    else
                                    {
                                        dr["vat"] = towAr.vatStawka;
                                    }
                                    dr["sprz"] = cena.ToString(mDanePodstawowe.Mask);
                                    dr["sprzb"] = cenaBrutto.ToString(mDanePodstawowe.Mask);
                                    dr["wartosc"] = cena.ToString(mDanePodstawowe.Mask);
                                    dr["wartoscb"] = cenaBrutto.ToString(mDanePodstawowe.Mask);
                                    dr["pkwiu"] = towAr.pkwiu;
                                    ds_dane.Rows.Add(dr);
                                }
                                else
                                    Grid.Rows[index - 1].Cells["colIlosc"].Value = 1.0M + Convert.ToDecimal(Grid.Rows[index - 1].Cells["colIlosc"].Value);
                                // As in the other branches, Przelicz follows every change, and the
                                // buttons are enabled afterwards.
                                Przelicz();
                                btUsun.Enabled = true;
                                btZmien.Enabled = true;
                            }
                        }
                        else
                            cFunkcje.OknoWiadomosciOstrzezenie("Nie ma towaru o kodzie " + kod + " w kartotece.");
                    }
                }
            }
        }

        /// <summary>
        /// Opens an item-picking dialog that matches the document mode and copies the chosen line
        /// into ds_dane, or adds to an existing line. With AutoOtworzDadajTowar set, the method
        /// calls itself so the dialog reopens after each saved item.
        /// </summary>
        protected virtual void DodajC()
        {
            // The ids of every line already on the document are collected and passed to the dialog
            // as IdTowarow. The array is rebuilt on each recursive call, so it includes lines
            // added a moment earlier.
            int[] ids = new int[Grid.Rows.Count];
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                ids[i] = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
            }

            // One of three dialog classes is chosen: margin first, then domestic, and currency
            // last. Only the currency dialog receives the exchange rate and the currency name.
            if (mCzyMarza)
            {
                fDodajTowar_marza f = new fDodajTowar_marza();
                // While lDokDostawcy is hidden, the document's default discount and price list are
                // passed and Zakupy is false. While it is visible, only Zakupy = true is set.
                if (!lDokDostawcy.Visible)
                {
                    f.DomyslnyRabat = _rabat;
                    f.DomyslnyCennik = _cennik;
                    f.Zakupy = false;
                }
                else
                {
                    f.Zakupy = true;
                }
                f.IdTowarow = ids;
                // Gross mode (any selector index other than 0) is passed to the dialog so it works
                // in the same price basis as the document.
                f.czyBrutto = _nettoczybrutto.SelectedIndex != 0;
                f.idK = idK;
                f.ShowDialog(this);
                f.Focus();
                // If the dialog closes without saving, nothing is added and there is no recursive
                // reopen, which is what ends the AutoOtworzDadajTowar loop.
                if (f.Zapisane)
                {
                    int index = 0;
                    if (mDanePodstawowe.AutoSumujTowar)
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            // Matching uses the code, price and discount returned by the dialog,
                            // compared with the Grid cells colKod, colCena and colRabat.
                            if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == f.Kod && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == f.Cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == f.Rabat)
                            {
                                index = i + 1;
                                break;
                            }
                        }
                    }
                    if (!mDanePodstawowe.AutoSumujTowar || index == 0)
                    {
                        DataRow dr = null;
                        dr = ds_dane.NewRow();
                        dr["id"] = f.mId;
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {
                            dr["v"] = 0;
                        }
                        else
                        {
                            dr["v"] = f.V;
                        }

                        dr["nazwa"] = f.Nazwa;
                        dr["kod"] = f.Kod;
                        // The quantity comes from the dialog and can be fractional. It is passed
                        // through myMath.UsuwanieZerZKonca before being stored.
                        dr["ilosc"] = myMath.UsuwanieZerZKonca(f.Ilosc);
                        dr["cena"] = f.Cena;
                        dr["cenab"] = f.Cenab;
                        dr["jm"] = f.JM;
                        dr["ean"] = f.EAN;
                        dr["gtu"] = f.Gtu;
                        // As in the barcode path, the discount is rounded to four decimal places
                        // and stored as text.
                        dr["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(f.Rabat, 4)).ToString();
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {

                            dr["vat"] = "zw";
                        }
                        else
                        {

                            dr["vat"] = f.Vat;
                        }

                        // Prices and values are taken as computed by the dialog and are only
                        // formatted with Mask here. No arithmetic on them happens in this method.
                        dr["sprz"] = f.Sprzedaz.ToString(mDanePodstawowe.Mask);
                        dr["sprzb"] = f.Sprzedazb.ToString(mDanePodstawowe.Mask);
                        dr["wartosc"] = f.Wartosc.ToString(mDanePodstawowe.Mask);
                        dr["wartoscb"] = f.Wartoscb.ToString(mDanePodstawowe.Mask);
                        if (mCzyMarza)
                        {
                            // Margin lines take their purchase prices from the dialog, unlike
                            // barcode-added margin lines, which get 0.
                            dr["cenab_zakup"] = f.Cenab_zakup.ToString(mDanePodstawowe.Mask);
                            dr["brutto_zakup"] = f.Brutto_zakup.ToString(mDanePodstawowe.Mask);
                        }

                        dr["pkwiu"] = f.Pkwiu;
                        ds_dane.Rows.Add(dr);
                    }
                    else
                        Grid.Rows[index - 1].Cells["colIlosc"].Value = f.Ilosc + Convert.ToDecimal(Grid.Rows[index - 1].Cells["colIlosc"].Value);
                    // When an existing line was matched, its quantity grows by the dialog's Ilosc
                    // instead of by 1.
                    Przelicz();
                    btUsun.Enabled = true;
                    btZmien.Enabled = true;

                    // Each saved item reopens the dialog by recursion, so a long session of adding
                    // items nests one call per saved item.
                    if (mDanePodstawowe.AutoOtworzDadajTowar)
                    {
                        DodajC();
                    }
                }
            }
            else if (!mCzyWalutowy)
            {
                fDodajTowar f = new fDodajTowar();
                if (!lDokDostawcy.Visible)
                {
                    f.DomyslnyRabat = _rabat;
                    f.DomyslnyCennik = _cennik;
                }
                // For the KFZ and FZ document types, the dialog is told it is a purchase
                // (czyZakup). For every other type, it is not.
                if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ") { f.czyZakup = true; } else { f.czyZakup = false; }
                f.czyBrutto = _nettoczybrutto.SelectedIndex != 0;
                f.typDok = typ_Dok.Skrot;
                f.IdTowarow = ids;
                f.idK = idK;
                f.Focus();
                f.ShowDialog(this);
                if (f.Zapisane)
                {
                    int index = 0;
                    if (mDanePodstawowe.AutoSumujTowar)
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == f.Kod && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == f.Cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == f.Rabat)
                            {
                                index = i + 1;
                                break;
                            }
                        }
                    }
                    if (!mDanePodstawowe.AutoSumujTowar || index == 0)
                    {
                        DataRow dr = null;
                        dr = ds_dane.NewRow();
                        dr["id"] = f.mId;
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {
                            dr["v"] = 0;
                        }
                        else
                        {
                            dr["v"] = f.V;
                        }

                        dr["nazwa"] = f.Nazwa;
                        dr["kod"] = f.Kod;
                        dr["ilosc"] = myMath.UsuwanieZerZKonca(f.Ilosc);
                        dr["cena"] = f.Cena;
                        dr["cenab"] = f.Cenab;
                        dr["jm"] = f.JM;
                        dr["ean"] = f.EAN;
                        // Domestic and currency lines carry the half-VAT, cost and split-payment
                        // flags returned by the dialog.
                        dr["polowavat"] = f.Polowavat;
                        dr["kosztowy"] = f.Kosztowy;
                        dr["podzielnaplatnosc"] = f.PodzielnaPlatnosc;
                        dr["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(f.Rabat, 4)).ToString();
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {
                            dr["vat"] = "zw";
                        }
                        else
                        {
                            dr["vat"] = f.Vat;
                        }

                        dr["sprz"] = f.Sprzedaz.ToString(mDanePodstawowe.Mask);
                        dr["sprzb"] = f.Sprzedazb.ToString(mDanePodstawowe.Mask);
                        dr["wartosc"] = f.Wartosc.ToString(mDanePodstawowe.Mask);
                        dr["wartoscb"] = f.Wartoscb.ToString(mDanePodstawowe.Mask);
                        dr["pkwiu"] = f.Pkwiu;
                        dr["gtu"] = f.Gtu;
                        ds_dane.Rows.Add(dr);
                    }
                    else
                        Grid.Rows[index - 1].Cells["colIlosc"].Value = f.Ilosc + Convert.ToDecimal(Grid.Rows[index - 1].Cells["colIlosc"].Value);
                    Przelicz();
                    btUsun.Enabled = true;
                    btZmien.Enabled = true;

                    // The same self-reopening loop as in the margin branch. It stops once the
                    // dialog closes without saving.
                    if (mDanePodstawowe.AutoOtworzDadajTowar)
                    {
                        DodajC();
                    }
                }
            }
            else
            {
                // Currency mode needs an exchange rate before the dialog opens. With the rate box
                // empty, focus moves there and the method returns without showing anything.
                if (txtKurs.Text == "")
                {
                    txtKurs.Focus();
                    return;
                }
                fDodajTowar_waluta f = new fDodajTowar_waluta();
                // The rate text is parsed by Convert.ToDecimal under the current culture. Only an
                // empty box is checked above.
                f.Kurs = Convert.ToDecimal(txtKurs.Text);
                // The currency name shown in cbWaluta is passed along with the rate for the
                // dialog's own use.
                f.Waluta = cbWaluta.Text;
                if (!lDokDostawcy.Visible)
                {
                    f.DomyslnyRabat = _rabat;
                    f.DomyslnyCennik = _cennik;
                    f.Zakupy = false;
                }
                else
                {
                    f.Zakupy = true;
                }
                f.IdTowarow = ids;
                f.czyBrutto = _nettoczybrutto.SelectedIndex != 0;
                f.typDok = typ_Dok.Skrot;
                f.idK = idK;
                f.ShowDialog(this);
                f.Focus();
                if (f.Zapisane)
                {
                    int index = 0;
                    if (mDanePodstawowe.AutoSumujTowar)
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            // The matching rule is the same as in the other modes, using the
                            // dialog's code, price and discount.
                            if (Convert.ToString(Grid.Rows[i].Cells["colKod"].Value) == f.Kod && Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) == f.Cena && Convert.ToDecimal(Grid.Rows[i].Cells["colRabat"].Value) == f.Rabat)
                            {
                                index = i + 1;
                                break;
                            }
                        }
                    }
                    if (!mDanePodstawowe.AutoSumujTowar || index == 0)
                    {
                        DataRow dr = null;
                        dr = ds_dane.NewRow();
                        dr["id"] = f.mId;
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {
                            dr["v"] = 0;
                        }
                        else
                        {
                            dr["v"] = f.V;
                        }
                        dr["nazwa"] = f.Nazwa;
                        dr["kod"] = f.Kod;
                        // The quantity from the currency dialog is stored the same way as in the
                        // domestic path.
                        dr["ilosc"] = myMath.UsuwanieZerZKonca(f.Ilosc);
                        dr["cena"] = f.Cena;
                        dr["cenab"] = f.Cenab;
                        dr["jm"] = f.JM;
                        dr["ean"] = f.EAN;
                        dr["polowavat"] = f.Polowavat;
                        dr["kosztowy"] = f.Kosztowy;
                        dr["podzielnaplatnosc"] = f.PodzielnaPlatnosc;
                        dr["rabat"] = myMath.UsuwanieZerZKonca(decimal.Round(f.Rabat, 4)).ToString();
                        dr["gtu"] = f.Gtu;
                        if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" || mDanePodstawowe.ZwolnienieZVAT)
                        {
                            dr["vat"] = "zw";
                        }
                        else
                        {
                            dr["vat"] = f.Vat;
                        }

                        // The dialog supplies the currency-side prices and values already
                        // computed. They are only formatted here.
                        dr["sprz"] = f.Sprzedaz.ToString(mDanePodstawowe.Mask);
                        dr["sprzb"] = f.Sprzedazb.ToString(mDanePodstawowe.Mask);
                        dr["wartosc"] = f.Wartosc.ToString(mDanePodstawowe.Mask);
                        dr["wartoscb"] = f.Wartoscb.ToString(mDanePodstawowe.Mask);
                        dr["pkwiu"] = f.Pkwiu;
                        dr["gtu"] = f.Gtu;
                        ds_dane.Rows.Add(dr);
                    }

                    else
                        Grid.Rows[index - 1].Cells["colIlosc"].Value = f.Ilosc + Convert.ToDecimal(Grid.Rows[index - 1].Cells["colIlosc"].Value);
                    // Przelicz runs after the new row is added or after the quantity of a matched
                    // row is increased.
                    Przelicz();
                    btUsun.Enabled = true;
                    btZmien.Enabled = true;

                    // In currency mode the reopened dialog starts again with the rate check, so
                    // clearing the rate box between items stops the loop there.
                    if (mDanePodstawowe.AutoOtworzDadajTowar)
                    {
                        DodajC();
                    }
                }
            }
        }

        #endregion
    }
}
