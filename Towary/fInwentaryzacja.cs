/*
 * Edits one inventory sheet: a header with date, description, note and approval flag, and a grid
 * of positions bound to a DataTable read from inwent_poz. Setting ID either loads an existing
 * sheet or inserts a new header and one position per stocked item, then fills the grid through
 * NoweDane. Adding, removing and editing change only the in-memory table until Save, which writes
 * the header first and then each position. If approval is checked, Save also overwrites towar
 * stock. Cancel closes without writing, and every close hands the form to ObslugaFormy with the
 * same nazwaFormy key that Load used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Towary;

namespace ZaldeVel.Towary
{

    /// <summary>
    /// The caller constructs the form, sets ID, then shows it, because the grid and header fields
    /// are filled only by the ID setter.
    /// </summary>
    internal class fInwentaryzacja : Form
    {
        /// <summary>
        /// Setting ID after construction loads the sheet or creates a new one; the grid stays empty
        /// until then.
        /// </summary>
        internal fInwentaryzacja()
        {
            // Creates the controls and wires every event handler. This must run before ID is set,
            // because the setter writes into txtData, txtOpis and the buttons.
            InitializeComponent();
        }

        /// <summary>
        /// Both Load and FormClosed pass this key to ObslugaFormy, so the read in Load and the
        /// write on close use the same stored entry.
        /// </summary>
        private readonly string nazwaFormy = "inw";
        /// <summary>
        /// Keeps the raw value given to ID, which is 0 for a new sheet. The real database id of the
        /// sheet is kept in mInwent_id.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// After ID = 0, this returns the id of the header that was just inserted. The ID getter
        /// still returns 0 in that case.
        /// </summary>
        public int Inwent_id
        {
            get
            {
                return mInwent_id;
            }
        }

        private bool mZapisane;
        /// <summary>
        /// Refresh, Save and Delete walk indexes 0..Rows.Count-1 of this table and read Grid.Rows
        /// at the same index.
        /// </summary>
        private System.Data.DataTable ds_dane;
        private int mTyp = 0;

        /// <summary>
        /// Returns the text currently in the box, not the value stored in the database. The same
        /// holds for mData.
        /// </summary>
        public string mOpis
        {
            get
            {
                return txtOpis.Text;
            }
        }


        public string mData
        {
            get
            {
                return txtData.Text;
            }
        }

        public bool Zapisane
        {
            get
            {
                return mZapisane;
            }
            set
            {
                mZapisane = value;
            }
        }

        public int Typ
        {
            get
            {
                return mTyp;
            }
            set
            {
                mTyp = value;
            }
        }

        /// <summary>
        /// Stays 0 until ID is set. After that it filters the positions in NoweDane, keys the
        /// header update in Save, and is written as inwent_id into every added position.
        /// </summary>
        private int mInwent_id = 0;
        /// <summary>
        /// Holds the note between the dialog and Save. It is null for a new sheet until the note
        /// dialog saves, and Save then writes "" instead.
        /// </summary>
        private string mNotatka;

        /// <summary>
        /// Reloads the sheet's positions from inwent_poz into the grid. Each row carries a "del"
        /// column, empty at load and "tak" once the user removes it, so removals are only applied
        /// on save.
        /// </summary>
        public void NoweDane()
        {
            // lp is a constant placeholder in the query. The real running number is written into
            // the grid below, after binding.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,  inwent_id, idtow, 1 as lp ,  indeks, nazwa, jm, cena, stan, ilosc, wartosc, ean,  '' as del  from inwent_poz " + " where inwent_id=" + mInwent_id.ToString(), 0);
            // Binding replaces any previous table. Columns map by DataPropertyName, so the '' del
            // value appears in colDelete as an empty string that Save compares with "tak".
            Grid.DataSource = ds_dane;

            // Numbers rows 1..n in their order right after loading. Rows added or hidden later are
            // not renumbered.
            foreach (DataGridViewRow r in Grid.Rows)
            {
                // Indexing Grid.Rows by r.Index addresses the same row as r.
                Grid.Rows[r.Index].Cells["colLp"].Value = (r.Index + 1).ToString();
            }

            Grid.EnableDoubleBuffering();

        }

        /// <summary>
        /// A nonzero value opens an existing sheet. Zero creates a new sheet in the database at
        /// once and fills it with every stocked item.
        /// </summary>
        public int ID
        {
            // For a new sheet this returns 0 even after the header has been inserted. Use
            // Inwent_id for the stored id.
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = Convert.ToInt32(value);


                // An existing sheet is read from cInwentaryzacje. An approved sheet (zatwierdzony
                // == 1) gets Save and the approve box disabled, so it cannot be changed from this
                // form.
                if (value != 0)
                {
                    ZaldeVel.cInwentaryzacje i = new ZaldeVel.cInwentaryzacje();
                    // CzyJest loads the header by m_Id, and the fields of i are read right after
                    // it.
                    i.CzyJest(m_Id);

                    txtData.Text = i.data;
                    txtOpis.Text = i.opis;
                    mNotatka = i.notatka;
                    // The note icon is chosen from the note loaded with the header, in the same
                    // way btNotatka_Click does after an edit.
                    if (mNotatka != "")
                    {
                        btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                    }
                    else
                    {
                        btNotatka.Image = cFunkcje.Icona("icon_notatka");
                    }


                    if (i.zatwierdzony == 1)
                    {
                        btZapisz.Enabled = false;
                        cbZatwiedz.Enabled = false;
                        cbZatwiedz.Checked = true;
                    }
                    else
                    {
                        btZapisz.Enabled = true;
                        cbZatwiedz.Enabled = true;
                        cbZatwiedz.Checked = false;
                    }
                    // mInwent_id is set only after the header loads, and NoweDane below filters
                    // positions by it.
                    mInwent_id = m_Id;
                }
                else
                {
                    // New sheet: the header row is inserted before any position, because positions
                    // need its id_insert as inwent_id.
                    txtData.Text = DateTime.Now.Date.ToShortDateString();

                    var inw = new cInwentaryzacje();
                    inw.data = txtData.Text;
                    inw.opis = "";
                    inw.zatwierdzony = 0;
                    inw.Dodaj();
                    mInwent_id = inw.id_insert;
                    // Only active goods items (status 0, rodzaj 0) that are not cost items are
                    // listed, sorted by name.
                    var zapytanie = new ZestawRekordowService("SELECT " + "*  " + " FROM towar where status = 0 and rodzaj = 0 and kosztowy = false order by nazwa; ");
                    // The loop advances with nastepnyRekord and stops at czyKoniec. If no item
                    // matches the query, the sheet is created with no positions.
                    zapytanie.pierwszyRekord();
                    // One cInwentPoz instance is reused for every insert. Each field is
                    // overwritten on every pass, so no value carries over from the previous item.
                    var ip = new cInwentPoz();
                    decimal cena = 0m;
                    while (!zapytanie.czyKoniec())
                    {
                        ip.inwent_id = mInwent_id;
                        ip.nazwa = zapytanie.wartoscTekstowa("nazwa");
                        ip.indeks = zapytanie.wartoscTekstowa("indeks");
                        ip.jm = zapytanie.wartoscTekstowa("jm");
                        // Last purchase price: the newest purchase document for the item (highest
                        // nrdok). The price is formatted with mDanePodstawowe.Mask and parsed
                        // back, so it is rounded to that mask before use.
                        cena = Convert.ToDecimal(Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane", " where zakupowy = true and idtow=" + zapytanie.wartoscCalkowita("id").ToString(), " order by nrdok desc")).ToString(mDanePodstawowe.Mask));
                        ip.cena = cena;
                        // Value is current stock times price, e.g. stock 4 at 2.50 gives 10.00.
                        ip.wartosc = zapytanie.wartoscDziesietna("stan") * cena;
                        ip.stan = zapytanie.wartoscDziesietna("stan");
                        // The counted quantity starts equal to current stock, so an item the user
                        // never touches is approved at its current level.
                        ip.ilosc = zapytanie.wartoscDziesietna("stan");
                        // idTow links the position to its towar row, and Save uses that link to
                        // overwrite stock on approval.
                        ip.idTow = zapytanie.wartoscCalkowita("id");
                        ip.Dodaj();
                        zapytanie.nastepnyRekord();
                    }
                }

                // Runs for both branches. For a new sheet, the positions just inserted are read
                // back, so they carry positive ids and Save updates them rather than inserting
                // them again.
                NoweDane();
            }
        }


        #region Metody
        /// <summary>
        /// Only flags the form as not saved. A sheet already created by ID = 0 stays in the
        /// database.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            // Close raises FormClosed, so the ObslugaFormy write runs here as well as after Save.
            Close();
        }

        private void fInwentaryzacja_Load(object sender, EventArgs e)
        {
            // OdczytaniePozycji is called here, and the matching ZapiszPozycji is called in
            // fNota_FormClosed.
            var ob = new ObslugaFormy(this, nazwaFormy);
            ob.OdczytaniePozycji();
            txtData.Focus();
        }

        /// <summary>
        /// Normalises the date to the short date format of the current culture. Text that cannot be
        /// parsed is replaced with today's date rather than rejected.
        /// </summary>
        private void txtData_Leave(object sender, EventArgs e)
        {
            DateTime o;
            o = default;

            try
            {
                // Parsing uses the current culture. Any text Convert.ToDateTime rejects, including
                // an empty box, goes to the catch.
                o = Convert.ToDateTime(txtData.Text);
                txtData.Text = o.ToShortDateString();
            }

            catch
            {
                txtData.Text = DateTime.Now.Date.ToShortDateString();
            }
        }

        private void fNota_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This fires on every close (Save, Cancel or the window's close box), so the
            // ZapiszPozycji call does not depend on how the form was closed.
            var ob = new ObslugaFormy(this, nazwaFormy);
            ob.ZapiszPozycji();
        }

        #endregion

        /// <summary>
        /// Re-reads current stock from towar for each row. Only the "Stan bieżący" column changes;
        /// counted quantities and values are left as they are.
        /// </summary>
        private void btOdswiez_Click(object sender, EventArgs e)
        {
            // Each row runs one database query for stan, keyed by that row's colIdTow value.
            int i = 0;
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
                Grid.Rows[i].Cells["colStan"].Value = Convert.ToDecimal(mDanePodstawowe.mDB.Value("stan", " towar", " where id=" + Grid.Rows[i].Cells["colIdTow"].Value.ToString(), ""));
        }

        /// <summary>
        /// Saves the header first, then every position. With approval checked, the user must
        /// confirm, because approval overwrites stock levels and locks the sheet.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {

            if (cbZatwiedz.Checked)
            {
                if (cFunkcje.OknoWiadomosciPytanie("Czy chcesz zatwierdzić arkusz? Nie będzie możliwości jego późniejszej edycji ani usunięcia. Zatwierdzenie spowoduje nadpisanie stanu ilościowego do towarów.") == DialogResult.No)
                    return;
            }

            // sql is rebuilt from scratch for each approved row.
            string sql = "";
            var inw = new cInwentaryzacje();
            int i = 0;
            // This instance performs every UsunPozycje call. Kept rows replace ip with a fresh
            // instance below.
            var ip = new cInwentPoz();
            inw.data = txtData.Text;
            inw.opis = txtOpis.Text;
            if (cbZatwiedz.Checked)
            {
                inw.zatwierdzony = 1;
            }
            else
            {
                inw.zatwierdzony = 0;
            }

            // mNotatka is null when the note was never loaded or edited, so an empty string is
            // stored instead.
            if (mNotatka is object)
            {
                inw.notatka = mNotatka;
            }
            else
            {
                inw.notatka = "";
            }

            // The header is updated before any position is written. It is keyed by mInwent_id,
            // which already exists for both new and loaded sheets.
            inw.Zapisz(mInwent_id);
            // Grid row i is read for each table row i.
            for (i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                // Rows marked "tak" by Delete are removed from the database here and are not
                // saved.
                if (Grid.Rows[i].Cells["colDelete"].Value.ToString() == "tak")
                {
                    ip.UsunPozycje(Convert.ToInt32((Grid.Rows[i].Cells["colId"].Value)));
                }
                else
                {
                    // A fresh instance for each kept row, so no field set for an earlier row is
                    // carried into Zapisz or Dodaj for this one.
                    ip = new cInwentPoz();
                    // On approval, the item's stock in towar is overwritten with the counted
                    // quantity, not adjusted by the difference. Invariant culture keeps a dot as
                    // the decimal separator in the SQL text.
                    if (cbZatwiedz.Checked)
                    {
                        sql = "update towar set stan='" + Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value).ToString(CultureInfo.InvariantCulture) + "' ";
                        sql = sql + " where id=" + Convert.ToInt32(Grid.Rows[i].Cells["colIdtow"].Value).ToString(CultureInfo.InvariantCulture);
                        mDanePodstawowe.mDB.querySql(sql);
                    }

                    // The cell values are converted with Convert.ToDecimal, so an empty or
                    // non-numeric cell makes this throw before the position is written.
                    ip.cena = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value);
                    ip.stan = Convert.ToDecimal(Grid.Rows[i].Cells["colStan"].Value);
                    ip.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);

                    // Value is recomputed from the price and counted quantity, e.g. 3 × 2.50 =
                    // 7.50, so edits to either column are reflected.
                    ip.wartosc = Convert.ToDecimal(Grid.Rows[i].Cells["colCena"].Value) * Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);


                    // Rows loaded from the database have a positive id and are updated. Rows added
                    // with Add carry id 0 and are inserted under this sheet.
                    if (Convert.ToInt32((Grid.Rows[i].Cells["colId"].Value)) > 0)
                    {
                        ip.Zapisz(Convert.ToInt32((Grid.Rows[i].Cells["colId"].Value)));
                    }
                    else
                    {
                        ip.inwent_id = mInwent_id;
                        ip.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                        ip.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                        ip.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();
                        ip.idTow = Convert.ToInt32((Grid.Rows[i].Cells["colIdtow"].Value));
                        ip.Dodaj();
                    }
                }
            }

            // Close runs only after every row has been handled. An exception in the loop leaves
            // the form open with the header already saved.
            Close();
        }

        /// <summary>
        /// The editing TextBox is reused between cells, so the handler is detached first. Otherwise
        /// it would be attached again on each edit, and columns that should not be filtered would
        /// stay filtered.
        /// </summary>
        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= Column1_KeyPress;
            // Indexes 7 and 9 are colCena and colIlosc in the column order set in
            // InitializeComponent. Reordering the columns changes which cells get numeric
            // filtering.
            if (Grid.CurrentCell.ColumnIndex == 9 || Grid.CurrentCell.ColumnIndex == 7) // Desired Column
            {
                // The cast gives null when the editing control is not a TextBox, and then no
                // filter is attached.
                var tb = e.Control as TextBox;
                if (tb is object)
                {
                    tb.KeyPress += Column1_KeyPress;
                }
            }
        }

        /// <summary>
        /// Accepts digits, a single decimal separator of the current culture, Backspace, and Ctrl+V
        /// / Ctrl+C (chars 22 and 3). Enter moves to the next cell. Every other key is swallowed.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
            string txt = (sender as TextBox).Text;

            string strn = e.KeyChar.ToString();
            // Digits always pass through.
            if (Char.IsDigit(strn, 0))
            {
                return;
            }

            else if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != "." && strn == ".")
            {
                e.Handled = true;
            }

            else if (txt.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) == -1 && e.KeyChar == Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                return;
            }

            else if (e.KeyChar == (char)ConsoleKey.Enter)
            {
                // SendKeys moves focus as if Tab were pressed, and Handled stops the Enter
                // character from reaching the cell.
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }

            else if (e.KeyChar == 22 || e.KeyChar == 3)
            {
                // Without Control held, chars 22 and 3 skip this return and are swallowed at the
                // end.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    return;
                }
            }

            else if (e.KeyChar == (char)Keys.Back)
            {
                return;
            }
            // Reached by every key that did not return earlier, including a minus sign, so a
            // negative value cannot be typed into these columns.
            e.Handled = true;
        }

        /// <summary>
        /// The note is kept in memory and only written to the database with the sheet on Save. The
        /// icon shows whether a note exists.
        /// </summary>
        private void btNotatka_Click(object sender, EventArgs e)
        {
            var notatka = new fNotatka();
            notatka.Notatka = mNotatka;
            notatka.Tytul = "Arkusz inwetaryzacyjny z dnia " + txtData.Text;
            notatka.ShowDialog();
            // If the dialog was not saved, mNotatka and the icon stay as they were.
            if (notatka.Zapisane == true)
            {
                mNotatka = notatka.Notatka;
                if (mNotatka != "")
                {
                    btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                }
                else
                {
                    btNotatka.Image = cFunkcje.Icona("icon_notatka");
                }
            }
        }

        /// <summary>
        /// Swaps the note icon for its pressed variant and back again. The "edit" variants are
        /// shown when the note is not empty.
        /// </summary>
        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka2");
            }
        }

        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }

        /// <summary>
        /// Delete only marks the selected rows "tak" and hides them; the database is changed on
        /// Save.
        /// </summary>
        private void DbUsun_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to mark, and the currency-manager calls below are
            // never reached.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            try
            {
                int n = 0;
                try
                {
                    n = 0;
                    while (n < ds_dane.Rows.Count)
                    {
                        if (Grid.Rows[n].Selected)
                        {
                            // The value goes into the bound row's del column, which is what Save
                            // reads back through colDelete.
                            Grid.Rows[n].Cells["colDelete"].Value = "tak";
                            // Binding is suspended around hiding the row, because a DataGridView
                            // cannot hide the bound current row while the currency manager is
                            // active.
                            var currencyManager1 = (CurrencyManager)BindingContext[Grid.DataSource];
                            currencyManager1.SuspendBinding();
                            Grid.Rows[n].Visible = false;
                            currencyManager1.ResumeBinding();
                        }
                        n += 1;
                    }
                }
                catch
                {
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Opens the item list and adds the picked item. Add is disabled while the dialog is open.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            {
                // Re-enabled at the end of this handler, after the pick has been added or skipped.
                this.btDodaj.Enabled = false;
                int[] idPozycji = new int[Grid.Rows.Count];
                for (var i = 0; i < Grid.Rows.Count; i++)
                {
                    idPozycji[i] = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                }

                fListaTowarow f = new fListaTowarow();
                try
                {
                    // f was just created, so it is not disposed here, and the else branch calls
                    // NoweDane before the dialog is shown. If anything throws, a second fresh
                    // instance is shown without that call.
                    if (f.IsDisposed == true)
                    {
                        f = null;
                        f = new fListaTowarow();
                    }
                    else
                        f.NoweDane();
                    f.Uzyj = true;
                    f.ShowDialog(this);
                    f.Focus();
                }
                catch
                {
                    f = new fListaTowarow();
                    f.Uzyj = true;
                    f.ShowDialog(this);
                }

                // An item already on the sheet is never added twice. If it was marked for
                // deletion, it is unmarked and shown again; either way idTowar is cleared so
                // nothing is added below.
                int idTowar = f.mId_;
                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    if (idTowar == Convert.ToInt64(Grid.Rows[i].Cells["colidtow"].Value))
                    {
                        idTowar = 0;
                        if (Grid.Rows[i].Cells["colDelete"].Value.ToString() == "tak")
                        {
                            // Save only tests for "tak", so "nie" is treated like an unmarked row
                            // and the position is kept.
                            Grid.Rows[i].Cells["colDelete"].Value = "nie";
                            var currencyManager1 = (CurrencyManager)BindingContext[Grid.DataSource];
                            currencyManager1.SuspendBinding();
                            Grid.Rows[i].Visible = true;
                            currencyManager1.ResumeBinding();
                        }
                        break;
                    }
                }

                // Umieszczenie towaru na liście
                if (idTowar != 0)
                {
                    // Klasa towarów załadowana danymi
                    cTowary towary = new cTowary();
                    towary.id = idTowar;
                    // CzyJest loads the item by the id set on the line above, and towary's fields
                    // are read from it.
                    towary.CzyJest();

                    // Deklaracje zmiennych

                    DataRow newDr = null;         // nowy wiersz do tabeli w datasource

                    // Wykonanie operacji dodania nowego wiersza 
                    newDr = ds_dane.NewRow();
                    // id 0 marks the row for insert on save. The counted quantity starts at 0,
                    // unlike rows created with a new sheet, while value uses current stock.
                    newDr["id"] = 0;
                    newDr["del"] = "";
                    newDr["idtow"] = towary.id;
                    newDr["nazwa"] = towary.nazwa;
                    newDr["indeks"] = towary.indeks;
                    newDr["inwent_id"] = mInwent_id;
                    newDr["jm"] = towary.jm;
                    newDr["ilosc"] = 0;
                    newDr["stan"] = towary.stan;
                    // Same last-purchase-price lookup and mask rounding as when a new sheet is
                    // filled.
                    decimal cena = Convert.ToDecimal(Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane", " where zakupowy = true and idtow=" + towary.id.ToString(), " order by nrdok desc")).ToString(mDanePodstawowe.Mask));
                    newDr["cena"] = cena;
                    // For example, stock 6 at 1.50 gives 9.00 here, but Save recomputes it from
                    // the counted quantity, so an untouched added row is saved as 0 × 1.50 = 0.
                    newDr["wartosc"] = towary.stan * cena;
                    // The new row has no lp value, and colLp's NullValue is "0", so it shows LP 0
                    // until the grid is reloaded.
                    ds_dane.Rows.Add(newDr);
                }

                this.btDodaj.Enabled = true;
            }

        }

        /// <summary>
        /// After sorting, focus returns to the row whose id was current before. Rows with id 0
        /// (added but not saved) are never remembered, so focus is not restored for them.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            // Rows are visited in the new sorted order, and the first row whose id matches wins.
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    // colLp is the first visible column, so focus lands on the start of the
                    // remembered row.
                    Grid.CurrentCell = row.Cells["colLp"];
                    return;
                }
            }
        }

        /// <summary>
        /// Updated on KeyUp and MouseUp, so it holds the last saved row the user was on.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem = 0;

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow is null)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        /// <summary>
        /// Same as Grid_KeyUp, for a row chosen with the mouse.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow is null)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btAnuluj;
        internal TextBoxPlaceholder txtData;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label label1;
        internal TextBoxPlaceholder txtOpis;
        internal System.Windows.Forms.Button btOdswiez;
        /// <summary>
        /// Its DataSource is ds_dane, set in NoweDane. The grid's Sorted, KeyUp, MouseUp and
        /// EditingControlShowing handlers are wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn tNumEditDataGridViewColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn tNumEditDataGridViewColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        /// <summary>
        /// Read by Save to decide approval. For an approved sheet the ID setter locks it in the
        /// checked state.
        /// </summary>
        private System.Windows.Forms.CheckBox cbZatwiedz;
        protected System.Windows.Forms.Button btNotatka;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Button dbUsun;
        internal System.Windows.Forms.Button btDodaj;
        /// <summary>
        /// Hidden. It holds a positive id for stored positions and 0 for rows added in this
        /// session, and Save uses it to choose between update and insert.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInwent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdtow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIlosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEan;
        /// <summary>
        /// Hidden and bound to del. It is the only per-row record of a pending removal.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelete;

        /// <summary>
        /// Disposes components when it is not null, then lets the base form dispose its controls.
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
        /// The AddRange order fixes the column indexes, which puts colCena at 7 and colIlosc at 9
        /// as Grid_EditingControlShowing expects. Apart from the hidden colEan and colDelete, only
        /// those two columns are not ReadOnly. With AllowUserToAddRows and AllowUserToDeleteRows
        /// false, rows change only through Dodaj and Usuń.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fInwentaryzacja));
            this.btAnuluj = new System.Windows.Forms.Button();
            this.txtData = new TextBoxPlaceholder();
            this.Label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOpis = new TextBoxPlaceholder();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInwent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdtow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tNumEditDataGridViewColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tNumEditDataGridViewColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbZatwiedz = new System.Windows.Forms.CheckBox();
            this.btNotatka = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.dbUsun = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(562, 519);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 25;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtData.FontPlaceholder = null;
            this.txtData.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtData.Location = new System.Drawing.Point(60, 12);
            this.txtData.Mask = null;
            this.txtData.MaxLength = 255;
            this.txtData.Mulitiline = false;
            this.txtData.Name = "txtData";
            this.txtData.Placeholder = "";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtData.SelectionLength = 0;
            this.txtData.SelectionStart = 0;
            this.txtData.Size = new System.Drawing.Size(78, 20);
            this.txtData.TabIndex = 3;
            this.txtData.Tag = "";
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtData.Leave += new System.EventHandler(this.txtData_Leave);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(6, 13);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(48, 18);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "Data";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(144, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 18);
            this.label1.TabIndex = 26;
            this.label1.Text = "Opis";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOpis
            // 
            this.txtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOpis.FontPlaceholder = null;
            this.txtOpis.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOpis.Location = new System.Drawing.Point(192, 12);
            this.txtOpis.Mask = "";
            this.txtOpis.MaxLength = 30;
            this.txtOpis.Mulitiline = false;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Placeholder = "opis";
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOpis.SelectionLength = 0;
            this.txtOpis.SelectionStart = 0;
            this.txtOpis.Size = new System.Drawing.Size(322, 20);
            this.txtOpis.TabIndex = 27;
            this.txtOpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // btOdswiez
            // 
            this.btOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiez.Location = new System.Drawing.Point(520, 11);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(117, 23);
            this.btOdswiez.TabIndex = 28;
            this.btOdswiez.Text = "Odśwież stan bieżący";
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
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
            this.colInwent_id,
            this.colIdtow,
            this.colLp,
            this.colKod,
            this.colNazwa,
            this.colJm,
            this.colCena,
            this.colStan,
            this.colIlosc,
            this.colWartosc,
            this.colEan,
            this.colDelete});
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(9, 40);
            this.Grid.Name = "Grid";
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowCellErrors = false;
            this.Grid.ShowEditingIcon = false;
            this.Grid.ShowRowErrors = false;
            this.Grid.Size = new System.Drawing.Size(628, 473);
            this.Grid.TabIndex = 29;
            this.Grid.VirtualMode = true;
            this.Grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Grid_EditingControlShowing);
            this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
            this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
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
            // colInwent_id
            // 
            this.colInwent_id.DataPropertyName = "inwent_id";
            this.colInwent_id.HeaderText = "colinwent_id";
            this.colInwent_id.Name = "colInwent_id";
            this.colInwent_id.ReadOnly = true;
            this.colInwent_id.Visible = false;
            // 
            // colIdtow
            // 
            this.colIdtow.DataPropertyName = "idtow";
            this.colIdtow.HeaderText = "idtow";
            this.colIdtow.Name = "colIdtow";
            this.colIdtow.ReadOnly = true;
            this.colIdtow.Visible = false;
            this.colIdtow.Width = 10;
            // 
            // colLp
            // 
            this.colLp.DataPropertyName = "lp";
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = "0";
            this.colLp.DefaultCellStyle = dataGridViewCellStyle2;
            this.colLp.HeaderText = "LP";
            this.colLp.Name = "colLp";
            this.colLp.ReadOnly = true;
            this.colLp.Width = 30;
            // 
            // colKod
            // 
            this.colKod.DataPropertyName = "indeks";
            this.colKod.HeaderText = "Kod";
            this.colKod.Name = "colKod";
            this.colKod.ReadOnly = true;
            this.colKod.Width = 80;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 180;
            // 
            // colJm
            // 
            this.colJm.DataPropertyName = "jm";
            this.colJm.HeaderText = "Jm";
            this.colJm.Name = "colJm";
            this.colJm.ReadOnly = true;
            this.colJm.Width = 30;
            // 
            // colCena
            // 
            this.colCena.DataPropertyName = "cena";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.colCena.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCena.HeaderText = "Cena netto";
            this.colCena.Name = "colCena";
            this.colCena.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCena.Width = 80;
            // 
            // colStan
            // 
            this.colStan.DataPropertyName = "stan";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N";
            this.colStan.DefaultCellStyle = dataGridViewCellStyle4;
            this.colStan.HeaderText = "Stan bieżący";
            this.colStan.Name = "colStan";
            this.colStan.ReadOnly = true;
            this.colStan.Width = 80;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N";
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIlosc.HeaderText = "Stan ze spisu";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIlosc.Width = 80;
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "Wartosc";
            this.colWartosc.HeaderText = "colWartosc";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            this.colWartosc.Visible = false;
            this.colWartosc.Width = 5;
            // 
            // colEan
            // 
            this.colEan.DataPropertyName = "ean";
            this.colEan.HeaderText = "ena";
            this.colEan.Name = "colEan";
            this.colEan.Visible = false;
            // 
            // colDelete
            // 
            this.colDelete.DataPropertyName = "del";
            this.colDelete.HeaderText = "delete";
            this.colDelete.Name = "colDelete";
            this.colDelete.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn1.HeaderText = "id";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 2;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 2;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "inwent_id";
            this.dataGridViewTextBoxColumn2.HeaderText = "colinwent_id";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "idtow";
            this.dataGridViewTextBoxColumn3.HeaderText = "idtow";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 5;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "indeks";
            this.dataGridViewTextBoxColumn4.HeaderText = "Kod";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "nazwa";
            this.dataGridViewTextBoxColumn5.HeaderText = "Nazwa";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 180;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "jm";
            this.dataGridViewTextBoxColumn6.HeaderText = "Jm";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 30;
            // 
            // tNumEditDataGridViewColumn1
            // 
            this.tNumEditDataGridViewColumn1.DataPropertyName = "cena";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.tNumEditDataGridViewColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.tNumEditDataGridViewColumn1.HeaderText = "Cena netto";
            this.tNumEditDataGridViewColumn1.Name = "tNumEditDataGridViewColumn1";
            this.tNumEditDataGridViewColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tNumEditDataGridViewColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "stan";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N";
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn7.HeaderText = "Stan bieżący";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 80;
            // 
            // tNumEditDataGridViewColumn2
            // 
            this.tNumEditDataGridViewColumn2.DataPropertyName = "ilosc";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N";
            this.tNumEditDataGridViewColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.tNumEditDataGridViewColumn2.HeaderText = "Stan ze spisu";
            this.tNumEditDataGridViewColumn2.Name = "tNumEditDataGridViewColumn2";
            this.tNumEditDataGridViewColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tNumEditDataGridViewColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Wartosc";
            this.dataGridViewTextBoxColumn8.HeaderText = "colWartosc";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 5;
            // 
            // cbZatwiedz
            // 
            this.cbZatwiedz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbZatwiedz.AutoSize = true;
            this.cbZatwiedz.Location = new System.Drawing.Point(308, 523);
            this.cbZatwiedz.Name = "cbZatwiedz";
            this.cbZatwiedz.Size = new System.Drawing.Size(142, 17);
            this.cbZatwiedz.TabIndex = 30;
            this.cbZatwiedz.Text = "Zatwiedź inwentaryzacje";
            this.cbZatwiedz.UseVisualStyleBackColor = true;
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNotatka.Image = ((System.Drawing.Image)(resources.GetObject("btNotatka.Image")));
            this.btNotatka.Location = new System.Drawing.Point(456, 518);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new System.Drawing.Size(19, 24);
            this.btNotatka.TabIndex = 31;
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
            this.btNotatka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseDown);
            this.btNotatka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseUp);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(481, 519);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 23;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "&Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // dbUsun
            // 
            this.dbUsun.AccessibleDescription = "";
            this.dbUsun.AccessibleName = "";
            this.dbUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dbUsun.Location = new System.Drawing.Point(12, 517);
            this.dbUsun.Name = "dbUsun";
            this.dbUsun.Size = new System.Drawing.Size(75, 23);
            this.dbUsun.TabIndex = 32;
            this.dbUsun.Tag = "";
            this.dbUsun.Text = "&Usuń";
            this.dbUsun.Click += new System.EventHandler(this.DbUsun_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.AccessibleDescription = "";
            this.btDodaj.AccessibleName = "";
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDodaj.Location = new System.Drawing.Point(93, 517);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 33;
            this.btDodaj.Tag = "";
            this.btDodaj.Text = "&Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // fInwentaryzacja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(649, 554);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.dbUsun);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.cbZatwiedz);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btOdswiez);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fInwentaryzacja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arkusz inwetaryzacyjny";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fNota_FormClosed);
            this.Load += new System.EventHandler(this.fInwentaryzacja_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
