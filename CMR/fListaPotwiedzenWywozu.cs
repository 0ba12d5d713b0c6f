/*
 * Lists the dok rows whose typ is in cTypDokZapytanieSelect.PotwierdzenieWywozu for the period
 * chosen in cbOkresy, and narrows them by typed text. It opens fPotwierdzenieWywozu to add or edit
 * a document, and wPotwierdzenieWywozu to preview, print or save one as PDF. NoweDane builds a new
 * DataTable from SQL, binds it to Grid and selects a document again. Szukaj then sets the view's
 * RowFilter and starts timer1, whose ticks compare the newest aktualizacja stamp of the
 * cTypDokZapytanieSelect.Sprzedazowe types with aktualnyCzas and call NoweDane when that stamp is
 * newer. Column widths, panel state, period and window position are stored per user under keys
 * built from nazwaFormy.
 */
using ZaldeVel.Class.Okresy;
using ZaldeVel.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// The document windows this list opens become MDI children of mDanePodstawowe._MDI and keep a
    /// reference back to it through Wywolanie_dok, which they can use to call Odswiez.
    /// </summary>
    internal class fListaPotwiedzenWywozu : Form
    {
        /// <summary>
        /// True while lbSzukaj has focus, set by its Enter and Leave handlers. While it is true,
        /// the KeyPress handler leaves the typed characters to the text box.
        /// </summary>
        private bool Sz;
        /// <summary>
        /// Replaced on every NoweDane. The grid shows this table's default view, which Szukaj
        /// filters, so F4 and F8 count all loaded rows here while Grid.Rows counts only the rows
        /// that pass the filter.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Moment the last load started. timer1_Tick reloads only when the database holds a later
        /// aktualizacja stamp.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Holds only the most recently opened document window; each add, edit or "na podstawie"
        /// action replaces it with a new instance.
        /// </summary>
        private fPotwierdzenieWywozu mPotwierdzenieWywozu;
        /// <summary>
        /// Stays false until the constructor has loaded the data once, so the SelectedIndexChanged
        /// events raised while the period list is filled are ignored.
        /// </summary>
        private bool czyMoznaSzukaj;

        /// <summary>
        /// Id of the row that was current on the last key or mouse release in the grid. It starts
        /// at 0, which matches no document, so a sort before any click reselects nothing.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;

        /// <summary>
        /// Search text typed while the grid has focus, kept equal to lbSzukaj.Text so that either
        /// input continues the other's text.
        /// </summary>
        private string mSzukana = "";

        /// <summary>
        /// Prefix of every per-user parameter key this form uses: "_columns", "minmax" and "okresy"
        /// are joined to it, and ObslugaFormy stores the window position under it.
        /// </summary>
        private static string nazwaFormy = "LPotW";

        private IContainer components;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        internal ToolStripMenuItem mnuDrukujDokument;
        internal ContextMenuStrip menuKontekstowe;
        internal ToolStripMenuItem mnuDoPdf;
        /// <summary>
        /// Ten-second timer that clears the typed search. It is restarted on each key press and
        /// disables itself after one tick.
        /// </summary>
        internal Timer czas;
        internal Button btWiecej;
        internal ContextMenuStrip menuDokumenty;
        internal TextBox lbSzukaj;
        internal Label Label1;
        internal DataView DataView1;
        internal ToolStripMenuItem mnuPodglad;
        internal ContextMenuStrip menuWydruki;
        internal ToolTip ToolTip1;
        private Panel panelPrzyciski;
        private SplitContainer spliter;
        private Button btMinMax;
        private DataGridView Grid;
        private ComboBox cbOkresy;
        private Button btReload;
        private ToolStripMenuItem mnuKonPodgladwydruku;
        /// <summary>
        /// Ten-second poll for changes in the database. Szukaj starts it, and clicks and scrolling
        /// restart its countdown.
        /// </summary>
        private Timer timer1;
        private ToolStripMenuItem mnuPotwierdzenieWydania;
        private ToolStripMenuItem mnuPotwierdzenieWydaniaNaPodstawie;
        private ToolStripMenuItem mnuNotatka;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewImageColumn colCzyDok;
        private DataGridViewImageColumn colCzyDruk;
        private DataGridViewImageColumn colCzyNota;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colKontrahent;
        private DataGridViewTextBoxColumn colNip;
        private DataGridViewTextBoxColumn colKraj;
        private DataGridViewTextBoxColumn colPrzyczyna;
        private DataGridViewTextBoxColumn colDataDruk;
        private DataGridViewTextBoxColumn colDataEmail;
        private DataGridViewTextBoxColumn coldataDok;
        private DataGridViewTextBoxColumn colCzyNotatka;

        /// <summary>
        /// The period list is filled before the first load because NoweDane reads its
        /// SelectedValue. The search flag is raised only afterwards, so selection changes made
        /// while the list is filled neither reload the data nor save the period. KeyPreview lets
        /// the form see F-keys and typed characters before the focused control does.
        /// </summary>
        internal fListaPotwiedzenWywozu()
        {
            // The wait cursor covers the designer setup and the first database query.
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            // Must run before NoweDane, because NoweDane converts cbOkresy.SelectedValue to an int
            // and would fail with no period selected.
            WczytanieOkresowDoComboBox();
            StylTabeli();
            NoweDane(GetCbOkresy());
            czyMoznaSzukaj = true;
            KeyPreview = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Every reload passes this combo box to NoweDane, so the selected period always comes from
        /// the form's own control.
        /// </summary>
        public ComboBox GetCbOkresy()
        {
            return cbOkresy;
        }

        /// <summary>
        /// Reloads the list for the period chosen in the given combo box. With idD above zero that
        /// document is selected afterwards. Otherwise the document selected before the reload is
        /// selected again, if it is still in the list.
        /// </summary>
        public void NoweDane(ComboBox cbOkresy, int idD = 0)
        {
            // Taken before the query runs. Later stamps are therefore compared with the moment
            // this load began, not with the moment it ended.
            aktualnyCzas = DateTime.Now;
            Cursor.Current = Cursors.WaitCursor;
            new OleDbDataAdapter();
            string strPrzedzial = "";
            // cOkresy is given the column name "wyst", and the condition it returns for the chosen
            // period is appended right after the typ filter. For the SQL to be valid, that text
            // must be empty or start with its own connector.
            cOkresy przedzialCzasowy = new cOkresy("wyst");
            strPrzedzial = przedzialCzasowy.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

            string s;
            // Two SQL dialects build the same columns. czynotatka is 'N' when the note is not
            // empty. nip joins the prefix and the number. datadok gets one 'D' for each direction
            // of a type-0 link in powiazanie: "DD" when the document is linked both ways, "D" for
            // one way, "" for none.
            if (mDanePodstawowe.MySql == 1)
            {
                // Newest documents come first: the list is ordered by wyst descending, and ties
                // are broken by id and then nr, both descending.
                s = "select  dok.id," +
                " nazwa, " +
                " datadruk, " +
                " dataemail, " +
                " if(notatka<>'','N','') as czynotatka, " +
                " wyst as data," +
                " nazwak as kontrahent, " +
                " concat(nip2,nip) as nip," +
                " kraj, " +
                " przyczyna," +
                " CONCAT (if(" +
                "   EXISTS (" +
                "   SELECT 1" +
                "   FROM powiazanie" +
                "   WHERE dok_id = dok.id and typ=0)" +
                " ,'D','')," +
                " if(" +
                "   EXISTS (" +
                "   SELECT 1" +
                "   FROM powiazanie" +
                "   WHERE dokz_id = dok.id and typz=0)" +
                " ,'D',''))" +
                " as datadok " +
                " from dok " +
                " where typ in (" + cTypDokZapytanieSelect.PotwierdzenieWywozu + ") " + strPrzedzial + "  " +
                " order by wyst desc, id desc,  nr desc  ";
            }
            else
            {
                // Access dialect of the same query: IIf replaces if, and & replaces concat.
                s = "select  dok.id," +
                " nazwa, " +
                " datadruk, " +
                "dataemail ,  " +
                "IIf([notatka]<>'','N','') as czynotatka, " +
                " wyst as data," +
                " nazwak as kontrahent, " +
                " nip2 & nip as nip," +
                " kraj, " +
                " przyczyna, " +
                " (IIf(" +
                "   EXISTS (" +
                "   SELECT 1" +
                "   FROM powiazanie" +
                "   WHERE dok_id = dok.id AND typ=0)" +
                " ,'D','') " +
                " & IIf(" +
                "   EXISTS (" +
                "   SELECT 1" +
                "   FROM powiazanie" +
                "   WHERE dokz_id = dok.id AND typz=0)" +
                " ,'D',''))" +
                " as datadok " +
                " from dok " +
                " where typ in (" + cTypDokZapytanieSelect.PotwierdzenieWywozu + ") " + strPrzedzial + "  " +
                " order by wyst desc, id desc,  nr desc  ";
            }
            // Each reload builds a new table. The three image columns are added empty here; icons
            // are chosen per cell in Grid_CellFormatting and are never stored in the table.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel(s);
            ds_dane.Columns.Add("czydok", typeof(Image));
            ds_dane.Columns.Add("czydruk", typeof(Image));
            ds_dane.Columns.Add("czynota", typeof(Image));
            // Id of the document to select after binding; 0 means none.
            int i = 0;

            // The id is taken before the grid is bound to the new table, because rebinding resets
            // the current row.
            if (idD > 0)
            {
                i = idD;
            }
            else
            {
                // On the first load there is no current row, so the lookup throws and i stays 0,
                // which means nothing is reselected.
                try
                {
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                    {
                        i = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    }
                }
                catch
                {

                }
            }

            // Binding builds the rows anew. Each grid column finds its data through
            // DataPropertyName, so the aliases in the query must match those names.
            Grid.DataSource = ds_dane;

            // Applies the search text to the new view and restarts the refresh timer.
            Szukaj();

            // Only rows that pass the current filter are searched. If the id was filtered out or
            // deleted, the grid keeps the first row.
            if (i > 0)
            {
                // RowCount is read after Szukaj, so it counts only the rows that pass the filter.
                int n = Grid.RowCount;
                for (int j = 0; j < n; j++)
                {
                    if (Convert.ToInt32(Grid.Rows[j].Cells["colId"].Value) == i)
                    {
                        // Binding selects the first row by itself. It is cleared so that only the
                        // found row stays selected.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[j].Selected = true;
                        Grid.CurrentCell = Grid.Rows[j].Cells["colNazwa"];
                        // Scrolls so that the found row is the first one visible, even when it was
                        // far down the list.
                        Grid.FirstDisplayedScrollingRowIndex = j;
                        break;
                    }
                }
            }


            (Grid.Columns["colCzyDruk"] as DataGridViewImageColumn).DefaultCellStyle.NullValue = null;
            (Grid.Columns["colCzyDok"] as DataGridViewImageColumn).DefaultCellStyle.NullValue = null;
            (Grid.Columns["colCzyNota"] as DataGridViewImageColumn).DefaultCellStyle.NullValue = null;
            // Before this call, NullValue on the three image columns is set to null. Cells that
            // stay DBNull then draw nothing, instead of the "null" text or the resource image the
            // designer gave colCzyDruk and colCzyNota.
            ZaldeVel.Class.DataGridViewExtensions.PusteObrazy(Grid);

            // The wait cursor is only reset here, so an exception earlier in this method leaves it
            // showing.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The form's own Click event is also wired here, so clicking an empty part of the form
        /// opens the print menu next to the form.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            // The menu appears 20 pixels left of the sender and 42 pixels below its top edge.
            // btWiecej, F3 and F12 use the same offset.
            Point position = new Point(-20, 42);
            menuWydruki.Show((Control)sender, position);
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// No ID is set, so the window is opened without a document id, unlike in EdytujC. Odpal is
        /// called only after Show and Focus. Any exception is ignored, which can leave a half-built
        /// window open.
        /// </summary>
        private void DodajC()
        {
            try
            {
                mPotwierdzenieWywozu = null;
                mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();
                mPotwierdzenieWywozu.Focus();
                mPotwierdzenieWywozu.Odpal();
            }
            catch
            {

            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Deletion goes through cDok: the current row's id is loaded first and then passed to
        /// Usun.
        /// </summary>
        private void UsunC()
        {
            // The same two guards come before every per-document action: an empty grid, and a
            // current row whose id is 0. In both cases nothing happens.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }

            // Nothing is deleted unless the user answers Yes.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") ==
                    DialogResult.Yes)
            {
                var powiazanie = new cDok();
                // Loads the document before deleting it. The list is reloaded only when Usun
                // reports success, so a failed delete leaves the rows as they were.
                powiazanie.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (powiazanie.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)) == true)
                    NoweDane(GetCbOkresy());
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Entry point for other windows; the edit window gets this list through Wywolanie_dok. idD
        /// selects the given document after the reload.
        /// </summary>
        public void Odswiez(int idD = 0)
        {
            NoweDane(GetCbOkresy(), idD);
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the current row's document in a new fPotwierdzenieWywozu. It has the same guards
        /// as the other per-document actions.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }

            // If any step throws, the whole opening sequence is repeated once in the outer catch.
            // That second attempt is not guarded, so an exception raised there reaches the caller.
            try
            {
                // The constructor gets a second try of its own before the outer retry is used.
                try
                {
                    mPotwierdzenieWywozu = null;
                    mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                }
                catch
                {
                    mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                }
                // The id is set before Show and Odpal, unlike in DodajC, where it is never set.
                mPotwierdzenieWywozu.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();
                mPotwierdzenieWywozu.Focus();
                mPotwierdzenieWywozu.Odpal();
            }
            catch
            {
                mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                mPotwierdzenieWywozu.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();
                mPotwierdzenieWywozu.Focus();
                mPotwierdzenieWywozu.Odpal();
            }
        }

        /// <summary>
        /// The print preview from the "Wydruki" menu. It does exactly what
        /// mnuKonPodgladwydruku_Click does from the context menu.
        /// </summary>
        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }

            // Preview opens a window only when Podglad returns true.
            wPotwierdzenieWywozu wWydWZ = new wPotwierdzenieWywozu(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "potw", false);
            wWydWZ.MdiParent = mDanePodstawowe._MDI;
            if (wWydWZ.Podglad())
            {
                wWydWZ.Show();
            }
        }

        /// <summary>
        /// Prints straight away. The wPotwierdzenieWywozu window is never shown; it is only the
        /// object that does the printing.
        /// </summary>
        private void mnuDrukujDokument_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }


            // "potw" and false are passed just as for preview and PDF, so all three outputs are
            // built with the same arguments.
            wPotwierdzenieWywozu wWydWZ = new wPotwierdzenieWywozu(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "potw", false);
            wWydWZ.MdiParent = mDanePodstawowe._MDI;
            wWydWZ.Drukuj();
        }

        /// <summary>
        /// The same text is matched as a substring against four columns joined by OR. Example: the
        /// text "123" keeps a row whose nip contains "123", even when nazwa, kontrahent and
        /// przyczyna do not.
        /// </summary>
        private void Szukaj()
        {
            try
            {
                // The typed text is placed inside a RowFilter expression. If setting the filter
                // fails, the exception is ignored and the previous filter stays in force.
                ds_dane.DefaultView.RowFilter = " (nazwa like '%" + lbSzukaj.Text + "%' or kontrahent like '%" + lbSzukaj.Text + "%' or nip like '%" + lbSzukaj.Text + "%' or przyczyna like '%" + lbSzukaj.Text + "%')";
            }
            catch
            {
            }
            // Runs even when the filter failed, so polling starts after the first load and
            // continues after every search.
            timer1.Start();
        }

        /// <summary>
        /// Double-clicking anywhere on the grid, header included, acts on the current row. It does
        /// not act on the row under the pointer.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }

            // In network mode a user who is not an administrator needs the Edycja bit in p_CMR.
            // Otherwise editing is always allowed. F2, F4 and F8 apply the same rule with Dodaj,
            // Edycja and Usuniecie.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_CMR & cRPPrawa.Edycja) == cRPPrawa.Edycja)
                {
                    EdytujC();
                }
            }
            else
            {
                EdytujC();
            }
        }

        /// <summary>
        /// Restores the saved window position first, then enforces the minimum size, so a saved
        /// size that is too small is enlarged.
        /// </summary>
        private void fListaPotwierdzenWywozu_Load(object sender, EventArgs e)
        {
            // ObslugaFormy restores the position saved under nazwaFormy. The same key is used when
            // the form closes.
            var obslugaFormy = new Class.ObslugaFormy(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            // Reset again on Load, after the constructor's load, so the first poll compares
            // against the moment the window appeared.
            aktualnyCzas = DateTime.Now;
            // CzyJestCalkowita returns the stored panel state. 1 collapses the button panel; any
            // other value, including a missing one, expands it.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            // These items start enabled for every user. Only the rights branch below can disable
            // them again.
            mnuDoPdf.Enabled = true;
            mnuPotwierdzenieWydania.Enabled = true;
            mnuPotwierdzenieWydaniaNaPodstawie.Enabled = true;

            // In network mode for a user who is not an administrator, the buttons start disabled.
            // Each one is enabled again only by its own right bit. The "new document" menu items
            // follow the Dodaj bit.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;

                mnuPotwierdzenieWydania.Enabled = false;
                mnuPotwierdzenieWydaniaNaPodstawie.Enabled = false;

                if ((mDanePodstawowe.p_CMR & cRPPrawa.Dodaj) == cRPPrawa.Dodaj) // Dodanie
                {

                    btDodaj.Enabled = true;
                    mnuPotwierdzenieWydania.Enabled = true;
                    mnuPotwierdzenieWydaniaNaPodstawie.Enabled = true;
                }

                if ((mDanePodstawowe.p_CMR & cRPPrawa.Edycja) == cRPPrawa.Edycja) // Edycja
                {

                    btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_CMR & cRPPrawa.Usuniecie) == cRPPrawa.Usuniecie) // Usunięcie
                {
                    btUsun.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Enlarges a window that is too small. With a scale factor of 1.5, a width of 300 or less
        /// becomes 900, and a height of 75 or less becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // Example at a scale factor of 1: a width of 200 or less becomes 600, and a height of
            // 50 or less becomes 500.
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (Width <= 200 * scaleFactor)
                Width = (int)(600 * scaleFactor);
            if (Height <= 50 * scaleFactor)
                Height = (int)(500 * scaleFactor);
        }

        /// <summary>
        /// Applies striping, then the column widths this user saved when the window last closed.
        /// </summary>
        private void StylTabeli()
        {
            // Alternate rows are tinted only when the global KolowanieTabeli option is on.
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            // colId stays in the grid, hidden, because every action reads the document id from it.
            Grid.Columns["colId"].Visible = false;

            // Saved widths have the form "colNazwa:120;colData:70". An entry with an unknown
            // column or a value that is not a number is skipped, and the remaining entries are
            // still applied.
            string s = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            // An empty result means nothing is stored, so the designer widths stay.
            if (s != "")
            {
                string[] s1 = s.Split(';');
                foreach (string sC in s1)
                {
                    // Example: "colKraj:80" splits into "colKraj" and "80". An entry without a
                    // colon, such as a trailing empty one, has no second part and its exception is
                    // ignored.
                    string[] s2 = sC.Split(':');
                    try
                    {
                        Grid.Columns[s2[0].ToString()].Width = Convert.ToInt32(s2[1]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current document as PDF through wPotwierdzenieWywozu.Pdf, without showing the
        /// window. It has the same guards as printing.
        /// </summary>
        private void mnuDoPdf_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }


            wPotwierdzenieWywozu wWydWZ = new wPotwierdzenieWywozu(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "potw", false);

            wWydWZ.MdiParent = mDanePodstawowe._MDI;
            wWydWZ.Pdf();
        }

        /// <summary>
        /// Fires ten seconds after the last typed key and runs only once, because it disables
        /// itself. The typed search is cleared unless the user chose to keep searches.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            // With PamietajWyszukiwanie on, the typed text and the filter stay until the user
            // edits them.
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
                Szukaj();
            }
            // Disabling after the tick makes the clear happen once per pause in typing; the next
            // key press starts the countdown again.
            czas.Enabled = false;
        }

        /// <summary>
        /// btWiecej also has menuDokumenty as its ContextMenuStrip, so a right click on the button
        /// opens the same menu at the pointer.
        /// </summary>
        private void btWiecej_Click(object sender, EventArgs e)
        {
            Point position = new Point(-20, 42);
            menuDokumenty.Show((Button)sender, position);
        }

        /// <summary>
        /// Any click restarts the ten-second refresh timer, so the list is not reloaded right after
        /// the user acts on it. The context menu is shown only in PRO mode.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
            // Outside PRO mode, right clicks open no menu, but Ctrl+N still opens the note through
            // the KeyDown handler.
            if (mDanePodstawowe.PRO == 1)
            {
                if (Grid.Rows.Count < 1)
                {
                    return;
                }
                if (e.Button == MouseButtons.Right)
                {
                    // e.X and e.Y are relative to the grid, so the menu opens at the pointer.
                    Point position = new Point(e.X, e.Y);
                    menuKontekstowe.Show((DataGridView)sender, position);
                }
            }
        }

        /// <summary>
        /// Attached to both the form (through KeyPreview) and Grid. sender is whichever raised the
        /// event, and F3 uses it as the anchor for menuDokumenty.
        /// </summary>
        private void fListaPotwierdzenWywozu_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F2 adds a document. In network mode a user who is not an administrator needs the
                // Dodaj bit in p_CMR.
                case Keys.F2:
                    {
                        e.Handled = true;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_CMR & cRPPrawa.Dodaj) == cRPPrawa.Dodaj)
                            {
                                DodajC();
                            }
                        }
                        else
                        {
                            DodajC();
                        }

                        break;
                    }

                // Opens menuDokumenty at the sender, the form or the grid, not at btWiecej.
                case Keys.F3:
                    {
                        e.Handled = true;
                        Point position = new Point(-20, 42);
                        menuDokumenty.Show((Control)sender, position);

                        break;
                    }

                // F4 and F8 check the unfiltered table. The grid guards inside EdytujC and UsunC
                // still apply to the rows that are visible.
                case Keys.F4:
                    {
                        e.Handled = true;
                        // return leaves the whole handler, so the Ctrl checks after the switch are
                        // skipped too; for F4 they could not match anyway.
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_CMR & cRPPrawa.Edycja) == cRPPrawa.Edycja)
                            {
                                EdytujC();
                            }
                        }
                        else
                        {
                            EdytujC();
                        }

                        break;
                    }

                case Keys.F8:
                    {
                        e.Handled = true;
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_CMR & cRPPrawa.Usuniecie) == cRPPrawa.Usuniecie)
                            {
                                UsunC();
                            }
                        }
                        else
                        {
                            UsunC();
                        }

                        break;
                    }

                // Always anchored to btDrukuj, whichever control raised the key, and also while
                // the panel is collapsed and the button shows no caption.
                case Keys.F12:
                    {
                        e.Handled = true;
                        Point position = new Point(-20, 42);
                        menuWydruki.Show(btDrukuj, position);

                        break;
                    }

                // F5 to F7 are accepted here and deliberately do nothing.
                case Keys.F5:
                case Keys.F6:
                case Keys.F7:
                    {
                        break;
                    }
            }

            // Ctrl+N and Ctrl+P are checked after the switch, so they also work when no F-key
            // matched.
            if (e.KeyCode == Keys.N & e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                OtworzNotatke();
            }

            // Ctrl+P prints directly through Drukuj. The two menu items that list Ctrl+P as their
            // shortcut open a preview when clicked.
            if (e.KeyCode == Keys.P & e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                if (Grid.Rows.Count < 1)
                {
                    return;
                }

                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                {
                    return;
                }


                wPotwierdzenieWywozu wWydWZ = new wPotwierdzenieWywozu(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "potw", false);
                wWydWZ.MdiParent = mDanePodstawowe._MDI;
                wWydWZ.Drukuj();
            }
        }

        /// <summary>
        /// Each key restarts the ten-second timer that clears the search. While the search box has
        /// focus (Sz), typing is handled by lbSzukaj_KeyUp instead.
        /// </summary>
        private void fListaPotwierdzenWywozu_KeyPress(object sender, KeyPressEventArgs e)
        {
            czas.Enabled = false;
            czas.Enabled = true;
            // Runs for keys typed into the grid or the form. Each accepted character changes
            // mSzukana, updates the visible search box and filters at once.
            if (Sz == false)
            {
                // A dot works like Backspace and removes the last typed character.
                if (e.KeyChar == '.')
                {
                    // Example: "ABC" becomes "AB". An empty search stays empty and is filtered
                    // again anyway.
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }

                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    e.Handled = true;

                    return;
                }

                // Character 8 is Backspace and trims the search the same way. Example: "AB"
                // becomes "A".
                if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }

                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    e.Handled = true;

                    return;
                }

                // Escape and Enter are left for the grid and do not change the search.
                if (e.KeyChar == 27)
                {
                    return;
                }

                if (e.KeyChar == 13)
                {
                    return;
                }

                // Other control characters are swallowed so that they do not reach the grid.
                if (char.IsControl(e.KeyChar))
                {
                    if (e.KeyChar != 'S')
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // Example: with "AB" typed, pressing 'C' sets mSzukana and the box to "ABC" and
                // filters by it. Handled stops the grid from also reacting to the character.
                mSzukana = mSzukana + e.KeyChar.ToString();
                lbSzukaj.Text = mSzukana;
                Szukaj();
                e.Handled = true;
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            // From now on, characters typed in the grid build the search in KeyPress again.
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            // While the box has focus, its own KeyUp handler takes over the search.
            Sz = true;
        }

        /// <summary>
        /// Every key except Enter copies the box text into mSzukana, so typing in the grid and
        /// typing in the box continue from the same text.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        /// <summary>
        /// Each of the button handlers from here on swaps in the pressed icon (the name ending in
        /// "2") on mouse down and restores the plain icon on mouse up. btWiecej uses the Button1
        /// handlers.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
        }

        private void Button1_MouseUp(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej");
        }

        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            btWiecej.Image = cFunkcje.Icona("icon_wiecej2");
        }

        private void btEdycja_MouseDown(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
        }

        private void btEdycja_MouseUp(object sender, MouseEventArgs e)
        {
            btEdycja.Image = cFunkcje.Icona("icon_edytuj");
        }

        private void btUsun_MouseDown(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun2");
        }

        private void btUsun_MouseUp(object sender, MouseEventArgs e)
        {
            btUsun.Image = cFunkcje.Icona("icon_usun");
        }

        private void btDrukuj_MouseDown(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
        }

        private void btDrukuj_MouseUp(object sender, MouseEventArgs e)
        {
            btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
        }

        /// <summary>
        /// Saves the window position, the widths of the visible columns (in the format read by
        /// StylTabeli) and the panel state. mParametry.Odswiez then reloads the stored parameters.
        /// </summary>
        private void fListaPotwierdzenWywozu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Wired through the Closed event with null arguments, so nothing here may read e.
            var obslugaFormy = new Class.ObslugaFormy(this, nazwaFormy);
            obslugaFormy.ZapiszPozycji();
            List<string> wSz = new List<string>();
            // Only these nine columns are stored, for example "colNazwa:100;colData:70;…". The
            // hidden columns keep their designer widths.
            wSz.Add("colNazwa:" + Grid.Columns["colNazwa"].Width);
            wSz.Add("colData:" + Grid.Columns["colData"].Width);
            wSz.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width);
            wSz.Add("colKraj:" + Grid.Columns["colKraj"].Width);
            wSz.Add("colPrzyczyna:" + Grid.Columns["colPrzyczyna"].Width);
            wSz.Add("colNip:" + Grid.Columns["colNip"].Width);
            wSz.Add("colCzyDok:" + Grid.Columns["colCzyDok"].Width);
            wSz.Add("colCzyDruk:" + Grid.Columns["colCzyDruk"].Width);
            wSz.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width);

            // Written as one string joined by ';', the same format StylTabeli splits when the
            // window opens next time.
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", wSz.ToArray()), mDanePodstawowe.idUzytkownik);

            // A panel wider than the scaled collapsed width counts as expanded and is stored as 0;
            // otherwise 1 is stored. Example: at a scale factor of 1.25 the limit is 67.
            int minWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                minWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minWidth)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }

            // Reloads the stored parameters so that the next read sees what was just saved.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// A value of 1 collapses the button panel to 54 scaled pixels and hides the button
        /// captions. Any other value restores the captions and a width of 126.
        /// </summary>
        private void MinMax(int min = 0)
        {
            // Captions are cleared so that only the icons fit in the narrow panel. They are
            // restored with their shortcut hints in the else branch.
            if (min == 1)
            {
                btDodaj.Text = "";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                // Example: at a scale factor of 1.25 the collapsed panel is 67 pixels wide.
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
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                // Example: at a scale factor of 1.25 the expanded panel is 157 pixels wide, since
                // 157.5 is truncated.
                spliter.SplitterDistance = (int)(126 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles the panel state, judged by the current panel width and the same scaled limit
        /// used when the form closes.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            // panelPrzyciski fills spliter.Panel1, so its width follows the SplitterDistance that
            // MinMax sets. Example at a scale factor of 1: a width of 126 is over 54 and
            // collapses; 54 expands.
            int minWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                minWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minWidth)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// The pressed image matches the action the click will take: "min" while the panel is
        /// expanded, "max" while it is collapsed.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int minWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                minWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minWidth)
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
            // On release, the plain icon for the panel's current state is restored. A click that
            // has toggled the panel gets its image from MinMax.
            int minWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                minWidth = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > minWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        private void cbNieRozliczone_CheckedChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void cbTypyDokomentow_SelectedIndexChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        /// <summary>
        /// Ignored until the constructor has finished. Each real change of period is saved for this
        /// user and reloads the list.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!czyMoznaSzukaj)
            { return; }

            // Saved before the reload, so the same period is selected the next time the window
            // opens.
            ZapiszOkresyDoParametrow();

            NoweDane(GetCbOkresy());
        }

        /// <summary>
        /// Stores the selected period under "okresy" plus nazwaFormy, then reloads the parameters
        /// so that the stored value is current.
        /// </summary>
        private void ZapiszOkresyDoParametrow()
        {
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Chooses icons while cells are drawn. Any exception is ignored and the cell is drawn
        /// without an icon.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // e.Value is DBNull only while the image column still holds the empty value
                // NoweDane gave it, so an icon is set only for such cells.
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDruk")
                {
                    // A print date on or before 1980-01-01 counts as never printed. Example:
                    // "1970-01-01" shows no printer icon.
                    if (Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != DBNull.Value &&
                        Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01") &&
                        e.Value == DBNull.Value)
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_print");
                        // Example tooltip: "Wydrukowany " followed by the stored print date as
                        // text.
                        Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " +
                            Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                    }
                }

                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok")
                {
                    // A non-empty datadok, such as "D" or "DD" from the query, sets the
                    // linked-document icon.
                    if ((Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value &&
                        Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "") ||
                        (Grid.Rows[e.RowIndex].Cells["coldataDokz"].Value != DBNull.Value &&
                        Grid.Rows[e.RowIndex].Cells["coldataDokz"].Value.ToString() != ""))
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");
                    }
                }

                // The note icon follows the 'N' computed in the query, not the note text itself.
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota")
                {
                    if (Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
                    {
                        e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads at once without waiting for timer1. The same period is used and the current row
        /// is selected again.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane(GetCbOkresy());
        }

        /// <summary>
        /// Context-menu twin of mnuPodglad_Click, with the same guards and the same preview window.
        /// </summary>
        private void mnuKonPodgladwydruku_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }

            wPotwierdzenieWywozu wWydWZ = new wPotwierdzenieWywozu(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "potw", false);

            wWydWZ.MdiParent = mDanePodstawowe._MDI;
            if (wWydWZ.Podglad())
            {
                wWydWZ.Show();
            }
        }

        /// <summary>
        /// The timer is stopped while it works so that a slow query or reload cannot overlap with
        /// the next tick. Checks run only with MySql or in network mode, and never during
        /// archiving.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    DateTime data;
                    // MAX returns one row even when no document matches. Its NULL becomes an empty
                    // string, Convert.ToDateTime throws on it, and the catch skips the reload.
                    DataTable ds = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ")  ");
                    try
                    {
                        if (ds.Rows.Count > 0)
                        {
                            data = Convert.ToDateTime(ds.Rows[0].ItemArray[0].ToString());
                            // Reloads when any row of the queried types changed after the last
                            // reload. NoweDane resets aktualnyCzas before it loads, so one change
                            // causes one reload.
                            if (aktualnyCzas < data)
                            {
                                NoweDane(GetCbOkresy());
                            }
                        }
                    }
                    catch { }


                }
            }
            // Restarted whether or not a reload happened, so polling continues every ten seconds.
            timer1.Start();
        }

        /// <summary>
        /// Scrolling postpones the next poll by a full ten seconds, so the list does not reload
        /// under the user while they browse.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        private void fListaPotwierdzenWywozu_Activated(object sender, EventArgs e)
        {
            // Focus goes to the grid, so characters typed right after activation build the search
            // through KeyPress.
            Grid.Focus();
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves from the search box into the list. Handled keeps the box from
            // reacting to it.
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        /// <summary>
        /// Same action as the Dodaj button and F2, but without a rights check; the menu item itself
        /// is disabled on Load when the Dodaj bit is missing.
        /// </summary>
        private void mnuPotwierdzeniwWywozu_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Opens a new document filled from the selected one. The window is shown before it is
        /// filled. Errors are ignored, which can leave an empty window open.
        /// </summary>
        private void mnuPotwierdzenieWywozuNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }

            try
            {
                mPotwierdzenieWywozu = null;
                mPotwierdzenieWywozu = new fPotwierdzenieWywozu();
                mPotwierdzenieWywozu.MdiParent = mDanePodstawowe._MDI;
                mPotwierdzenieWywozu.Wywolanie_dok = this;
                mPotwierdzenieWywozu.Show();

                // The id of the selected row is passed so that the new document is filled from it.
                mPotwierdzenieWywozu.PotwierdzenieWywozu_na_PotwierdzenieWywozu(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

                mPotwierdzenieWywozu.Focus();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the note from the database, not from the grid, and saves it only when the note
        /// window reports Zapisane. The list is not reloaded, so the note icon changes on the next
        /// refresh.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            { return; }

            var powiazanie = new cDok();
            powiazanie.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            var notatka = new fNotatka();
            notatka.Notatka = powiazanie.notatka;
            notatka.Tytul = powiazanie.nazwa;
            // Shown modally, so the note is saved only after the note window has closed.
            notatka.ShowDialog();
            if (notatka.Zapisane)
                powiazanie.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), notatka.Notatka);
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// Resizes the grid on every paint to fill the area to the right of the splitter. The
        /// unscaled path subtracts 50 and adds 29, which is the same 21-pixel margin that the
        /// scaled path multiplies.
        /// </summary>
        private void fListaPotwierdzenieWywozu_Paint(object sender, PaintEventArgs e)
        {
            // Example at a scale factor of 1: a spliter 877 wide with SplitterDistance 126 gives a
            // grid 730 wide, and the height is left to the anchors.
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1.0f)
            {
                var i = new Size();
                // Example at a scale factor of 1.25: the margins become 26 and 62 pixels, because
                // 26.25 and 62.5 are truncated.
                i.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor);
                i.Height = spliter.Size.Height - (int)(50 * scaleFactor);
                Grid.Size = i;
            }
            else
            {
                var i = Grid.Size;
                i.Width = spliter.Size.Width - spliter.SplitterDistance - 50 + 29;
                Grid.Size = i;
            }
        }
        /// <summary>
        /// Fills the period list from cOkresy.ListaPrzedzialow, shows LongName and uses ShortName
        /// as the value that NoweDane reads.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";

            // A saved period above zero is selected. Otherwise the first period in the list is
            // used.
            if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                // The stored number is set as text, so it selects the entry whose ShortName value
                // matches that text.
                cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
            }
            else
            {
                // With nothing stored, or a stored value of 0 or less, the first entry in the list
                // is used.
                cbOkresy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The note text is read from the database each time a tooltip is needed. Linked documents
        /// are looked up only when datadok is not empty.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyNota" &&
                Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N")
            {
                e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }

            if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "colCzyDok" &&
              Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value && Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != "")
            {
                e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
        }

        /// <summary>
        /// Builds the linked-documents tooltip from two cPowiazanie lookups for the same document
        /// id.
        /// </summary>
        private string jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            string dokWygenerowane = cPowiazanie.pobierzDokumentyPowiazaneWygenerowane(idDok);
            string dokUtworzone = cPowiazanie.pobierzDokumentyPowiazaneUtworzeone(idDok);


            // Example: "Wygenerował: \nA" plus "\nUtworzony z: \nB". Each heading appears only
            // when its list is not empty, and the newline between them only when both appear.
            string wynik = dokWygenerowane != "" ? "Wygenerował: \n" + dokWygenerowane : "";
            wynik += dokUtworzone != "" ? (wynik != "" ? "\n" : "") + "Utworzony z: \n" + dokUtworzone : "";

            return wynik;
        }
        /// <summary>
        /// Reads the current note through cDok, so a note saved after the last reload still shows
        /// here.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            // Id 0 returns an empty tooltip without querying the database.
            if (idDok == 0)
            {
                return "";
            }

            var powiazanie = new cDok();
            powiazanie.CzyJestDokumentPoId(idDok);
            return powiazanie.notatka;
        }
        /// <summary>
        /// After a sort, the row remembered on the last key or mouse release is made current again.
        /// An id of 0 is never remembered.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            // If the remembered row is filtered out or no longer loaded, nothing matches and the
            // current cell stays where the sort left it.
            foreach (DataGridViewRow wiersz in Grid.Rows)
            {
                if (Convert.ToInt32(wiersz.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = wiersz.Cells["colNazwa"];
                    break;
                }
            }
        }

        /// <summary>
        /// KeyUp and MouseUp both remember the current row's id, so Grid_Sorted can find it after
        /// the sort has moved the rows.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            // CurrentRow is null when the grid has no rows. Returning early keeps the last
            // remembered id.
            if (Grid.CurrentRow == null) { return; }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null) { return; }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Header cells of the three icon columns draw an icon instead of text.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the header row. The background is painted first, then the icon, and
            // Handled stops the default header text from being drawn over it.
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
        /// The timers, menus and tooltip were created with components as their container, so
        /// disposing components disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the controls. Grid's KeyDown and KeyPress are wired to the same
        /// handlers as the form's. The form's Click opens the print menu. Closed calls the
        /// FormClosed handler with null arguments. colCzyDruk starts with the text "null" as its
        /// NullValue, and colCzyNota with a resource image; NoweDane clears both. mnuDoPdf starts
        /// disabled until Load enables it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fListaPotwiedzenWywozu));
            DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
            DataGridViewCellStyle stylCzyDruk = new DataGridViewCellStyle();
            DataGridViewCellStyle stylCzyNota = new DataGridViewCellStyle();
            btDrukuj = new Button();
            btEdycja = new Button();
            btDodaj = new Button();
            menuKontekstowe = new ContextMenuStrip(components);
            mnuKonPodgladwydruku = new ToolStripMenuItem();
            mnuNotatka = new ToolStripMenuItem();
            btUsun = new Button();
            ToolTip1 = new ToolTip(components);
            btWiecej = new Button();
            menuDokumenty = new ContextMenuStrip(components);
            mnuPotwierdzenieWydania = new ToolStripMenuItem();
            mnuPotwierdzenieWydaniaNaPodstawie = new ToolStripMenuItem();
            btMinMax = new Button();
            btReload = new Button();
            menuWydruki = new ContextMenuStrip(components);
            mnuPodglad = new ToolStripMenuItem();
            mnuDrukujDokument = new ToolStripMenuItem();
            mnuDoPdf = new ToolStripMenuItem();
            czas = new Timer(components);
            lbSzukaj = new TextBox();
            Label1 = new Label();
            DataView1 = new DataView();
            panelPrzyciski = new Panel();
            spliter = new SplitContainer();
            cbOkresy = new ComboBox();
            Grid = new DataGridView();
            timer1 = new Timer(components);
            colId = new DataGridViewTextBoxColumn();
            colNazwa = new DataGridViewTextBoxColumn();
            colCzyDok = new DataGridViewImageColumn();
            colCzyDruk = new DataGridViewImageColumn();
            colCzyNota = new DataGridViewImageColumn();
            colData = new DataGridViewTextBoxColumn();
            colKontrahent = new DataGridViewTextBoxColumn();
            colNip = new DataGridViewTextBoxColumn();
            colKraj = new DataGridViewTextBoxColumn();
            colPrzyczyna = new DataGridViewTextBoxColumn();
            colDataDruk = new DataGridViewTextBoxColumn();
            colDataEmail = new DataGridViewTextBoxColumn();
            coldataDok = new DataGridViewTextBoxColumn();
            colCzyNotatka = new DataGridViewTextBoxColumn();
            menuKontekstowe.SuspendLayout();
            menuDokumenty.SuspendLayout();
            menuWydruki.SuspendLayout();
            ((ISupportInitialize)DataView1).BeginInit();
            panelPrzyciski.SuspendLayout();
            ((ISupportInitialize)spliter).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            ((ISupportInitialize)Grid).BeginInit();
            SuspendLayout();

            // btDrukuj
            btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDrukuj.Image = (Image)resources.GetObject("btDrukuj.Image");
            btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
            btDrukuj.Location = new Point(3, 207);
            btDrukuj.Name = "btDrukuj";
            btDrukuj.Size = new Size(120, 45);
            btDrukuj.TabIndex = 15;
            btDrukuj.Text = "Wydruki (F12)";
            btDrukuj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
            btDrukuj.Click += btDrukuj_Click;
            btDrukuj.MouseDown += btDrukuj_MouseDown;
            btDrukuj.MouseUp += btDrukuj_MouseUp;

            // btEdycja
            btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
            btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            btEdycja.Location = new Point(3, 105);
            btEdycja.Name = "btEdycja";
            btEdycja.Size = new Size(120, 45);
            btEdycja.TabIndex = 14;
            btEdycja.Text = "Edytuj (F4)";
            btEdycja.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btEdycja, "Edytuj dokument");
            btEdycja.Click += btEdycja_Click;
            btEdycja.MouseDown += btEdycja_MouseDown;
            btEdycja.MouseUp += btEdycja_MouseUp;

            // btDodaj
            btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btDodaj.BackgroundImageLayout = ImageLayout.None;
            btDodaj.DialogResult = DialogResult.Cancel;
            btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
            btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            btDodaj.Location = new Point(3, 3);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(120, 45);
            btDodaj.TabIndex = 12;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btDodaj, "Dodaj nowy dokument");
            btDodaj.Click += btDodaj_Click;
            btDodaj.MouseDown += btDodaj_MouseDown;
            btDodaj.MouseUp += btDodaj_MouseUp;

            // menuKontekstowe
            menuKontekstowe.Items.AddRange(new ToolStripItem[] { mnuKonPodgladwydruku, mnuNotatka });
            menuKontekstowe.Name = "menuKontekstowe";
            menuKontekstowe.Size = new Size(209, 48);

            // mnuKonPodgladwydruku
            mnuKonPodgladwydruku.Name = "mnuKonPodgladwydruku";
            mnuKonPodgladwydruku.ShortcutKeys = Keys.P | Keys.Control;
            mnuKonPodgladwydruku.Size = new Size(208, 22);
            mnuKonPodgladwydruku.Text = "Podgląd wydruku";
            mnuKonPodgladwydruku.Click += mnuKonPodgladwydruku_Click;

            // mnuNotatka
            mnuNotatka.Name = "mnuNotatka";
            mnuNotatka.ShortcutKeys = Keys.N | Keys.Control;
            mnuNotatka.Size = new Size(208, 22);
            mnuNotatka.Text = "Notatka";
            mnuNotatka.Click += mnuNotatka_Click;

            // btUsun
            btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btUsun.Image = (Image)resources.GetObject("btUsun.Image");
            btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            btUsun.Location = new Point(3, 156);
            btUsun.Name = "btUsun";
            btUsun.Size = new Size(120, 45);
            btUsun.TabIndex = 13;
            btUsun.Text = "Usuń (F8)";
            btUsun.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btUsun, "Usuń wybrany dokument");
            btUsun.Click += btUsun_Click;
            btUsun.MouseDown += btUsun_MouseDown;
            btUsun.MouseUp += btUsun_MouseUp;

            // btWiecej
            btWiecej.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btWiecej.ContextMenuStrip = menuDokumenty;
            btWiecej.Image = (Image)resources.GetObject("btWiecej.Image");
            btWiecej.ImageAlign = ContentAlignment.MiddleLeft;
            btWiecej.Location = new Point(3, 54);
            btWiecej.Name = "btWiecej";
            btWiecej.Size = new Size(120, 45);
            btWiecej.TabIndex = 18;
            btWiecej.Text = "Więcej (F3)";
            btWiecej.TextAlign = ContentAlignment.MiddleRight;
            ToolTip1.SetToolTip(btWiecej, "Dodaj inne dokumenty");
            btWiecej.Click += btWiecej_Click;
            btWiecej.MouseDown += Button1_MouseDown;
            btWiecej.MouseUp += Button1_MouseUp;

            // menuDokumenty
            menuDokumenty.Items.AddRange(new ToolStripItem[] { mnuPotwierdzenieWydania, mnuPotwierdzenieWydaniaNaPodstawie });
            menuDokumenty.Name = "menuDokumenty";
            menuDokumenty.Size = new Size(269, 48);

            // mnuPotwierdzenieWydania
            mnuPotwierdzenieWydania.Name = "mnuPotwierdzenieWydania";
            mnuPotwierdzenieWydania.Size = new Size(268, 22);
            mnuPotwierdzenieWydania.Text = "Potwierdzenie wydania";
            mnuPotwierdzenieWydania.Click += mnuPotwierdzeniwWywozu_Click;

            // mnuPotwierdzenieWydaniaNaPodstawie
            mnuPotwierdzenieWydaniaNaPodstawie.Name = "mnuPotwierdzenieWydaniaNaPodstawie";
            mnuPotwierdzenieWydaniaNaPodstawie.Size = new Size(268, 22);
            mnuPotwierdzenieWydaniaNaPodstawie.Text = "Potwierdzenie wydania na podstawie";
            mnuPotwierdzenieWydaniaNaPodstawie.Click += mnuPotwierdzenieWywozuNaPodstawie_Click;

            // btMinMax
            btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btMinMax.BackgroundImage = (Image)resources.GetObject("btMinMax.BackgroundImage");
            btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
            btMinMax.Location = new Point(96, 435);
            btMinMax.Name = "btMinMax";
            btMinMax.Size = new Size(27, 23);
            btMinMax.TabIndex = 22;
            ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            btMinMax.UseVisualStyleBackColor = true;
            btMinMax.Click += btMinMax_Click;
            btMinMax.MouseDown += btMinMax_MouseDown;
            btMinMax.MouseUp += btMinMax_MouseUp;

            // btReload
            btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
            btReload.BackgroundImageLayout = ImageLayout.Stretch;
            btReload.Location = new Point(436, 10);
            btReload.Name = "btReload";
            btReload.Size = new Size(22, 23);
            btReload.TabIndex = 33;
            ToolTip1.SetToolTip(btReload, "Odśwież dane");
            btReload.UseVisualStyleBackColor = true;
            btReload.Click += btReload_Click;

            // menuWydruki
            menuWydruki.Items.AddRange(new ToolStripItem[] { mnuPodglad, mnuDrukujDokument, mnuDoPdf });
            menuWydruki.Name = "menuWydruki";
            menuWydruki.Size = new Size(209, 70);

            // mnuPodglad
            mnuPodglad.Name = "mnuPodglad";
            mnuPodglad.ShortcutKeys = Keys.P | Keys.Control;
            mnuPodglad.Size = new Size(208, 22);
            mnuPodglad.Text = "Podgląd wydruku";
            mnuPodglad.Click += mnuPodglad_Click;

            // mnuDrukujDokument
            mnuDrukujDokument.Name = "mnuDrukujDokument";
            mnuDrukujDokument.Size = new Size(208, 22);
            mnuDrukujDokument.Text = "Drukuj dokument";
            mnuDrukujDokument.Click += mnuDrukujDokument_Click;

            // mnuDoPdf
            mnuDoPdf.Enabled = false;
            mnuDoPdf.Name = "mnuDoPdf";
            mnuDoPdf.Size = new Size(208, 22);
            mnuDoPdf.Text = "Zapisz dokument (pdf)";
            mnuDoPdf.Click += mnuDoPdf_Click;

            // czas
            czas.Interval = 10000;
            czas.Tick += czas_Tick;

            // lbSzukaj
            lbSzukaj.Location = new Point(55, 12);
            lbSzukaj.Name = "lbSzukaj";
            lbSzukaj.Size = new Size(213, 20);
            lbSzukaj.TabIndex = 19;
            lbSzukaj.Enter += lbSzukaj_Enter;
            lbSzukaj.KeyDown += lbSzukaj_KeyDown;
            lbSzukaj.KeyUp += lbSzukaj_KeyUp;
            lbSzukaj.Leave += lbSzukaj_Leave;

            // Label1
            Label1.Location = new Point(5, 15);
            Label1.Name = "Label1";
            Label1.Size = new Size(44, 16);
            Label1.TabIndex = 20;
            Label1.Text = "Szukaj";

            // panelPrzyciski
            panelPrzyciski.Controls.Add(btMinMax);
            panelPrzyciski.Controls.Add(btDrukuj);
            panelPrzyciski.Controls.Add(btUsun);
            panelPrzyciski.Controls.Add(btEdycja);
            panelPrzyciski.Controls.Add(btDodaj);
            panelPrzyciski.Controls.Add(btWiecej);
            panelPrzyciski.Dock = DockStyle.Fill;
            panelPrzyciski.Location = new Point(0, 0);
            panelPrzyciski.Name = "panelPrzyciski";
            panelPrzyciski.Size = new Size(126, 461);
            panelPrzyciski.TabIndex = 23;

            // spliter
            spliter.Dock = DockStyle.Fill;
            spliter.FixedPanel = FixedPanel.Panel1;
            spliter.IsSplitterFixed = true;
            spliter.Location = new Point(0, 0);
            spliter.Name = "spliter";
            spliter.Panel1.Controls.Add(panelPrzyciski);
            spliter.Panel2.Controls.Add(btReload);
            spliter.Panel2.Controls.Add(cbOkresy);
            spliter.Panel2.Controls.Add(Grid);
            spliter.Panel2.Controls.Add(Label1);
            spliter.Panel2.Controls.Add(lbSzukaj);
            spliter.Size = new Size(877, 461);
            spliter.SplitterDistance = 126;
            spliter.SplitterWidth = 1;
            spliter.TabIndex = 24;

            // cbOkresy
            cbOkresy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOkresy.FormattingEnabled = true;
            cbOkresy.Location = new Point(274, 11);
            cbOkresy.Name = "cbOkresy";
            cbOkresy.Size = new Size(156, 21);
            cbOkresy.TabIndex = 30;
            cbOkresy.SelectedIndexChanged += cbOkresy_SelectedIndexChanged;

            // Grid
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.BackgroundColor = SystemColors.Control;
            Grid.BorderStyle = BorderStyle.None;
            Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowka.BackColor = SystemColors.Control;
            stylNaglowka.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            stylNaglowka.ForeColor = SystemColors.WindowText;
            stylNaglowka.SelectionBackColor = SystemColors.Highlight;
            stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowka.WrapMode = DataGridViewTriState.True;
            Grid.ColumnHeadersDefaultCellStyle = stylNaglowka;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colNazwa, colCzyDok, colCzyDruk, colCzyNota, colData, colKontrahent, colNip, colKraj, colPrzyczyna, colDataDruk, colDataEmail, coldataDok, colCzyNotatka });
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.GridColor = SystemColors.ControlLight;
            Grid.Location = new Point(8, 38);
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.ShowCellErrors = false;
            Grid.ShowEditingIcon = false;
            Grid.ShowRowErrors = false;
            Grid.Size = new Size(733, 411);
            Grid.TabIndex = 0;
            Grid.VirtualMode = true;
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.CellPainting += Grid_CellPainting;
            Grid.CellToolTipTextNeeded += Grid_CellToolTipTextNeeded;
            Grid.Scroll += Grid_Scroll;
            Grid.Sorted += Grid_Sorted;
            Grid.DoubleClick += Grid_DoubleClick;
            Grid.KeyDown += fListaPotwierdzenWywozu_KeyDown;
            Grid.KeyPress += fListaPotwierdzenWywozu_KeyPress;
            Grid.KeyUp += Grid_KeyUp;
            Grid.MouseDown += Grid_MouseDown;
            Grid.MouseUp += Grid_MouseUp;

            // timer1
            timer1.Interval = 10000;
            timer1.Tick += timer1_Tick;

            // colId
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.MinimumWidth = 2;
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 2;

            // colNazwa
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Numer";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;

            // colCzyDok
            colCzyDok.DataPropertyName = "czydok";
            colCzyDok.HeaderText = "";
            colCzyDok.Name = "colCzyDok";
            colCzyDok.ReadOnly = true;
            colCzyDok.ToolTipText = "Informacja o wygnerowych dokumentach na podstawie ";
            colCzyDok.Width = 20;

            // colCzyDruk
            colCzyDruk.DataPropertyName = "czydruk";
            stylCzyDruk.Alignment = DataGridViewContentAlignment.MiddleCenter;
            stylCzyDruk.NullValue = "null";
            colCzyDruk.DefaultCellStyle = stylCzyDruk;
            colCzyDruk.HeaderText = "";
            colCzyDruk.Name = "colCzyDruk";
            colCzyDruk.ReadOnly = true;
            colCzyDruk.ToolTipText = "Data wydruku";
            colCzyDruk.Width = 20;

            // colCzyNota
            colCzyNota.DataPropertyName = "czynota";
            stylCzyNota.Alignment = DataGridViewContentAlignment.MiddleCenter;
            stylCzyNota.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            stylCzyNota.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            colCzyNota.DefaultCellStyle = stylCzyNota;
            colCzyNota.HeaderText = "";
            colCzyNota.Name = "colCzyNota";
            colCzyNota.ReadOnly = true;
            colCzyNota.Resizable = DataGridViewTriState.True;
            colCzyNota.SortMode = DataGridViewColumnSortMode.Automatic;
            colCzyNota.ToolTipText = "Notatka";
            colCzyNota.Width = 20;

            // colData
            colData.DataPropertyName = "data";
            colData.HeaderText = "Data";
            colData.Name = "colData";
            colData.ReadOnly = true;
            colData.Width = 70;

            // colKontrahent
            colKontrahent.DataPropertyName = "kontrahent";
            colKontrahent.HeaderText = "Nabywca";
            colKontrahent.Name = "colKontrahent";
            colKontrahent.ReadOnly = true;
            colKontrahent.Width = 200;

            // colNip
            colNip.DataPropertyName = "nip";
            colNip.HeaderText = "NIP";
            colNip.Name = "colNip";
            colNip.ReadOnly = true;

            // colKraj
            colKraj.DataPropertyName = "kraj";
            colKraj.HeaderText = "Kraj";
            colKraj.Name = "colKraj";
            colKraj.ReadOnly = true;
            colKraj.Width = 80;

            // colPrzyczyna
            colPrzyczyna.DataPropertyName = "przyczyna";
            colPrzyczyna.HeaderText = "Nr rej.";
            colPrzyczyna.Name = "colPrzyczyna";
            colPrzyczyna.ReadOnly = true;

            // colDataDruk
            colDataDruk.DataPropertyName = "datadruk";
            colDataDruk.HeaderText = "datadruk";
            colDataDruk.MinimumWidth = 2;
            colDataDruk.Name = "colDataDruk";
            colDataDruk.ReadOnly = true;
            colDataDruk.Visible = false;
            colDataDruk.Width = 2;

            // colDataEmail
            colDataEmail.DataPropertyName = "dataemail";
            colDataEmail.HeaderText = "dataemail";
            colDataEmail.MinimumWidth = 2;
            colDataEmail.Name = "colDataEmail";
            colDataEmail.ReadOnly = true;
            colDataEmail.Visible = false;
            colDataEmail.Width = 2;

            // coldataDok
            coldataDok.DataPropertyName = "datadok";
            coldataDok.HeaderText = "datadok";
            coldataDok.MinimumWidth = 2;
            coldataDok.Name = "coldataDok";
            coldataDok.ReadOnly = true;
            coldataDok.Visible = false;
            coldataDok.Width = 2;

            // colCzyNotatka
            colCzyNotatka.DataPropertyName = "czynotatka";
            colCzyNotatka.HeaderText = "czynotatka";
            colCzyNotatka.Name = "colCzyNotatka";
            colCzyNotatka.ReadOnly = true;
            colCzyNotatka.Visible = false;

            // fListaPotwiedzenWywozu
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(877, 461);
            Controls.Add(spliter);
            Icon = Resources.a2;
            Name = "fListaPotwiedzenWywozu";
            StartPosition = FormStartPosition.Manual;
            Text = "Lista Potwierdzeń wywozu";
            Activated += fListaPotwierdzenWywozu_Activated;
            Closed += (s, e) => fListaPotwierdzenWywozu_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            Load += fListaPotwierdzenWywozu_Load;
            Click += btDrukuj_Click;
            Paint += fListaPotwierdzenieWywozu_Paint;
            KeyDown += fListaPotwierdzenWywozu_KeyDown;
            KeyPress += fListaPotwierdzenWywozu_KeyPress;
            menuKontekstowe.ResumeLayout(false);
            menuDokumenty.ResumeLayout(false);
            menuWydruki.ResumeLayout(false);
            ((ISupportInitialize)DataView1).EndInit();
            panelPrzyciski.ResumeLayout(false);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            ((ISupportInitialize)spliter).EndInit();
            spliter.ResumeLayout(false);
            ((ISupportInitialize)Grid).EndInit();
            ResumeLayout(false);
        }
    }
}
