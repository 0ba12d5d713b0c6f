/*
 * Recalculates a sales document's line values and its net, VAT and gross totals from the item
 * grid, and loads a chosen contractor's data into the form. Przelicz first clears the thirteen GTU
 * flags in aOznaczenie_jpk_vat, then walks the grid rows once to set those flags again and to
 * compute row values and running totals. Depending on mDanePodstawowe.SumowanieVAT it may
 * recompute the totals per VAT rate, then subtracts linked advance documents and writes the
 * results to fields and text boxes. WybierzKontrahenta_v shows the contractor list, and Przepisz
 * copies the picked contractor's record into the form. Przepisz finishes by calling Ustawienia.
 */
using System;

using System.Windows.Forms;
using ZaldeVel.Kontrahenci;

using FastReport;
using QRCoder;
using System.Drawing.Imaging;
using MimeKit;
using MailKit.Net.Smtp;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ElzabSoftOmega;

namespace ZaldeVel.Sprzedaz
{
    partial class fDokument : System.Windows.Forms.Form
    {
        #region Metody

        /// <summary>
        /// Recomputes every row value and the document totals. Each intermediate amount goes
        /// through ToString("0.00") and back, so rounding happens at each step, not only at the
        /// end. Index 1 of _nettoczybrutto works from gross prices (colSprzedazB); any other index
        /// works from net prices (colSprzedaz). colV holds the rate as a fraction, e.g. 0.23, as
        /// the 1 + V divisors show.
        /// </summary>
        protected virtual void Przelicz()
        {
            decimal fNetto = 0;
            decimal fVat = 0;
            decimal fBrutto = 0;
            decimal brutto_zakup = 0;
            decimal netto_zakup = 0;

            // With no data set the method returns before touching masks, flags or totals, so the
            // displayed values stay as they were.
            if (ds_dane == null)
                return;

            int i = 0;
            i = 0;
            netto_zakup = 0;

            if (mCzyWalutowy)
            {
                 // Amount masks follow the currency code chosen in cbWaluta on foreign-currency
                 // documents and use złoty otherwise.
                 txtNetto.Mask = "0.00 " + cbWaluta.Text;
                 txtBrutto.Mask = "0.00 " + cbWaluta.Text;
                // An empty or "0" exchange rate becomes "1". Later steps divide by txtKurs, so a
                // zero rate would throw there.
                if (txtKurs.Text == "" || txtKurs.Text == "0")
                    txtKurs.Text = "1";
            }
            else
            {
                txtNetto.Mask = "0.00 zł";
                txtBrutto.Mask = "0.00 zł";
            }
            #region USUWANIE OZNACZEŃ GTU
            /* usunięcie znaczników GTU by zapisać ponownie po przepiserniu później */
            usuwanieOznaczenGtuDlaTowarow();

            #endregion USUWANIE OZNACZEŃ GTU
            i = 0;
            // The loop is bounded by ds_dane's row count but reads and writes Grid rows by the
            // same index. Grid must therefore have a row for each data row.
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {

                #region OZNACZENIE GTU

                // A row's GTU code raises its flag only when the cell is not DBNull, is above
                // zero, and the document type is neither FZ nor KFZ. Codes outside 1 to 13 match
                // no case and set nothing. Because every flag was reset beforehand, a flag stays
                // "1" only if some current row carries that code.
                if (Grid.Rows[i].Cells["colGtu"].Value != System.DBNull.Value && Convert.ToInt32(Grid.Rows[i].Cells["colGtu"].Value) > 0
                        && typ_Dok.Skrot != "FZ" && typ_Dok.Skrot != "KFZ") {
                    switch (Convert.ToInt32(Grid.Rows[i].Cells["colGtu"].Value)) {
                        case 1:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = "1"; 
                            break;
                        case 2:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = "1";
                            break;
                        case 3:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = "1";
                            break;
                        case 4:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = "1";
                            break;
                        case 5:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = "1";
                            break;
                        case 6:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = "1";
                            break;
                        case 7:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = "1";
                            break;
                        case 8:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = "1";
                            break;
                        case 9:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = "1";
                            break;
                        case 10:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = "1";
                            break;
                        case 11:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = "1";
                            break;
                        case 12:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = "1";
                            break;
                        case 13:
                            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = "1";
                            break;
                    }
                }

                #endregion OZNACZENIE GTU

                // Row numbers are rewritten on every recalculation, so they stay consecutive after
                // rows are added or removed.
                Grid.Rows[i].Cells["colLp"].Value = (Object)(i + 1);
                if (mCzyWalutowy)
                {
                    // When mCzyVATwWalucie is false, VAT is multiplied by the exchange rate and
                    // summed in the converted amount. Row net and gross values stay in the
                    // document currency.
                    if (!mCzyVATwWalucie)
                    {
                        if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            // Gross entry with converted VAT, for example with gross 123.00, rate
                            // 0.23 and exchange rate 4. VAT is 123×4 − 123×4/1.23 = 492 − 400 =
                            // 92.00 and is added to fVat. The row net is 123 − round(92/4) = 123 −
                            // 23.00 = 100.00.
                            Grid.Rows[i].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value)).ToString("0.00")); ;
                            fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            fNetto = fNetto + (Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00")));
                            fBrutto = fBrutto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                            Grid.Rows[i].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) * Convert.ToDecimal(txtKurs.Text) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        }
                        else
                        {
                            // Net entry with converted VAT, for example with net 100.00, rate 0.23
                            // and exchange rate 4.5. VAT is 100×0.23×4.5 = 103.50 and is added to
                            // fVat. The row gross is 100 + round(103.50/4.5) = 123.00.
                            Grid.Rows[i].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value)).ToString("0.00")); ;
                            fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            fNetto = fNetto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                            fBrutto = fBrutto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            Grid.Rows[i].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00")) / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        }
                    } /* VAT nie w walucie */
                    else
                    {
                        if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            // Here VAT stays in the document currency and uses the same
                            // gross-based formula as a złoty document. No exchange rate is
                            // involved.
                            Grid.Rows[i].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value)).ToString("0.00")); ;
                            fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                            fNetto = fNetto + (Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00")));
                            fBrutto = fBrutto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                            Grid.Rows[i].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        }
                        else
                        {
                            // Net entry with VAT kept in the document currency: VAT = round(net ×
                            // rate), and gross = net + that VAT.
                            Grid.Rows[i].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value)).ToString("0.00")); ;
                            fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)).ToString("0.00"));
                            fNetto = fNetto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                            fBrutto = fBrutto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)).ToString("0.00"));
                            Grid.Rows[i].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)).ToString("0.00"));
                        }
                    }
                }
                else
                {
				    //	all nie walutowe
                    if (_nettoczybrutto.SelectedIndex == 1)
                    {
                        // Złoty document, gross entry, for example with gross 123.00 and rate
                        // 0.23. VAT is 123 − 123/1.23 = 23.00 and the row net is 100.00. fBrutto
                        // sums the entered gross values.
                        Grid.Rows[i].Cells["colWartoscB"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colSprzedazB"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value)).ToString("0.00")); ;
                        fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                        fNetto = fNetto + (Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00")));
                        fBrutto = fBrutto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                        Grid.Rows[i].Cells["colWartosc"].Value = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) - Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00"));
                    }
                    else
                    {
                        // Złoty document, net entry, for example with net 100.00 and rate 0.23.
                        // VAT is 23.00 and the row gross is 123.00. fNetto sums the net values.
                        Grid.Rows[i].Cells["colWartosc"].Value = Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colSprzedaz"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value)).ToString("0.00")); ;
                        fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)).ToString("0.00"));
                        fNetto = fNetto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        fBrutto = fBrutto + Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)).ToString("0.00"));
                        Grid.Rows[i].Cells["colWartoscB"].Value = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) + Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value)).ToString("0.00"));
                    }
                }
                //#marza
                if (this.mCzyMarza == true)
                {
                    // For margin documents, purchase gross is summed as entered. Purchase net is
                    // derived with the row's own VAT rate, the same way as a gross-entry sale row:
                    // for 123.00 at 0.23, net purchase is 100.00.
                    brutto_zakup = brutto_zakup + Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value);
                    netto_zakup = netto_zakup + (Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal((Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value) - Convert.ToDecimal(Grid.Rows[i].Cells["colBrutto_zakup"].Value) / (decimal.One + Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value))).ToString("0.00")));
                }
            }
            // The purchase totals are written back only on margin documents. Otherwise
            // mBrutto_zakup and mNetto_zakup keep their previous values.
            if (this.mCzyMarza == true)
            {
                this.mBrutto_zakup = brutto_zakup;
                this.mNetto_zakup = netto_zakup;
            }
            // VAT is rounded once more after summing, so the figures below start from a
            // two-decimal total.
            fVat = Convert.ToDecimal(fVat.ToString("0.00"));
            if (_nettoczybrutto.SelectedIndex == 1)
            {
                if (mCzyWalutowy)
                {
                    if (!mCzyVATwWalucie)
                    {
                        // In gross mode with converted VAT, fVat is in the converted amount. It is
                        // divided by the exchange rate before being taken from the currency gross.
                        // Example: 123.00 gross, 92.00 VAT at rate 4 gives a net of 123 − 23.00 =
                        // 100.00.
                        fNetto = fBrutto - Convert.ToDecimal((fVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                    } /* VAT nie w walucie */
                    else
                    {
                        fNetto = fBrutto - fVat;
                    }
                }
                else
                {
                    fNetto = fBrutto - fVat;
                }
                fNetto = Convert.ToDecimal(fNetto.ToString("0.00"));
            }
            else
            {
                // In net mode the gross is rebuilt from net plus VAT only on złoty documents.
                // Foreign-currency documents keep the gross summed row by row, because fVat may be
                // in a different currency from fNetto.
                if (!mCzyWalutowy)
                {
                    fBrutto = fNetto + fVat;
                }
                fBrutto = Convert.ToDecimal(fBrutto.ToString("0.00"));
            }
            // Per-rate buckets, indexed alike: tabVatVat holds a rate, and tabVatNetto holds the
            // summed base for that rate (gross in gross mode, net otherwise). tabVatVAT is resized
            // alongside them but never read or written here.
            decimal[] tabVatNetto;
            decimal[] tabVatVAT;
            decimal[] tabVatVat;
            bool flaga;
            int j;
            tabVatNetto = new decimal[2];
            tabVatVAT = new decimal[2];
            tabVatVat = new decimal[2];
            flaga = false;
            j = 0;
            // When SumowanieVAT is off, the per-row totals are discarded and rebuilt from the
            // per-rate buckets. VAT is then calculated once per rate on the bucket total.
            if (!mDanePodstawowe.SumowanieVAT)
            {
                fBrutto = 0;
                fNetto = 0;
                fVat = 0;
                for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
                {
                    flaga = false;
                    if (i == 0)
                        tabVatVat[0] = Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value);
                    // When no slot matches, the loop leaves j at Length + 1. The resize below then
                    // appends exactly one slot at index j − 1. Example: with two slots and no
                    // match, j is 3, the arrays grow to 3, and the new rate goes into index 2.
                    for (j = 1; j <= tabVatNetto.Length; j++)
                    {
                        if (Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value) == tabVatVat[j - 1])
                        {
                            if (_nettoczybrutto.SelectedIndex == 1)
                            {
                                tabVatNetto[j - 1] = tabVatNetto[j - 1] + Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                            }
                            else 
                            {
                                tabVatNetto[j - 1] = tabVatNetto[j - 1] + Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                            }
                            flaga = true;
                            break; 
                        }
                    }
                    if (!flaga)
                    {
                        Array.Resize(ref tabVatNetto, j);
                        Array.Resize(ref tabVatVAT, j);
                        Array.Resize(ref tabVatVat, j);
                        tabVatVat[j - 1] = Convert.ToDecimal(Grid.Rows[i].Cells["colV"].Value);
                        if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            tabVatNetto[j - 1] = Convert.ToDecimal(Grid.Rows[i].Cells["colWartoscB"].Value);
                        }
                        else
                        {
                            tabVatNetto[j - 1] = Convert.ToDecimal(Grid.Rows[i].Cells["colWartosc"].Value);
                        }
                    }
                }
                // Computing VAT on each rate's total can differ from summing rounded row VAT. Two
                // net rows of 0.10 at 0.23 give 0.02 + 0.02 = 0.04 row by row, but 0.20×0.23 =
                // 0.046, rounded to 0.05, here.
                for (j = 1; j <= tabVatNetto.Length; j++)
                {
                    if (_nettoczybrutto.SelectedIndex == 1)
                    {
                        fBrutto = fBrutto + tabVatNetto[j - 1];
                    }
                    else
                    {
                        fNetto = fNetto + tabVatNetto[j - 1];
                    }
                    if (mCzyWalutowy)
                    {
                        if (!mCzyVATwWalucie)
                        {
                            if (_nettoczybrutto.SelectedIndex == 1)
                            {
                                // The same converted formulas as the row pass are used, applied to
                                // a bucket total instead of a single row.
                                fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(tabVatNetto[j - 1]) * Convert.ToDecimal(txtKurs.Text) - Convert.ToDecimal(tabVatNetto[j - 1]) * Convert.ToDecimal(txtKurs.Text) / (decimal.One + tabVatVat[j - 1])).ToString("0.00"));
                            }
                            else
                            {
                                fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(tabVatNetto[j - 1]) * Convert.ToDecimal(tabVatVat[j - 1]) * Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                            }
                        } /* VAT nie w walucie */
                        else
                        {
                            if (_nettoczybrutto.SelectedIndex == 1)
                            {
                                fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(tabVatNetto[j - 1]) - Convert.ToDecimal(tabVatNetto[j - 1]) / (decimal.One + tabVatVat[j - 1])).ToString("0.00"));
                            }
                            else
                            {
                                fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(tabVatNetto[j - 1]) * Convert.ToDecimal(tabVatVat[j - 1])).ToString("0.00"));
                            }
                        }
                    }
                    else
                    {
                        if (_nettoczybrutto.SelectedIndex == 1)
                        {
                            fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(tabVatNetto[j - 1]) - Convert.ToDecimal(tabVatNetto[j - 1]) / (decimal.One + tabVatVat[j - 1])).ToString("0.00"));
                        }
                        else
                        {
                            fVat = fVat + Convert.ToDecimal((Convert.ToDecimal(tabVatNetto[j - 1]) * Convert.ToDecimal(tabVatVat[j - 1])).ToString("0.00"));
                        }
                    }
                }
                // The total that was not summed is derived from the summed one and the bucket VAT.
                // When VAT was converted, it is divided by the exchange rate first, so both sides
                // are in the document currency.
                if (_nettoczybrutto.SelectedIndex == 1)
                {
                    if (mCzyWalutowy)
                    {
                        if (!mCzyVATwWalucie)
                        {
                            fNetto = fBrutto - Convert.ToDecimal((fVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        }
                        else
                        {
                            fNetto = fBrutto - fVat;
                        }
                    }
                    else
                    {
                        fNetto = fBrutto - fVat;
                    }
                }
                else
                {
                    if (mCzyWalutowy)
                    {
                        if (!mCzyVATwWalucie)
                        {
                            fBrutto = fNetto + Convert.ToDecimal((fVat / Convert.ToDecimal(txtKurs.Text)).ToString("0.00"));
                        }
                        else
                        {
                            fBrutto = fNetto + fVat;
                        }
                    }
                    else
                    {
                        fBrutto = fNetto + fVat;
                    }
                }
            }

            // aktualizacja powiązanego zamówienia z odliczonymi zaliczkami -odliczenie od sumy zamówienia

            if (IdZamowienie > 0)
            {
                // For a document linked to an order, the summed net, VAT and gross of documents
                // with iszaliczka = 1 for that order are subtracted from this document's totals.
                IZestawRekordowService ds = new ZestawRekordowService("select sum(netto) as cnetto, sum(vat) as cvat, sum(brutto) as cbrutto from dok where iszaliczka=1 and idzam=" + IdZamowienie.ToString());
                fNetto -= ds.wartoscDziesietna("cnetto");
                fVat -= ds.wartoscDziesietna("cvat");
                fBrutto -= ds.wartoscDziesietna("cbrutto");
            }

            // The m*_cal fields receive the final totals, including any advance deduction. Net and
            // gross are shown with default decimal formatting, while VAT uses N2.
            mNetto_cal = fNetto;
            mVat_cal = fVat;
            mBrutto_cal = fBrutto;
            txtNetto.Text = fNetto.ToString();
            txtVat.Text = fVat.ToString("N2");
            txtBrutto.Text = fBrutto.ToString();
            decimal CoZaplacono;
            CoZaplacono = 0;
            // Text in txtZaplacono that cannot be converted counts as nothing paid, so the
            // remaining amount equals the full gross.
            try
            { CoZaplacono = Convert.ToDecimal(txtZaplacono.Text); }
            catch { CoZaplacono = 0; }
            this.txtPozostalo.Text = (fBrutto - CoZaplacono).ToString("0.00");
            // The remove and edit buttons are disabled when the document has no rows. This method
            // never turns them back on.
            if (this.ds_dane.Rows.Count <= 0)
            {
                this.btUsun.Enabled = false;
                this.btZmien.Enabled = false;
			}

            // After the GTU flags have been rebuilt from the current rows,
            // Oznaczenie_jpk_vat_zapis is called with the updated array.
            Oznaczenie_jpk_vat_zapis();
        }

        /// <summary>
        /// Sets all thirteen GTU entries to "0". Przelicz calls it before its row loop so that only
        /// codes still present on rows are set again.
        /// </summary>
        protected void usuwanieOznaczenGtuDlaTowarow()
        {
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = "0";
            this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = "0";
        }

        /// <summary>
        /// Public entry point. It delegates to the virtual WybierzKontrahenta_v so that derived
        /// forms can change the selection behaviour.
        /// </summary>
        public void WybierzKontrahenta()
        {
            WybierzKontrahenta_v();
        }

        /// <summary>
        /// The existing contractor list form is refreshed with NoweDane and reused. A new one is
        /// created only if it was disposed. Any exception in that path falls through to the catch,
        /// which builds a fresh list and shows it instead.
        /// </summary>
        protected virtual void WybierzKontrahenta_v()
        {
            try
            {
                if (this.Lista.IsDisposed)
                {
                    this.Lista = null;
                    this.Lista = new fListKontrahentow();
                }
                else
                {
                    this.Lista.NoweDane();
                }
                this.Lista.Uzyj = true;
                // The list offers contractors of type koKupuje when ldataWplywu is visible and the
                // document type is not ZAM. Otherwise it offers koSprzedaje.
                if (this.ldataWplywu.Visible && this.typ_Dok.Skrot != "ZAM")
                {
                    this.Lista.TypKlienta = (int)cListKontrahentow.enTypObslugiKontrahenta.koKupuje;
                }
                else
                {
                    this.Lista.TypKlienta = (int)cListKontrahentow.enTypObslugiKontrahenta.koSprzedaje;
                }
                this.Lista.ShowDialog(this);
                this.Lista.Focus();
            }
            catch
            {
                this.Lista = new fListKontrahentow();
                this.Lista.Uzyj = true;
                if (this.ldataWplywu.Visible && this.typ_Dok.Skrot != "ZAM")
                {
                    this.Lista.TypKlienta = (int)cListKontrahentow.enTypObslugiKontrahenta.koKupuje; 
                }
                else
                {
                    this.Lista.TypKlienta = (int)cListKontrahentow.enTypObslugiKontrahenta.koSprzedaje;
                }
                this.Lista.ShowDialog(this);
            }

            // The selected id is read from the list after its dialog closes. An id of 0 means
            // nothing was chosen, and the form is then left as it was.
            this.idK = this.Lista.mId_;
            if (this.idK != 0)
            {
                this.btDodaj.Enabled = true;
                this.txtDataSp.Focus();
                // Przepisz loads the contractor into the form before the optional item dialog
                // opens. This way DodajC runs with the contractor's discount and price list
                // already set.
                Przepisz();
                // automatycznie dodaje towar
                if (mDanePodstawowe.AutoOtworzDadajTowar)
                    DodajC();
            }
        }

        protected void btLista_Click(object sender, System.EventArgs e)
        {
            WybierzKontrahenta_v();
        }

        /// <summary>
        /// Reads the contractor with id idK and copies its identity, address, recipient, discount,
        /// price list and KRS data into the form. The result of CzyJest is not checked, so the
        /// fields are copied whatever it returns.
        /// </summary>
        protected void Przepisz()
        {
            cKontrahent obRead = new cKontrahent();
            obRead.id = this.idK;
            obRead.CzyJest();
            {
                txtNip.Text = obRead.nip;
                _nipPrefixUE = obRead.nipPrefixUE;
                _pesel = obRead.pesel;
                _osobaFizyczna = obRead.osobaFizyczna;
                _nrDowodu = obRead.nrDowodu;
                _regon = obRead.regon;
                txtKod.Text = obRead.indeks;
                txtNazwa.Text = obRead.nazwa;
                txtOsoba.Text = obRead.osoba;
                _miejscowosc = obRead.miejscowosc;
                _kraj = obRead.kraj;
                _kraj_id = obRead.kraj_id;
                _ulica = obRead.ulica;
                _nrDomu = obRead.nrDomu;
                _nrLokalu = obRead.nrLokalu;
                _kodPocztowy = obRead.KodPocztowy;
                lblHandlowiec.Text = Convert.ToString(obRead.handlowiec);
                _odbiorca = obRead.odbiorca;
                _odbiorca2 = obRead.odbiorca2;
                _ulicaOdbiorca = obRead.ulicaOdbiorca;
                _nrDomuOdbiorca = obRead.nrDomuOdbiorca;
                _nrLokaluOdbiorca = obRead.nrLokaluOdbiorca;
                _kodPocztowyOdbiorca = obRead.kodPocztowyOdbiorca;
                _miejscowoscOdbiorca = obRead.miejscowoscOdbiorca;
                _krajOdbiorca = obRead.krajOdbiorca;
                _krajOdbiorcaId = obRead.krajOdbiorcaId;
                _nipOdbiorcy = obRead.nipOdbiorcy;
                _regonOdbiorcy = obRead.regonOdbiorcy;
                _rabat =Convert.ToDecimal( obRead.rabat);
                _cennik = obRead.cennik;
                _krs = obRead.krs;

                if (mDanePodstawowe.PRO > 0)
                {
                    try
                    {
                        // The default bank is applied only when its id is set and is not "0" or
                        // "-1". Any exception from the bank selection is ignored.
                        if (obRead.domyslnyIdBanku != "" && obRead.domyslnyIdBanku != "0" && obRead.domyslnyIdBanku != "-1")
                            cRozszerzenia.ZaznaczWybraneBanki(this.ccBanki, obRead.domyslnyIdBanku, true);
                    }
                    catch { }
                }
                #region TERMINY PŁATNOŚCI PRZEPISYWANIE DO ComboBox'A
                // Walks the payment-term dictionary in order, counting records, and selects the
                // combo item at position count − 1 for the name matching the contractor's default
                // term. This assumes cbPlatnosc lists the terms in the same order. If no name
                // matches, or an exception occurs, the current selection stays.
                cSlownik obTerm = new cSlownik((int)cSlownik.enTyp.termin);
                int licz = 0;
                try
                {
                    obTerm.Odswiez();
                    {
                        obTerm.pierwszyRekord();
                        licz = 1;
                        while (!obTerm.czyPoczatek())
                        {
                            if (obTerm.nazwa == obRead.domyslnyTermin)
                            {
                                this.cbPlatnosc.SelectedIndex = (licz - 1);
                                break; 
                            }
                            ++licz;
                            obTerm.nastepnyRekord();
                        }
                    }
                }
                catch { }
                #endregion      // TERMINY PŁATNOŚCI PRZEPISYWANIE DO ComboBox'A

                // uzupelnianie uwag
                if (mDanePodstawowe.PRO > 0)
                {
                    // The contractor's note, followed by a blank line and the document type's
                    // description when there is one, is filled in only while the description box
                    // is empty. Text already typed is never overwritten.
                    if (this.txtOpis.Text == "")
                    {
                        this.txtOpis.Text = obRead.opis;
                        if (this.typ_Dok.Opis != "")
                            this.txtOpis.Text = this.txtOpis.Text + "\n\n" + this.typ_Dok.Opis;
                    }

                    // The TP flag mirrors the contractor's jpk_tp setting and is saved right away
                    // through Oznaczenie_jpk_vat_zapis. This happens only when PRO is above zero.
                    if (obRead.jpk_tp == true)
                        this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] = "1";
                    else
                        this.aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] = "0";
                    Oznaczenie_jpk_vat_zapis();
                }
            }
            // Ustawienia runs after every copy, including when PRO is zero and the bank,
            // description and TP steps were skipped.
            Ustawienia();
        }//Przepisz
        
        #endregion Metody
    }
}
