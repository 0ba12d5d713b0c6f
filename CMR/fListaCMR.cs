/*
 * Shows a list of CMR documents for a chosen date period in a read-only grid and runs add, edit,
 * delete, note and print actions on the selected row. NoweDane is the central path: it gets a date
 * range for the period in cbOkresy, loads rows through cCMR.PobierzListePozycji into ds_dane,
 * binds that table to Grid, applies the text filter from Szukaj and then reselects a remembered
 * row by id. When LAN is 1 and the user is not an admin, bits 2, 4 and 8 of p_CMR decide whether
 * add, edit and delete are allowed. timer1 polls for newer documents and reloads the list when it
 * finds them, comparing against aktualnyCzas. Window position, column widths, the button panel's
 * collapsed state and the chosen period are stored per user on close or on change, and read back
 * during construction and load.
 */
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0168
#pragma warning disable CS1587
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using ZaldeVel.Class;
using ZaldeVel.Class.Okresy;
using System.Linq;
using ZaldeVel.Properties;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// Klasa okna pokazującego listę CMR
    /// </summary>
    internal partial class fListaCMR : Form
    {
        ///<summary>
        /// Zmienna mSzukana.
        ///</summary>
        private string mSzukana = "";
        ///<summary>
        /// Nazwa okna używana przy zapisie parametrów
        ///</summary>
        private static string nazwaFormy = "LCMR";


        /// <summary>
        /// True while lbSzukaj has focus; fListaCMR_KeyPress then leaves typing to the text box
        /// instead of appending to mSzukana.
        /// </summary>
        private bool Sz;
        /// <summary>
        /// Table bound to Grid, replaced on every NoweDane; Szukaj filters its DefaultView.
        /// </summary>
        private System.Data.DataTable ds_dane;
        /// <summary>
        /// Time of the last load; timer1_Tick reloads when the newest update time in dok is later
        /// than this.
        /// </summary>
        private DateTime aktualnyCzas = DateTime.Now;
        /// <summary>
        /// Editor window most recently opened from this list, replaced on every add, edit or copy.
        /// </summary>
        private fCMR mCMR;
        /// <summary>
        /// Stays false until the constructor finishes, so the SelectedIndexChanged raised while the
        /// combo box is filled does not save a period or reload.
        /// </summary>
        private bool czyMoznaSzukaj;

        /// <summary>
        /// Order matters: the periods must be in cbOkresy before NoweDane, because NoweDane reads
        /// cbOkresy.SelectedValue to build the date range.
        /// </summary>
        internal fListaCMR()
        {
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            WczytanieOkresowDoComboBox();
            StylTabeli();
            NoweDane(0);
            czyMoznaSzukaj = true;
            KeyPreview = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Wywołanie okna
        /// </summary>
        /// <param name="idD">Id dokumentu</param>
        public void NoweDane(int idD = 0)
        {
            // Set before the query, so that any document updated after this moment makes
            // timer1_Tick reload.
            aktualnyCzas = DateTime.Now;
            Cursor.Current = Cursors.WaitCursor;

            // The selected period value, converted to an int, is turned into a range string for
            // the column wyst_21, and the list query takes that string.
            cOkresy okresDat = new cOkresy("wyst_21");
            string dzat = okresDat.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));
            ds_dane = cCMR.PobierzListePozycji(dzat);

            // These three image columns exist only on the client and start empty;
            // Grid_CellFormatting fills them with icons based on hidden data columns.
            ds_dane.Columns.Add("czydok", typeof(System.Drawing.Image));
            ds_dane.Columns.Add("czydruk", typeof(System.Drawing.Image));
            ds_dane.Columns.Add("czynota", typeof(System.Drawing.Image));


            // An explicit idD wins; otherwise the id of the current row is read before rebinding,
            // so the same document can be found again afterwards. On the first load there is no
            // current row, and the catch swallows the resulting exception.
            int id = 0;
            if (idD > 0) { id = idD; }
            else
            {
                try
                {
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                    {
                        id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                    }
                }
                catch { }
            }

            // Binding first and then filtering applies the search text that is already typed to
            // the fresh data.
            Grid.DataSource = ds_dane;
            Szukaj();

            // Only the rows left visible by the filter are searched. If the document was deleted
            // or filtered out, the grid keeps its default selection. For example, after UsunC the
            // remembered id belongs to the deleted row, so no row is reselected.
            if (id > 0)
            {
                int rows_count = Grid.RowCount;
                for (int i = 0; i < rows_count; i++)
                {
                    try
                    {
                        if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == id)
                        {
                            // Row 0 exists here because a match was found at an index of 0 or
                            // more; its selection is cleared so that only the found row appears
                            // selected.
                            Grid.Rows[0].Selected = false;
                            Grid.Rows[i].Selected = true;
                            Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                            try
                            {
                                // Scrolls the found row to the top of the view; if scrolling
                                // fails, the selection is still kept.
                                Grid.FirstDisplayedScrollingRowIndex = i;
                            }
                            catch { }
                            break;
                        }
                    }
                    catch { }
                }
            }

            ((DataGridViewImageColumn)Grid.Columns["colCzyDruk"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyDok"]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)Grid.Columns["colCzyNota"]).DefaultCellStyle.NullValue = null;
            // Clearing NullValue on the three image columns above makes empty image cells draw
            // nothing instead of the value set in the designer.
            DataGridViewExtensions.PusteObrazy(Grid);

            DataGridViewExtensions.EnableDoubleBuffering(Grid);

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Zdarzenie kliknięcie w buton Drukuj
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            // The menu opens relative to the control that raised the event, 20 px left of its
            // top-left corner and 42 px down, which is just below a 45 px button. This handler is
            // also wired to the form's own Click, and in that case the menu is placed relative to
            // the form.
            var clickPoint = new Point(-20, 42);
            menuWydruki.Show(sender as Control, clickPoint);
        }





        /// <summary>
        /// The add button and the CMR item of the "more" menu both go through DodajC.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Opens an empty fCMR as an MDI child and passes this list as Wywolanie_dok. Any exception
        /// is swallowed, so a failure opens nothing and shows no message.
        /// </summary>
        private void DodajC()
        {
            try
            {
                mCMR = null;
                mCMR = new fCMR();

                mCMR.MdiParent = mDanePodstawowe._MDI;
                mCMR.Wywolanie_dok = this;
                mCMR.Show();
                mCMR.Focus();
                mCMR.Odpal();
            }
            catch
            { }
        }






        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Returns early when there are no rows or the current row's id is 0. After the user
        /// confirms, the document is loaded by id and deleted, and the list reloads only if
        /// UsunDokument returns true.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") == DialogResult.Yes)
            {
                cCMR dok = new cCMR();
                dok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

                if (dok.UsunDokument(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    NoweDane();
                }
            }
        }

        /// <summary>
        /// Przeładowanie listy z nowymi danymi 
        /// </summary>
        /// <param name="idD"> id danych </param>
        public void Odswiez(int idD = 0)
        {
            // Public entry point for other windows; passing the id of a saved document makes that
            // row the selected one after the reload.
            NoweDane(idD);
        }







        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Uses the same guards as UsunC. ID must be set before Show and Odpal so the editor opens
        /// the chosen document. If anything in the try fails, the catch builds a new form and
        /// repeats the whole sequence once; an exception in that second attempt is not caught here.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }

            cCMR czy = new cCMR();
            czy.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            try
            {
                try { mCMR = null; mCMR = new fCMR(); } catch { mCMR = new fCMR(); }

                mCMR.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

                mCMR.MdiParent = mDanePodstawowe._MDI;

                mCMR.Wywolanie_dok = this;
                mCMR.Show();
                mCMR.Focus();
                mCMR.Odpal();
            }
            catch
            {

                mCMR = new fCMR();
                mCMR.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);

                mCMR.MdiParent = mDanePodstawowe._MDI;

                mCMR.Wywolanie_dok = this;
                mCMR.Show();
                mCMR.Focus();
                mCMR.Odpal();

            }
        }






        /// <summary>
        /// Builds the print window for the selected id with the "cmr" kind, prepares a preview and
        /// then shows it. mnuKonPodgladwydruku_Click below does the same.
        /// </summary>
        private void mnuPodglad_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            var _wydruk = new wCMR(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "cmr")
            {
                MdiParent = mDanePodstawowe._MDI
            };

            _wydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);

            _wydruk.Show();
        }

        /// <summary>
        /// Sends the document straight to print without showing the print window.
        /// </summary>
        private void mnuDrukujDokument_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            var _wydruk = new wCMR(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "cmr")
            {
                MdiParent = mDanePodstawowe._MDI
            };

            _wydruk.Drukuj(cWydrukTyp.TYP_DRUKUJ);
        }






        /// <summary>
        /// Metoda wyszukiwania
        /// </summary>
        private void Szukaj()
        {
            try
            {
                // Single quotes are doubled so they stay inside the RowFilter string literal; for
                // example O'Neil becomes O''Neil.
                string szukana = lbSzukaj.Text.Replace("'", "''");

                // The text is matched anywhere within three columns: receiver name, carrier name
                // and registration number. An empty text matches every row. A pattern that
                // RowFilter rejects throws, and the catch leaves the previous filter in place.
                ds_dane.DefaultView.RowFilter = " (nazwa_2 like '%" + szukana + "%' or nazwa_16 like '%" + szukana + "%'  or nrrej_16 like '%" + szukana + "%')";
            }
            catch
            {

            }
            // Every search makes sure the refresh poll is running.
            timer1.Start();
        }




        /// <summary>
        /// Zdarzenie wywołane zdarzeniem doubleclick w komórce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits the row, subject to the same edit permission as F4 and the edit
            // button.
            if (Grid.Rows.Count < 1) { return; }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }

            // A non-admin LAN user needs bit 4 of p_CMR to edit; for example p_CMR 6, which is 2
            // plus 4, allows it. Every other user always edits.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_CMR & 4) == 4)
                {
                    EdytujC();
                }
            }
            else
            { EdytujC(); }
        }

        /// <summary>
        /// Restores the saved window position, enforces a minimum size and restores the collapsed
        /// or expanded button panel. It then enables the menu items and lets the permission bits
        /// switch actions off again.
        /// </summary>
        private void fListaCMR_Load(object sender, EventArgs e)
        {
            ObslugaFormy opf = new ObslugaFormy(this, nazwaFormy);

            opf.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();

            aktualnyCzas = DateTime.Now;

            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
            mnuDoPdf.Enabled = true;
            mnuCMR.Enabled = true;
            mnuCMRNaPodstawie.Enabled = true;

            // The bits map as 2 to add, including both CMR menu items, 4 to edit and 8 to delete.
            // For example, p_CMR 10 enables add and delete but not edit.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                mnuCMR.Enabled = false;
                mnuCMRNaPodstawie.Enabled = false;
                if ((mDanePodstawowe.p_CMR & 2) == 2)
                {
                    btDodaj.Enabled = true;
                    mnuCMR.Enabled = true;
                    mnuCMRNaPodstawie.Enabled = true;
                }
                if ((mDanePodstawowe.p_CMR & 4) == 4)
                {
                    btEdycja.Enabled = true;
                }
                if ((mDanePodstawowe.p_CMR & 8) == 8)
                {
                    btUsun.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Resets a restored size that is too small. At a scale of 1.5, a width of 300 px or less
        /// becomes 900 px, and a height of 75 px or less becomes 750 px.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (this.Width <= (int)(200 * scaleFactor))
            {
                this.Width = (int)(600 * scaleFactor);
            }

            if (this.Height <= (int)(50 * scaleFactor))
            {
                this.Height = (int)(500 * scaleFactor);
            }
        }

        /// <summary>
        /// Metoda wykonująca zmiany w stylu tabeli
        /// </summary>
        private void StylTabeli()
        {

            // Alternate rows are shaded only when the global table-colouring option is on.
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            Grid.Columns["colTyp"].Visible = false;

            // The stored value has the form "colNazwa:120;colData:70", as written in
            // fListaCMR_FormClosed. An empty value keeps the designer widths.
            var zapisane = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);

            if (zapisane != "")
            {
                var splitzap = zapisane.Split(';');

                foreach (var col in splitzap)
                {
                    var splitCol = col.Split(':');

                    try
                    {
                        // Unknown column names and pairs with a missing or non-numeric width
                        // throw, and the catch skips that pair.
                        Grid.Columns[splitCol[0]].Width = Convert.ToInt32(splitCol[1]);
                    }
                    catch { }
                }
            }
            // The id column stays hidden whatever the stored values say.
            Grid.Columns["colId"].Visible = false;

        }

        /// <summary>
        /// Uses the same guards as printing, then saves the selected document as a PDF through the
        /// print window without showing it.
        /// </summary>
        private void mnuDoPdf_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            var _wydruk = new wCMR(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "cmr")
            {
                MdiParent = mDanePodstawowe._MDI
            };

            _wydruk.Pdf();
        }


        /// <summary>
        /// czas restarts on every key typed into the grid and fires 10 seconds after the last one.
        /// Unless the user keeps searches, it clears the search and the filter. Disabling czas
        /// afterwards makes it fire once per typing burst.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (!mDanePodstawowe.PamietajWyszukiwanie)
            { mSzukana = ""; lbSzukaj.Text = ""; Szukaj(); }
            czas.Enabled = false;
        }

        private void btWiecej_Click(object sender, EventArgs e)
        {
            var clickPoint = new Point(-20, 42);
            menuDokumenty.Show(sender as Control, clickPoint);
        }






        /// <summary>
        /// Stopping and then starting resets the 10-second countdown of timer1, which Start alone
        /// does not do on a running timer. This keeps a reload from happening right after a click.
        /// The right-click menu is offered only when PRO is 1.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
            if (Grid.CurrentRow == null) return;

            if (mDanePodstawowe.PRO == 1)
                {
                if (Grid.Rows.Count < 1) { return; }

                if (e.Button == MouseButtons.Right)
                {
                    var clickPoint = new Point(e.X, e.Y);
                    menuKontekstowe.Show(sender as Control, clickPoint);
                }
            }
        }



        /// <summary>
        /// Serves both the form, through KeyPreview, and Grid's own KeyDown. Setting Handled in the
        /// form's preview keeps the same key from being handled a second time by Grid. F2, F4 and
        /// F8 apply the same permission bits as the buttons.
        /// </summary>
        private void fListaCMR_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {

                        e.Handled = true;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_CMR & 2) == 2)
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

                case Keys.F3:
                    {
                        e.Handled = true;

                        var clickPoint = new Point(-20, 42);

                        // sender is the form or the grid, so the menu is placed relative to
                        // whichever control raised the event. F12 below always anchors its menu to
                        // btDrukuj.
                        menuDokumenty.Show(sender as Control, clickPoint);
                        break;
                    }

                case Keys.F4:
                    {
                        e.Handled = true;
                        // This check uses the unfiltered table, so F4 still calls EdytujC when the
                        // filter hides every row, and EdytujC then checks the grid rows itself.
                        if (ds_dane.Rows.Count < 1) { return; }
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_CMR & 4) == 4)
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
                        if (ds_dane.Rows.Count < 1) { return; }
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_CMR & 8) == 8)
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

                case (Keys.F12):
                    {
                        e.Handled = true;

                        var clickPoint = new Point(-20, 42);

                        menuWydruki.Show(btDrukuj, clickPoint);
                        break;
                    }
            }

            // Ctrl+N opens the note editor for the selected row.
            if (e.KeyCode == Keys.N && e.Modifiers == (Keys.Control))

            {
                e.Handled = true;
                OtworzNotatke();
            }

            // Ctrl+P prints the selected document directly and also shows the print window.
            if (e.KeyCode == Keys.P && e.Modifiers == (Keys.Control))

            {
                e.Handled = true;
                if (Grid.Rows.Count < 1) { return; }
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
                var _wydruk = new wCMR(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "cmr")
                {
                    MdiParent = mDanePodstawowe._MDI
                };

                _wydruk.Drukuj(cWydrukTyp.TYP_DRUKUJ);

                _wydruk.Show();
            }
        }

        /// <summary>
        /// Type-to-search while the grid has focus: characters build up in mSzukana and are
        /// mirrored into lbSzukaj. For example, with "ab" typing c gives "abc" and refilters, and
        /// '.' or Backspace goes back to "ab". Esc and Enter leave the search alone, and other
        /// control characters are dropped. Turning czas off and on restarts its 10-second
        /// countdown.
        /// </summary>
        private void fListaCMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            czas.Enabled = false;
            czas.Enabled = true;
            if (!Sz)
            {
                if (e.KeyChar == ('.'))
                {
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);

                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == ((char)8))
                {
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);

                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == ((char)27))
                {
                }
                else if (e.KeyChar != ('\r'))
                {
                    if (char.IsControl(e.KeyChar) && e.KeyChar != ('S'))
                    {
                        e.Handled = true;
                        return;
                    }
                    mSzukana += e.KeyChar.ToString();
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    e.Handled = true;
                }
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            Sz = true;
        }

        /// <summary>
        /// Keeps mSzukana in step with the box after each key except Enter, so grid typing
        /// continues from what the box shows.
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
        /// Each MouseDown and MouseUp pair below swaps in the pressed icon variant, named with a
        /// trailing 2, and then back.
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
        /// Raised from the form's Closed event with a null FormClosedEventArgs, so e must not be
        /// read. It saves the position, nine column widths in the "name:width;..." form and the
        /// collapsed flag, then refreshes the parameter cache.
        /// </summary>
        private void fListaCMR_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy zapisz = new ObslugaFormy(this, nazwaFormy);
            zapisz.ZapiszPozycji();

            List<string> listaSzerokosci = new List<string>();
            listaSzerokosci.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            listaSzerokosci.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            listaSzerokosci.Add("colNazwa_2:" + Grid.Columns["colNazwa_2"].Width.ToString());
            listaSzerokosci.Add("colKraj_2:" + Grid.Columns["colKraj_2"].Width.ToString());
            listaSzerokosci.Add("colNazwa_16:" + Grid.Columns["colNazwa_16"].Width.ToString());
            listaSzerokosci.Add("colNrRej:" + Grid.Columns["colNrRej"].Width.ToString());
            listaSzerokosci.Add("colCzyDok:" + Grid.Columns["colCzyDok"].Width.ToString());
            listaSzerokosci.Add("colCzyDruk:" + Grid.Columns["colCzyDruk"].Width.ToString());
            listaSzerokosci.Add("colCzyNota:" + Grid.Columns["colCzyNota"].Width.ToString());


            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", listaSzerokosci.ToArray()), mDanePodstawowe.idUzytkownik);


            // The panel counts as collapsed when its width is at most 54 px scaled. For example,
            // at a scale of 1.25 the limit is 67 px; an expanded panel is 157 px wide, which is
            // more than 67, so 0, meaning expanded, is stored.
            int btDodajWidthDefault = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                btDodajWidthDefault = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > btDodajWidthDefault)
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else
            {

                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
            }
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// 1 collapses the panel to icon-only buttons 54 px wide times the scale; any other value
        /// restores the labels and a width of 126 px times the scale. panelPrzyciski fills Panel1,
        /// so its width follows SplitterDistance, and btMinMax shows the icon for the opposite
        /// action.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btWiecej.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";

                // Obliczamy skalę DPI
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

                // Ustawiamy odległość podziału na podstawie DPI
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
                spliter.SplitterDistance = (int)(126 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");

            }

        }

        /// <summary>
        /// Toggles the panel based on its current width, using the same 54 px scaled limit as
        /// fListaCMR_FormClosed.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int btDodajWidthDefault = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                btDodajWidthDefault = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > btDodajWidthDefault)
            {
                MinMax(1);
            }
            else { MinMax(); }
        }

        /// <summary>
        /// Shows the pressed variant of the icon for the current state; MouseUp puts back the
        /// normal one.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {

            int btDodajWidthDefault = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                btDodajWidthDefault = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > btDodajWidthDefault)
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

            int btDodajWidthDefault = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                btDodajWidthDefault = (int)(54 * scaleFactor);
            }
            if (panelPrzyciski.Width > btDodajWidthDefault)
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
        /// Ignored during construction; afterwards, the new period is stored and the list is
        /// reloaded, keeping the current row if it is still in range.
        /// </summary>
        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!czyMoznaSzukaj) { return; }
            ZapiszOkresyDoParametrow();
            NoweDane(0);
        }
        private void ZapiszOkresyDoParametrow()
        {
            // SelectedValue is stored as is; WczytanieOkresowDoComboBox reads it back as an
            // integer and sets it again as a string.
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Icons are chosen per cell from hidden columns. The print icon appears when datadruk is
        /// later than 1980-01-01 and the cell is still empty, and its tooltip shows the print date.
        /// The linked-documents icon appears when datadok is not empty, and the note icon when
        /// czynotatka is "N". Any exception, such as a date that cannot be parsed, leaves the cell
        /// unchanged.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {


                if (e.RowIndex >= 0 &&
                    Grid.Columns[e.ColumnIndex].Name == "colCzyDruk" &&
                     Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value != DBNull.Value &&
                     Convert.ToDateTime(Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString()) > Convert.ToDateTime("1980-01-01") &&
                     e.Value == DBNull.Value
                     )
                {

                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_print");
                    Grid.Rows[e.RowIndex].Cells["colCzyDruk"].ToolTipText = "Wydrukowany " + Grid.Rows[e.RowIndex].Cells["colDataDruk"].Value.ToString();
                }
                if (e.RowIndex >= 0 &&
                    Grid.Columns[e.ColumnIndex].Name == "colCzyDok" &&
                     Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value &&
                     Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != ""
                     )
                {
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_small_faktura_na_podstawie");
                }
                if (e.RowIndex >= 0 &&
                    Grid.Columns[e.ColumnIndex].Name == "colCzyNota" &&
                     Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N"
                     )
                {
                    e.Value = cFunkcje.ZmianaRozmiaruIkonyNaMala("icon_notatka_edit");
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads with the current row kept selected.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        private void mnuKonPodgladwydruku_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            var _wydruk = new wCMR(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "cmr")
            {
                MdiParent = mDanePodstawowe._MDI
            };

            _wydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);

            _wydruk.Show();
        }

        /// <summary>
        /// Runs every 10 seconds, and only for MySql or LAN databases while no archiving is
        /// running. It reloads when the newest aktualizacja among sales-type documents is later
        /// than aktualnyCzas, and NoweDane then moves aktualnyCzas forward. The timer is stopped
        /// during the check so ticks do not pile up behind a slow query.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
                {
                    System.Data.DataTable tab = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data " +
                                                                          " from dok " +
                                                                          " where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ") " +
                                                                          " ", 0);

                    try
                    {
                        if (tab.Rows.Count > 0)
                        {
                            // If the table holds no dates, the maximum is empty, the conversion
                            // throws and the catch skips the reload.
                            DateTime dataDokmenty = Convert.ToDateTime(tab.Rows[0].ItemArray[0].ToString());

                            if (aktualnyCzas < dataDokmenty)
                            {
                                NoweDane();
                            }
                        }
                    }
                    catch { }
                }
            }
            timer1.Start();
        }

        /// <summary>
        /// Scrolling resets the poll countdown, as a mouse click does.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Focusing the grid on activation lets typing go straight to the type-to-search in
        /// fListaCMR_KeyPress.
        /// </summary>
        private void fListaCMR_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// The Down arrow moves from the search box into the results.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        private void mnuCMR_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Opens a new CMR built from the selected one; CMR_na_CMR is called only after Show.
        /// </summary>
        private void mnuCMRNaPodstawie_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }


            try
            {
                mCMR = null;
                mCMR = new fCMR();

                mCMR.MdiParent = mDanePodstawowe._MDI;
                mCMR.Wywolanie_dok = this;
                mCMR.Show();
                mCMR.CMR_na_CMR(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

                mCMR.Focus();
            }
            catch
            { }
        }

        /// <summary>
        /// Loads the document, edits its note in a modal window and saves only when that window
        /// reports Zapisane. The list is not reloaded here, so the note icon depends on a later
        /// reload.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1) { return; }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }

            cCMR dokument = new cCMR();
            dokument.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            fNotatka oknoNotatki = new fNotatka();

            oknoNotatki.Notatka = dokument.notatka;
            oknoNotatki.Tytul = dokument.nazwa;
            oknoNotatki.ShowDialog();
            if (oknoNotatki.Zapisane)
            {
                dokument.ZapiszNotatke(Convert.ToInt32((Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), oknoNotatki.Notatka);
            }
        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// Sizes the grid to the width of Panel2 minus a margin of 21 px; at any scale other than 1
        /// it also sets the height to the split container's height minus 50 px scaled. For example,
        /// at 1.5 with a 1000 px container and a splitter distance of 189 px, the width is 1000 -
        /// 189 - 31 = 780.
        /// </summary>
        private void fListaCMR_Paint(object sender, PaintEventArgs e)
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                Size wielkosc = new Size();
                wielkosc.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor); ;
                wielkosc.Height = spliter.Size.Height - (int)(50 * scaleFactor); ;
                Grid.Size = wielkosc;
            }
            else
            {
                Size wielkosc = Grid.Size;
                wielkosc.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
                Grid.Size = wielkosc;
            }
        }

        /// <summary>
        /// Fills the period list. A stored period above 0, such as 3, is selected as the string
        /// "3"; otherwise the first entry is used.
        /// </summary>
        private void WczytanieOkresowDoComboBox()
        {
            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";

            if ((mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0))
            {
                cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
            }
            else
            {
                cbOkresy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Tooltip texts are queried again on every request: the note text for the note icon and
        /// the linked documents for the documents icon, under the same conditions as in
        /// Grid_CellFormatting.
        /// </summary>
        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 &&
                    Grid.Columns[e.ColumnIndex].Name == "colCzyNota" &&
                     Grid.Rows[e.RowIndex].Cells["colCzyNotatka"].Value.ToString() == "N"
                     )
            {
                e.ToolTipText = pobierzTrescNotatki(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
            if (e.RowIndex >= 0 &&
                  Grid.Columns[e.ColumnIndex].Name == "colCzyDok" &&
                Grid.Rows[e.RowIndex].Cells["coldataDok"].Value != DBNull.Value &&
                Grid.Rows[e.RowIndex].Cells["coldataDok"].Value.ToString() != ""
              )
            {
                e.ToolTipText = jakiDokumentyPowiazaneZDokumentem(Convert.ToInt32(Grid.Rows[e.RowIndex].Cells["colId"].Value));
            }
        }

        /// <summary>
        /// Builds "Wygenerował:" followed by the documents this CMR generated, then "Utworzony z:"
        /// followed by its sources, with each part present only when its list is not empty. When
        /// both lists are empty, the result is "".
        /// </summary>
        private string jakiDokumentyPowiazaneZDokumentem(int idDok)
        {
            string doksPowi = cPowiazanie.pobierzDokumentyPowiazaneZCMRWygenerowane(idDok);
            string doksUtworzony = cPowiazanie.pobierzDokumentyPowiazaneZCMRUtworzeone(idDok);
            string zawartosc = doksPowi != "" ? "Wygenerował: \n" + doksPowi : "";
            if (doksUtworzony != "") { zawartosc += (zawartosc != "" ? "\n" : "") + "Utworzony z: \n" + doksUtworzony; }
            return zawartosc;
        }

        /// <summary>
        /// Id 0 gives an empty tooltip without loading anything.
        /// </summary>
        private string pobierzTrescNotatki(int idDok)
        {
            if (idDok == 0) { return ""; }
            cCMR dok = new cCMR();
            dok.CzyJestDokumentPoId(idDok);
            return dok.notatka;
        }

        /// <summary>
        /// Id of the row last chosen by key or mouse, used to find that row again after a sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;

        /// <summary>
        /// After a sort, the current cell moves to column 4, the note icon column, of the row with
        /// the remembered id. If no row matches, nothing changes.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = row.Cells[4];
                    return;
                }
            }
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null) return;

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null) return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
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
