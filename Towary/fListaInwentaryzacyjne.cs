/*
 * Lists inventory sheets from the inwent table in a grid, newest first, and lets the user add,
 * edit, delete, print and annotate them, filtering by description as they type. NoweDane loads the
 * table and reapplies the description filter through Szukaj; add, edit and delete each end by
 * calling NoweDane again so the grid shows the change. Because KeyPreview is on, typing while the
 * grid has focus builds the search text in mSzukana, while text typed in the search box is read
 * back on KeyUp. For non-admin users on a LAN, bits 2, 4 and 8 of p_TOWARY gate adding, editing
 * and deleting. Window position, column widths and the collapsed state of the button panel are
 * restored on load and saved on close, under keys built from nazwaFormy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Noty;

namespace ZaldeVel.Towary
{
    internal class fListaInwentaryzacyjne : Form
    {
        /// <summary>
        /// Key prefix for this form's saved settings, giving "inwent_columns" for column widths and
        /// "minmaxinwent" for the button panel state, and passed to ObslugaFormy for the window
        /// position.
        /// </summary>
        private string nazwaFormy = "inwent";
        /// <summary>
        /// Search text built one character at a time by fListaNot_KeyPress while the search box
        /// does not have focus; lbSzukaj_KeyUp overwrites it with the box text.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        /// <summary>
        /// True while the search box has focus, so that fListaNot_KeyPress leaves keystrokes to the
        /// box instead of appending them to mSzukana.
        /// </summary>
        private bool sz;
        private DataTable ds_dane;
        /// <summary>
        /// Set to the current time each time Szukaj applies the filter.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Editor window that EdytujC reuses while it is still open; DodajC always replaces it with
        /// a new one.
        /// </summary>
        private fInwentaryzacja mInwentaryzajne;
        /// <summary>
        /// Id of the last row the user clicked or moved to in the grid; Grid_Sorted uses it to keep
        /// that row selected after a column sort.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;

        private IContainer components;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        internal Timer czas;
        internal Label Label1;
        internal TextBox lbSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private Button btMinMax;
        private DataGridView Grid;
        internal ToolTip ToolTip1;
        private Button btReload;
        internal Button btDrukuj;
        internal ContextMenuStrip cmenuWydruki;
        internal ToolStripMenuItem mnuInwentaryzacja;
        internal ToolStripMenuItem mnuSpisZNatury;
        private ToolStripMenuItem mnuArkuszSpisu;
        private ToolStripMenuItem mnuRemanent;
        internal ContextMenuStrip menuKontent;
        private ToolStripMenuItem mnuNotatka;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colOpis;
        private DataGridViewTextBoxColumn colSZatwierdzony;
        private DataGridViewTextBoxColumn colZatwierdzony;

        /// <summary>
        /// Reloads every sheet, newest date first, with szatwierdzony as a 'tak'/'nie' text copy of
        /// the 0/1 zatwierdzony flag for display. On MySQL the conditional is written with if(),
        /// otherwise with iif(). Szukaj runs after rebinding so the current search text still
        /// filters the fresh table.
        /// </summary>
        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (mDanePodstawowe.MySql == 1)
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,data,opis,zatwierdzony, if(zatwierdzony=1,'tak','nie') as szatwierdzony from inwent  order by data desc", 0);
            else
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,data,opis,zatwierdzony, iif(zatwierdzony=1,'tak','nie') as szatwierdzony from inwent  order by data desc", 0);

            Grid.DataSource = ds_dane;
            Szukaj();            
            Grid.EnableDoubleBuffering();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens an empty editor for a new sheet; permission checks are done by the callers (the
        /// button's Enabled state set in fListaNot_Load, and the F2 handler).
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// ID 0 opens the editor for a new sheet. The editor is shown modeless as an MDI child, so
        /// NoweDane runs right after Show returns, not after the new sheet is saved.
        /// </summary>
        private void DodajC()
        {
            try
            {
                mInwentaryzajne = null;
                mInwentaryzajne = new fInwentaryzacja();
                mInwentaryzajne.ID = 0;
                mInwentaryzajne.MdiParent = mDanePodstawowe._MDI;
                mInwentaryzajne.Show();
            }
            catch
            {
                mInwentaryzajne = new fInwentaryzacja();
                mInwentaryzajne.ID = 0;
                mInwentaryzajne.MdiParent = mDanePodstawowe._MDI;
                mInwentaryzajne.Show();
            }
            NoweDane();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }
        /// <summary>
        /// Deletes the selected sheet after a yes/no question that shows its date. Only sheets
        /// whose hidden zatwierdzony cell reads "0" are deleted; an approved sheet only produces a
        /// warning. The list reloads only when Usun returns true.
        /// </summary>
        private void UsunC()
        {
            // Leaves when the grid is empty or the selected row carries id 0.
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument z dnia '" + Convert.ToDateTime(Grid.Rows[Grid.CurrentRow.Index].Cells["colData"].Value).ToShortDateString() + "'?") == DialogResult.Yes)
            {
                if (Grid.Rows[Grid.CurrentRow.Index].Cells["colZatwierdzony"].Value.ToString() == "0")
                {
                    cInwentaryzacje mNota = new cInwentaryzacje();
                    mNota.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                    if (mNota.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)) == true)
                    {
                        NoweDane();
                    }
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć tego dokumentu. Jest on już zatwierdzony.");
                }
            }
        }

        /// <summary>
        /// Public entry point for a full reload of the list.
        /// </summary>
        public void Odswiez()
        {
            NoweDane();
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        /// <summary>
        /// Opens the selected sheet in the editor. An editor that is still open is reused and
        /// switched to the new id; a disposed one is replaced.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            cNota mNota = new cNota();
            mNota.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));


            // When mInwentaryzajne is still null (no editor opened yet), reading IsDisposed throws
            // NullReferenceException and the catch block builds the editor instead.
            try
            {
                if (mInwentaryzajne.IsDisposed == true)
                {
                    mInwentaryzajne = null;
                    mInwentaryzajne = new fInwentaryzacja();
                }
                mInwentaryzajne.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mInwentaryzajne.MdiParent = mDanePodstawowe._MDI;
                mInwentaryzajne.Show();
            }
            catch
            {
                mInwentaryzajne = new fInwentaryzacja();
                mInwentaryzajne.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mInwentaryzajne.MdiParent = mDanePodstawowe._MDI;
                mInwentaryzajne.Show();
            }
            NoweDane();
        }
        /// <summary>
        /// Filters the bound table with a DataView LIKE on opis, matching the text anywhere in the
        /// description. Single quotes are doubled so they stay literal, e.g. O'Neil becomes "opis
        /// like '%O''Neil%'". The filter is built from the search box text, which the keyboard
        /// handlers keep equal to mSzukana.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;
            try
            {
                ds_dane.DefaultView.RowFilter = "opis like '%" + lbSzukaj.Text.Replace("'", "''") + "%'";
            }
            catch { }
            aktualnyCzas = DateTime.Now;
        }
        
        /// <summary>
        /// Double-click edits the selected row, subject to the same edit bit (4) that gates the
        /// Edit button.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                if ((mDanePodstawowe.p_TOWARY & 4) == 4)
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
        /// NoweDane must follow InitializeComponent because it binds Grid, and StylTabeli needs the
        /// grid's columns. KeyPreview lets the form's KeyDown and KeyPress handlers see keys before
        /// the focused control, which drives the F-key shortcuts and type-to-search.
        /// </summary>
        internal fListaInwentaryzacyjne()
        {
            InitializeComponent();
            NoweDane();
            StylTabeli();
            KeyPreview = true;
        }
        private void fListaNot_Load(object sender, EventArgs e)
        {
            // Restores the saved window position before the minimum size check, so a saved size
            // that is too small gets enlarged.
            ObslugaFormy mWspolne = new ObslugaFormy(this, nazwaFormy);
            mWspolne.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();
            // A saved value of 1 starts with the collapsed button panel; any other value starts
            // expanded.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            #region Prawa dostępu

            // Every button starts disabled and is turned back on only by its own bit: 2 for add, 4
            // for edit, 8 for delete. Outside a LAN, and for admins, the buttons keep their
            // designer state.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)//sprawdzanie praw dostępu
            {
                //domyślnie wyłącza wszystkie przyciski
                btEdycja.Enabled = false;
                btUsun.Enabled = false;
                btDodaj.Enabled = false;
                //włącza w zależności od bitów
                if ((mDanePodstawowe.p_TOWARY & 2) == 2)
                    btDodaj.Enabled = true;
                if ((mDanePodstawowe.p_TOWARY & 4) == 4)
                    btEdycja.Enabled = true;
                if ((mDanePodstawowe.p_TOWARY & 8) == 8)
                    btUsun.Enabled = true;
            }//koniec

            #endregion Prawa dostępu
        }
        /// <summary>
        /// Enlarges a window that is nearly collapsed. At a scale of 1.5, a width of 300 or less
        /// becomes 1050 and a height of 75 or less becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (this.Width <= (double)(int)(200 * x)) this.Width = (int)(700 * x);
            if (this.Height <= (double)(int)(50 * x)) this.Height = (int)(500 * x);
        }
        private void StylTabeli()
        {
            // The alternating row colour is optional and set globally in mDanePodstawowe.
            if (mDanePodstawowe.KolowanieTabeli == true)
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;

            Grid.Columns[0].Visible = false;
            // Saved widths have the form "colData:80;colOpis:400;colSZatwierdzony:80", as written
            // by fListaNot_FormClosed. An empty string means nothing is saved and the designer
            // widths stay.
            string mRozmiary = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (mRozmiary != "")
            {
                
                foreach (string s in mRozmiary.Split(';'))
                {
                    string[] w = s.Split(':');
                    // A piece with no colon, an unknown column name or a non-numeric width throws;
                    // it is skipped and the other pieces are still applied.
                    try
                    {
                        Grid.Columns[w[0]].Width = Convert.ToInt32(w[1]);
                    }
                    catch
                    {
                        
                    }
                }
                
            }
        }

        /// <summary>
        /// Fires 10 seconds after the last key typed on the form, because fListaNot_KeyPress
        /// restarts the timer on every key. Unless searches are set to be remembered, the search
        /// text and filter are cleared. The timer then disables itself, so it fires once per burst
        /// of typing.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (mDanePodstawowe.PamietajWyszukiwanie == false)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
                Szukaj();
            }
            czas.Enabled = false;
        }

        /// <summary>
        /// Shortcut keys F2 add, F4 edit and F8 delete, each gated by the same permission bit as
        /// its button. e.Handled is set before the permission check, so the key is consumed even
        /// when the action is not allowed.
        /// </summary>
        private void fListaNot_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        e.Handled = true;

                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_TOWARY & 2) == 2)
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
                case Keys.F4:
                    {
                        e.Handled = true;
                        // Nothing to edit when the loaded table has no rows.
                        if (ds_dane.Rows.Count < 1)
                            return;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_TOWARY & 4) == 4)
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
                            return;
                        if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
                        {
                            if ((mDanePodstawowe.p_TOWARY & 8) == 8)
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

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the search text from keys typed anywhere on the form except the search box.
        /// Switching the timer off and on restarts its 10 second countdown from this key.
        /// </summary>
        private void fListaNot_KeyPress(object sender, KeyPressEventArgs e)
        {
            czas.Enabled = false;
            czas.Enabled = true;
            if (sz == false)
            {
                //usuwanie wpisywanego tekstu
                if (e.KeyChar == 46)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }
                //usuwanie wpisywanego tekstu
                if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }
                // Escape (27) and Enter (13) neither change the search text nor run the filter.
                if (e.KeyChar == 27)
                {
                    return;
                }
                if (e.KeyChar == (char)13)
                {
                    return;
                }
                else
                {
                    // Any other control character is swallowed; only printable characters reach
                    // the search text.
                    if ((Char.IsControl(e.KeyChar) && e.KeyChar != 'S')) { e.Handled = true; return; }
                }
                mSzukana = mSzukana + e.KeyChar.ToString();
                lbSzukaj.Text = mSzukana;
                Szukaj();
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            sz = true;
        }

        /// <summary>
        /// While the search box has focus it edits its own text, so the text is copied into
        /// mSzukana and the filter reapplied after each key except Enter.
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
        /// Each button swaps to its pressed icon (the "2" variant) on mouse down and back on mouse
        /// up.
        /// </summary>
        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
        }

        private void btDodaj_MouseUp(object sender, MouseEventArgs e)
        {
            btDodaj.Image = cFunkcje.Icona("icon_dodaj");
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

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;

            try
            {
                wNota NotaF = new wNota(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "doknota");
                NotaF.MdiParent = mDanePodstawowe._MDI;
                NotaF.Drukuj(cWydrukTyp.TYP_PODGLAD);
                NotaF.Show();
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        /// <summary>
        /// Saves window position, the widths of the three visible columns, and the button panel
        /// state. The column string uses the "name:width;..." format that StylTabeli reads back.
        /// The panel counts as expanded when wider than 54 pixels times the scale factor, which
        /// stores 0; otherwise it stores 1. Odswiez is then called on mParametry after these
        /// writes.
        /// </summary>
        private void fListaNot_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy mWspolne = new ObslugaFormy(this, nazwaFormy);
            mWspolne.ZapiszPozycji();

            List<string> kolumny = new List<string>();
            kolumny.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            kolumny.Add("colOpis:" + Grid.Columns["colOpis"].Width.ToString());
            kolumny.Add("colSZatwierdzony:" + Grid.Columns["colSZatwierdzony"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);        
            

            int zap = 54;
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (x != 1)
                zap = (int)(54 * x);
            if (panelPrzyciski.Width > zap)//przycisk NORMAL
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
            }
            else//przycisk MAX
            {
                mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);//przycisk MAX
            }
            mDanePodstawowe.mParametry.Odswiez();
        }
        /// <summary>
        /// 1 collapses the button panel to an icon strip 54 scaled pixels wide and hides the
        /// captions; any other value restores the captions and a width of 126 scaled pixels. At a
        /// scale of 1.25 the widths are 67 and 157.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)//przycisk MAX
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";
                float x = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * x);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else//przycisk NORMAL
            {
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";
                float x = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * x);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles the panel: an expanded panel (wider than the 54-pixel threshold times the scale)
        /// collapses, otherwise it expands. Compared with the current width, so the state is never
        /// kept in a separate field.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {

            int zap = 54;
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (x != 1)
                zap = (int)(54 * x);
            if (panelPrzyciski.Width > zap)//przycisk NORMAL
            {
                MinMax(1);
            }
            else//przycisk MAX
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// Shows the pressed icon matching the current panel state; the MouseUp handler below
        /// restores the normal one with the same width test.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int zap = 54;
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (x != 1)
                zap = (int)(54 * x);
            if (panelPrzyciski.Width > zap)//przycisk NORMAL
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else//przycisk MAX
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {

            int zap = 54;
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (x != 1)
                zap = (int)(54 * x);
            if (panelPrzyciski.Width > zap)//przycisk NORMAL
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else//przycisk MAX
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// Gives the grid focus whenever the window is activated, so arrow keys move through rows
        /// and typing goes to the type-to-search handler.
        /// </summary>
        private void fListaNot_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// Down arrow leaves the search box for the grid, and the grid's Leave handling then sets
        /// sz back to false.
        /// </summary>
        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }
        /// <summary>
        /// Reloads the list from the database; NoweDane already reapplies the filter, and Szukaj
        /// runs once more afterwards.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
            Szukaj();
        }

        /// <summary>
        /// Handler for the print button: opens the print menu just below the button, offset 20
        /// pixels left and 42 down from its top-left corner.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Point zap = new Point(-20, 42);
            cmenuWydruki.Show(((Control)sender), zap);
        }

        /// <summary>
        /// Each print preview opens modeless as an MDI child, taking the selected sheet id and the
        /// report name that identifies its layout.
        /// </summary>
        private void mnuSpisZNatury_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano pozycji.");
                return;
            }
                
            wSpisZNatury mWyd = new wSpisZNatury(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "spisznatury");
            mWyd.MdiParent = mDanePodstawowe._MDI;
            mWyd.Drukuj(cWydrukTyp.TYP_PODGLAD);
            mWyd.Show();
        }

        /// <summary>
        /// The blank count sheet needs no selected row, so it opens even when the grid is empty.
        /// </summary>
        private void mnuArkuszSpisu_Click(object sender, EventArgs e)
        {
               wArkuszSpisZNatury mWyd = new wArkuszSpisZNatury("arkuszspisznatury");
               mWyd.MdiParent = mDanePodstawowe._MDI;
               mWyd.Drukuj(cWydrukTyp.TYP_PODGLAD);
               mWyd.Show();
        }

        private void mnuInwentaryzacja_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano pozycji.");
                return;
            }

            wInwentaryzacja mWyd = new wInwentaryzacja(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "inwentaryzacja");
            mWyd.MdiParent = mDanePodstawowe._MDI;
            mWyd.Drukuj(cWydrukTyp.TYP_PODGLAD);
            mWyd.Show();
        }

        private void mnuRemanent_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie wybrano pozycji.");
                return;
            }

            wRemanent mWyd = new wRemanent(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "remanent");
            mWyd.MdiParent = mDanePodstawowe._MDI;
            mWyd.Drukuj(cWydrukTyp.TYP_PODGLAD);
            mWyd.Show();
        }

        /// <summary>
        /// Right-click opens the notes menu only when PRO is 1 and the grid has rows.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (mDanePodstawowe.PRO == 1)
            {
                if (Grid.Rows.Count < 1)
                    return;
                if (e.Button == MouseButtons.Right)
                {
                    Point coordinates = new Point(e.X, e.Y);
                    menuKontent.Show(((Control)sender), coordinates);
                }
            }
        }
        /// <summary>
        /// Loads the selected sheet, edits its note in a modal window titled with the sheet date,
        /// and saves only when that window reports Zapisane. The id to save is read from the
        /// current row after the modal window closes.
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            cInwentaryzacje mArkusz = new cInwentaryzacje();
            mArkusz.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

            fNotatka mNotatki = new fNotatka();
            mNotatki.Notatka = mArkusz.notatka;
            mNotatki.Tytul = "Arkusz inwetaryzacyjny z dnia " + mArkusz.data;
            mNotatki.ShowDialog();
            if (mNotatki.Zapisane == true)
            {
                mArkusz.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), mNotatki.Notatka);
            }

        }

        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// Sizes the grid from the splitter's right panel on each repaint, leaving 21 scaled pixels
        /// of margin. For example, with a splitter 702 wide and a distance of 126 at scale 1, the
        /// grid becomes 555 wide. Only the scaled case recalculates the height, leaving 50 scaled
        /// pixels for the search row.
        /// </summary>
        private void fListaInwentaryzacyjne_Paint(object sender, PaintEventArgs e)
        {
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (x != 1)
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21 * x),
                   spliter.Size.Height - (int)(50 * x));
            }
            else
            {
                Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - 21,
                    Grid.Size.Height);
            }
                
        }

        /// <summary>
        /// After a column sort, moves the current cell back to the row whose id was last recorded.
        /// Column 1 is used because column 0 (id) is hidden, and a hidden cell cannot become the
        /// current cell.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            
            foreach (DataGridViewRow wiersz in Grid.Rows)
            {
                if (Convert.ToInt32(wiersz.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = wiersz.Cells[1];
                    break;
                }
            }
        }

        /// <summary>
        /// Remembers the selected id after a click, which includes the header click that starts a
        /// sort; rows with id 0 are not recorded.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Same as Grid_MouseUp, for selection moved by keyboard.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a fixed splitter with the button panel on the left, and the search
        /// box, reload button and grid on the right. The grid is read-only, single-row select, and
        /// bound through DataPropertyName to the query columns, with id and the raw zatwierdzony
        /// flag in hidden columns that the code reads by name. The timer interval is 10000 ms. The
        /// form's Closed event calls the FormClosed handler with null event args, so the handler
        /// must not read its second argument.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fListaInwentaryzacyjne));
            DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
            this.btEdycja = new Button();
            this.btDodaj = new Button();
            this.btUsun = new Button();
            this.ToolTip1 = new ToolTip(this.components);
            this.btMinMax = new Button();
            this.btReload = new Button();
            this.btDrukuj = new Button();
            this.czas = new Timer(this.components);
            this.Label1 = new Label();
            this.lbSzukaj = new TextBox();
            this.spliter = new SplitContainer();
            this.panelPrzyciski = new Panel();
            this.Grid = new DataGridView();
            this.colId = new DataGridViewTextBoxColumn();
            this.colData = new DataGridViewTextBoxColumn();
            this.colOpis = new DataGridViewTextBoxColumn();
            this.colSZatwierdzony = new DataGridViewTextBoxColumn();
            this.colZatwierdzony = new DataGridViewTextBoxColumn();
            this.cmenuWydruki = new ContextMenuStrip(this.components);
            this.mnuArkuszSpisu = new ToolStripMenuItem();
            this.mnuSpisZNatury = new ToolStripMenuItem();
            this.mnuInwentaryzacja = new ToolStripMenuItem();
            this.mnuRemanent = new ToolStripMenuItem();
            this.menuKontent = new ContextMenuStrip(this.components);
            this.mnuNotatka = new ToolStripMenuItem();
            ((ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            ((ISupportInitialize)(this.Grid)).BeginInit();
            this.cmenuWydruki.SuspendLayout();
            this.menuKontent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btEdycja
            // 
            this.btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btEdycja.Image = ((Image)(resources.GetObject("btEdycja.Image")));
            this.btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
            this.btEdycja.Location = new Point(3, 54);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new Size(120, 45);
            this.btEdycja.TabIndex = 14;
            this.btEdycja.Text = "Edytuj (F4)";
            this.btEdycja.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj notę");
            this.btEdycja.Click += new EventHandler(this.btEdycja_Click);
            this.btEdycja.MouseDown += new MouseEventHandler(this.btEdycja_MouseDown);
            this.btEdycja.MouseUp += new MouseEventHandler(this.btEdycja_MouseUp);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btDodaj.Image = ((Image)(resources.GetObject("btDodaj.Image")));
            this.btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btDodaj.Location = new Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(120, 45);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nową notę");
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            this.btDodaj.MouseDown += new MouseEventHandler(this.btDodaj_MouseDown);
            this.btDodaj.MouseUp += new MouseEventHandler(this.btDodaj_MouseUp);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUsun.Image = ((Image)(resources.GetObject("btUsun.Image")));
            this.btUsun.ImageAlign = ContentAlignment.MiddleLeft;
            this.btUsun.Location = new Point(3, 105);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new Size(120, 45);
            this.btUsun.TabIndex = 13;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybraną notę");
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new MouseEventHandler(this.btUsun_MouseUp);
            // 
            // btMinMax
            // 
            this.btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btMinMax.BackgroundImage = ((Image)(resources.GetObject("btMinMax.BackgroundImage")));
            this.btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
            this.btMinMax.Location = new Point(96, 435);
            this.btMinMax.Name = "btMinMax";
            this.btMinMax.Size = new Size(27, 23);
            this.btMinMax.TabIndex = 22;
            this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
            this.btMinMax.UseVisualStyleBackColor = true;
            this.btMinMax.Click += new EventHandler(this.btMinMax_Click);
            this.btMinMax.MouseDown += new MouseEventHandler(this.btMinMax_MouseDown);
            this.btMinMax.MouseUp += new MouseEventHandler(this.btMinMax_MouseUp);
            // 
            // btReload
            // 
            this.btReload.BackgroundImage = ((Image)(resources.GetObject("btReload.BackgroundImage")));
            this.btReload.BackgroundImageLayout = ImageLayout.Stretch;
            this.btReload.Location = new Point(274, 10);
            this.btReload.Name = "btReload";
            this.btReload.Size = new Size(22, 23);
            this.btReload.TabIndex = 35;
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new EventHandler(this.btReload_Click);
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btDrukuj.Image = ((Image)(resources.GetObject("btDrukuj.Image")));
            this.btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btDrukuj.Location = new Point(3, 156);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(120, 45);
            this.btDrukuj.TabIndex = 23;
            this.btDrukuj.Text = "Wydruki (F12)";
            this.btDrukuj.TextAlign = ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDrukuj, "Wyduki zestawień");
            this.btDrukuj.Click += new EventHandler(this.button1_Click);
            // 
            // czas
            // 
            this.czas.Interval = 10000;
            this.czas.Tick += new EventHandler(this.czas_Tick);
            // 
            // Label1
            // 
            this.Label1.Location = new Point(5, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(44, 16);
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Szukaj";
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new Point(55, 12);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new Size(213, 20);
            this.lbSzukaj.TabIndex = 23;
            this.lbSzukaj.Enter += new EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new EventHandler(this.lbSzukaj_Leave);
            // 
            // spliter
            // 
            this.spliter.Dock = DockStyle.Fill;
            this.spliter.FixedPanel = FixedPanel.Panel1;
            this.spliter.IsSplitterFixed = true;
            this.spliter.Location = new Point(0, 0);
            this.spliter.Name = "spliter";
            this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Size = new Size(702, 461);
            this.spliter.SplitterDistance = 126;
            this.spliter.SplitterWidth = 1;
            this.spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btDrukuj);
            this.panelPrzyciski.Controls.Add(this.btMinMax);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Dock = DockStyle.Fill;
            this.panelPrzyciski.Location = new Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new Size(126, 461);
            this.panelPrzyciski.TabIndex = 23;
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowka.BackColor = SystemColors.Control;
            stylNaglowka.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            stylNaglowka.ForeColor = SystemColors.WindowText;
            stylNaglowka.SelectionBackColor = SystemColors.Highlight;
            stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowka.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = stylNaglowka;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] {
            this.colId,
            this.colData,
            this.colOpis,
            this.colSZatwierdzony,
            this.colZatwierdzony});
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = SystemColors.ControlLight;
            this.Grid.Location = new Point(8, 38);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowCellErrors = false;
            this.Grid.ShowEditingIcon = false;
            this.Grid.ShowRowErrors = false;
            this.Grid.Size = new Size(561, 411);
            this.Grid.TabIndex = 27;
            this.Grid.VirtualMode = true;
            this.Grid.Sorted += new EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyUp += new KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new MouseEventHandler(this.Grid_MouseDown);
            this.Grid.MouseUp += new MouseEventHandler(this.Grid_MouseUp);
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
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data ";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 80;
            // 
            // colOpis
            // 
            this.colOpis.DataPropertyName = "opis";
            this.colOpis.HeaderText = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.ReadOnly = true;
            this.colOpis.Width = 400;
            // 
            // colSZatwierdzony
            // 
            this.colSZatwierdzony.DataPropertyName = "szatwierdzony";
            this.colSZatwierdzony.HeaderText = "Zatwiedzony";
            this.colSZatwierdzony.Name = "colSZatwierdzony";
            this.colSZatwierdzony.ReadOnly = true;
            this.colSZatwierdzony.Width = 80;
            // 
            // colZatwierdzony
            // 
            this.colZatwierdzony.DataPropertyName = "zatwierdzony";
            this.colZatwierdzony.HeaderText = "zatw";
            this.colZatwierdzony.MinimumWidth = 2;
            this.colZatwierdzony.Name = "colZatwierdzony";
            this.colZatwierdzony.ReadOnly = true;
            this.colZatwierdzony.Visible = false;
            this.colZatwierdzony.Width = 2;
            // 
            // cmenuWydruki
            // 
            this.cmenuWydruki.Items.AddRange(new ToolStripItem[] {
            this.mnuArkuszSpisu,
            this.mnuSpisZNatury,
            this.mnuInwentaryzacja,
            this.mnuRemanent});
            this.cmenuWydruki.Name = "cmenuWydruki";
            this.cmenuWydruki.Size = new Size(185, 92);
            // 
            // mnuArkuszSpisu
            // 
            this.mnuArkuszSpisu.Name = "mnuArkuszSpisu";
            this.mnuArkuszSpisu.Size = new Size(184, 22);
            this.mnuArkuszSpisu.Text = "Arkusz spisu z natury";
            this.mnuArkuszSpisu.Click += new EventHandler(this.mnuArkuszSpisu_Click);
            // 
            // mnuSpisZNatury
            // 
            this.mnuSpisZNatury.Name = "mnuSpisZNatury";
            this.mnuSpisZNatury.Size = new Size(184, 22);
            this.mnuSpisZNatury.Text = "Spis z natury";
            this.mnuSpisZNatury.Click += new EventHandler(this.mnuSpisZNatury_Click);
            // 
            // mnuInwentaryzacja
            // 
            this.mnuInwentaryzacja.Name = "mnuInwentaryzacja";
            this.mnuInwentaryzacja.Size = new Size(184, 22);
            this.mnuInwentaryzacja.Text = "Inwentaryzacja";
            this.mnuInwentaryzacja.Click += new EventHandler(this.mnuInwentaryzacja_Click);
            // 
            // mnuRemanent
            // 
            this.mnuRemanent.Name = "mnuRemanent";
            this.mnuRemanent.Size = new Size(184, 22);
            this.mnuRemanent.Text = "Remanent z cenami";
            this.mnuRemanent.Click += new EventHandler(this.mnuRemanent_Click);
            // 
            // menuKontent
            // 
            this.menuKontent.Items.AddRange(new ToolStripItem[] {
            this.mnuNotatka});
            this.menuKontent.Name = "menuKontent";
            this.menuKontent.Size = new Size(160, 26);
            // 
            // mnuNotatka
            // 
            this.mnuNotatka.Name = "mnuNotatka";
            this.mnuNotatka.ShortcutKeys = Keys.Control | Keys.N;
            this.mnuNotatka.Size = new Size(159, 22);
            this.mnuNotatka.Text = "Notatka";
            this.mnuNotatka.Click += new EventHandler(this.mnuNotatka_Click);
            // 
            // fListaInwentaryzacyjne
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(702, 461);
            this.Controls.Add(this.spliter);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaInwentaryzacyjne";
            this.Text = "Arkusze inwentaryzacyjne";
            this.Activated += new EventHandler(this.fListaNot_Activated);
            this.Closed += (s, e) => this.fListaNot_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new EventHandler(this.fListaNot_Load);
            this.Paint += new PaintEventHandler(this.fListaInwentaryzacyjne_Paint);
            this.KeyDown += new KeyEventHandler(this.fListaNot_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.fListaNot_KeyPress);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            ((ISupportInitialize)(this.Grid)).EndInit();
            this.cmenuWydruki.ResumeLayout(false);
            this.menuKontent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
