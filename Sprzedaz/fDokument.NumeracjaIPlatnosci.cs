/*
 * Handles the sales document form's numbering, currency rate, a discount applied to every line,
 * the note, the payment and advance views, the VAT-ID check and the JPK_VAT markings. Numbering
 * goes through KolejnyNumerDokumentu, which fills txtNrDok with the full number and txtNr and
 * mNumeracja with the running number; a duplicate check falls back to asking for a number based on
 * the running number typed in. Rate and discount changes end in Przelicz so that totals are
 * recomputed. JPK_VAT flags live in the string array aOznaczenie_jpk_vat, indexed by positions
 * held in mDanePodstawowe, and each change to it here is followed by Oznaczenie_jpk_vat_zapis,
 * which rebuilds mOznaczenie_jpk_vat and the label. Many controls turn Enter into Tab so the form
 * can be filled from the keyboard.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : Form
    {
     
      
        /// <summary>
        /// Builds a number for the current document type and issue date, passing nowyNr (0 by
        /// default) to NowyNumerDokumentu. Both text boxes and mNumeracja are filled from the same
        /// object, so the full number and the running number stay consistent.
        /// </summary>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            var numer = new KolejnyNumerDokumentu(Typ, dataWystawienia);
            numer.NowyNumerDokumentu(nowyNr);
            txtNrDok.Text = numer.NumerDokumentu;
            txtNr.Text = numer.NumerBierzacy;
            mNumeracja = string.Copy(numer.NumerBierzacy);
        }
        /// <summary>
        /// Reads the running number before the check, because a duplicate needs it as the starting
        /// point. If CzyJestIdPoNumerze returns non-zero for the full number, the user is warned
        /// and KolejnyNumerDokumentu is asked for a number based on nb. A non-numeric txtNr gives
        /// nb = 0.
        /// </summary>
        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            int nb = NumerZPolaTeksowego();
            cDok d = new cDok();
    
            if (d.CzyJestIdPoNumerze(txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                KolejnyNumerDokumentu(nb);
            }
        }

        /// <summary>
        /// Works like NowyNumerDokumentu but calls KolejnyNumer and takes the date from txtDataWy.
        /// Convert.ToDateTime throws if that field does not hold a date.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            KolejnyNumerDokumentu numer;
            
            numer = new KolejnyNumerDokumentu(Typ, Convert.ToDateTime(txtDataWy.Text));
            numer.KolejnyNumer(numerDokumentu);
            txtNrDok.Text = numer.NumerDokumentu;
            txtNr.Text = numer.NumerBierzacy;
            mNumeracja = string.Copy(numer.NumerBierzacy);
        }
        /// <summary>
        /// Any conversion exception is swallowed, so empty, non-numeric or out-of-range text gives
        /// 0. For example "12" gives 12 and "12a" gives 0.
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int numer = 0;
            try
            {
                numer = Convert.ToInt32(txtNr.Text);
            }
            catch
            {
            }
            return numer;
        }
     
        /// <summary>
        /// Unlocks the paid-amount field. This menu item sits in the context menu that
        /// Zapłacono_MouseDown shows.
        /// </summary>
        private void poprawZapłaconoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtZaplacono.Enabled = true;
        }
        /// <summary>
        /// A right click shows the menu only when PROPLUS is 1. In LAN mode a non-admin also needs
        /// the bit of value 4 in p_FINANSE: 6 (binary 110) passes, 3 (binary 011) does not. Outside
        /// LAN mode, or for an admin, the menu shows without that bit check.
        /// </summary>
        private void Zapłacono_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && mDanePodstawowe.PROPLUS == 1)
            {
                if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                {
                    if ((mDanePodstawowe.p_FINANSE & 4) == 4)
                    {
                        // e.X and e.Y are in the sender's client coordinates, which is what
                        // Show(Control, Point) expects.
                        Point point = new Point(e.X, e.Y);
                        this.contextMenuStrip1.Show(((Control)sender), point);
                    }
                }
                else 
                {
                    Point point = new Point(e.X, e.Y);
                    this.contextMenuStrip1.Show(((Control)sender), point);
                }
            }
        }

        /// <summary>
        /// Recomputes on leaving the currency box, so the totals follow a changed currency.
        /// </summary>
        private void cbWaluta_Leave(object sender, EventArgs e)
        {
            Przelicz();
        }

        /// <summary>
        /// The dialog is modal, so the loop runs after it closes and only when it reports Ok. The
        /// same percent is then written to every grid row.
        /// </summary>
        private void btRabatCałościowy_Click(object sender, EventArgs e)
        {
            fDodajRabatCalosciowy f = new fDodajRabatCalosciowy();
            f.ShowDialog();
            decimal rabat = 0;
            decimal cena = 0;
            decimal cena_b = 0;

            if (f.Ok)
            {
                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    // A null cell value converts to 0, which gives a sale price of 0 for that row.
                    cena = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                    cena_b = Convert.ToDecimal(Grid.Rows[i].Cells["colCenaB"].Value);
                    Grid.Rows[i].Cells["colRabat"].Value = f.Procent;
                    rabat = f.Procent;
                    // Net and gross sale prices are the list price times (1 - percent/100). The
                    // result is formatted with mDanePodstawowe.Mask and parsed back, which rounds
                    // it to the mask's precision. For example, a price of 200 with 15% gives 200 *
                    // 0.85 = 170.
                    Grid.Rows[i].Cells["colSprzedaz"].Value = Convert.ToDecimal((cena * (1 - (rabat / 100))).ToString(mDanePodstawowe.Mask));
                    Grid.Rows[i].Cells["colSprzedazB"].Value = Convert.ToDecimal((cena_b * (1 - (rabat / 100))).ToString(mDanePodstawowe.Mask));
                }

                // Totals are recalculated once after all rows are updated, not once per row.
                Przelicz();

            }
        }

        /// <summary>
        /// Enter without Shift sets the enter flag, moves focus by sending Tab and marks the key
        /// handled. Shift+Enter clears the flag and lets the key through. txtOpis_KeyPress reads
        /// the flag for the same keystroke.
        /// </summary>
        private void txtOpis_KeyDown(object sender, KeyEventArgs e)
        {
           
            if (e.KeyCode == Keys.Return)
            {
                // The KeyCode test repeats the outer one, so only the Shift state decides here.
                if ((e.KeyCode == Keys.Return) && (e.Shift))
               {
                   enter = false;
                   return;
               }
                enter = true;
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }
        /// <summary>
        /// Setting Handled stops the Enter character from reaching the control before Tab moves
        /// focus. The KeyPress handlers below that send Tab follow the same pattern.
        /// </summary>
        private void cbxMc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbCzyBrutto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbMarza_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtKurs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbBezKursu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void chbBezTerminu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// KeyDown has already turned Enter into Tab, so the Enter character is dropped here to
        /// keep a newline out of the description. After Shift+Enter the flag is false and the
        /// newline is kept.
        /// </summary>
        private void txtOpis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)Keys.Enter) && (enter))
            {
                e.Handled = true;
            }
            
        }

        /// <summary>
        /// The icon is set before the dialog from the current note. After a saved edit it is set
        /// again from the new text. Without a save, mNotatka is left as it was.
        /// </summary>
        private void btNotatka_Click(object sender, EventArgs e)
        {
            fNotatka f = new fNotatka();
            f.Notatka = mNotatka;
            f.Tytul = txtNrDok.Text;
            if (mNotatka != "")
                btNotatka.Image = Properties.Resources.icon_notatka_edit;
            else
                btNotatka.Image = Properties.Resources.icon_notatka;
            f.ShowDialog();
            if (f.Zapisane)
            {
                mNotatka = f.Notatka;
                if (mNotatka != "")
                    btNotatka.Image = Properties.Resources.icon_notatka_edit;
                else
                    btNotatka.Image = Properties.Resources.icon_notatka;
            }
        }

        /// <summary>
        /// While pressed, the button shows the "2" variant of its icon, using the edit icon
        /// whenever a note is present. MouseUp restores the normal variant.
        /// </summary>
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
                btNotatka.Image = Properties.Resources.icon_notatka_edit2;
            else
                btNotatka.Image = Properties.Resources.icon_notatka2;
        }

        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
                btNotatka.Image = Properties.Resources.icon_notatka_edit;
            else
                btNotatka.Image = Properties.Resources.icon_notatka;
        }

        /// <summary>
        /// With automatic rates switched on, the rates for the currency and sale date are loaded
        /// and the first one is applied, with an empty rate replaced by "1". Otherwise this only
        /// replaces an empty or "0" rate with 1, and no recalculation runs.
        /// </summary>
        private void wybierzKurs() 
        {
            if (mDanePodstawowe.czyKursAutomatycznieDoFaktury) // pobiera automatycznie pierwszy kurs 
            {
                fWyberzKurs f = new fWyberzKurs(cbWaluta.Text, Convert.ToDateTime(txtDataSp.Text));
                f.Wczytaj();
                f.WybierzPierwszy();
                string kurs = f.Kurs;
                 string data = f.Data;
                 kurs = (kurs == "") ? "1" : kurs;
                WpiszKursIPrzelicz(kurs, data);
                
            }
            else
            if ((string.IsNullOrEmpty(txtKurs.Text))||(txtKurs.Text=="0"))
            {
                txtKurs.Text="1";
            }
        }

        /// <summary>
        /// Opens the rate picker as a modal dialog and then applies whatever Kurs and Data it
        /// holds. WpiszKursIPrzelicz does nothing for an empty Kurs, so the fields then stay as
        /// they were.
        /// </summary>
        private void btKurs_Click(object sender, EventArgs e)
        {
            fWyberzKurs f = new fWyberzKurs(cbWaluta.Text,Convert.ToDateTime(txtDataSp.Text ));
            f.Wczytaj();
            f.ShowDialog(this);
            f.Focus();
            WpiszKursIPrzelicz(f.Kurs, f.Data);
        }

        /// <summary>
        /// Does nothing when mkurs is empty. Otherwise it writes the rate and date and recalculates
        /// only when the rate differs from mKursPoprzedni. For example, with mKursPoprzedni at
        /// 4.30, a rate that parses to 4.35 calls Przelicz and 4.30 does not. Convert.ToDecimal
        /// parses with the current culture and throws on non-numeric text.
        /// </summary>
        private void WpiszKursIPrzelicz(string mkurs, string mdata)
        {
            string kurs;
            if (mkurs != "")
            {
                kurs = mkurs;
                
                txtKurs.Text = kurs;
                string data;
                data = mdata;
                // The rate dialog gives the date as yyyy-MM-dd; the field takes it as a short date,
                // the only text Mono's picker reads.
                txtZdnia.Text = data == "" ? data : Convert.ToDateTime(data).ToShortDateString();

                // The check runs after the assignment, so a rate of "0" from the dialog is stored
                // as "1".
                if ((string.IsNullOrEmpty(txtKurs.Text))||(txtKurs.Text=="0"))
                {
                    txtKurs.Text="1";
                }
                if (mKursPoprzedni != Convert.ToDecimal(txtKurs.Text))
                {
                    Przelicz();
                }
            }
        }        
 
        /// <summary>
        /// The button's own caption holds the state: "Pozycje" means the payments panel is showing.
        /// The item-editing buttons are hidden while payments are shown, and clicking again
        /// restores the grid.
        /// </summary>
        private void btPlatnosci_Click(object sender, EventArgs e)
        {
            if (btPlatnosci.Text == "Pozycje")
            {
                btDodaj.Visible = true;
                btZmien.Visible = true;
                btUsun.Visible =true;
                btRabatCalosciowy.Visible = true;
                btPlatnosci.Text = "Płatności";
                panelPlatnosci.Visible = false;
                Grid.Visible = true;
            }
            else
            {
                btDodaj.Visible = false;
                btZmien.Visible = false;
                btUsun.Visible = false;
                btRabatCalosciowy.Visible = false;
                btPlatnosci.Text = "Pozycje";
                panelPlatnosci.Visible = true;
                Grid.Visible = false;
            }
        }
        /// <summary>
        /// Rebuilds tTabelap on each call and binds it to tabelkaPlatnosci. The query joins
        /// finanse_poz to finanse, keeps rows whose dok_id or koszt_id equals m_Id, and puts the
        /// newest poz_f_id first. The Columns.Add order, not the declaration order, sets the
        /// table's column order.
        /// </summary>
        private void WypelnijPlatnosci()
        {
            tTabelap = new DataTable("Customers");

            DataColumn dtId = new DataColumn("id", typeof(System.Int32));
            DataColumn dtOpis = new DataColumn("opis");
            DataColumn dtNumer = new DataColumn("numer");
            DataColumn dtRejestr = new DataColumn("rejestr");
            DataColumn dtData = new DataColumn("data", typeof(System.DateTime));
            DataColumn dtKwota = new DataColumn("kwota", typeof(System.Decimal));

            tTabelap.Columns.Add(dtId);
            tTabelap.Columns.Add(dtNumer);
            tTabelap.Columns.Add(dtData);
            tTabelap.Columns.Add(dtKwota);
            tTabelap.Columns.Add(dtOpis);
            tTabelap.Columns.Add(dtRejestr);

            DataRow row = null;
            IZestawRekordowService zestawRekordow = new ZestawRekordowService("select finanse.id, finanse.nazwa as numer, nazwa_dok, poz_rozliczono, data, opis   from ((finanse_poz)  inner join finanse on finanse.id=finanse_poz.poz_f_id)  where dok_id="+m_Id.ToString()+"  or koszt_id="+m_Id.ToString()+"  order by poz_f_id desc ");
            int i = 0;
            
            // The loop runs only when czyPoczatek returns false. It reads the current record
            // before each nastepnyRekord and stops once czyKoniec is true.
            if (!zestawRekordow.czyPoczatek())
            {
                do
                {
                    row = tTabelap.NewRow();

                    row["id"] = zestawRekordow.wartoscCalkowita("id");
                    row["numer"] = zestawRekordow.wartoscTekstowa("numer");
                    // The data column is DateTime-typed, so the short date string is converted
                    // back on assignment and the stored value has no time of day.
                    row["data"] = zestawRekordow.wartoscData("data").ToShortDateString();
                    row["kwota"] = zestawRekordow.wartoscDziesietna("poz_rozliczono");
                    row["opis"] = zestawRekordow.wartoscTekstowa("opis");
                    row["rejestr"] = zestawRekordow.wartoscTekstowa("nazwa_dok");
                    i++;
                    tTabelap.Rows.Add(row);
                    zestawRekordow.nastepnyRekord();
                } while (!zestawRekordow.czyKoniec());
            }
            tabelkaPlatnosci.DataSource = tTabelap;

        }

        /// <summary>
        /// Runs only for a saved document (ID not 0) that was not created from another one, and
        /// otherwise leaves the grid's data source alone. It lists dok rows whose idzam equals ID,
        /// newest issue date first. Each amount is the currency value when non-zero and the PLN
        /// value otherwise, and an empty currency shows as 'PLN'.
        /// </summary>
        private void WypelnijZaliczki()
        {
            if ((ID != 0) && (!_czyNowyDokumentNaPodstawie))
            {
                // MySQL uses IF. The other engine needs IIF with bracketed names, and that query
                // also returns indeks.
                if (mDanePodstawowe.MySql == 1)
                {
                    ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id, nazwa,wyst as data,termin,IF(netto_waluta<>0,netto_waluta,netto) as netto_d ,IF(brutto_waluta<>0,brutto_waluta,brutto) as brutto_d,IF(waluta<>'',waluta,'PLN') as waluta_d from dok  where idzam= " + ID.ToString() + " order by wyst desc,id desc, nr desc  ", 0);
                }
                else 
                {
                    ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,wyst as data,termin,indeks,IIF([netto_waluta]<>0,netto_waluta,netto) as netto_d, IIF([brutto_waluta]<>0,brutto_waluta,brutto) as brutto_d,IIF([waluta]<>'',waluta,'PLN') as waluta_d   from dok  where idzam= " + ID.ToString() + " order by wyst desc,id desc, nr desc  ", 0);
                }
                tabelkaZaliczki.DataSource = ds_dane;
            }
        }

        /// <summary>
        /// Non-digits are stripped only to count the digits, so text such as "PL1234567890" or
        /// "123-456-78-90" passes with 10 digits. The original text, not the cleaned one, is passed
        /// to Sprawdz.
        /// </summary>
        private void btSprawdzVat_Click(object sender, EventArgs e)
        {
            if (txtNip.Text != "")
            {
                var regex = new System.Text.RegularExpressions.Regex(@"[^0-9]");
                string cleanedInput = regex.Replace(txtNip.Text, "");
                int cleanedInputLength = cleanedInput.Length;
                if (cleanedInputLength == 10)
                {
                    cSprawdzaniePodatnika c = new cSprawdzaniePodatnika();
                    c.Sprawdz(txtNip.Text);
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź NIP.");
            }
        }

        private void CbPodzielnaPlat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Maps the split-payment box to the MPP flag, "1" when checked and "0" when not, then
        /// saves the marking string.
        /// </summary>
        private void cbPodzielonaPlat_CheckedChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Clears both margin flags and then sets exactly one: MR_T when cbMarza's value is "2",
        /// MR_UZ for any other value.
        /// </summary>
        protected void Oznacznie_jpk_marza()
        {
  
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_T] = "0";
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_UZ] = "0";
            if (cbMarza.SelectedValue.ToString() == "2")
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_T] = "1";
            }
            else
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_UZ] = "1";
            }
            Oznaczenie_jpk_vat_zapis();
        }
        /// <summary>
        /// Margin flags change only while mCzyMarza is set, so picking a value on a non-margin
        /// document leaves the markings alone.
        /// </summary>
        private void cbMarza_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mCzyMarza)
            {
                Oznacznie_jpk_marza();
            }
        }

        /// <summary>
        /// mDanePodstawowe serialises the array into mOznaczenie_jpk_vat. The label, cut to 40
        /// characters by PrzytnijTekst, is updated only when it is visible.
        /// </summary>
        protected void Oznaczenie_jpk_vat_zapis()
        {
            mOznaczenie_jpk_vat = mDanePodstawowe.Oznaczenie_jpk_vat_zapis(aOznaczenie_jpk_vat);
            if (lblOznacznieJPK.Visible)
                lblOznacznieJPK.Text = "Oznaczenia w JPK_VAT: " + cRozszerzenia.PrzytnijTekst(mOznaczenie_jpk_vat,40);
        }
        /// <summary>
        /// Works in the reverse direction: the label is set from mOznaczenie_jpk_vat and the array
        /// is parsed from it. The array has to be filled this way before any handler here indexes
        /// it.
        /// </summary>
        protected void Oznaczenie_jpk_vat_odczyt()
        {
            lblOznacznieJPK.Text = "Oznaczenia w JPK_VAT: " + cRozszerzenia.PrzytnijTekst(mOznaczenie_jpk_vat, 40);
            aOznaczenie_jpk_vat = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(mOznaczenie_jpk_vat);
        }
        /// <summary>
        /// Passes each flag to the dialog as a bool and, after a saved close, writes the flags back
        /// as "1" or "0". MR_T, MR_UZ and MPP are passed in but not taken back. In this form they
        /// are set by the cbMarza and cbPodzielonaPlat handlers, and IMP is set by cbIMP.
        /// </summary>
        private void lblOznacznieJPK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fOznaczenieJPKVAT f = new fOznaczenieJPKVAT();
            f.Gtu_01 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] == "1");
            f.Gtu_02 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] == "1");
            f.Gtu_03 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] == "1");
            f.Gtu_04 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] == "1");
            f.Gtu_05 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] == "1");
            f.Gtu_06 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] == "1");
            f.Gtu_07 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] == "1");
            f.Gtu_08 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] == "1");
            f.Gtu_09 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] == "1");
            f.Gtu_10 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] == "1");
            f.Gtu_11 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] == "1");
            f.Gtu_12 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] == "1");
            f.Gtu_13 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] == "1");
            f.SW = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_SW] == "1");
            f.EE = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_EE] == "1");
            f.TP = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] == "1");
            f.TT_WNT = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_WNT] == "1");
            f.TT_D = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_D] == "1");
            f.MR_T = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_T] == "1");
            f.MR_UZ = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MR_UZ] == "1");
            f.I_42 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_42] == "1");
            f.I_63 = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_63] == "1");
            f.B_SPV = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV] == "1");
            f.B_SPV_DOSTAWA = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1");
            f.B_MPV_PROWIZJA = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1");
            f.MPP = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] == "1");
            f.WSTO_EE = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_WSTO_EE] == "1");
            f.IED = (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IED] == "1");
            f.ShowDialog();

            if (f.Zapisane)
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_01] = f.Gtu_01 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_02] = f.Gtu_02 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_03] = f.Gtu_03 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_04] = f.Gtu_04 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_05] = f.Gtu_05 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_06] = f.Gtu_06 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_07] = f.Gtu_07 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_08] = f.Gtu_08 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_09] = f.Gtu_09 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_10] = f.Gtu_10 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_11] = f.Gtu_11 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_12] = f.Gtu_12 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_GTU_13] = f.Gtu_13 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_SW] = f.SW ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_EE] = f.EE ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TP] = f.TP ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_WNT] = f.TT_WNT ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_TT_D] = f.TT_D ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_42] = f.I_42 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_I_63] = f.I_63 ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV] = f.B_SPV ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_SPV_DOSTAWA] = f.B_SPV_DOSTAWA ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_B_MPV_PROWIZJA] = f.B_MPV_PROWIZJA ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_WSTO_EE] = f.WSTO_EE ? "1" : "0";
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IED] = f.IED ? "1" : "0";
                Oznaczenie_jpk_vat_zapis();
            }
        }
        /// <summary>
        /// Maps the import checkbox to the IMP flag in the same way as the split-payment box, then
        /// saves.
        /// </summary>
        protected void cbIMP_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIMP.Checked)
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IMP] = "1";
            }
            else
            {
                aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IMP] = "0";
            }
            Oznaczenie_jpk_vat_zapis();
        }
        protected void cbIMP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }
        protected  void cbDokumentFiskalny_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Same toggle as btPlatnosci_Click but for the advances panel, with the state held in
        /// btZaliczki's caption.
        /// </summary>
        protected void btZaliczki_Click(object sender, EventArgs e)
        {
            if (btZaliczki.Text == "Pozycje")
            {
                btDodaj.Visible = true;
                btZmien.Visible = true;
                btUsun.Visible = true;
                btRabatCalosciowy.Visible = true;
                btZaliczki.Text = "Zaliczki";
                panelZaliczki.Visible = false;
                Grid.Visible = true;
            }
            else
            {
                btDodaj.Visible = false;
                btZmien.Visible = false;
                btUsun.Visible = false;
                btRabatCalosciowy.Visible = false;
                btZaliczki.Text = "Pozycje";
                panelZaliczki.Visible = true;
                Grid.Visible = false;
            }
        }
 
        protected  void ccBanki_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Checking "no due date" hides the due-date label and field, and unchecking shows them
        /// again. For WZ documents their visibility is not changed here.
        /// </summary>
        private void chbBezTerminu_CheckedChanged(object sender, EventArgs e)
        {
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
        }
    }
}
