/*
 * Handles the actions of the document list that start from the selected grid row: it creates new
 * documents based on that row, opens CMR and export-confirmation forms, exports e-invoice XML, and
 * sends documents to KSeF or checks their status there. Most handlers follow the same path. They
 * return early when the grid is empty or the current row's colId is 0, load the row's document
 * with cDok.CzyJestDokumentPoId, compare cDok.typ with JakiTyp codes, and then either open an
 * fDokument through OtwarcieOknaDokumentNaPodstawie or show a warning. Sending to KSeF marks the
 * row as in progress before a background call, and clears those marks again when the call fails or
 * throws. The id kept in zaznaczonyIdPrzedSortowaniem is set on mouse-up and key-up, and
 * Grid_Sorted uses it to put the cursor back on the same document after a sort.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using ZaldeVel.Class;
using ZaldeVel.Class.Ksef;
using ZaldeVel.Class.Okresy;
using ZaldeVel.CMR;
using System.Linq;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : Form
    {
        /// <summary>
        /// Appended to "okresy" to build the per-user parameter key for the stored period
        /// selection, giving "okresyLD".
        /// </summary>
        private static string nazwaFormy = "LD";

        /// <summary>
        /// Opens a new document window and converts the source document into a bill (Dok_na_RAC)
        /// when the VAT exemption flag is on, or into an invoice (Dok_na_FV) otherwise. idZamowinia
        /// is passed through to the conversion and defaults to 0. The type checks that follow load
        /// the document of the grid's current row, not the id argument. When that document is FPV,
        /// DOKzDOKZ records the source id. When it is PAR, the user is asked to choose a
        /// contractor.
        /// </summary>
        private void OtwarcieOknaFakturaNaPodstawie(int id, int idZamowinia = 0)
        {
            // ID is assigned before Show and Odpal, so the window has the source id ready when it
            // starts.
            fDokument parent = this.OtwarcieOkna(0, true);
            parent.ID = id;
            parent.Show();
            parent.Odpal();
            if (mDanePodstawowe.ZwolnienieZVAT)
                parent.Dok_na_RAC(idZamowinia);
            else
                parent.Dok_na_FV(idZamowinia);
            parent.Focus();
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == this.JakiTyp("FPV"))
                parent.DOKzDOKZ = id.ToString();
            if (cDok.typ == this.JakiTyp("PAR"))
                parent.WybierzKontrahenta();
        }

        /// <summary>
        /// Opens a new document window and converts the source document into typDokumentu through
        /// Dok_na_Dok. Afterwards it reloads the source by id to decide on the follow-up. A PAR
        /// source prompts for a contractor. DOKzDOKZ is set to the source id when the source is WZ,
        /// PFW or PRR, or when the target is WZ. For example, a PRR source converted to "PAR" gets
        /// DOKzDOKZ set, while an FV source converted to "OFE" does not.
        /// </summary>
        private void OtwarcieOknaDokumentNaPodstawie(int id, string typDokumentu, bool wywolanie = true)
        {

            fDokument parent = this.OtwarcieOkna(0, true);
            parent.ID = id;
            parent.Show();
            parent.Odpal();
            parent.Dok_na_Dok(typDokumentu);
            parent.Focus();
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(id);
            if (cDok.typ == this.JakiTyp("PAR"))
                parent.WybierzKontrahenta();
            if (cDok.typ == this.JakiTyp("WZ"))
                parent.DOKzDOKZ = id.ToString();
            if (typDokumentu == "WZ")
                parent.DOKzDOKZ = id.ToString();
            if (cDok.typ == this.JakiTyp("PFW"))
                parent.DOKzDOKZ = id.ToString();
            if (cDok.typ == this.JakiTyp("PRR"))
                parent.DOKzDOKZ = id.ToString();
        }

        /// <summary>
        /// Creates a proforma without VAT (PRR). Only RAC, PRR, PAR and ZAM sources are accepted;
        /// every other type only shows a warning.
        /// </summary>
        private void mnuProformaRachuneknapodstawie_Click(object sender, EventArgs e)
        {
            // An empty grid means there is no current row to read.
            if (this.Grid.Rows.Count < 1)
                return;
            // A row whose colId is 0 is treated as having no document behind it and is ignored.
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == this.JakiTyp("RAC") || cDok.typ == this.JakiTyp("PRR")
                || cDok.typ == this.JakiTyp("PAR") || cDok.typ == this.JakiTyp("ZAM"))
                OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value), "PRR");
            else cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutowa bez VAT.");
        }

        private void mnuWznapostawie2_Click(object sender, EventArgs e) => this.WZnapodstawie();

        /// <summary>
        /// Chooses the offer type from the source. FPV, OFE, FV, PAR, RUP and ZAM sources give an
        /// "OFE" offer, and the currency and intra-community types FVW, PFW and WDT give "OFW". For
        /// example, a WDT row opens an OFW.
        /// </summary>
        private void Ofertanapodstawie()
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == this.JakiTyp("FPV") || cDok.typ == this.JakiTyp("OFE")
                || cDok.typ == this.JakiTyp("FV") || cDok.typ == this.JakiTyp("PAR")
                || cDok.typ == this.JakiTyp("RUP") || cDok.typ == this.JakiTyp("ZAM"))
                this.OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value), "OFE");
            else if (cDok.typ == this.JakiTyp("FVW") || cDok.typ == this.JakiTyp("PFW")
                     || cDok.typ == this.JakiTyp("WDT"))
                this.OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value), "OFW");
            else
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
        }

        private void mnuOfertanapodstawie_Click(object sender, EventArgs e) => this.Ofertanapodstawie();

        /// <summary>
        /// Opens a CMR form as a child of the main MDI window and fills it from the selected
        /// document. Show runs before DOK_na_CMR. Any exception is caught with an empty handler, so
        /// a failure shows no message.
        /// </summary>
        private void mnuCMR_Click(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            try
            {
                fCMR cmr = new fCMR()
                {
                    MdiParent = (Form)mDanePodstawowe._MDI
                };
                cmr.Show();
                cmr.DOK_na_CMR(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
                cmr.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates a receipt (PAR) from any of the eight listed source types; every other type only
        /// shows a warning.
        /// </summary>
        private void mnuParagonNaPodstawie_Click(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == this.JakiTyp("FPV") || cDok.typ == this.JakiTyp("OFE")
                || cDok.typ == this.JakiTyp("FV") || cDok.typ == this.JakiTyp("PAR")
                || cDok.typ == this.JakiTyp("RUP") || cDok.typ == this.JakiTyp("ZAM")
                || cDok.typ == this.JakiTyp("PRR") || cDok.typ == this.JakiTyp("RAC"))
                this.OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value), "PAR");
            else
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
        }

        /// <summary>
        /// A final invoice can only be issued for a ZAM row. The row is recognised by the colSkrot
        /// text rather than by cDok.typ. Both czyKoncowa and korekta must be 0, and a nonzero value
        /// in either shows the same "already issued" warning.
        /// </summary>
        private void mnuFaktKoncowa_Click(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę końcową.");
            }
            else if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz dokument Zamówienie, do którego można wystawić fakturę końcową.");
            }
            else if (this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colSkrot"].Value.ToString() == "ZAM")
            {
                cDok cDok = new cDok();
                cDok.CzyJestDokumentPoId(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
                // czyKoncowa and korekta are checked in turn; the call to WystawFaktureKoncowa is
                // reached only when both are 0.
                if (cDok.czyKoncowa == 0)
                {
                    if (cDok.korekta == 0)
                        this.WystawFaktureKoncowa();
                    else
                        cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury końcową. Do Zamówienia została już wystawiona faktura końcowa.");
                }
                else
                    cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury końcową. Do Zamówienia została już wystawiona faktura końcowa.");
            }
            else
                cFunkcje.OknoWiadomosciOstrzezenie("Nie można wystawić faktury końcowej. Wybierz dokument Zamówienie, do którego można wystawić fakturę końcową. Więcej informacji w pomocy");
        }

        private void mnuFaktZaliczkowa_Click(object sender, EventArgs e) => this.WystawFaktureZaliczkowa();

        /// <summary>
        /// Opens the OSS sales register as an MDI child. It needs no selected row.
        /// </summary>
        private void mnuRejestrOss_Click(object sender, EventArgs e) => new fRejestSprzedazyOss()
        {
            MdiParent = (Form)mDanePodstawowe._MDI
        }.Show();

        /// <summary>
        /// Creates an OSS currency invoice (FVWOSS) from FVWOSS, FVW, PFW or WDT sources.
        /// </summary>
        private void mnuFVWOSSnaPodstawie_Click(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
            if (cDok.typ == this.JakiTyp("FVWOSS") || cDok.typ == this.JakiTyp("FVW")
                || cDok.typ == this.JakiTyp("PFW") || cDok.typ == this.JakiTyp("WDT"))
                this.OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value), "FVWOSS");
            else
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę walutową OSS.");
        }

        private void mnuWyslijDoKsef_Click(object sender, EventArgs e) => this.WyslijDoKsef();

        /// <summary>
        /// Sends the selected document to KSeF. It first records the send and marks the row with
        /// "W". It then runs cZarzadzanieKSef.wyslijDokument on the thread pool so the form stays
        /// responsive. On success it refreshes the list at that document. On a false result or an
        /// exception it clears the row marks, shows the stored opisKSef, and undoes the record with
        /// UsunWysylkeNrKSeF. The cursor and KSeF buttons are reset at the end on every path that
        /// gets past the early returns.
        /// </summary>
        private async void WyslijDoKsef()
        {
            // Without a user token nothing is sent and no message is shown.
            if (string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
                return;
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            int id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            cDok cDok = new cDok();
            cDok.CzyJestDokumentPoId(id);
            // A send date later than the fixed cutoff means a send is already recorded. An earlier
            // value, such as DateTime.MinValue, counts as not sent.
            if (cDok.dataWysylkiKSeF > new DateTime(1990, 1, 1))
            {
                cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument został już wysłany do KSeF");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The send is recorded before the network call; this record is what the failure paths
            // below undo.
            cDok.ZapiszWysylkeDoKSeF(id);
            // Reloaded so that the grid shows the timestamp exactly as stored by
            // ZapiszWysylkeDoKSeF.
            cDok.CzyJestDokumentPoId(id);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = cDok.dataWysylkiKSeF;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyKSeF"].Value = "W";
            try
            {
                var cZarzadzanieKSef = new cZarzadzanieKSef();

                // The continuation after await runs on the UI thread, so the grid cells below can
                // be updated directly. The row they update is whichever row is current when the
                // call returns.
                bool zootrzymanoNumer = await Task.Run(() => cZarzadzanieKSef.wyslijDokument(id));

                if (zootrzymanoNumer)
                {
                    cFunkcje.OknoWiadomosciKSeFInformacyjne("Dokument został wysłany do KSef");
                    cDok.CzyJestDokumentPoId(id);
                    Odswiez(id);
                }
                else
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument nie został wysłany do KSef");

                    // Rollback: the send marks are cleared in the grid first. The document is then
                    // reloaded to read the description of the failure, which is shown in
                    // colOpisKSeF and passed to UsunWysylkeNrKSeF.
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = "";
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyKSeF"].Value = "";
                    cDok.CzyJestDokumentPoId(id);
                    Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = cDok.opisKSef;
                    cDok.UsunWysylkeNrKSeF(id, cDok.opisKSef);
                }
            }
            catch (Exception exception)
            {
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(exception.Message);
                cLogiBledow.BladKSeF(exception.Message);

                // Same rollback as for a false result, after the message is shown and the error is
                // logged.
                Grid.Rows[Grid.CurrentRow.Index].Cells["colDataWysylkiKSeF"].Value = "";
                Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyKSeF"].Value = "";
                cDok.CzyJestDokumentPoId(id);
                Grid.Rows[Grid.CurrentRow.Index].Cells["colOpisKSeF"].Value = cDok.opisKSef;
                cDok.UsunWysylkeNrKSeF(id, cDok.opisKSef);
            }
            Cursor.Current = Cursors.Default;
            // Recomputes the KSeF button visibility, since the number of documents without a KSeF
            // number may have changed.
            this.WidocznoscPrzyciskuSprawdzWKSeF();
        }

        /// <summary>
        /// Exports the selected document as e-invoice XML to a file the user picks. The XML is
        /// generated before the dialog opens, so generation errors appear before any file is
        /// chosen. Cancelling the dialog returns without writing a file or a log entry.
        /// </summary>
        private void mnueFaktura_Click(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            int id = Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value);
            string str = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            // Builds the suggested file name from colNazwa. Spaces, slashes, colons, pipes and
            // apostrophes become "_", and double backslashes become "_" before single backslashes
            // and double quotes are removed. For example, "FV 1/2:3" becomes "FV_1_2_3".
            str = str.ToString().Replace(" ", "_").Replace("\\\\", "_").Replace("/", "_").Replace(":", "_").Replace("|", "_").Replace("\\", "").Replace("'", "_").Replace("\"".ToString(), "");
            try
            {
                string str2 = new eFaktura2Generator(id).Generuj();
                string str3 = "";
                this.saveFileDialog.FileName = str + ".xml";
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                    str3 = saveFileDialog.FileName.ToString();
                if (string.IsNullOrEmpty(str3))
                    return;
                // FileMode.Create overwrites an existing file with the same name.
                using (FileStream stream = new FileStream(str3, FileMode.Create))
                {
                    StreamWriter streamWriter = new StreamWriter((Stream)stream);
                    streamWriter.Write(str2);
                    streamWriter.Close();
                }
                cFunkcje.OknoWiadomosciInformacyjne("eFaktura została zapisana na dysku");
                // A cKSeFLog entry tied to the document id records the export; it is written only
                // after the file was saved.
                new cKSeFLog()
                {
                    opis = "Wygenerowano xml eFakture",
                    id_dok = Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value)
                }.Dodaj();
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }

        }

        /// <summary>
        /// Fills the period combobox from cOkresy.ListaPrzedzialow, shows LongName and binds
        /// ShortName. A stored per-user value greater than 0 is selected by its string form, for
        /// example 3 selects ShortName "3". Otherwise the first period is selected.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            this.cbOkresy.DataSource = (object)cOkresy.ListaPrzedzialow();
            this.cbOkresy.DisplayMember = "LongName";
            this.cbOkresy.ValueMember = "ShortName";
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + fListaDokumentow.nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                this.cbOkresy.SelectedValue = (object)mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + fListaDokumentow.nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
            else
                this.cbOkresy.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the document-type filter. Every edition gets "all types", whose value is a single
        /// space, and FV. PRO adds corrections, proformas, receipts, bills, currency and
        /// intra-community types. PROPLUS, checked only inside PRO, adds ZAM, ZAL and KZAL. The
        /// last two entries, "ks" and "bez", filter booked and unbooked documents by their labels
        /// rather than by a type code. Any exception is caught and ignored, which leaves the
        /// combobox unchanged.
        /// </summary>
        private void WczytanieTypodDokumentowDoCombobox()
        {
            ArrayList items = new ArrayList();
            try
            {
                items = new ArrayList();
                items.Add((object)new ListValues("Wszystkie rodzaje dokumentów", " "));
                items.Add((object)new ListValues("Faktury", "FV"));
                if (mDanePodstawowe.PRO == 1)
                {
                    items.Add((object)new ListValues("Korekty faktur", "KFV"));
                    items.Add((object)new ListValues("Proformy", "FPV"));
                    if (mDanePodstawowe.PROPLUS == 1)
                    {
                        items.Add((object)new ListValues("Zamówienia", "ZAM"));
                        items.Add((object)new ListValues("Faktury zaliczkowe", "ZAL"));
                        items.Add((object)new ListValues("Korekty faktur zaliczkowych", "KZAL"));
                    }
                    items.Add((object)new ListValues("Faktury marża", "FM"));
                    items.Add((object)new ListValues("Korekty faktur marża", "KFM"));
                    items.Add((object)new ListValues("Paragony", "PAR"));
                    items.Add((object)new ListValues("Korekty paragonu", "KPA"));
                    items.Add((object)new ListValues("Rachunki uproszczone", "RUP"));
                    items.Add((object)new ListValues("Korekty rach. upr.", "KRU"));
                    items.Add((object)new ListValues("Rachunki", "RAC"));
                    items.Add((object)new ListValues("Korekty rachunków", "KRA"));
                    items.Add((object)new ListValues("Rachunki walutowe", "RAW"));
                    items.Add((object)new ListValues("Korekty rachunków walutowych", "KRAW"));
                    items.Add((object)new ListValues("Proformy bez VAT", "PRR"));
                    items.Add((object)new ListValues("Wewnątrzwspólnotowe", "WDT"));
                    items.Add((object)new ListValues("Korekty Wewnątrzwspólnotowe", "KWDT"));
                    items.Add((object)new ListValues("Faktury walutowe", "FVW"));
                    items.Add((object)new ListValues("Korekty faktur walutowych", "KFVW"));
                    items.Add((object)new ListValues("Proformy walutowe", "PFW"));
                    items.Add((object)new ListValues("Dokumenty księgowe", "ks"));
                    items.Add((object)new ListValues("Dokumenty nie księgowane", "bez"));
                }
                this.cbTypyDokomentow.DataSource = (object)items;
                this.cbTypyDokomentow.DisplayMember = "LongName";
                this.cbTypyDokomentow.ValueMember = "ShortName";
                this.cbTypyDokomentow.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a modal dialog for entering a KSeF number by hand. A nonzero SrodowiskoKSeF first
        /// triggers a warning that KSeF runs in the demonstration environment. After the dialog
        /// closes, the list is reloaded with Odswiez(0).
        /// </summary>
        private void mnuWproawdzNrKsef_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            if (mDanePodstawowe.SrodowiskoKSeF != 0)
                cFunkcje.OknoWiadomosciOstrzezenie("Uwaga. KSeF jest uruchomiona w środowisku demonstracyjnym.");
            fWprowadzNrKSeF fWprowadzNrKSeF = new fWprowadzNrKSeF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            fWprowadzNrKSeF.ShowDialog();
            Odswiez(0);
        }

        /// <summary>
        /// Opens the export confirmation form as an MDI child, filled from the selected document.
        /// It follows the same pattern as the CMR handler, including the empty exception handler.
        /// </summary>
        private void mnuPotwierdzenieWywozuNaPodstawie_Click(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            try
            {
                fPotwierdzenieWywozu potwierdzenie = new fPotwierdzenieWywozu()
                {
                    MdiParent = (Form)mDanePodstawowe._MDI
                };
                potwierdzenie.Show();
                potwierdzenie.DOK_na_PotwierdzenieWywozu(Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value));
                potwierdzenie.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the row's colNip value in the EU VIES register; an empty value is skipped.
        /// </summary>
        private void mnuSprawdzPodatnikaVIES_Click(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            string nrVAT = this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colNip"].Value.ToString();
            if (nrVAT != "")
                cSprawdzenieVatEU.Get(nrVAT);
        }

        /// <summary>
        /// Both KSeF buttons are available only when KSeF is enabled, the edition is PRO and a user
        /// token exists. The check button is further limited to when cDok.CzySaBezNrKsef reports
        /// documents without a KSeF number. The permission rules are applied last and can only hide
        /// controls.
        /// </summary>
        private void WidocznoscPrzyciskuSprawdzWKSeF()
        {
            if (mDanePodstawowe.czyWlaczonyKSeF && mDanePodstawowe.PRO == 1 && !string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
            {
                cDok cDok = new cDok();
                if (cDok.CzySaBezNrKsef())
                    this.btSprawdzWKSeF.Visible = true;
                else
                    this.btSprawdzWKSeF.Visible = false;
                btWyslijDoKsef.Visible = true;
            }
            else
            {
                this.btSprawdzWKSeF.Visible = false;
                btWyslijDoKsef.Visible = false;
            }
            WylaczKsefWgUprawnien();
        }

        /// <summary>
        /// The button is disabled while the background check runs so it cannot be started twice.
        /// After the await, the list and the button visibility are refreshed on the UI thread.
        /// </summary>
        private async void btSprawdzWKSeF_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
                return;

            this.btSprawdzWKSeF.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            await Task.Run(() =>
          {
              KSeFwTle();
          });
            Odswiez(0);
            WidocznoscPrzyciskuSprawdzWKSeF();
            this.btSprawdzWKSeF.Enabled = true;
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Runs on a thread pool thread from btSprawdzWKSeF_Click. It checks the interactive
        /// session and then reads the general session statuses, but only when there are documents
        /// without a KSeF number. Errors are shown and logged from that worker thread.
        /// </summary>
        private void KSeFwTle()
        {
            cDok cDok = new cDok();
            if (cDok.CzySaBezNrKsef())
            {
                try
                {
                    cZarzadzanieKSef cZarzadzanieKSef = new cZarzadzanieKSef();
                    cZarzadzanieKSef.sprawdzenieSesjiInteraktywnej();
                    cZarzadzanieKSef.WszytanieStatusowSesjiOgolnej();
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message);
                    cLogiBledow.BladKSeF(ex.Message);
                }
            }
        }

        /// <summary>
        /// When KSeF is not active for this user, the button opens the KSeF activation help page in
        /// the default browser instead of sending.
        /// </summary>
        private void btWyslijDoKsef_Click(object sender, EventArgs e)
        {
            if (mDanePodstawowe.czyWlaczonyKSeF && mDanePodstawowe.PRO == 1 && !string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
                this.WyslijDoKsef();
            else
                Process.Start("https://www." + mDanePodstawowe.StronaWWW + "/pomoc/AktywacjaKSeF.html");

        }

        /// <summary>
        /// Swaps the button image while it is pressed, and MouseUp restores it.
        /// </summary>
        private void btWyslijDoKsef_MouseDown(object sender, MouseEventArgs e)
        {
            btWyslijDoKsef.Image = cFunkcje.Icona("icon_ksef2");
        }
        private void btWyslijDoKsef_MouseUp(object sender, MouseEventArgs e)
        {
            btWyslijDoKsef.Image = cFunkcje.Icona("icon_ksef");
        }

        /// <summary>
        /// The KSeF send controls are reset to hidden or disabled first. They are then enabled only
        /// for a row with colCzyDoKSeF equal to 1 that is not PAR or KPA and has neither a
        /// reference number nor a KSeF number. Any text in the current row's colCzyKSeF disables
        /// them again, so a row marked "W" during a send stays locked. When KSeF is off or there is
        /// no token, the controls are left as they were.
        /// </summary>
        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (Grid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = Grid.SelectedRows[0];
                string skrot = row.Cells["colSkrot"].Value.ToString();
                int czyDoKSeF = Convert.ToInt32(row.Cells["colCzyDoKSeF"].Value);
                if (mDanePodstawowe.czyWlaczonyKSeF && !string.IsNullOrEmpty(mDanePodstawowe.uzytkownikToken))
                {
                    mnuWyslijDoKSeF.Visible = false;
                    btWyslijDoKsef.Enabled = false;
                    mnuEfakturaWproawdzNrKsef.Visible = false;
                    if (czyDoKSeF == 1 && skrot != "PAR" && skrot != "KPA" && mDanePodstawowe.czyWlaczonyKSeF == true)
                    {
                        if (row.Cells["colReferenceNumberKSeF"].Value.ToString() == "" && row.Cells["colNrKsef"].Value.ToString() == "")
                        {
                            mnuWyslijDoKSeF.Visible = true;
                            btWyslijDoKsef.Enabled = true;
                        }
                        if (Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyKSeF"].Value.ToString() != "")
                        {
                            mnuWyslijDoKSeF.Visible = false;
                            btWyslijDoKsef.Enabled = false;
                        }
                        // Permissions are reapplied last, so they can override the enabling above.
                        WylaczKsefWgUprawnien();
                    }
                }
            }
        }

        /// <summary>
        /// In LAN mode, a user who is not an admin needs bit 0 of p_KSEF to use KSeF. For example,
        /// p_KSEF = 2 hides the send menu item and the KSeF strip and disables the button. This
        /// method never makes anything visible again.
        /// </summary>
        private void WylaczKsefWgUprawnien()
        {
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_KSEF & 1) != 1)
                {
                    mnuWyslijDoKSeF.Visible = false;
                    mnuPasekKSeF.Visible = false;
                    btWyslijDoKsef.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Moves the current cell back to the remembered document after a sort, using column 1. If
        /// no row has that id, the current cell is left where the sort put it.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = row.Cells[1];
                    break;
                }
            }

        }
        /// <summary>
        /// Zapamietanie zaznaczonego dokumentu
        /// </summary>
        private void Grid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A null current row is possible, for example when the grid is empty, and is skipped.
            if (Grid.CurrentRow == null)
                return;
            // Rows whose colId is 0 are not remembered, so the previously stored id is kept.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }
        /// <summary>
        /// Zapamietanie zaznaczonego dokumentu
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            // A null current row is possible, for example when the grid is empty, and is skipped.
            if (Grid.CurrentRow == null)
                return;

            // Rows whose colId is 0 are not remembered, so the previously stored id is kept.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        /// <summary>
        /// Replaces the header text of the mail, print, based-on and note columns with icons.
        /// RowIndex -1 identifies the header row. The background is painted first, and Handled is
        /// set so the default header drawing does not paint over the icon.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyEmail" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_mail", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_print", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyDok" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_small_faktura_na_podstawie", e);
                e.Handled = true;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "colCzyNota" && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                cFunkcje.IkonaNaTytuleKolumnyTabelki("icon_notatka_edit", e);
                e.Handled = true;
            }
        }
    }
}
