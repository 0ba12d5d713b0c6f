/*
 * Part of the sales-document list window: it handles menu and button actions on the grid's
 * selected row, draws overdue colours, status icons and tooltips in the grid, saves the layout per
 * user and reloads the list when the database changes. Most row actions follow one path: read the
 * current row's colId, load the document with cDok.CzyJestDokumentPoId, compare its type with ids
 * returned by JakiTyp, then open another window and often call Odswiez afterwards. JakiTyp keeps
 * its document-type list in the shared typyDokumentow field and creates it on first use. timer1
 * polls for newer sales documents, and scrolling and fiscalization stop or restart it so it does
 * not fire during those actions. On close, the window position, column widths and the collapsed or
 * expanded state of the button panel are saved under keys built from nazwaFormy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : Form
    {
        /// <summary>
        /// Picks the payment window for the selected document. fRozlicz is used when PROPLUS is 1,
        /// the type has finanse 1 and WlaczFinanse is on. Otherwise an order (ZAM) opens
        /// fPoprawWplate and every other type opens fOplac. All three are modal, so the list
        /// reloads only after the window closes.
        /// </summary>
        private void mnuOplac_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row to read, so the handler returns before reaching
            // CurrentRow.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            // An id of 0 means the row has no stored document, so there is nothing to pay.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            // The type record is loaded from the row's colTyp value so that its finanse flag and
            // Skrot short code can pick the window.
            cTypDok td = new cTypDok(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colTyp"].Value));

            // All three conditions must hold. If any one fails, the simpler payment windows below
            // are used instead.
            if (mDanePodstawowe.PROPLUS == 1 && td.finanse == 1 && mDanePodstawowe.WlaczFinanse)
            {
                fRozlicz okno = new fRozlicz(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)));
                okno.ShowDialog();
            }
            else
            {
                // Orders get their own window, which corrects the amount paid.
                if (td.Skrot == "ZAM")
                {
                    fPoprawWplate okno = new fPoprawWplate(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)));
                    okno.ShowDialog();
                }
                else
                {
                    fOplac okno = new fOplac(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)));
                    okno.ShowDialog();
                }
            }

            // Reloads the list so that the colPozostalo amounts and colours show the payment just
            // made.
            Odswiez();
        }

        private void mnuZamowienie_Click(object sender, EventArgs e)
        {
            DodajZamowienie();
        }

        /// <summary>
        /// Opens a new order (ZAM) based on the selected document. Only FPV, OFE, FV, PAR, RUP and
        /// ZAM documents are accepted; any other type gets a warning.
        /// </summary>
        private void mnuZamowienienaPostawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doksp = new cDok();
            doksp.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            // Each JakiTyp call walks the type list again, so this check can scan the list up to
            // six times.
            if (doksp.typ == JakiTyp("FPV") || doksp.typ == JakiTyp("OFE") || doksp.typ == JakiTyp("FV") || doksp.typ == JakiTyp("PAR") || doksp.typ == JakiTyp("RUP") || doksp.typ == JakiTyp("ZAM"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "ZAM");
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
                return;
            }
        }

        /// <summary>
        /// Returns the id of the document type whose Skrot equals typ, or 0 if no type matches. For
        /// example, JakiTyp("PAR") gives the id of the receipt type. A stored type id of 0 would
        /// therefore match an unknown code.
        /// </summary>
        public int JakiTyp(string typ)
        {
            int id = 0;
            // On first use, or whenever moving to the first record fails, the catch builds a new
            // full type list with cTypDok(0), loads it with Odswiez and moves to its first record,
            // then searches it.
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

            // Walks forward from the first record until czyPoczatek reports true or a match is
            // found.
            while (!typyDokumentow.czyPoczatek())
            {
                if (typyDokumentow.Skrot == typ)
                {
                    id = typyDokumentow.id;
                    break;
                }

                typyDokumentow.nastepnyRekord();
            }

            // Stays 0 when the loop ends without a match.
            return id;
        }

        /// <summary>
        /// Saves the window position first, then the column widths and the min/max state of the
        /// button panel.
        /// </summary>
        private void fListaDokumentow_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy pos = new ObslugaFormy(this, nazwaFormy);
            pos.ZapiszPozycji();
            ZapiszKolumnyTabelki();
        }

        /// <summary>
        /// Stores the grid layout as one text value, a list of name:width pairs joined by
        /// semicolons, for example "colNazwa:150;colData:80;...". It is saved per user under
        /// nazwaFormy + "_columns". It also records whether the button panel is collapsed.
        /// </summary>
        private void ZapiszKolumnyTabelki()
        {
            List<string> kolumnySzerokosc = new List<string>();
            float widthRatio = mDanePodstawowe.CalculateScaleFactor(this);
            // Columns are fetched by name, so renaming or removing any column listed here makes
            // the indexer fail when the window closes.
            kolumnySzerokosc.Add($"colNazwa:{Grid.Columns["colNazwa"].Width}");
            kolumnySzerokosc.Add($"colData:{Grid.Columns["colData"].Width}");
            kolumnySzerokosc.Add($"colTermin:{Grid.Columns["colTermin"].Width}");
            kolumnySzerokosc.Add($"colIndeks:{Grid.Columns["colIndeks"].Width}");
            kolumnySzerokosc.Add($"colKontrahent:{Grid.Columns["colKontrahent"].Width}");
            kolumnySzerokosc.Add($"colNip:{Grid.Columns["colNip"].Width}");
            kolumnySzerokosc.Add($"colBrutto:{Grid.Columns["colBrutto"].Width}");
            kolumnySzerokosc.Add($"colPozostalo:{Grid.Columns["colPozostalo"].Width}");
            kolumnySzerokosc.Add($"colNetto:{Grid.Columns["colNetto"].Width}");
            kolumnySzerokosc.Add($"colWaluta:{Grid.Columns["colWaluta"].Width}");
            kolumnySzerokosc.Add($"colPesel:{Grid.Columns["colPesel"].Width}");
            kolumnySzerokosc.Add($"colCzykorekta:{Grid.Columns["colCzykorekta"].Width}");
            kolumnySzerokosc.Add($"colCzyKSeF:{Grid.Columns["colCzyKSeF"].Width}");
            kolumnySzerokosc.Add($"colCzyDok:{Grid.Columns["colCzyDok"].Width}");
            kolumnySzerokosc.Add($"colCzyDruk:{Grid.Columns["colCzyDruk"].Width}");
            kolumnySzerokosc.Add($"colCzyEmail:{Grid.Columns["colCzyEmail"].Width}");
            kolumnySzerokosc.Add($"colCzyNota:{Grid.Columns["colCzyNota"].Width}");
            kolumnySzerokosc.Add($"colOpisKSeF:{Grid.Columns["colOpisKSeF"].Width}");
            // The key includes nazwaFormy, so each list window keeps its own layout for each user.
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumnySzerokosc), mDanePodstawowe.idUzytkownik);
            // 54 is the collapsed panel width at a scale of 1. At a scale of 1.5 the threshold
            // becomes 81, so an expanded panel of 126 × 1.5 = 189 saves 0 and a collapsed one
            // saves 1.
            int widthcheck = 54;
            if (widthRatio != 1)
            {
                widthcheck = (int)(widthcheck * widthRatio);
            }

            // A panel wider than the threshold is expanded (saved as 0); anything narrower or
            // equal is collapsed (saved as 1).
            if (panelPrzyciski.Width > widthcheck)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }
            // Reloads the parameter cache so that the values just written can be read back in this
            // session.
            mDanePodstawowe.mParametry.Odswiez();
        }
        /// <summary>
        /// Switches the button panel between two states. With min 1 it clears the button captions
        /// and narrows the splitter to 54 scaled pixels, leaving icons only. Otherwise it restores
        /// the captions with their shortcut keys and widens the splitter to 126 scaled pixels. The
        /// toggle icon shows the action the next click will take.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btKorekta.Text = "";
                btDrukuj.Text = "";
                btWyslijDoKsef.Text = "";
                float widthRatio = mDanePodstawowe.CalculateScaleFactor(this);
                // The cast truncates. At a scale of 1.25, 54 × 1.25 = 67.5 gives 67.
                spliter.SplitterDistance = (int)(54 * widthRatio);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btWiecej.Text = "Więcej (F3)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btKorekta.Text = "Korekta (F5)";
                btDrukuj.Text = "Wydruki (F12)";
                btWyslijDoKsef.Text = "Wyślij (F11)";
                float widthRatio = mDanePodstawowe.CalculateScaleFactor(this);
                // At a scale of 1.25, 126 × 1.25 = 157.5 gives 157, which stays above the collapse
                // threshold of 67.
                spliter.SplitterDistance = (int)(126 * widthRatio);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles the panel using its current width: if it is wider than the scaled threshold of
        /// 54 it collapses, otherwise it expands. This uses the same test as ZapiszKolumnyTabelki,
        /// so the saved state matches what the user sees.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int widthcheck = 54;
            float widthRatio = mDanePodstawowe.CalculateScaleFactor(this);
            if (widthRatio != 1)
            {
                widthcheck = (int)(widthcheck * widthRatio);
            }

            if (panelPrzyciski.Width > widthcheck)
            {
                MinMax(1);
            }
            else
            {
                MinMax();
            }
        }

        /// <summary>
        /// Shows the pressed version of the icon ("2" suffix) for the action the click will take.
        /// MouseUp below puts back the normal icon using the same width test.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int widthcheck = 54;
            float widthRatio = mDanePodstawowe.CalculateScaleFactor(this);
            if (widthRatio != 1)
            {
                widthcheck = (int)(widthcheck * widthRatio);
            }

            if (panelPrzyciski.Width > widthcheck)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int widthcheck = 54;
            float widthRatio = mDanePodstawowe.CalculateScaleFactor(this);
            if (widthRatio != 1)
            {
                widthcheck = (int)(widthcheck * widthRatio);
            }

            if (panelPrzyciski.Width > widthcheck)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// Changing the unsettled-only filter or the document-type filter reruns the search with
        /// the new criteria.
        /// </summary>
        private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void cbTypyDokomentow_SelectedIndexChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        /// <summary>
        /// Saves the chosen period for the user, then reloads the list.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While czyMoznaSzukaj is false, selection changes neither save the period nor reload
            // the list.
            if (!czyMoznaSzukaj)
            {
                return;
            }

            ZapiszOkresyDoParametrow();
            Odswiez();
        }

        /// <summary>
        /// The period is stored per user under "okresy" + nazwaFormy, and the parameter cache is
        /// reloaded so the new value can be read at once.
        /// </summary>
        private void ZapiszOkresyDoParametrow()
        {
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue,
                mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Formats each cell as it is drawn. It colours rows by how close they are to their payment
        /// term, and swaps empty status cells for small icons: printed, e-mailed, linked document,
        /// note. The whole body is in an empty catch, so a value that cannot be converted, such as
        /// DBNull in colPozostalo or colTermin, leaves that cell with default formatting and skips
        /// the icon checks after it.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The colouring applies only when KolowaniePrzeterminowane is on, and only to data
                // rows, not the header row (-1).
                if (mDanePodstawowe.KolowaniePrzeterminowane && e.RowIndex >= 0)
                {
                    decimal pozostalo = 0;
                    pozostalo = Convert.ToDecimal(Grid.Rows[e.RowIndex].Cells["colPozostalo"].Value.ToString());
                    DateTime termin = new DateTime();
                    termin = Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colTermin"].Value);
                    // Formatting today's date as a short date and parsing it back gives today at
                    // midnight, so the difference below counts whole days.
                    DateTime best = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    int ileJeszcze = 0;
                    // Casting TotalDays to int truncates toward zero. With a term on the 10th, the
                    // 12th gives 2, the 10th gives 0 and the 8th gives -2.
                    ileJeszcze = (int)(best - termin).TotalDays;
                    // An unpaid balance past its term is red, one due today is blue and one due
                    // within the next three days (-1 to -3) is dark orange. Later terms and
                    // settled documents (pozostalo 0) keep the default colour.
                    if (ileJeszcze > 0 && pozostalo != 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (ileJeszcze == 0 && pozostalo != 0)
                    {
                        e.CellStyle.ForeColor = Color.Blue;
                    }
                    else if (ileJeszcze >= -3 && pozostalo != 0)
                    {
                        e.CellStyle.ForeColor = Color.DarkOrange;
                    }
                }

                // The print icon and its "Wydrukowany <date>" tooltip are set only when the cell
                // itself is empty (DBNull) and colDataDruk holds a date after 1980-01-01. Earlier
                // dates count as never printed. The e-mail check below follows the same rule with
                // colDataEmail.
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" &&
                    Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != DBNull.Value && Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01") &&
                    e.Value == DBNull.Value)
                {
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_print");
                    Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " +
                                                                            Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                }
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" &&
                    Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value != DBNull.Value && Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString()) > Convert.ToDateTime("1980-01-01") &&
                    e.Value == DBNull.Value)
                {
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_mail");
                    Grid.Rows[e.RowIndex].Cells["colCzyEmail"].ToolTipText = "Wysłany " +
                                                                             Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString();
                }

                // The linked-document icon appears when coldataDok is not empty or colIdZam is not
                // "0". Because && binds tighter than ||, each null check pairs with its own text
                // check.
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
                {
                    if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "" ||
                        Grid.Rows[e.RowIndex].Cells["colIdZam"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colIdZam"].Value.ToString() != "0")
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");
                    }
                }

                // A colCzyNotatka value of "N" marks a row with a note and switches colCzyNota to
                // the note-editing icon.
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                {
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Header cells (row -1) get fixed explanations of the status columns. Data cells in those
        /// columns get text built on demand, and the korekta, linked-document and note cases query
        /// the database each time the tooltip is requested.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // These header checks are independent ifs. Each column name matches at most one of
            // them.
            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzykorekta")
            {
                e.ToolTipText = "Korekta, fiskalizowany";
            }

            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyKSeF")
            {
                e.ToolTipText =
                    "Informacja o statusie wysyłania faktury do KSeF \nW - wysłane do KSeF\nO - oczekiwanie na nadanie nr KSeF\nA - zapisana w KSeF";
            }

            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
            {
                e.ToolTipText = "Nr dokumentów na podstawie";
            }

            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk")
            {
                e.ToolTipText = "Data wydruku";
            }

            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyEmail")
            {
                e.ToolTipText = "Data wysłania emailem";
            }

            if (e.RowIndex == -1 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
            {
                e.ToolTipText = "Notatka";
            }

            // A row that is a correction (colKorekta) or has been corrected (colSkorygowany) lists
            // the related documents via nazwyKorekty.
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzykorekta")
            {
                if (Grid.Rows[e.RowIndex].Cells["colKorekta"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colKorekta"].Value.ToString() != "" ||
                    Grid.Rows[e.RowIndex].Cells["colSkorygowany"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colSkorygowany"].Value.ToString() != "")
                {
                    e.ToolTipText = nazwyKorekty(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
                }
            }

            // Shows the KSeF number only when colNrKsef holds a non-empty value.
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyKSeF" &&
                Grid.Rows[e.RowIndex].Cells["colNrKsef"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colNrKsef"].Value.ToString() != "")
            {
                e.ToolTipText = "Nr KSeF " + Grid.Rows[e.RowIndex].Cells["colNrKsef"].Value.ToString();
            }

            // Uses the same condition as the linked-document icon in Grid_CellFormatting, so the
            // tooltip appears exactly where the icon is drawn.
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
            {
                if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "" ||
                    Grid.Rows[e.RowIndex].Cells["colIdZam"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["colIdZam"].Value.ToString() != "0")
                {
                    e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(
                        Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
                }
            }

            // The note text is loaded by pobierzTrescNotatki, which reads the whole document by
            // id.
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
            {
                e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
        }

        /// <summary>
        /// Builds the linked-documents tooltip from four lookups: documents this one generated, the
        /// document it was created from, its order, and the documents made for it as an order. Each
        /// non-empty result becomes a header line followed by its list, and empty results are left
        /// out. If only utworzony is "FV 1", the text is "Utworzony z: \nFV 1".
        /// </summary>
        private string jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            string wygenerowane = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
            string utworzony = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);
            string zamowienieDlaDokumentu = cDok.pobierzNazwaZamowieniaDlaDokumentu(idDok);
            string dokumentyDlaZamowienia = cDok.pobierzDokumentyDlaZamowienia(idDok);
            // A newline is added before a section only when text already exists, so the result
            // never starts with a blank line and is "" when all four lookups are empty.
            string opis = wygenerowane != "" ? "Wygenerował: " + "\n" + wygenerowane : "";
            if (utworzony != "")
            {
                opis += (opis != "" ? "\n" : "") + "Utworzony z: " + "\n" + utworzony;
            }

            if (zamowienieDlaDokumentu != "")
            {
                opis += (opis != "" ? "\n" : "") + "Zamówienie: " + "\n" + zamowienieDlaDokumentu;
            }

            if (dokumentyDlaZamowienia != "")
            {
                opis += (opis != "" ? "\n" : "") + "Dokumenty do zamówienia: " + "\n" + dokumentyDlaZamowienia;
            }

            return opis;
        }

        /// <summary>
        /// Combines the document this one corrects with the one that corrects it.
        /// </summary>
        private string nazwyKorekty(int id)
        {
            string emKorygowany = cDok.pobierzNazwaDokumentuKorygowanego(id);
            string emSkorygowany = cDok.pobierzNazwaDokumentuSkorygowanego(id);
            // If both names exist, say X and Y, the result is "Korekta \nX\nY". If only Y exists,
            // it is just "Y", and it is "" when neither exists.
            return (emKorygowany != "" ? "Korekta " + "\n" + emKorygowany : "") + (emKorygowany != "" && emSkorygowany != "" ? "\n" : "") + emSkorygowany;
        }

        /// <summary>
        /// Id 0 returns "" without a database read. Otherwise the document is loaded and its
        /// notatka is returned.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            if (idDok == 0)
            {
                return "";
            }

            cDok doksp = new cDok();
            doksp.CzyJestDokumentPoId(idDok);
            return doksp.notatka;
        }

        /// <summary>
        /// Passes the current row's id as both arguments to OtwarcieOknaFakturaNaPodstawie, through
        /// OtwarcieOknaFakturaNaPodstawieZamowienia.
        /// </summary>
        private void WystawFaktureKoncowa()
        {
            OtwarcieOknaFakturaNaPodstawieZamowienia(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
        }

        private void mnuFakturaKoncowa_Click(object sender, System.EventArgs e)
        {
            WystawFaktureKoncowa();
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            Odswiez();
        }

        /// <summary>
        /// The receipt summary and receipt register open as non-modal MDI children, so the list
        /// stays usable while they are open.
        /// </summary>
        private void mnuZestawienieParagonow_Click(object sender, EventArgs e)
        {
            fwSprzedazParagonow okno = new fwSprzedazParagonow();
            okno.MdiParent = mDanePodstawowe._MDI;
            okno.Show();
        }
        private void mnuRejestParagonow_Click(object sender, EventArgs e)
        {
            fRejestSprzedazyParagonow okno = new fRejestSprzedazyParagonow();
            okno.MdiParent = mDanePodstawowe._MDI;
            okno.Show();
        }

        private void mnuKonPodgladwydruku_Click(object sender, EventArgs e)
        {
            PodgladDokument();
        }

        /// <summary>
        /// Opens the advance-invoice window for the selected order. The row must exist, have a
        /// non-zero id, be a ZAM, and the order must not be marked paid; each failed check shows
        /// its own warning.
        /// </summary>
        private void WystawFaktureZaliczkowa()
        {
            if (Grid.Rows.Count < 1)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę zaliczkową.");
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę zaliczkową.");
                return;
            }

            // The type is read from the grid's colSkrot column rather than from the loaded
            // document.
            if (Grid.Rows[Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString() == "ZAM")
            {
                cDok dok = new cDok();
                dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                // An order marked zaplacony is fully settled, so no further advance invoice can be
                // issued for it.
                if (!dok.zaplacony)
                {
                    fZaliczka okno = new fZaliczka(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                    {
                        // DOKzDOKZ gets the same order id as a string.
                        DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString()
                    };
                    okno.ShowDialog();
                    // The list is reloaded only after the modal window closes, so a new advance
                    // invoice shows at once.
                    Odswiez();
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury zaliczkowej. Zamówienie jest już w całości rozliczone.");
                    return;
                }

            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury zaliczkowej. Wybierz dokument Zamówienie, do którego można wystawić fakturę zaliczkową. Więcej informacji w pomocy");
                return;
            }
        }

        private void mnuFakturaZaliczkowa_Click(object sender, EventArgs e)
        {
            WystawFaktureZaliczkowa();
        }

        /// <summary>
        /// Polling step: it reloads the list when any sales document has an aktualizacja time later
        /// than aktualnyCzas. It runs only in MySql or LAN mode and never while an archive is being
        /// made.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped during the query and a possible reload, so a slow step
            // cannot start another tick.
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    DateTime aktualny;
                    DataTable dt = new DataTable();
                    // The 0 passed to rs_datatabel is used as given. The type filter comes from
                    // cTypDokZapytanieSelect.Sprzedazowe, so only sales document types are
                    // checked.
                    dt = mDanePodstawowe.mDB.rs_datatabel(
                        "select max(aktualizacja) as data from  dok where typ in (" +
                        cTypDokZapytanieSelect.Sprzedazowe + ")",0);
                    try
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // When dok has no matching rows, MAX gives NULL, the conversion fails,
                            // and the empty catch skips the reload.
                            aktualny = Convert.ToDateTime(dt.Rows[0].ItemArray[0].ToString());
                            // Reloads only when the newest change is later than the stored time.
                            // Equal times do nothing.
                            if (aktualnyCzas < aktualny)
                            {
                                Odswiez();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Restarting here starts a full interval before the next check.
            timer1.Start();
        }

        /// <summary>
        /// Restarting the timer on every scroll pushes the next poll one full interval away, so an
        /// automatic reload does not happen while the user is scrolling.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Focusing the grid on activation lets arrow keys move through the list straight away.
        /// </summary>
        private void fListaDokumentow_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down) // Check for Down arrow key press
            {
                e.Handled = true; // Prevent the textbox from normal processing
                Grid.Focus(); // Focus on the DataGridView
            }
        }

        /// <summary>
        /// Sends a payment reminder for the selected documents. It builds a comma-separated id list
        /// such as "12,15,20", checks that they all belong to one client, then opens
        /// fWezwanieDoZaplaty with mode 0 as a non-modal MDI child.
        /// </summary>
        private void mnuPonaglenie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            int i = 0;

            string ids = "";

            try
            {
                // The loop is bounded by the data source's row count. The empty catch keeps the
                // ids collected before any failure, and skips the rest.
                for (i = 0; i < ds_dane.Rows.Count; i++)
                {
                    if (Grid.Rows[i].Selected)
                    {
                        // The comma is added only after the first id. Ids go through
                        // Convert.ToInt32, so the text holds only numbers.
                        ids = ids + (ids == "" ? "" : ",") +
                              Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                    }
                }
            }
            catch
            {
            }

            if (ids != "")
            {
                // The query counts clients whose id appears among the selected documents' idkontr
                // values, so it counts distinct clients.
                IZestawRekordowService zestaw =
                    new ZestawRekordowService(
                        "SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" +
                        ids + "))) ;");
                zestaw.pierwszyRekord();
                try
                {
                    // More than one client stops with a warning. Zero clients still opens the
                    // window.
                    if (zestaw.wartoscCalkowita("ile") > 1)
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta");
                        return;
                    }
                    // The second argument is 0 here and 1 in mnuWezwanie_Click; that is the only
                    // difference between the two handlers.
                    fWezwanieDoZaplaty okno = new fWezwanieDoZaplaty(ids,0);
                    okno.MdiParent = mDanePodstawowe._MDI;
                    okno.Show();

                    return;
                }
                catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Same path as mnuPonaglenie_Click: collect the selected ids, require a single client,
        /// open fWezwanieDoZaplaty, but with mode 1.
        /// </summary>
        private void mnuWezwanie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            int i = 0;

            string ids = "";

            try
            {
                for (i = 0; i < ds_dane.Rows.Count; i++)
                {
                    if (Grid.Rows[i].Selected)
                    {
                        ids = ids + (ids == "" ? "" : ",") +
                              Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                    }
                }
            }
            catch
            {
            }

            if (ids != "")
            {
                IZestawRekordowService zestaw =
                    new ZestawRekordowService(
                        "SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" +
                        ids + "))) ;");
                zestaw.pierwszyRekord();
                try
                {
                    if (zestaw.wartoscCalkowita("ile") > 1)
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta");
                        return;
                    }
                    fWezwanieDoZaplaty okno = new fWezwanieDoZaplaty(ids,1);
                    okno.MdiParent = mDanePodstawowe._MDI;
                    okno.Show();

                    return;
                }
                catch
                {
                    // ignored
                }
            }
            
        }

        /// <summary>
        /// Same selection and single-client check as the reminder handlers, but it opens
        /// fNotaOdsetkowa with the id list and mode 0.
        /// </summary>
        private void mnuNotaOdsetkowa_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            int i = 0;

            string ids = "";

            try
            {
                for (i = 0; i < ds_dane.Rows.Count; i++)
                {
                    if (Grid.Rows[i].Selected)
                    {
                        ids = ids + (ids == "" ? "" : ",") +
                              Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                    }
                }
            }
            catch
            {
            }

            if (ids != "")
            {
                IZestawRekordowService zestaw =
                    new ZestawRekordowService(
                        "SELECT count(*) as ile FROM klienci  where id in (select idkontr from  dok  where  (dok.id in (" +
                        ids + "))) ;");
                zestaw.pierwszyRekord();
                try
                {
                    if (zestaw.wartoscCalkowita("ile") > 1)
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie("Wybierze dokumenty jednego klienta");
                        return;
                    }
                    fNotaOdsetkowa okno = new fNotaOdsetkowa(ids,0);
                    okno.MdiParent = mDanePodstawowe._MDI;
                    okno.Show();

                    return;
                }
                catch
                {
                    // ignored
                }
            }
            
        }

        /// <summary>
        /// Creates a WZ document based on the selected one. It accepts the same types as the order
        /// case plus WDT and FVW.
        /// </summary>
        private void WZnapodstawie()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doksp = new cDok();
            doksp.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (doksp.typ == JakiTyp("FPV") || doksp.typ == JakiTyp("OFE") || doksp.typ == JakiTyp("FV") || doksp.typ == JakiTyp("PAR") || doksp.typ == JakiTyp("RUP") || doksp.typ == JakiTyp("ZAM") || doksp.typ == JakiTyp("WDT") || doksp.typ == JakiTyp("FVW"))
            {
                // Unlike the order and PFW cases, this passes false as the third argument.
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "WZ",false);
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
                return;
            }
        }

        private void mnuWZnapostawie_Click(object sender, EventArgs e)
        {
            WZnapodstawie();
        }

        /// <summary>
        /// Loads the selected document, shows its note in the modal fNotatka window with the
        /// document name as title, and writes the note back only if the window reports Zapisane.
        /// Cancelling leaves the stored note unchanged.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doksp = new cDok();
            doksp.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            fNotatka okno = new fNotatka();
            okno.Notatka = doksp.notatka;
            okno.Tytul = doksp.nazwa;
            okno.ShowDialog();
            // The list is not reloaded here, so note icons in the grid keep their old state until
            // the next Odswiez.
            if (okno.Zapisane)
            {
                doksp.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value),
                    okno.Notatka);
            }
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// Creates a currency pro forma (PFW) based on a currency-type document.
        /// </summary>
        private void mnuProWalnapodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doksp = new cDok();
            doksp.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            // Accepted source types are FVW, PFW, WDT and FVWOSS; any other type gets a warning.
            if (doksp.typ == JakiTyp("FVW") || doksp.typ == JakiTyp("PFW") || doksp.typ == JakiTyp("WDT") || doksp.typ == JakiTyp("FVWOSS"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "PFW");
                return;
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową.");
                return;
            }

        }

        /// <summary>
        /// Sends the selected document to the fiscal printer. An FV goes only when
        /// CzyFaktDrukarkiFiskalnej is on, the invoice uses gross prices and the user confirms. A
        /// PAR goes without a question.
        /// </summary>
        private void mnuFiskalizuj_Click(object sender, EventArgs e)
        {
            // Polling is stopped so no automatic reload changes the grid while the printer is
            // handled.
            timer1.Stop();
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doksp = new cDok();
            doksp.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
          
            // nettoCzyBrutto 1 means gross prices. A net-price invoice only gets a warning.
            if (doksp.typ == JakiTyp("FV") && mDanePodstawowe.CzyFaktDrukarkiFiskalnej)
            {
                if ((doksp.nettoCzyBrutto == 1))
                {
                    if(cFunkcje.OknoWiadomosciPytanie("Wysłać do drukarki fiskalnej?") == DialogResult.Yes) wykonajFiskalizacje(doksp.id);

                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Aby wysłać na drukarkę fiskalną, Faktura musi być wystawiona w cenach brutto. Edytuj ją i zmień typ cen na brutto.");
                }
            }

            // This check is separate from the FV branch, so a receipt goes straight to the
            // printer.
            if (doksp.typ == JakiTyp("PAR") ) wykonajFiskalizacje(doksp.id);

            timer1.Start();

        }

        /// <summary>
        /// Runs the fiscalization and writes the returned fiscal number into the current row's
        /// nrfiskalny cell, without a reload. An empty result leaves the cell unchanged.
        /// </summary>
        private void wykonajFiskalizacje(int id)
        {
            cWykonajFiskalizacje fiskalizuj = new cWykonajFiskalizacje();
            string nrfisk = fiskalizuj.Fiskalizuj(id);
            if (nrfisk != "")
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["nrfiskalny"].Value = nrfisk;
            }
        }

        /// <summary>
        /// Creates a currency bill without VAT based on the selected document. Only a RAW source is
        /// accepted, and the new document also has type RAW.
        /// </summary>
        private void mnuRachunekwWalucienapostawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            cDok doksp = new cDok();
            doksp.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            if (doksp.typ == JakiTyp("RAW"))
            {
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "RAW");
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową bez VAT.");
                return;
            }
        }

        /// <summary>
        /// Creates a document window as an MDI child with Wywolanie 0 and a back-reference to this
        /// list, but does not show it; the caller must call Show. The ID is set only when id is
        /// positive, so 0 leaves a new document.
        /// </summary>
        private fDokument OtwarcieOkna(int id = 0,bool wywolanie=true)
        {
            fDokument okno = new fDokument();
            okno.MdiParent = mDanePodstawowe._MDI;
            okno.Wywolanie = 0;
            okno.Wywolanie_dok = this;
            if (id > 0) okno.ID = id;
            return okno;

        }

        /// <summary>
        /// Opens a document window for a new document or an existing one. If typDokumentu is given
        /// it is a short code, turned into a type id through cTypDok.
        /// </summary>
        private void OtwarcieOknaFaktura(int id = 0, string typDokumentu = "")
        {
            fDokument okno = OtwarcieOkna(0,true);
            if (typDokumentu != "")
            {
                cTypDok typdok = new cTypDok(typDokumentu);
                int typ = typdok.id;
                okno.Typ = typ;
            }
            if (id > 0) okno.ID = id;
            // Odpal runs after Show and Focus, so it acts on a window that is already visible.
            okno.Show();
            okno.Focus();
            okno.Odpal();
        }

        /// <summary>
        /// Passes the order id as both arguments, so the order is both the source of the invoice
        /// and the order it is linked to.
        /// </summary>
        private void OtwarcieOknaFakturaNaPodstawieZamowienia(int id)
        {
            OtwarcieOknaFakturaNaPodstawie(id, id);
        }
    }
}
