/*
 * Lists the offer documents of a chosen period in a grid and launches editing, printing, notes and
 * conversions into other document types for the row under the cursor. NoweDane is the single load
 * path: it queries the dok table, adds client-side image columns, rebinds the grid, reapplies the
 * Szukaj row filter and restores the selection. The constructor, the period combo, the reload
 * button, deletion, Odswiez and the polling timer all reach it. Two timers share the window: czas
 * clears the typed search after a pause, and timer1 polls for newer changes and is pushed back by
 * clicks and scrolling. Per-user settings keyed by nazwaFormy hold the period, column widths and
 * button bar state; Load and StylTabeli read them and FormClosed writes them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Class.Okresy;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Properties;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Oferty
{
    /// <summary>
    /// Window listing offers for the period chosen in cbOkresy. Rows come from the dok table,
    /// filtered by typing, and every action works on the current grid row, identified by its hidden
    /// colId value.
    /// </summary>
    internal class fListaOfert : Form
    {
        /// <summary>
        /// Search text built while the grid has focus. KeyPress appends or trims it, lbSzukaj_KeyUp
        /// overwrites it from the box, and czas_Tick empties it. It is copied into lbSzukaj before
        /// each Szukaj call, because Szukaj filters on the box text, not on this field.
        /// </summary>
        private string mSzukana = "";
        /// <summary>
        /// Receives a copy of mSzukana at every Szukaj call.
        /// </summary>
        private string mSzukana2 = "";
        /// <summary>
        /// Key prefix for this window's saved settings: position, column widths ("LOfe_columns"),
        /// button bar state ("minmaxLOfe") and period ("okresyLOfe").
        /// </summary>
        private static string nazwaFormy = "LOfe";
        /// <summary>
        /// True while the search box has focus, so the grid's KeyPress handler does not append the
        /// same keystroke to the search text a second time.
        /// </summary>
        private bool Sz = false;
        /// <summary>
        /// Table from the latest query plus the four client-side image columns. It is the grid's
        /// DataSource, and its DefaultView carries the search filter. It stays null until the
        /// constructor's first NoweDane, and F4 and F8 read its row count.
        /// </summary>
        private DataTable ds_dane = null;
        /// <summary>
        /// Shared record cursor for every JakiTyp call. Its position persists between calls, which
        /// is why JakiTyp rewinds it with pierwszyRekord before each search.
        /// </summary>
        private cTypDok typyDokumentow;
        /// <summary>
        /// Time of the last reload or filter. timer1_Tick reloads only when a document was updated
        /// in the database after this moment.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Stays false until the constructor has filled the period combo, so the
        /// SelectedIndexChanged events fired while it is filled neither save the period nor load
        /// data.
        /// </summary>
        private bool czyMoznaSzukaj = false;
        /// <summary>
        /// Id of the row last clicked or reached by keyboard. Grid_Sorted moves the current cell
        /// back to it after a column sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;

        /// <summary>
        /// StylTabeli runs after the first NoweDane, so the saved column widths are applied once
        /// the grid is bound. Window position and the button bar state are restored later, in the
        /// Load event.
        /// </summary>
        internal fListaOfert()
        {
            // Creates the controls and attaches every event handler, so Grid, cbOkresy and the
            // timers exist only after this call.
            InitializeComponent();
            Cursor.Current = Cursors.WaitCursor;
            // The period combo must be filled before NoweDane, because the query's date condition
            // is read from its selected value.
            WczytanieOkresowDoComboBox();
            // Through Szukaj this also starts timer1, so polling begins as soon as the window is
            // built.
            NoweDane();
            StylTabeli();
            // From here on, a change of period saves it and reloads the list.
            czyMoznaSzukaj = true;
            // With KeyPreview, the form's KeyDown and KeyPress handlers see keys before the
            // focused control. The grid is wired to the same two handlers, but they set e.Handled
            // for the keys they act on, so those keys are not processed a second time by the grid.
            KeyPreview = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Reloads the list from the database and reapplies the search filter. With idD &gt; 0 that
        /// document is selected afterwards; otherwise the row that was current before the reload is
        /// selected again.
        /// </summary>
        public void NoweDane(int idD = 0)
        {
            aktualnyCzas = DateTime.Now;
            Cursor.Current = Cursors.WaitCursor;
            string wyst = "";
            // "wyst" is the same issue-date column the query below selects as data and sorts by.
            cOkresy cO = new cOkresy("wyst");
            // Returns a condition on the issue date for the chosen period, appended as is after
            // the type condition.
            wyst = cO.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));
            string sql;
            // Both dialects build the same columns. czynotatka is 'N' when a note exists. datadok
            // gets one 'D' for a link where this document is the source and one for a link where
            // it is the target, so it holds "", "D" or "DD".
            if (mDanePodstawowe.MySql == 1)
                sql = "select  id,  nazwa , if(notatka<>'','N','') as czynotatka , wyst as data, termin, indeks, nazwak as kontrahent,  concat(nip2,nip) as nip, netto, brutto, pesel, typ, datadruk,  dataemail , CONCAT (if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dok_id = dok.id and typ=0) ,'D',''), if( EXISTS ( SELECT 1   FROM powiazanie  WHERE dokz_id = dok.id and typz=0) ,'D','') )  as datadok  from dok   where typ in (" + cTypDokZapytanieSelect.Oferty + ") " + wyst + "  order by wyst desc, id desc,  nr desc  ";
            else
                sql = "select  id, nazwa,  IIf([notatka]<>'','N','') as czynotatka , wyst as data, termin, indeks, nazwak as kontrahent,  nip2 & nip as nip, netto, brutto, pesel, typ, datadruk,  dataemail,    (IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dok_id = dok.id AND typ=0) ,'D','') & IIf(EXISTS (SELECT 1 FROM powiazanie WHERE dokz_id = dok.id AND typz=0) ,'D','') ) as datadok  from dok   where typ in (" + cTypDokZapytanieSelect.Oferty + ") " + wyst + "  order by wyst desc, id desc,  nr desc  ";
            // The four image columns are added only on the client. They stay DBNull, and
            // Grid_CellFormatting puts an icon into a cell only while its value is DBNull.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel(sql, 0);
            // These names match the DataPropertyName of colCzyDok, colCzyDruk, colCzyEmail and
            // colCzyNota, so the new table columns bind to the image columns created in
            // InitializeComponent.
            ds_dane.Columns.Add("czydok", typeof(Image));
            ds_dane.Columns.Add("czydruk", typeof(Image));
            ds_dane.Columns.Add("czyemail", typeof(Image));
            ds_dane.Columns.Add("czynota", typeof(Image));
            // Reads the current row id before the grid is rebound, because rebinding resets the
            // current row. The catch covers the first load, when there is no current row yet.
            int selId = 0;
            // An id passed by a caller, such as an editor through Odswiez, takes priority over the
            // row that was current before the reload.
            if (idD > 0)
                selId = idD;
            else
            {
                try
                {
                    // Id 0 counts as no document, so it is never restored.
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                        selId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
                catch { }
            }
            // Rebinding loses the previous filter, so Szukaj must run right after it.
            Grid.DataSource = ds_dane;
            Szukaj();
            // Only visible rows are scanned, because RowCount is read after the filter. A document
            // hidden by the search text or outside the period is not found, and the grid keeps the
            // row the binding left current.
            if (selId > 0)
            {
                int rcount = Grid.RowCount;
                for (int x = 0; x < rcount; x++)
                {
                    if (Convert.ToInt32(Grid.Rows[x].Cells["colId"].Value) == selId)
                    {
                        // Binding leaves the first row selected. It is cleared so only the
                        // restored row is highlighted.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[x].Selected = true;
                        // Setting CurrentCell on a visible column also moves the keyboard
                        // position, so F4 and the menus act on the restored row.
                        Grid.CurrentCell = Grid.Rows[x].Cells["colNazwa"];
                        // Scrolls so that the restored row is the first visible row, even when it
                        // lies far down the list.
                        Grid.FirstDisplayedScrollingRowIndex = x;
                        break;
                    }
                }
            }
            ((DataGridViewImageColumn)Grid.Columns["colCzyDruk"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyEmail"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyDok"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyNota"]).DefaultCellStyle.NullValue = null;
            DataGridViewExtensions.PusteObrazy(Grid);
            DataGridViewExtensions.EnableDoubleBuffering(Grid);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The menu opens at a fixed offset from the clicked control. F12 opens the same menu
        /// anchored to this button.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            Point point = new Point(-20, 42);
            // The form's Click event is also wired to this handler, so sender can be the form
            // itself, and the menu then opens at this offset from the form's corner.
            menuWydruki.Show(sender as Control, point);
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajOferta();
        }

        private void DodajOferta()
        {
            // OFE is the plain offer abbreviation. menuItem2_Click passes OFW for the currency
            // offer.
            DodajDokument("OFE");
        }

        /// <summary>
        /// Opens an empty document editor of the given type abbreviation as an MDI child. Wywolanie
        /// 2 together with Wywolanie_ofert points the editor back at this list, so it can refresh
        /// it.
        /// </summary>
        private void DodajDokument(string typDokumentu)
        {
            // Resolves the abbreviation to a type id through cTypDok. JakiTyp performs the same
            // mapping by walking the cached type list.
            cTypDok Ct2 = new cTypDok(typDokumentu);
            int typ = Ct2.id;
            fDokument frmFDokument = new fDokument();
            frmFDokument.Wywolanie = 2;
            frmFDokument.Wywolanie_ofert = this;
            frmFDokument.MdiParent = mDanePodstawowe._MDI;
            // A new document gets Typ and no ID. The edit and "from document" paths set ID
            // instead.
            frmFDokument.Typ = typ;
            frmFDokument.Show();
            frmFDokument.Focus();
            frmFDokument.Odpal();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Deletes the current document after a confirmation. The list is reloaded only when Usun
        /// reports success, so a refused delete leaves the grid unchanged.
        /// </summary>
        private void UsunC()
        {
            // Every action on the current row first checks that the grid is not empty and that the
            // row id is not 0. Id 0 is treated as "no document".
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            // The confirmation names the document by its number from colNazwa, the visible Numer
            // column.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") == DialogResult.Yes)
            {
                cDok dok = new cDok();
                dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (dok.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                    NoweDane();
            }
        }

        /// <summary>
        /// Entry point for other windows, such as the document editor, to refresh this list and
        /// select the given document.
        /// </summary>
        public void Odswiez(int idD = 0)
        {
            NoweDane(idD);
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the advance dialog for the current row in mode 1. Odswiez reloads the list after
        /// the modal dialog closes, whatever the user did in it.
        /// </summary>
        private void EdytujZAL()
        {
            fZaliczka frm = new fZaliczka(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), 1);
            frm.ShowDialog();
            Odswiez();
        }

        /// <summary>
        /// The typ argument is passed through unchanged; EdytujC passes 1. Because the dialog is
        /// modal, Odswiez runs only after it is closed.
        /// </summary>
        private void KorygujZAL(int typ = 0)
        {
            fZaliczkaKorekta frm = new fZaliczkaKorekta(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), typ);
            frm.ShowDialog();
            Odswiez();
        }

        /// <summary>
        /// Opens the current document for editing. Documents of type "KZAL" go to the advance
        /// correction dialog instead of the general editor.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            // colTyp is hidden by StylTabeli but stays bound, so the type id can be read from any
            // row.
            cTypDok Ct = new cTypDok(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colTyp"].Value));
            if (Ct.Skrot == ("KZAL"))
            {
                KorygujZAL(1);
                return;
            }
            cDok Dok = new cDok();
            Dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            fDokument frm = new fDokument();
            frm.Wywolanie = 2;
            frm.Wywolanie_ofert = this;
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.ID = Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            frm.Show();
            // Odpal is called after Show, the same order DodajDokument uses for a new document.
            frm.Odpal();
            frm.Focus();
        }

        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
            frm.MdiParent = mDanePodstawowe._MDI;
            // wDokumentOferta with "oferty" is the printout object behind every print action here.
            // The window is shown only when Podglad returns true.
            if (frm.Podglad())
            {
                frm.Show();
            }
        }

        /// <summary>
        /// Opens the sales report window; the selected row plays no part.
        /// </summary>
        private void mnuSprzedazZaOkres_Click(object sender, EventArgs e)
        {
            fwSprzedaz frm = new fwSprzedaz();
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.Show();
        }

        private void mnuDrukujDokument_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.Drukuj();
        }

        /// <summary>
        /// Filters the loaded table by substring on NIP, PESEL, number and contractor name. Single
        /// quotes are doubled so a name such as O'Neil stays valid inside the filter literal.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;
            // Typed characters such as '*', '%' or '[' inside the LIKE pattern can make the
            // expression invalid and throw. The catch swallows that, so typing never raises an
            // error.
            try
            {
                {
                    string tekst = lbSzukaj.Text.Replace("'", "''");
                    // An empty search text gives "like '%%'", which keeps every row.
                    ds_dane.DefaultView.RowFilter = (" (nip like '%" + tekst + "%' or pesel like '%" + tekst + "%' or nazwa like '%" + tekst + "%' or kontrahent like '%" + tekst + "%')");
                }
            }
            catch { }
            // Start does nothing to a timer that is already running. Here it only starts polling
            // the first time, while the grid handlers call Stop first to push the next poll back.
            timer1.Start();
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            // In network mode a non-admin user needs bit 4 of p_OFERTY to edit. Admins, and all
            // users outside network mode, can always edit.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                // A network non-admin without bit 4 gets no message; the double click does
                // nothing.
                if ((mDanePodstawowe.p_OFERTY & 4) == 4)
                {
                    EdytujC();
                    return;
                }
            }
            else
            {
                EdytujC();
            }
        }

        private void menuKopia_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.DrukujKopie();
        }

        /// <summary>
        /// Restores the saved window position, size and button bar state, then sets which menus are
        /// enabled by licence level and, in network mode, by the user's permission bits.
        /// </summary>
        private void fListaOfert_Load(object sender, EventArgs e)
        {
            // ObslugaFormy reads the window position stored under the nazwaFormy key. FormClosed
            // creates another instance to save it.
            ObslugaFormy ButtonSaver = new ObslugaFormy(this, nazwaFormy);
            ButtonSaver.OdczytaniePozycji();
            // Runs after the position is restored, so a saved size that is too small is enlarged
            // before the window is shown.
            UstawMinimalnyRozmiarOkna();
            // Restamped here, so the first poll compares against the moment the window was loaded,
            // not the moment it was constructed.
            aktualnyCzas = DateTime.Now;
            // CzyJestCalkowita returns the saved integer for this user. 1 collapses the bar; any
            // other value, including 0, expands it.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            // The copy-only print item is visible only when BezOryginal is false.
            if (!mDanePodstawowe.BezOryginal)
                menuKopia.Visible = true;
            else
                menuKopia.Visible = false;
            // PDF export and e-mail are enabled only when PRO is exactly 1.
            if (mDanePodstawowe.PRO == 1)
            {
                mnuWyslij.Enabled = true;
                mnuDoPdf.Enabled = true;
            }
            else
            {
                mnuDoPdf.Enabled = false;
                mnuWyslij.Enabled = false;
            }
            // Without PRO+, four items are disabled while the two offer items stay enabled. All
            // six get the " (w Pro+)" suffix unless MF is 2.
            if (mDanePodstawowe.PROPLUS > 0)
            {
                mnuDrukowanieSeryjne.Enabled = true;
                mnuKopertySer.Enabled = true;
                mnuNadanie.Enabled = true;
                mnuEtykieta.Enabled = true;
                mnuOferta.Enabled = true;
                mnuOfertaNaPodstawie.Enabled = true;
            }
            else
            {
                mnuDrukowanieSeryjne.Enabled = false;
                mnuDrukowanieSeryjne.Text = mnuDrukowanieSeryjne.Text + ((mDanePodstawowe.MF != 2) ? " (w Pro+)" : "");
                mnuKopertySer.Enabled = false;
                mnuKopertySer.Text = mnuKopertySer.Text + ((mDanePodstawowe.MF != 2) ? " (w Pro+)" : "");
                mnuNadanie.Enabled = false;
                mnuNadanie.Text = mnuNadanie.Text + ((mDanePodstawowe.MF != 2) ? " (w Pro+)" : "");
                mnuEtykieta.Enabled = false;
                mnuEtykieta.Text = mnuEtykieta.Text + ((mDanePodstawowe.MF != 2) ? " (w Pro+)" : "");
                mnuOferta.Enabled = true;
                mnuOferta.Text = mnuOferta.Text + ((mDanePodstawowe.MF != 2) ? " (w Pro+)" : "");
                mnuOfertaNaPodstawie.Enabled = true;
                mnuOfertaNaPodstawie.Text = mnuOfertaNaPodstawie.Text + ((mDanePodstawowe.MF != 2) ? " (w Pro+)" : "");
            }
            // The WZ separator and item start hidden and are shown only when modulWZ is 1. The
            // permission block below still sets Enabled on the WZ item in either case.
            if (mDanePodstawowe.modulWZ == 1)
            {
                mnuPasekWZ.Visible = true;
                mnuWznapodstawie.Visible = true;
            }
            // Network non-admin users start with every write action disabled. Each group is then
            // re-enabled by a bit: p_OFERTY 2 = add offers, p_SPRZEDAZ 2 = create sales documents
            // from an offer, p_WZ 2 = WZ, p_OFERTY 4 = edit, p_OFERTY 8 = delete.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                mnuOferta.Enabled = false;
                mnuOfertaNaPodstawie.Enabled = false;
                mnuOfertaWalutowa.Enabled = false;
                mnuOferaWalutowaNaPodstawie.Enabled = false;
                menuFakturaVatNaPodstawie.Enabled = false;
                menuProformaNaPodst.Enabled = false;
                mnuParNapostawie.Enabled = false;
                mnuZamowienienaPostawie.Enabled = false;
                mnuFakturaWalutowanapodstawie.Enabled = false;
                mnuWdtNaPodstawie.Enabled = false;
                mnuWznapodstawie.Enabled = false;
                if ((mDanePodstawowe.p_OFERTY & 2) == 2)
                {
                    btDodaj.Enabled = true;
                    mnuOferta.Enabled = true;
                    mnuOfertaNaPodstawie.Enabled = true;
                    mnuOfertaWalutowa.Enabled = true;
                    mnuOferaWalutowaNaPodstawie.Enabled = true;
                }
                if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
                {
                    menuFakturaVatNaPodstawie.Enabled = true;
                    menuProformaNaPodst.Enabled = true;
                    mnuParNapostawie.Enabled = true;
                    mnuZamowienienaPostawie.Enabled = true;
                    mnuFakturaWalutowanapodstawie.Enabled = true;
                    mnuWdtNaPodstawie.Enabled = true;
                }
                if ((mDanePodstawowe.p_WZ & 2) == 2)
                {
                    mnuWznapodstawie.Enabled = true;
                }
                if ((mDanePodstawowe.p_OFERTY & 4) == 4)
                {
                    btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_OFERTY & 8) == 8)
                {
                    btUsun.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Keeps a restored window from being unusably small. At scale 1.25, a width of 250 or less
        /// becomes 750, and a height of 62 or less becomes 625.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (this.Width <= (int)(200 * scaleFactor)) this.Width = (int)(600 * scaleFactor);
            if (this.Height <= (int)(50 * scaleFactor)) this.Height = (int)(500 * scaleFactor);
        }

        private void mnuDrukujOK_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.DrukujOryginalKopie();
        }

        /// <summary>
        /// Applies the optional row striping, hides the technical columns and restores column
        /// widths saved by fListaOfert_FormClosed.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            // colId and colTyp stay bound while hidden, so handlers can still read their cell
            // values.
            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colPesel"].Visible = false;
            Grid.Columns["colTyp"].Visible = false;

            // The saved value has the form "colNazwa:100;colData:70". An unknown column name or a
            // width that is not a number only skips that entry, because of the catch.
            string str = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (str != "")
            {
                string[] columns = str.Split(';');
                foreach (string column in columns)
                {
                    // An entry without a colon, such as the empty string after a trailing ';', has
                    // no pair[1]. The catch skips it like any other bad entry.
                    string[] pair = column.Split(':');
                    try
                    {
                        Grid.Columns[pair[0]].Width = Convert.ToInt32(pair[1]);
                    }
                    catch { }
                }
            }
        }

        private void mnuDoPdf_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.Pdf();
        }

        /// <summary>
        /// Fires 10 s after the last keystroke in the grid and clears the typed search, unless
        /// PamietajWyszukiwanie is set. It stops itself, so it fires once per burst of typing.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
                // With an empty box, the filter becomes like '%%' on every field, so all rows of
                // the loaded period show again.
                Szukaj();
            }
            czas.Enabled = false;
        }

        private void btWiecej_Click(object sender, EventArgs e)
        {
            Point point = new Point(-20, 42);
            menuDokumenty.Show(sender as Control, point);
        }

        private void mnuWyslij_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            // Sending needs a sender address in the firm data. Without one the user is told to
            // configure SMTP instead.
            cFirma firma = new cFirma();
            if (!string.IsNullOrEmpty(firma.emailFrom))
            {
                wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
                frm.MdiParent = mDanePodstawowe._MDI;
                frm.Email();
            }
            else
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nie można wysłać wiadomości. Proszę ustawić parametry SMTP w danych firmy.");
            }
        }

        /// <summary>
        /// The envelope form takes its address from the loaded document.
        /// </summary>
        private void mnuNadruknakoperte_Click(object sender, EventArgs e)
        {
            // This action checks only for an empty grid, not for id 0, before loading the document
            // for the envelope.
            if (Grid.Rows.Count < 1)
                return;
            fKoperta frm = new fKoperta();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            frm.Przepisz(dok);
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.Show();
        }

        /// <summary>
        /// Any click restarts the polling interval, so an automatic reload does not replace the
        /// rows while the user is working with them.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
            // The context menu is offered only when PRO is 1.
            if (mDanePodstawowe.PRO == 1)
            {
                // On an empty grid the method returns before showing the menu, after the polling
                // interval has already been restarted.
                if (Grid.Rows.Count < 1)
                    return;
                // Left and middle clicks only restart the timer. The menu opens at the click
                // point, in grid coordinates.
                if (e.Button == MouseButtons.Right)
                {
                    Point point = new Point(e.X, e.Y);
                    menuOplac.Show(sender as Control, point);
                }
            }
        }

        /// <summary>
        /// Handles shortcuts for both the form (KeyPreview) and the grid. F2, F4 and F8 check the
        /// same permission bits as the buttons, so disabled buttons cannot be bypassed from the
        /// keyboard.
        /// </summary>
        private void fListaOfert_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+N and Ctrl+P are checked before the switch. They are also declared as
            // ShortcutKeys on their menu items, and this keeps them working from the keyboard
            // whenever the form or grid has focus.
            if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                OtworzNotatke();
            }
            // Ctrl+P repeats the preview steps of mnuPodglad_Click.
            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                // Returning here also skips the switch below, which matches no key that Ctrl+P
                // could carry.
                if (Grid.Rows.Count < 1)
                    return;
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
                wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
                frm.MdiParent = mDanePodstawowe._MDI;
                if (frm.Podglad())
                {
                    frm.Show();
                }
            }
            // Function keys are matched on KeyCode alone, so F2 to F12 act with or without a
            // modifier key held.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_OFERTY & 2) == 2)
                        {
                            DodajOferta();
                        }
                    }
                    else
                    {
                        DodajOferta();
                    }
                    break;
                case Keys.F3:
                    e.Handled = true;
                    // sender is the form or the grid, depending on which handler received the key,
                    // and the menu opens relative to that control.
                    Point point = new Point(-20, 42);
                    menuDokumenty.Show(sender as Control, point);
                    break;
                case Keys.F4:
                    e.Handled = true;
                    // F4 and F8 test the loaded table rather than the visible rows. When the
                    // filter hides every row, the grid checks inside EdytujC and UsunC still stop
                    // the action.
                    if (ds_dane.Rows.Count < 1)
                        return;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_OFERTY & 4) == 4)
                        {
                            EdytujC();
                        }
                    }
                    else
                    {
                        EdytujC();
                    }
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                        return;
                    if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                    {
                        if ((mDanePodstawowe.p_OFERTY & 8) == 8)
                        {
                            UsunC();
                        }
                    }
                    else
                    {
                        UsunC();
                    }
                    break;
                case Keys.F12:
                    e.Handled = true;
                    Point point2 = new Point(-20, 42);
                    menuWydruki.Show(btDrukuj, point2);
                    break;
            }
        }

        /// <summary>
        /// Typing while the grid has focus builds the search text. Both '.' and Backspace remove
        /// the last character. Esc and Enter are ignored. Other control characters are swallowed.
        /// </summary>
        private void fListaOfert_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Restarting czas on every key keeps the typed search alive for 10 s after the last
            // keystroke.
            czas.Enabled = false;
            czas.Enabled = true;
            if (Sz == false)
            {
                // Because '.' acts as a second delete key, a period can never enter the search
                // through the grid. It can still be typed straight into the box, where Sz stops
                // this handler.
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                    // On an empty search text, '.' and Backspace only reapply the filter.
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == 8)
                {
                    // KeyChar 8 is Backspace. It trims one character exactly like '.' and
                    // refilters.
                    e.Handled = true;
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == 27)
                {
                }
                else if (e.KeyChar == '\r')
                {
                }
                else
                {
                    // Ctrl+letter combinations arrive as control characters; Ctrl+N, for example,
                    // arrives as 14. They are dropped here without touching the search text.
                    if (Char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        // Each printable key appends to the text and refilters at once, so the
                        // visible rows follow every keystroke. For example, "k" then "o" filters
                        // on "k" and then on "ko".
                        mSzukana += e.KeyChar.ToString();
                        lbSzukaj.Text = mSzukana;
                        Szukaj();
                        e.Handled = true;
                    }
                }
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            // Once focus leaves the box, typing in the grid feeds mSzukana again.
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        /// <summary>
        /// Text typed straight into the search box is copied into mSzukana on each key release, so
        /// both ways of searching share one value. Enter is skipped so it does not refilter.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        private void mnuEtykieta_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            // Same steps as mnuNadruknakoperte_Click, with fEtykieta in place of fKoperta.
            fEtykieta frm = new fEtykieta();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            frm.Przepisz(dok);
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.Show();
        }

        /// <summary>
        /// Collects the ids of the selected rows as "12;15;20" for one serial print. Nothing is
        /// printed when no row is selected.
        /// </summary>
        private void mnuDrukSer_Click(object sender, EventArgs e)
        {
            int i = 0;
            string a = "";
            try
            {
                i = 0;
                for (; i < ds_dane.Rows.Count; i++)
                {
                    // Rows are visited in grid order, so the ids in the string follow the current
                    // sort.
                    if (Grid.Rows[i].Selected == true)
                    {
                        if (a != "")
                        {
                            a = a + ";" + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                        }
                        else
                        {
                            a = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                        }
                    }
                }
            }
            catch { }
            if (a != "")
            {
                wDokumentOferta frmx = new wDokumentOferta(a, "oferty");
                frmx.MdiParent = mDanePodstawowe._MDI;
                frmx.DrukujS();
            }
        }

        /// <summary>
        /// Prints envelopes for all selected rows. Each address uses the recipient (odbiorca) when
        /// it is set and falls back to the contractor's address otherwise.
        /// </summary>
        private void mnuKopertySer_Click(object sender, EventArgs e)
        {
            int i = 0;
            string a = "";
            try
            {
                i = 0;
                for (; i < ds_dane.Rows.Count; i++)
                {
                    if (Grid.Rows[i].Selected == true)
                    {
                        // Same joining as in mnuDrukSer_Click in one expression: the ';' is
                        // inserted only between ids. For example, ids 12 and 15 give "12;15".
                        a += ((a != "") ? ";" : "") + Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value).ToString();
                    }
                }
            }
            catch { }
            try
            {
                cDok dok = new cDok();
                int idD = 0;
                string[] ar = a.Split(';');
                // Splitting an empty string gives one empty element, so this check is what stops
                // the printout when nothing is selected.
                if (ar[0] != "")
                {
                    DanePaczka[] dane;
                    // One DanePaczka slot per selected id, filled in selection order.
                    dane = new DanePaczka[ar.Length];
                    i = 0;
                    for (; i < ar.Length; i++)
                    {
                        // An id that fails to convert lands in the outer catch, which also clears
                        // the drukkop setting.
                        idD = Convert.ToInt32(ar[i]);
                        // The same cDok instance is reloaded for each id, so every address is read
                        // right after its own lookup.
                        dok.CzyJestDokumentPoId(idD);
                        try
                        {
                            dane[i] = new DanePaczka();

                            if (!string.IsNullOrEmpty(dok.odbiorca))
                            {
                                dane[i].Adresat = dok.odbiorca;
                                dane[i].Adresat2 = dok.odbiorca2;
                                dane[i].Adres = dok.ulicaPelnaOdbiorca;
                                dane[i].Kod = dok.kodPocztowyOdbiorca;
                                dane[i].Miasto = dok.miejscowoscOdbiorca;

                            }
                            else
                            {
                                dane[i].Adresat = dok.nazwaKontrahent;
                                dane[i].Adresat2 = "";
                                dane[i].Adres = dok.ulicaPelna;
                                dane[i].Kod = dok.kodPocztowy;
                                dane[i].Miasto = dok.miasto;

                            }
                        }
                        catch (Exception x)
                        {
                            // An error while filling one entry is shown, and the loop goes on with
                            // the next id.
                            cFunkcje.OknoWiadomosciBlad(x.Message);
                        }
                    }
                    wKoperta frmKW = new wKoperta(dane, "koperta");
                    frmKW.MdiParent = mDanePodstawowe._MDI;
                    // Drukuj receives the preview type before Show makes the window visible.
                    frmKW.Drukuj(cWydrukTyp.TYP_PODGLAD);
                    frmKW.Show();
                }
            }
            catch (Exception x)
            {
                cFunkcje.OknoWiadomosciBlad(x.Message);
                // After a failure the stored "drukkop" setting is cleared and written out.
                mDanePodstawowe.oSettings.Zapisz("drukkop", "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Each MouseDown and MouseUp pair below swaps a button's icon to its pressed variant,
        /// whose name ends in 2, and back again.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_dodaj");
        }

        /// <summary>
        /// These two handlers serve btWiecej.
        /// </summary>
        private void Button1_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_wiecej");
        }

        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_wiecej2");
        }

        private void btEdycja_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_edytuj2");
        }

        private void btEdycja_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_edytuj");
        }

        private void btUsun_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_usun2");
        }

        private void btUsun_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_usun");
        }

        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Fills the posting confirmation form with both addresses. The visible fields get the
        /// recipient's address, or the contractor's when no recipient is set.
        /// </summary>
        private void mnuNadanie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            fPotwierdzenieNadania frm = new fPotwierdzenieNadania();
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            // The plain properties always receive both the recipient and the contractor address.
            // Only the text boxes below choose between them.
            frm.Odbiorca = dok.odbiorca;
            frm.Odbiorca2 = dok.odbiorca2;
            frm.UlicaOd = dok.ulicaPelnaOdbiorca;
            frm.KodPocztowyOd = dok.kodPocztowyOdbiorca;
            frm.MiejscowoscOd = dok.miejscowoscOdbiorca;
            frm.Kontrahent = dok.nazwaKontrahent;
            frm.Ulica = dok.ulicaPelna;
            frm.KodPocztowy = dok.kodPocztowy;
            frm.Miejscowosc = dok.miasto;
            if (!string.IsNullOrEmpty(dok.odbiorca))
            {
                frm.txtOdbiorca.Text = dok.odbiorca;
                frm.txtOdbiorca2.Text = dok.odbiorca2;
                frm.txtUlO.Text = dok.ulicaPelnaOdbiorca;
                frm.txtKodPocztowyO.Text = dok.kodPocztowyOdbiorca;
                frm.txtMiastoO.Text = dok.miejscowoscOdbiorca;
            }
            else
            {
                // In the fallback branch, txtOdbiorca2 is not set and keeps whatever the form
                // holds.
                frm.txtOdbiorca.Text = dok.nazwaKontrahent;
                frm.txtUlO.Text = dok.ulicaPelna;
                frm.txtKodPocztowyO.Text = dok.kodPocztowy;
                frm.txtMiastoO.Text = dok.miasto;
            }
            frm.MdiParent = mDanePodstawowe._MDI;
            frm.Show();
        }

        /// <summary>
        /// Returns the id of the document type with the given abbreviation, or 0 when none matches.
        /// The type list is loaded on first use: the call on the unset field throws, and the catch
        /// loads the list.
        /// </summary>
        public int JakiTyp(string typ)
        {
            int result = 0;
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
            // Walks the records until czyPoczatek reports that the cursor is back at the start, so
            // every type is checked once.
            while (typyDokumentow.czyPoczatek() != true)
            {
                // Compared with the ordinary string ==, which is case-sensitive, so "ofe" would
                // not match "OFE".
                if (typyDokumentow.Skrot == typ)
                {
                    result = typyDokumentow.id;
                    break;
                }
                typyDokumentow.nastepnyRekord();
            }
            return result;
        }

        /// <summary>
        /// Saves the window position, the widths of the visible columns in the "name:width;..."
        /// form that StylTabeli reads, and whether the button bar is collapsed.
        /// </summary>
        private void fListaOfert_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy ButtonSaver = new ObslugaFormy(this, nazwaFormy);
            ButtonSaver.ZapiszPozycji();

            // Only these twelve names are written; StylTabeli applies whichever names it finds in
            // the saved string.
            List<string> columns = new List<string>();

            columns.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            columns.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            columns.Add("colTermin:" + Grid.Columns["colTermin"].Width.ToString());
            columns.Add("colIndeks:" + Grid.Columns["colIndeks"].Width.ToString());
            columns.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width.ToString());
            columns.Add("colNip:" + Grid.Columns["colNip"].Width.ToString());
            columns.Add("colNetto:" + Grid.Columns["colNetto"].Width.ToString());
            columns.Add("colBrutto:" + Grid.Columns["colBrutto"].Width.ToString());
            columns.Add("colCzyDok:" + Grid.Columns["colCzyDok"].Width.ToString());
            columns.Add("colCzyDruk:" + Grid.Columns["colCzyDruk"].Width.ToString());
            columns.Add("colCzyEmail:" + Grid.Columns["colCzyEmail"].Width.ToString());
            columns.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", columns.ToArray()), mDanePodstawowe.idUzytkownik);

            // The bar counts as expanded when the panel is wider than 54 px scaled. At scale 1.5
            // the threshold is 81, so a 189 px panel saves 0 (expanded).
            int i = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                i = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > i)
            {
                // 0 means expanded, which is also what MinMax does for any argument other than 1.
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            // Reloads the parameters so later reads in this session see the values just saved.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// With min 1 the bar is collapsed to 54 px scaled and shows icons only. Otherwise it is
        /// 126 px scaled with captions that name the shortcut keys.
        /// </summary>
        private void MinMax(int min = 0)
        {
            float scaleFactor;
            if (min == 1)
            {
                btDodaj.Text = "";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";
                scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                // SplitterDistance sets the width of the fixed left panel that panelPrzyciski
                // fills, so the width tests elsewhere see this value. At scale 1.25 it is 67 px.
                spliter.SplitterDistance = (int)(54 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btWiecej.Text = "Więcej (F3)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";
                scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

                // At scale 1.25 this is 157 px, well above the collapse threshold of 67, so the
                // next toggle collapses the bar.
                spliter.SplitterDistance = (int)(126 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles the bar, using the same width threshold as FormClosed.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int i = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                i = (int)(54 * scaleFactor);
            }
            // A bar wider than the threshold counts as expanded, so the click collapses it;
            // otherwise the click expands it.
            if (panelPrzyciski.Width > i)
            {
                MinMax(1);
            }
            else
            {
                MinMax();
            }
        }

        /// <summary>
        /// The pressed-state icon follows the current bar state, so it matches the icon that
        /// MouseUp restores.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int i = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                i = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > i)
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
            int i = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                i = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > i)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// Refilters with the current search text.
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
        /// Saves the new period before reloading, so the choice survives a restart even if the
        /// reload fails.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!czyMoznaSzukaj)
                return;
            ZapiszOkresyDoParametrow();
            NoweDane();
        }

        private void ZapiszOkresyDoParametrow()
        {
            // Stores SelectedValue, the ShortName of the chosen period, which
            // WczytanieOkresowDoComboBox reads back as an integer.
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Fills the status icons. Print and e-mail icons appear only for dates after 1980-01-01,
        /// so older placeholder dates count as "not done". The catch covers values that cannot be
        /// parsed as dates.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Each block tests the column name, so one call fills at most one of the four
                // image cells.
                if (e.RowIndex >= 0 && ((DataGridView)sender).Columns[e.ColumnIndex].Name == "colCzyDruk")
                {
                    // A resource bitmap is used directly here, while the other three columns go
                    // through ZmianaRozmiaruIkonyNaMala.
                    Bitmap bitmap = Resources.icon_small_print;
                    if (Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != System.DBNull.Value && (Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01")) && ((e.Value == DBNull.Value)))
                    {
                        // The icon goes only into the formatted value and the tooltip is stored on
                        // the cell. The table value stays DBNull, so the DBNull test still passes
                        // on the next repaint.
                        e.Value = bitmap;
                        ((DataGridView)sender).Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " + Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                    }
                }

                if (e.RowIndex >= 0 && ((DataGridView)sender).Columns[e.ColumnIndex].Name == "colCzyEmail")
                {
                    if (Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value != System.DBNull.Value && (Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString()) > Convert.ToDateTime("1980-01-01")) && ((e.Value == DBNull.Value)))
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_mail");
                        ((DataGridView)sender).Rows[e.RowIndex].Cells["colCzyEmail"].ToolTipText = "Wysłany " + Grid.Rows[e.RowIndex].Cells["colDataEmail"].Value.ToString();
                    }
                }
                if (e.RowIndex >= 0 && ((DataGridView)sender).Columns[e.ColumnIndex].Name == "colCzyDok")
                {
                    // Any non-empty datadok ("D" or "DD") means at least one linked document.
                    if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");
                    }
                }

                if (e.RowIndex >= 0 && ((DataGridView)sender).Columns[e.ColumnIndex].Name == "colCzyNota")
                {
                    // czynotatka is never DBNull: when notatka is NULL, notatka<>'' is unknown and
                    // the query's if or IIf yields ''. ToString can therefore be compared
                    // directly.
                    if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
                    }
                }
            }
            catch { }
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        private void mnuKonPodgladwydruku_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;

            wDokumentOferta frm = new wDokumentOferta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "oferty");
            frm.MdiParent = mDanePodstawowe._MDI;
            if (frm.Podglad())
            {
                frm.Show();
            }
        }

        /// <summary>
        /// Polls for changes made from other workstations, only with MySQL or in network mode, and
        /// never while archiving is running. The timer is stopped during the query so that ticks do
        /// not stack, then restarted.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    {
                        DateTime tmpDate;
                        // The query reads the newest aktualizacja over the Sprzedazowe type group,
                        // not the Oferty group that NoweDane lists. A change to any document in
                        // that group triggers a full reload of this list.
                        DataTable ds = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")  ", 0);
                        try
                        {
                            if (ds.Rows.Count > 0)
                            {
                                // A null maximum, as when no sales document exists, fails to
                                // convert. The catch then skips the reload.
                                tmpDate = Convert.ToDateTime(ds.Rows[0].ItemArray[0].ToString());
                                // For example, if the list was loaded at 10:00 and a document was
                                // updated at 10:05, the next tick reloads, and NoweDane restamps
                                // aktualnyCzas to the reload time.
                                if (aktualnyCzas < tmpDate)
                                {
                                    NoweDane();
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            timer1.Start();
        }

        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling pushes the next poll back by a full interval, which is 10 s here.
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Focus returns to the grid each time the window is activated, so typing goes straight
        /// into the search handler.
        /// </summary>
        private void fListaOfert_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow in the search box moves focus to the grid, so the user can step through
            // the results.
            if (e.KeyCode == (Keys.Down))
            {
                e.Handled = true;
                Grid.Focus();
                return;
            }
        }

        private void mnuOferta_Click(object sender, EventArgs e)
        {
            DodajOferta();
        }

        /// <summary>
        /// Copies the current offer into a new offer. Only documents whose type is "OFE" are
        /// accepted.
        /// </summary>
        private void mnuOfertaNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("OFE"))
            {
                fDokument frmFDokument = new fDokument();
                frmFDokument.Wywolanie = 2;
                frmFDokument.Wywolanie_ofert = this;
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                // Dok_na_Dok receives the target abbreviation after Odpal has loaded the source.
                // Copying an offer into an offer sets no DOKzDOKZ, unlike the conversions to other
                // types.
                frmFDokument.Dok_na_Dok("OFE");
                frmFDokument.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
            }
        }

        /// <summary>
        /// Creates an invoice from an offer. DOKzDOKZ holds the source id, which records what the
        /// new document was created from.
        /// </summary>
        private void menuFakturaVatNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            // The type check reads the typ of the loaded document, not the grid's colTyp cell.
            if (dok.typ == JakiTyp("OFE"))
            {
                fDokument frmFDokument = new fDokument();
                // Wywolanie 0 with no Wywolanie_ofert, so the new invoice editor holds no
                // reference back to this list.
                frmFDokument.Wywolanie = 0;
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                frmFDokument.Dok_na_FV(0);
                frmFDokument.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                frmFDokument.Focus();
                // This branch runs only when the "OFE" and "PAR" type ids are the same, because
                // the outer condition already requires "OFE".
                if (dok.typ == JakiTyp("PAR"))
                {
                    frmFDokument.WybierzKontrahenta();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. ");
            }
        }

        private void menuProformaNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("OFE"))
            {
                fDokument frmFDokument = new fDokument();
                // The proforma editor gets neither Wywolanie nor Wywolanie_ofert, so those keep
                // the editor's own defaults.
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                frmFDokument.Dok_na_Dok("FPV");
                frmFDokument.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                frmFDokument.Focus();
                if (dok.typ == JakiTyp("FPV"))
                {
                    frmFDokument.WybierzKontrahenta();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. ");
            }
        }

        private void mnuZamowienienaPostawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("OFE"))
            {
                fDokument frmFDokument = new fDokument();
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                frmFDokument.Dok_na_Dok("ZAM");
                frmFDokument.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                frmFDokument.Focus();
                if (dok.typ == JakiTyp("PAR"))
                {
                    frmFDokument.WybierzKontrahenta();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. ");
            }
        }

        /// <summary>
        /// Shows the note in a modal dialog and writes it back only when the dialog reports that it
        /// was saved.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            fNotatka frm = new fNotatka();
            // The dialog receives the current note text and the document number as its title.
            frm.Notatka = dok.notatka;
            frm.Tytul = dok.nazwa;
            frm.ShowDialog();
            if (frm.Zapisane)
            {
                // The note is saved by id only. The grid's czynotatka flag is not reloaded here,
                // so the note icon changes on the next NoweDane.
                dok.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), frm.Notatka);
            }
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // OFW is the currency offer abbreviation; F2 and mnuOferta use OFE.
            DodajDokument("OFW");
        }

        /// <summary>
        /// The currency offer actions accept only documents whose type is "OFW".
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("OFW"))
            {
                fDokument frmFDokument = new fDokument();
                frmFDokument.Wywolanie = 2;
                frmFDokument.Wywolanie_ofert = this;
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                frmFDokument.Dok_na_Dok("OFW");
                frmFDokument.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
            }
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("OFW"))
            {
                fDokument frmFDokument = new fDokument();
                frmFDokument.Wywolanie = 2;
                frmFDokument.Wywolanie_ofert = this;
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                // Target FVW. DOKzDOKZ is set after the conversion, to the source offer's id
                // string.
                frmFDokument.Dok_na_Dok("FVW");
                frmFDokument.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                frmFDokument.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
            }
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("OFW"))
            {
                fDokument frmFDokument = new fDokument();
                frmFDokument.Wywolanie = 2;
                frmFDokument.Wywolanie_ofert = this;
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                // Target WDT, with the same steps as menuItem4_Click.
                frmFDokument.Dok_na_Dok("WDT");
                frmFDokument.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                frmFDokument.Focus();
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu.");
            }
        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sizes the grid to fill the splitter's right panel. At scale 1 with a 857 px splitter and
        /// a 126 px bar the width is 857 - 126 - 21 = 710, the designer width. When scaled, the
        /// height also leaves 50 px scaled for the search row.
        /// </summary>
        private void fListaOfert_Paint(object sender, PaintEventArgs e)
        {
            var scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                // Example at scale 1.5: a 1200 px splitter with a 189 px bar gives a width of 1200
                // - 189 - 31 = 980. A 690 px height leaves 690 - 75 = 615. The unscaled branch
                // keeps the height, which the grid's anchoring already tracks.
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor), spliter.Size.Height - (int)(50 * scaleFactor));
            }
            else Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21, Grid.Size.Height);
        }

        private void mnuWznapodstawie_Click(object sender, EventArgs e)
        {
            WZnapodstawie();
        }

        /// <summary>
        /// Creates a WZ from the current document without checking its type, unlike the other "from
        /// document" actions.
        /// </summary>
        private void WZnapodstawie()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            fDokument frmFDokument = new fDokument();
            frmFDokument.Wywolanie = 2;
            frmFDokument.Wywolanie_ofert = this;
            frmFDokument.MdiParent = mDanePodstawowe._MDI;
            frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            frmFDokument.Show();
            frmFDokument.Odpal();
            frmFDokument.Dok_na_Dok("WZ");
            frmFDokument.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
            frmFDokument.Focus();
        }

        private void mnuParNapostawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            if (dok.typ == JakiTyp("OFE"))
            {
                fDokument frmFDokument = new fDokument();
                frmFDokument.MdiParent = mDanePodstawowe._MDI;
                frmFDokument.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                frmFDokument.Show();
                frmFDokument.Odpal();
                frmFDokument.Dok_na_Dok("PAR");
                frmFDokument.DOKzDOKZ = Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString();
                frmFDokument.Focus();
                if (dok.typ == JakiTyp("PAR"))
                {
                    frmFDokument.WybierzKontrahenta();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. ");
            }
        }

        private void WczytanieOkresowDoComboBox()
        {
            // ListaPrzedzialow supplies items shown by LongName and valued by ShortName. NoweDane
            // passes that value through Convert.ToInt32, so each ShortName must hold a number.
            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            // SelectedValue returns ShortName, which ZapiszOkresyDoParametrow stores. A stored 3
            // is turned back into "3" to select the matching item.
            cbOkresy.ValueMember = "ShortName";
            // Restores the saved period when it is a positive number. Otherwise the first period
            // in the list is selected.
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
            else
                cbOkresy.SelectedIndex = 0;
        }

        /// <summary>
        /// Header tooltips describe the icon columns. Row tooltips load the note text and the list
        /// of linked documents only when the mouse hovers, instead of during the load.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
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
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
            {
                if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                    e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }

            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
            {
                if (Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != System.DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
                    e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
        }

        /// <summary>
        /// Builds text such as "Wygenerował: \nFV 1\nUtworzony z: \nZAM 3". Each part is left out
        /// when it is empty.
        /// </summary>
        private string jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            string wgenerowaneDokumenty = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
            string utworzonePodstawionePass = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);
            string dokumentyo = (wgenerowaneDokumenty != "") ? $"Wygenerował: \n{wgenerowaneDokumenty}" : "";
            // With only a source, the result is "Utworzony z: \n..." with no leading line break.
            // With neither part, the tooltip text stays empty.
            if (utworzonePodstawionePass != "") dokumentyo += ((dokumentyo != "") ? "\n" : "") + $"Utworzony z: \n{utworzonePodstawionePass}";
            return dokumentyo;
        }

        /// <summary>
        /// Loads the whole document by id just to return its note text, once per tooltip request.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            // Id 0 returns an empty tooltip without querying.
            if (idDok == 0)
                return "";
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(idDok);
            return dok.notatka;
        }

        /// <summary>
        /// After sorting, the current cell moves back to the row remembered on the last key or
        /// mouse release. Cells[1] is used because column 0 (colId) is hidden.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            // Sorting reorders the bound rows, so the remembered id is searched among the rows as
            // they now stand. An id of 0, or one that is not visible, matches nothing, and the
            // current cell stays where sorting left it.
            foreach (DataGridViewRow r in Grid.Rows)
            {
                if (Convert.ToInt32(r.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = r.Cells[1];
                    break;
                }
            }
        }

        /// <summary>
        /// KeyUp and MouseUp keep zaznaczonyIdPrzedSortowaniem in step with the current row, which
        /// is what Grid_Sorted returns to.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            // A row with id 0 never overwrites the remembered id, so the last real document is
            // kept.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
        }

        /// <summary>
        /// Draws icons in place of text in the headers of the four status columns, whose header
        /// text is empty.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the background is painted before the icon, and Handled skips the default header
            // painting, so these headers show neither text nor a sort glyph.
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

        /// <summary>
        /// The components container holds both timers, the three context menus and the tooltip, so
        /// disposing it also stops the timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-pane layout: the fixed button panel on the left, and the search box,
        /// period combo, reload button and grid on the right. It also wires every handler: the
        /// grid's KeyDown and KeyPress use the form's own handlers, the form's Click opens the
        /// print menu through btDrukuj_Click, and Closed calls fListaOfert_FormClosed with null
        /// event arguments, which that handler never reads. Both timers use 10000 ms and start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaOfert));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.menuOplac = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuKonPodgladwydruku = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
            this.btUsun = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btWiecej = new System.Windows.Forms.Button();
            this.menuDokumenty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOferta = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOfertaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOfertaWalutowa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOferaWalutowaNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFakturaVatNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProformaNaPodst = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParNapostawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZamowienienaPostawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFakturaWalutowanapodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWdtNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasekWZ = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWznapodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.btMinMax = new System.Windows.Forms.Button();
            this.btReload = new System.Windows.Forms.Button();
            this.menuWydruki = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPodglad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujDokument = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukowanieSeryjne = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujOK = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKopia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDoPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWyslij = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNadruknakoperte = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKopertySer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNadanie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEtykieta = new System.Windows.Forms.ToolStripMenuItem();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.DataView1 = new System.Data.DataView();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.spliter = new System.Windows.Forms.SplitContainer();
            this.cbOkresy = new System.Windows.Forms.ComboBox();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyDok = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyDruk = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyEmail = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataDruk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldataDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuOplac.SuspendLayout();
            this.menuDokumenty.SuspendLayout();
            this.menuWydruki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("btDrukuj.Image")));
            this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDrukuj.Location = new System.Drawing.Point(3, 207);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(120, 45);
            this.btDrukuj.TabIndex = 15;
            this.btDrukuj.Text = "Wydruki (F12)";
            this.btDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDrukuj, "Wyduki zestawień");
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            this.btDrukuj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseDown);
            this.btDrukuj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDrukuj_MouseUp);
            // 
            // btEdycja
            // 
            this.btEdycja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btEdycja.Image = ((System.Drawing.Image)(resources.GetObject("btEdycja.Image")));
            this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEdycja.Location = new System.Drawing.Point(3, 105);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new System.Drawing.Size(120, 45);
            this.btEdycja.TabIndex = 14;
            this.btEdycja.Text = "Edytuj (F4)";
            this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj dokument");
            this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
            this.btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseDown);
            this.btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseUp);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btDodaj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
            this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDodaj.Location = new System.Drawing.Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(120, 45);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy dokument");
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseDown);
            this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseUp);
            // 
            // menuOplac
            // 
            this.menuOplac.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKonPodgladwydruku,
            this.mnuNotatka});
            this.menuOplac.Name = "menuOplac";
            this.menuOplac.Size = new System.Drawing.Size(212, 48);
            // 
            // mnuKonPodgladwydruku
            // 
            this.mnuKonPodgladwydruku.Name = "mnuKonPodgladwydruku";
            this.mnuKonPodgladwydruku.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuKonPodgladwydruku.Size = new System.Drawing.Size(211, 22);
            this.mnuKonPodgladwydruku.Text = "Podgląd wydruku ";
            this.mnuKonPodgladwydruku.Click += new System.EventHandler(this.mnuKonPodgladwydruku_Click);
            // 
            // mnuNotatka
            // 
            this.mnuNotatka.Name = "mnuNotatka";
            this.mnuNotatka.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNotatka.Size = new System.Drawing.Size(211, 22);
            this.mnuNotatka.Text = "Notatka ";
            this.mnuNotatka.Click += new System.EventHandler(this.mnuNotatka_Click);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
            this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUsun.Location = new System.Drawing.Point(3, 156);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(120, 45);
            this.btUsun.TabIndex = 13;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany dokument");
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
            // 
            // btWiecej
            // 
            this.btWiecej.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btWiecej.ContextMenuStrip = this.menuDokumenty;
            this.btWiecej.Image = ((System.Drawing.Image)(resources.GetObject("btWiecej.Image")));
            this.btWiecej.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btWiecej.Location = new System.Drawing.Point(3, 54);
            this.btWiecej.Name = "btWiecej";
            this.btWiecej.Size = new System.Drawing.Size(120, 45);
            this.btWiecej.TabIndex = 18;
            this.btWiecej.Text = "Więcej (F3)";
            this.btWiecej.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btWiecej, "Dodaj inne dokumenty");
            this.btWiecej.Click += new System.EventHandler(this.btWiecej_Click);
            this.btWiecej.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseDown);
            this.btWiecej.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseUp);
            // 
            // menuDokumenty
            // 
            this.menuDokumenty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOferta,
            this.mnuOfertaNaPodstawie,
            this.mnuOfertaWalutowa,
            this.mnuOferaWalutowaNaPodstawie,
            this.menuItem1,
            this.menuFakturaVatNaPodstawie,
            this.menuProformaNaPodst,
            this.mnuParNapostawie,
            this.mnuZamowienienaPostawie,
            this.mnuFakturaWalutowanapodstawie,
            this.mnuWdtNaPodstawie,
            this.mnuPasekWZ,
            this.mnuWznapodstawie});
            this.menuDokumenty.Name = "menuDokumenty";
            this.menuDokumenty.Size = new System.Drawing.Size(241, 258);
            // 
            // mnuOferta
            // 
            this.mnuOferta.Name = "mnuOferta";
            this.mnuOferta.Size = new System.Drawing.Size(240, 22);
            this.mnuOferta.Text = "Oferta";
            this.mnuOferta.Click += new System.EventHandler(this.mnuOferta_Click);
            // 
            // mnuOfertaNaPodstawie
            // 
            this.mnuOfertaNaPodstawie.Name = "mnuOfertaNaPodstawie";
            this.mnuOfertaNaPodstawie.Size = new System.Drawing.Size(240, 22);
            this.mnuOfertaNaPodstawie.Text = "Oferta na podstawie";
            this.mnuOfertaNaPodstawie.Click += new System.EventHandler(this.mnuOfertaNaPodstawie_Click);
            // 
            // mnuOfertaWalutowa
            // 
            this.mnuOfertaWalutowa.Name = "mnuOfertaWalutowa";
            this.mnuOfertaWalutowa.Size = new System.Drawing.Size(240, 22);
            this.mnuOfertaWalutowa.Text = "Oferta walutowa";
            this.mnuOfertaWalutowa.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // mnuOferaWalutowaNaPodstawie
            // 
            this.mnuOferaWalutowaNaPodstawie.Name = "mnuOferaWalutowaNaPodstawie";
            this.mnuOferaWalutowaNaPodstawie.Size = new System.Drawing.Size(240, 22);
            this.mnuOferaWalutowaNaPodstawie.Text = "Oferta walutowa na podstawie";
            this.mnuOferaWalutowaNaPodstawie.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(237, 6);
            // 
            // menuFakturaVatNaPodstawie
            // 
            this.menuFakturaVatNaPodstawie.Name = "menuFakturaVatNaPodstawie";
            this.menuFakturaVatNaPodstawie.Size = new System.Drawing.Size(240, 22);
            this.menuFakturaVatNaPodstawie.Text = "Faktura na podstawie";
            this.menuFakturaVatNaPodstawie.Click += new System.EventHandler(this.menuFakturaVatNaPodstawie_Click);
            // 
            // menuProformaNaPodst
            // 
            this.menuProformaNaPodst.Name = "menuProformaNaPodst";
            this.menuProformaNaPodst.Size = new System.Drawing.Size(240, 22);
            this.menuProformaNaPodst.Text = "Proforma na podstawie";
            this.menuProformaNaPodst.Click += new System.EventHandler(this.menuProformaNaPodstawie_Click);
            // 
            // mnuParNapostawie
            // 
            this.mnuParNapostawie.Name = "mnuParNapostawie";
            this.mnuParNapostawie.Size = new System.Drawing.Size(240, 22);
            this.mnuParNapostawie.Text = "Paragon na podstawie";
            this.mnuParNapostawie.Click += new System.EventHandler(this.mnuParNapostawie_Click);
            // 
            // mnuZamowienienaPostawie
            // 
            this.mnuZamowienienaPostawie.Name = "mnuZamowienienaPostawie";
            this.mnuZamowienienaPostawie.Size = new System.Drawing.Size(240, 22);
            this.mnuZamowienienaPostawie.Text = "Zamówienie na podstawie";
            this.mnuZamowienienaPostawie.Click += new System.EventHandler(this.mnuZamowienienaPostawie_Click);
            // 
            // mnuFakturaWalutowanapodstawie
            // 
            this.mnuFakturaWalutowanapodstawie.Name = "mnuFakturaWalutowanapodstawie";
            this.mnuFakturaWalutowanapodstawie.Size = new System.Drawing.Size(240, 22);
            this.mnuFakturaWalutowanapodstawie.Text = "Faktura walutowa na podstawie";
            this.mnuFakturaWalutowanapodstawie.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // mnuWdtNaPodstawie
            // 
            this.mnuWdtNaPodstawie.Name = "mnuWdtNaPodstawie";
            this.mnuWdtNaPodstawie.Size = new System.Drawing.Size(240, 22);
            this.mnuWdtNaPodstawie.Text = "WDT na podstawie";
            this.mnuWdtNaPodstawie.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // mnuPasekWZ
            // 
            this.mnuPasekWZ.Name = "mnuPasekWZ";
            this.mnuPasekWZ.Size = new System.Drawing.Size(237, 6);
            this.mnuPasekWZ.Visible = false;
            // 
            // mnuWznapodstawie
            // 
            this.mnuWznapodstawie.Name = "mnuWznapodstawie";
            this.mnuWznapodstawie.Size = new System.Drawing.Size(240, 22);
            this.mnuWznapodstawie.Text = "WZ na podstawie";
            this.mnuWznapodstawie.Visible = false;
            this.mnuWznapodstawie.Click += new System.EventHandler(this.mnuWznapodstawie_Click);
            // 
            // btMinMax
            // 
            this.btMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btMinMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMinMax.BackgroundImage")));
            this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btMinMax.Location = new System.Drawing.Point(96, 435);
            this.btMinMax.Name = "btMinMax";
            this.btMinMax.Size = new System.Drawing.Size(27, 23);
            this.btMinMax.TabIndex = 22;
            this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            this.btMinMax.UseVisualStyleBackColor = true;
            this.btMinMax.Click += new System.EventHandler(this.btMinMax_Click);
            this.btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseDown);
            this.btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btMinMax_MouseUp);
            // 
            // btReload
            // 
            this.btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
            this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btReload.Location = new System.Drawing.Point(436, 10);
            this.btReload.Name = "btReload";
            this.btReload.Size = new System.Drawing.Size(22, 23);
            this.btReload.TabIndex = 33;
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
            // 
            // menuWydruki
            // 
            this.menuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPodglad,
            this.mnuDrukujDokument,
            this.mnuDrukowanieSeryjne,
            this.mnuDrukujOK,
            this.menuKopia,
            this.mnuDoPdf,
            this.mnuWyslij,
            this.MenuItem21,
            this.mnuNadruknakoperte,
            this.mnuKopertySer,
            this.mnuNadanie,
            this.mnuEtykieta});
            this.menuWydruki.Name = "menuWydruki";
            this.menuWydruki.Size = new System.Drawing.Size(253, 252);
            // 
            // mnuPodglad
            // 
            this.mnuPodglad.Name = "mnuPodglad";
            this.mnuPodglad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuPodglad.Size = new System.Drawing.Size(252, 22);
            this.mnuPodglad.Text = "Podgląd wydruku";
            this.mnuPodglad.Click += new System.EventHandler(this.mnuPodglad_Click);
            // 
            // mnuDrukujDokument
            // 
            this.mnuDrukujDokument.Name = "mnuDrukujDokument";
            this.mnuDrukujDokument.Size = new System.Drawing.Size(252, 22);
            this.mnuDrukujDokument.Text = "Drukuj dokument";
            this.mnuDrukujDokument.Click += new System.EventHandler(this.mnuDrukujDokument_Click);
            // 
            // mnuDrukowanieSeryjne
            // 
            this.mnuDrukowanieSeryjne.Enabled = false;
            this.mnuDrukowanieSeryjne.Name = "mnuDrukowanieSeryjne";
            this.mnuDrukowanieSeryjne.Size = new System.Drawing.Size(252, 22);
            this.mnuDrukowanieSeryjne.Text = "Drukowanie seryjne";
            this.mnuDrukowanieSeryjne.Click += new System.EventHandler(this.mnuDrukSer_Click);
            // 
            // mnuDrukujOK
            // 
            this.mnuDrukujOK.Name = "mnuDrukujOK";
            this.mnuDrukujOK.Size = new System.Drawing.Size(252, 22);
            this.mnuDrukujOK.Text = "Drukuj dokument (Orginał/Kopia)";
            this.mnuDrukujOK.Visible = false;
            this.mnuDrukujOK.Click += new System.EventHandler(this.mnuDrukujOK_Click);
            // 
            // menuKopia
            // 
            this.menuKopia.Name = "menuKopia";
            this.menuKopia.Size = new System.Drawing.Size(252, 22);
            this.menuKopia.Text = "Drukuj dokument (Kopia)";
            this.menuKopia.Visible = false;
            this.menuKopia.Click += new System.EventHandler(this.menuKopia_Click);
            // 
            // mnuDoPdf
            // 
            this.mnuDoPdf.Enabled = false;
            this.mnuDoPdf.Name = "mnuDoPdf";
            this.mnuDoPdf.Size = new System.Drawing.Size(252, 22);
            this.mnuDoPdf.Text = "Zapisz dokument (pdf)";
            this.mnuDoPdf.Click += new System.EventHandler(this.mnuDoPdf_Click);
            // 
            // mnuWyslij
            // 
            this.mnuWyslij.Enabled = false;
            this.mnuWyslij.Name = "mnuWyslij";
            this.mnuWyslij.Size = new System.Drawing.Size(252, 22);
            this.mnuWyslij.Text = "Wyślij dokument przez e-mail";
            this.mnuWyslij.Click += new System.EventHandler(this.mnuWyslij_Click);
            // 
            // MenuItem21
            // 
            this.MenuItem21.Name = "MenuItem21";
            this.MenuItem21.Size = new System.Drawing.Size(249, 6);
            // 
            // mnuNadruknakoperte
            // 
            this.mnuNadruknakoperte.Name = "mnuNadruknakoperte";
            this.mnuNadruknakoperte.Size = new System.Drawing.Size(252, 22);
            this.mnuNadruknakoperte.Text = "Nadruk na kopertę";
            this.mnuNadruknakoperte.Click += new System.EventHandler(this.mnuNadruknakoperte_Click);
            // 
            // mnuKopertySer
            // 
            this.mnuKopertySer.Enabled = false;
            this.mnuKopertySer.Name = "mnuKopertySer";
            this.mnuKopertySer.Size = new System.Drawing.Size(252, 22);
            this.mnuKopertySer.Text = "Nadruk na koperty seryjny";
            this.mnuKopertySer.Click += new System.EventHandler(this.mnuKopertySer_Click);
            // 
            // mnuNadanie
            // 
            this.mnuNadanie.Enabled = false;
            this.mnuNadanie.Name = "mnuNadanie";
            this.mnuNadanie.Size = new System.Drawing.Size(252, 22);
            this.mnuNadanie.Text = "Wydruk potwierdzenia nadania ";
            this.mnuNadanie.Click += new System.EventHandler(this.mnuNadanie_Click);
            // 
            // mnuEtykieta
            // 
            this.mnuEtykieta.Enabled = false;
            this.mnuEtykieta.Name = "mnuEtykieta";
            this.mnuEtykieta.Size = new System.Drawing.Size(252, 22);
            this.mnuEtykieta.Text = "Wydruk etykiety adresowej";
            this.mnuEtykieta.Click += new System.EventHandler(this.mnuEtykieta_Click);
            // 
            // czas
            // 
            this.czas.Interval = 10000;
            this.czas.Tick += new System.EventHandler(this.czas_Tick);
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new System.Drawing.Point(55, 12);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new System.Drawing.Size(213, 20);
            this.lbSzukaj.TabIndex = 19;
            this.lbSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(5, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(44, 16);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "Szukaj";
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btMinMax);
            this.panelPrzyciski.Controls.Add(this.btDrukuj);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Controls.Add(this.btWiecej);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
            this.panelPrzyciski.TabIndex = 23;
            // 
            // spliter
            // 
            this.spliter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spliter.IsSplitterFixed = true;
            this.spliter.Location = new System.Drawing.Point(0, 0);
            this.spliter.Name = "spliter";
            // 
            // spliter.Panel1
            // 
            this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
            // 
            // spliter.Panel2
            // 
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.cbOkresy);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Size = new System.Drawing.Size(857, 461);
            this.spliter.SplitterDistance = 126;
            this.spliter.SplitterWidth = 1;
            this.spliter.TabIndex = 24;
            // 
            // cbOkresy
            // 
            this.cbOkresy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOkresy.FormattingEnabled = true;
            this.cbOkresy.Location = new System.Drawing.Point(274, 11);
            this.cbOkresy.Name = "cbOkresy";
            this.cbOkresy.Size = new System.Drawing.Size(156, 21);
            this.cbOkresy.TabIndex = 30;
            this.cbOkresy.SelectedIndexChanged += new System.EventHandler(this.cbOkresy_SelectedIndexChanged);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colCzyDok,
            this.colCzyDruk,
            this.colCzyEmail,
            this.colCzyNota,
            this.colData,
            this.colTermin,
            this.colIndeks,
            this.colKontrahent,
            this.colNip,
            this.colNetto,
            this.colPesel,
            this.colBrutto,
            this.colTyp,
            this.colDataDruk,
            this.colDataEmail,
            this.coldataDok,
            this.colCzyNotatka});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(8, 38);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowCellErrors = false;
            this.Grid.ShowEditingIcon = false;
            this.Grid.ShowRowErrors = false;
            this.Grid.Size = new System.Drawing.Size(710, 411);
            this.Grid.TabIndex = 0;
            this.Grid.VirtualMode = true;
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
            this.Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.Grid_CellToolTipTextNeeded);
            this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaOfert_KeyDown);
            this.Grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaOfert_KeyPress);
            this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
            this.Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "id";
            this.colId.MinimumWidth = 2;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 2;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Numer";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            // 
            // colCzyDok
            // 
            this.colCzyDok.DataPropertyName = "czydok";
            this.colCzyDok.HeaderText = "";
            this.colCzyDok.Name = "colCzyDok";
            this.colCzyDok.ReadOnly = true;
            this.colCzyDok.Width = 20;
            // 
            // colCzyDruk
            // 
            this.colCzyDruk.DataPropertyName = "czydruk";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "null";
            this.colCzyDruk.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCzyDruk.HeaderText = "";
            this.colCzyDruk.Name = "colCzyDruk";
            this.colCzyDruk.ReadOnly = true;
            this.colCzyDruk.Width = 20;
            // 
            // colCzyEmail
            // 
            this.colCzyEmail.DataPropertyName = "czyemail";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = "null";
            this.colCzyEmail.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCzyEmail.HeaderText = "";
            this.colCzyEmail.Name = "colCzyEmail";
            this.colCzyEmail.ReadOnly = true;
            this.colCzyEmail.Width = 20;
            // 
            // colCzyNota
            // 
            this.colCzyNota.DataPropertyName = "czynota";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            this.colCzyNota.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCzyNota.HeaderText = "";
            this.colCzyNota.Name = "colCzyNota";
            this.colCzyNota.ReadOnly = true;
            this.colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCzyNota.Width = 20;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 70;
            // 
            // colTermin
            // 
            this.colTermin.DataPropertyName = "termin";
            this.colTermin.HeaderText = "Ważna do";
            this.colTermin.Name = "colTermin";
            this.colTermin.ReadOnly = true;
            this.colTermin.Width = 70;
            // 
            // colIndeks
            // 
            this.colIndeks.DataPropertyName = "indeks";
            this.colIndeks.HeaderText = "Kod";
            this.colIndeks.Name = "colIndeks";
            this.colIndeks.ReadOnly = true;
            // 
            // colKontrahent
            // 
            this.colKontrahent.DataPropertyName = "kontrahent";
            this.colKontrahent.HeaderText = "Kontrahent";
            this.colKontrahent.Name = "colKontrahent";
            this.colKontrahent.ReadOnly = true;
            this.colKontrahent.Width = 200;
            // 
            // colNip
            // 
            this.colNip.DataPropertyName = "nip";
            this.colNip.HeaderText = "NIP";
            this.colNip.Name = "colNip";
            this.colNip.ReadOnly = true;
            this.colNip.Width = 80;
            // 
            // colNetto
            // 
            this.colNetto.DataPropertyName = "netto";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.colNetto.DefaultCellStyle = dataGridViewCellStyle5;
            this.colNetto.HeaderText = "Netto";
            this.colNetto.Name = "colNetto";
            this.colNetto.ReadOnly = true;
            this.colNetto.Width = 80;
            // 
            // colPesel
            // 
            this.colPesel.DataPropertyName = "pesel";
            this.colPesel.HeaderText = "PESEL";
            this.colPesel.Name = "colPesel";
            this.colPesel.ReadOnly = true;
            this.colPesel.Visible = false;
            // 
            // colBrutto
            // 
            this.colBrutto.DataPropertyName = "brutto";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.colBrutto.DefaultCellStyle = dataGridViewCellStyle6;
            this.colBrutto.HeaderText = "Brutto";
            this.colBrutto.Name = "colBrutto";
            this.colBrutto.ReadOnly = true;
            this.colBrutto.Width = 80;
            // 
            // colTyp
            // 
            this.colTyp.DataPropertyName = "typ";
            this.colTyp.HeaderText = "typ";
            this.colTyp.Name = "colTyp";
            this.colTyp.ReadOnly = true;
            this.colTyp.Visible = false;
            // 
            // colDataDruk
            // 
            this.colDataDruk.DataPropertyName = "datadruk";
            this.colDataDruk.HeaderText = "datadruk";
            this.colDataDruk.MinimumWidth = 2;
            this.colDataDruk.Name = "colDataDruk";
            this.colDataDruk.ReadOnly = true;
            this.colDataDruk.Visible = false;
            this.colDataDruk.Width = 2;
            // 
            // colDataEmail
            // 
            this.colDataEmail.DataPropertyName = "dataemail";
            this.colDataEmail.HeaderText = "dataemail";
            this.colDataEmail.MinimumWidth = 2;
            this.colDataEmail.Name = "colDataEmail";
            this.colDataEmail.ReadOnly = true;
            this.colDataEmail.Visible = false;
            this.colDataEmail.Width = 2;
            // 
            // coldataDok
            // 
            this.coldataDok.DataPropertyName = "datadok";
            this.coldataDok.HeaderText = "datadok";
            this.coldataDok.MinimumWidth = 2;
            this.coldataDok.Name = "coldataDok";
            this.coldataDok.ReadOnly = true;
            this.coldataDok.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.coldataDok.Width = 5;
            // 
            // colCzyNotatka
            // 
            this.colCzyNotatka.DataPropertyName = "czynotatka";
            this.colCzyNotatka.HeaderText = "";
            this.colCzyNotatka.Name = "colCzyNotatka";
            this.colCzyNotatka.ReadOnly = true;
            this.colCzyNotatka.Visible = false;
            // 
            // fListaOfert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(857, 461);
            this.Controls.Add(this.spliter);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaOfert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lista ofert";
            this.Activated += new System.EventHandler(this.fListaOfert_Activated);
            this.Closed += (s, e) => this.fListaOfert_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fListaOfert_Load);
            this.Click += new System.EventHandler(this.btDrukuj_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListaOfert_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaOfert_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaOfert_KeyPress);
            this.menuOplac.ResumeLayout(false);
            this.menuDokumenty.ResumeLayout(false);
            this.menuWydruki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container that Dispose releases, holding the timers, menus and tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolStripMenuItem mnuNadanie;
        internal System.Windows.Forms.Button btDrukuj;
        internal System.Windows.Forms.Button btEdycja;
        internal System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.Button btUsun;
        internal System.Windows.Forms.ToolStripMenuItem mnuDrukujDokument;
        internal System.Windows.Forms.ToolStripMenuItem mnuDrukujOK;
        /// <summary>
        /// Grid right-click menu with preview and note, shown only when PRO is 1.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip menuOplac;
        internal System.Windows.Forms.ToolStripMenuItem mnuDoPdf;
        /// <summary>
        /// One-shot search reset timer, enabled on each grid keystroke and disabled by its own
        /// tick.
        /// </summary>
        internal System.Windows.Forms.Timer czas;
        internal System.Windows.Forms.Button btWiecej;
        /// <summary>
        /// Add and convert menu, opened by btWiecej or F3. It is also btWiecej's context menu.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip menuDokumenty;
        internal System.Windows.Forms.ToolStripMenuItem mnuWyslij;
        internal System.Windows.Forms.ToolStripSeparator MenuItem21;
        internal System.Windows.Forms.ToolStripMenuItem mnuNadruknakoperte;
        /// <summary>
        /// Search box; its text is the only input to the row filter.
        /// </summary>
        internal System.Windows.Forms.TextBox lbSzukaj;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ToolStripMenuItem mnuEtykieta;
        internal System.Windows.Forms.ToolStripMenuItem mnuDrukowanieSeryjne;
        internal System.Windows.Forms.ToolStripMenuItem mnuKopertySer;
        internal System.Data.DataView DataView1;
        internal System.Windows.Forms.ToolStripMenuItem menuKopia;
        internal System.Windows.Forms.ToolStripMenuItem mnuPodglad;
        /// <summary>
        /// Print menu, opened by btDrukuj, F12 or a click on the form itself.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip menuWydruki;
        internal System.Windows.Forms.ToolTip ToolTip1;
        /// <summary>
        /// Fills spliter.Panel1. Its width is the bar state that btMinMax and FormClosed test.
        /// </summary>
        private System.Windows.Forms.Panel panelPrzyciski;
        /// <summary>
        /// Panel1 has a fixed width and a locked splitter; MinMax changes it only through
        /// SplitterDistance.
        /// </summary>
        private System.Windows.Forms.SplitContainer spliter;
        private System.Windows.Forms.Button btMinMax;
        /// <summary>
        /// Read-only, full-row-select grid bound to ds_dane. Every row action reads colId from its
        /// current row.
        /// </summary>
        private System.Windows.Forms.DataGridView Grid;
        /// <summary>
        /// Drop-down list of periods whose SelectedValue feeds the date condition of the query.
        /// </summary>
        private System.Windows.Forms.ComboBox cbOkresy;
        private System.Windows.Forms.Button btReload;
        private System.Windows.Forms.ToolStripMenuItem mnuKonPodgladwydruku;
        /// <summary>
        /// Change polling timer with a 10 s interval, first started by Szukaj.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem mnuOferta;
        private System.Windows.Forms.ToolStripMenuItem mnuOfertaNaPodstawie;
        private System.Windows.Forms.ToolStripSeparator menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuFakturaVatNaPodstawie;
        private System.Windows.Forms.ToolStripMenuItem mnuZamowienienaPostawie;
        private System.Windows.Forms.ToolStripMenuItem mnuNotatka;
        private System.Windows.Forms.ToolStripMenuItem mnuOfertaWalutowa;
        private System.Windows.Forms.ToolStripMenuItem mnuOferaWalutowaNaPodstawie;
        private System.Windows.Forms.ToolStripMenuItem mnuFakturaWalutowanapodstawie;
        private System.Windows.Forms.ToolStripMenuItem mnuWdtNaPodstawie;
        private System.Windows.Forms.ToolStripSeparator mnuPasekWZ;
        private System.Windows.Forms.ToolStripMenuItem mnuWznapodstawie;
        private System.Windows.Forms.ToolStripMenuItem menuProformaNaPodst;
        private System.Windows.Forms.ToolStripMenuItem mnuParNapostawie;
        /// <summary>
        /// Hidden id column, the key that every row action and every selection restore relies on.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        /// <summary>
        /// This column and the next three bind to the client-only image columns that NoweDane adds,
        /// and get their icons from Grid_CellFormatting.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn colCzyDok;
        private System.Windows.Forms.DataGridViewImageColumn colCzyDruk;
        private System.Windows.Forms.DataGridViewImageColumn colCzyEmail;
        private System.Windows.Forms.DataGridViewImageColumn colCzyNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndeks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNetto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataDruk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataEmail;
        /// <summary>
        /// Bound to datadok, which holds "", "D" or "DD". It stays visible at a fixed width of 5
        /// px.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn coldataDok;
        /// <summary>
        /// Hidden 'N' or '' note flag, read by CellFormatting and the tooltip handler.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colCzyNotatka;
    }
}
