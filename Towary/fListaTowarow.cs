/*
 * Shows active goods and services in a grid bound to an in-memory DataTable and filters that table
 * locally as the user types or ticks options. NoweDane reloads the data from the database and
 * resets the selected id, Szukaj rebuilds the RowFilter, and UstawCennik rebinds the two price
 * columns to the chosen price level. Add, edit and delete open fTowar or call cTowary, then
 * reload. In selection mode, Use, Enter, F3 and double-click store the chosen id in mId_ and close
 * the form. Column widths and window placement are saved per user on close and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Lista towarów i usług (tabela towar, status 0). Jako okno MDI dodaje, edytuje i usuwa towary
    /// (prawa p_TOWARY: 2 dodawanie, 4 edycja, 8 usuwanie); z Uzyj = true służy do wyboru towaru,
    /// którego id wraca w mId_.
    /// </summary>
    internal class fListaTowarow : Form
    {
        private IContainer components;
        protected SplitContainer spliter;
        protected Panel panelPrzyciski;
        protected Button btDodaj;
        protected Button btEdycja;
        protected Button btUsun;
        protected Button btUzyj;
        protected Button btZestawienie;
        protected Button btZestawienieZakupow;
        protected ToolTip ToolTip1;
        protected Label lblSzukaj;
        protected TextBox txtSzukaj;
        protected CheckBox cbZero;
        protected CheckBox cbKosztowe;
        protected Button btReload;
        protected DataGridView Grid;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colKod;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colJm;
        private DataGridViewTextBoxColumn colVat;
        private DataGridViewTextBoxColumn colCena;
        private DataGridViewTextBoxColumn colCenaBrutto;
        private DataGridViewTextBoxColumn colStan;
        private DataGridViewTextBoxColumn colEan;
        private DataGridViewTextBoxColumn colPkwiu;

        private readonly string nazwaFormy = "LT";
        protected fTowar mTowar;
        protected DataTable ds_dane;
        private int m_Id;
        private bool mUzyj;
        private bool mZakupy;
        private string mDomyslnyCennik = "";

        /// <summary>
        /// KeyPreview lets fListaTowarow_KeyDown see the shortcuts before the focused grid or text
        /// box does.
        /// </summary>
        internal fListaTowarow()
        {
            InitializeComponent();
            NoweDane();
            StylTabeli();
            KeyPreview = true;
        }

        /// <param name="cennik">Poziom cen pokazywany na liście: "0" A, "1" B, "2" C, "3" D.</param>
        internal fListaTowarow(string cennik) : this()
        {
            // The parameterless constructor runs first, so the price columns already exist when
            // this setter rebinds them.
            DomyslnyCennik = cennik;
        }

        /// <summary>Id wybranego (albo ostatnio dodanego) towaru; 0, gdy nic nie wybrano.</summary>
        public int mId_
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>Tryb wyboru: widoczny przycisk Użyj, Enter i dwuklik zwracają towar.</summary>
        public bool Uzyj
        {
            get { return mUzyj; }
            set
            {
                mUzyj = value;
                btUzyj.Visible = value;
            }
        }

        /// <summary>Wybór do dokumentu zakupu: ceny z poziomu A, poziomy cen są tylko dla sprzedaży.</summary>
        public bool Zakupy
        {
            get { return mZakupy; }
            set
            {
                mZakupy = value;
                UstawCennik();
            }
        }

        public string DomyslnyCennik
        {
            get { return mDomyslnyCennik; }
            set
            {
                // Null is stored as an empty string, which UstawCennik treats as level A.
                mDomyslnyCennik = value ?? "";
                UstawCennik();
            }
        }

        /// <summary>Kolumny cen pokazują poziom DomyslnyCennik (dla zakupów zawsze poziom A).</summary>
        private void UstawCennik()
        {
            string poziom = "";
            // Only "1" to "3" select another level; any other value, and any purchase selection,
            // keeps the base columns. Example: "2" gives poziom "3", which binds cena3 and cenab3
            // (level C).
            if (!mZakupy && (mDomyslnyCennik == "1" || mDomyslnyCennik == "2" || mDomyslnyCennik == "3"))
            {
                poziom = (Convert.ToInt32(mDomyslnyCennik) + 1).ToString();
            }
            // The names built here must be columns of the NoweDane query, which selects cena to
            // cena4 and cenab to cenab4.
            colCena.DataPropertyName = "cena" + poziom;
            colCenaBrutto.DataPropertyName = "cenab" + poziom;
        }

        /// <summary>
        /// Wczytuje aktywne towary i filtruje je według pola szukania. Usługi mają stan 0. Zeruje
        /// mId_, więc zamknięcie listy bez wyboru nie zwraca poprzedniego towaru.
        /// </summary>
        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // mId_ is zeroed on every reload, and DodajC relies on this by setting mId_ only after
            // calling NoweDane.
            m_Id = 0;
            // MySQL takes if() and the other engine takes iif(). Both turn a service's stock into
            // 0 and the kosztowy flag into 1 or 0, which the RowFilter compares against.
            string warunek = mDanePodstawowe.MySql == 1 ? "if" : "iif";
            // The left join keeps goods whose VAT id has no dictionary entry; for them the VAT
            // column is empty.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select towar.id, towar.indeks, towar.nazwa, towar.jm, slownik.kod as vatn, towar.cena, towar.cenab, towar.cena2, towar.cenab2, towar.cena3, towar.cenab3, towar.cena4, towar.cenab4, "
                + warunek + "(towar.rodzaj = 1, 0, towar.stan) as stan, towar.ean, towar.pkwiu, towar.rodzaj, " + warunek + "(towar.kosztowy, 1, 0) as kosztowy from towar left join slownik on towar.vat = slownik.id where towar.status = 0 order by towar.nazwa", 0);
            Grid.DataSource = ds_dane;
            // The filter lives on the new table's DefaultView, so it must be applied again after
            // each reload.
            Szukaj();
            Grid.EnableDoubleBuffering();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Filtr po kodzie, nazwie, EAN i PKWiU; bez cbZero ukrywa towary z zerowym stanem, bez
        /// cbKosztowe towary kosztowe.
        /// </summary>
        protected void Szukaj()
        {
            if (ds_dane == null)
            {
                return;
            }
            // The search text is escaped for a RowFilter LIKE pattern: a quote is doubled, and [,
            // % and * are bracketed so they match literally. Example: "50%" becomes "50[%]".
            string szukana = txtSzukaj.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filtr = "(indeks like '%" + szukana + "%' or nazwa like '%" + szukana + "%' or ean like '%" + szukana + "%' or pkwiu like '%" + szukana + "%')";
            if (!cbZero.Checked)
            {
                // Services stay visible with zero stock because their stock column is forced to 0.
                filtr += " and (rodzaj = 1 or stan <> 0)";
            }
            if (!cbKosztowe.Checked)
            {
                filtr += " and kosztowy = 0";
            }
            // If DataView cannot parse the filter, it raises a DataException, which is shown to
            // the user as a message.
            try
            {
                ds_dane.DefaultView.RowFilter = filtr;
            }
            catch (DataException ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            // The stored value has the form name:width;name:width, as written by
            // fListaTowarow_FormClosed. A pair with an unknown column name or a non-numeric width
            // is skipped by the empty catch.
            string kolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            foreach (string para in kolumny.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = para.Split(':');
                try
                {
                    Grid.Columns[kv[0]].Width = Convert.ToInt32(kv[1]);
                }
                catch { }
            }
        }

        private int IdBiezacego()
        {
            // Every caller treats 0 as "nothing selected" and does nothing.
            if (Grid.Rows.Count < 1 || Grid.CurrentRow == null)
            {
                return 0;
            }
            return Convert.ToInt32(Grid.CurrentRow.Cells["colId"].Value);
        }

        /// <summary>
        /// This handler is virtual, and the F2 shortcut calls it rather than DodajC, so an override
        /// changes both the button and the key.
        /// </summary>
        protected virtual void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Nowy towar w fTowar. Po zapisie w trybie wyboru zwraca jego id i zamyka listę, inaczej
        /// odświeża listę i zaznacza nowy towar.
        /// </summary>
        protected void DodajC()
        {
            mTowar = new fTowar();
            mTowar.ShowDialog(this);
            // A cancelled dialog, or a save that produced no id, leaves the list untouched.
            if (!mTowar.Zapisane || mTowar.ID == 0)
            {
                return;
            }
            // btUzyj.Visible mirrors Uzyj, so this is the selection-mode check. In that mode the
            // new product is returned at once, without a reload.
            if (btUzyj.Visible)
            {
                mId_ = mTowar.ID;
                Close();
                return;
            }
            // NoweDane clears mId_, so the new id is assigned after the reload.
            NoweDane();
            mId_ = mTowar.ID;
            foreach (DataGridViewRow wiersz in Grid.Rows)
            {
                if (Convert.ToInt32(wiersz.Cells["colId"].Value) == mId_)
                {
                    // The name cell is targeted because colId is hidden and a hidden column's cell
                    // cannot become the current cell. If a filter hides the new row, the current
                    // cell stays where the reload left it.
                    Grid.CurrentCell = wiersz.Cells["colNazwa"];
                    break;
                }
            }
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            EdytujC();
        }

        protected void EdytujC()
        {
            int id = IdBiezacego();
            if (id == 0)
            {
                return;
            }
            // A new fTowar is created for each edit and receives the id before ShowDialog. The
            // list reloads only when the dialog reports a save, so cancelling keeps the current
            // position.
            mTowar = new fTowar();
            mTowar.ID = id;
            mTowar.ShowDialog(this);
            if (mTowar.Zapisane)
            {
                NoweDane();
            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>Po potwierdzeniu oznacza towar jako usunięty; dokumenty z nim zostają.</summary>
        protected void UsunC()
        {
            int id = IdBiezacego();
            if (id == 0)
            {
                return;
            }
            // The confirmation names the product from the current row, which IdBiezacego has just
            // shown exists.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć towar " + Grid.CurrentRow.Cells["colNazwa"].Value + "?") == DialogResult.Yes)
            {
                // The list reloads only when cTowary.Usun returns true.
                if (new cTowary().Usun(id))
                {
                    NoweDane();
                }
            }
        }

        private void btUzyj_Click(object sender, EventArgs e)
        {
            UzyjC();
        }

        protected void UzyjC()
        {
            int id = IdBiezacego();
            if (id != 0)
            {
                mId_ = id;
                Close();
            }
        }

        private void btZestawienie_Click(object sender, EventArgs e)
        {
            int id = IdBiezacego();
            if (id != 0)
            {
                // The sales and purchase summaries open as separate MDI children for the selected
                // product and leave this list open.
                new fListaTowarowSprzedaz(id) { MdiParent = mDanePodstawowe._MDI }.Show();
            }
        }

        private void btZestawienieZakupow_Click(object sender, EventArgs e)
        {
            int id = IdBiezacego();
            if (id != 0)
            {
                new fListaTowarowZakup(id) { MdiParent = mDanePodstawowe._MDI }.Show();
            }
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
        }

        private void Filtr_Changed(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // In selection mode a double-click chooses the row. Otherwise it edits only when
            // editing is enabled, so the permissions set in Load apply here as well.
            if (mUzyj)
            {
                UzyjC();
            }
            else if (btEdycja.Enabled)
            {
                EdytujC();
            }
        }

        private void fListaTowarow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F2, F4 and F8 are always marked handled so they do not reach the grid, but they
                // act only when the matching button is enabled.
                case Keys.F2:
                    e.Handled = true;
                    if (btDodaj.Enabled)
                        btDodaj_Click(sender, e);
                    break;
                case Keys.F3:
                // Enter and F3 are consumed only in selection mode; otherwise Enter is left
                // unhandled for the focused control.
                case Keys.Enter:
                    if (mUzyj)
                    {
                        e.Handled = true;
                        UzyjC();
                    }
                    break;
                case Keys.F4:
                    e.Handled = true;
                    if (btEdycja.Enabled)
                        EdytujC();
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (btUsun.Enabled)
                        UsunC();
                    break;
                case Keys.Escape:
                    // Escape closes only a selection list. mId_ stays at the 0 set by the last
                    // NoweDane unless a row was chosen.
                    if (mUzyj)
                    {
                        e.Handled = true;
                        Close();
                    }
                    break;
            }
        }

        private void txtSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves focus from the search box into the results so they can be
            // browsed by keyboard.
            if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Grid.Focus();
            }
        }

        private void fListaTowarow_Load(object sender, EventArgs e)
        {
            // The stored placement is restored first. The checks below then replace a width of at
            // most 200 or a height of at most 50 scaled pixels with a usable default. Example: at
            // scale 1.5, a width of 280 is at most 300, so it becomes 1125.
            new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
            float x = mDanePodstawowe.CalculateScaleFactor(this);
            if (Width <= (int)(200 * x)) Width = (int)(750 * x);
            if (Height <= (int)(50 * x)) Height = (int)(500 * x);
            btUzyj.Visible = mUzyj;
            // Stan i towary kosztowe są prowadzone w wersji PROPLUS.
            cbZero.Visible = mDanePodstawowe.PROPLUS == 1;
            cbKosztowe.Visible = mDanePodstawowe.PROPLUS == 1;
            colStan.Visible = mDanePodstawowe.PROPLUS == 1;
            btZestawienieZakupow.Visible = mDanePodstawowe.PRO == 1;
            // With VAT exemption only one price is shown, so the net column is relabelled plain
            // Cena.
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                colVat.Visible = false;
                colCenaBrutto.Visible = false;
                colCena.HeaderText = "Cena";
            }
            // Permission bits apply only in network mode and not to the administrator. Example:
            // p_TOWARY 6 (2+4) enables Add and Edit and disables Delete.
            if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
            {
                btDodaj.Enabled = (mDanePodstawowe.p_TOWARY & 2) == 2;
                btEdycja.Enabled = (mDanePodstawowe.p_TOWARY & 4) == 4;
                btUsun.Enabled = (mDanePodstawowe.p_TOWARY & 8) == 8;
            }
        }

        private void fListaTowarow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only visible columns are saved, so hidden ones such as colId keep their built-in
            // width next time.
            new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
            List<string> kolumny = new List<string>();
            foreach (DataGridViewColumn k in Grid.Columns)
            {
                if (k.Visible)
                    kolumny.Add(k.Name + ":" + k.Width.ToString());
            }
            // The widths are stored per user under the same key that StylTabeli reads.
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumny), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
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
        /// Builds a read-only grid column bound to a field of ds_dane. Numeric columns are
        /// right-aligned and use the N2 format, which shows two decimals with group separators.
        /// </summary>
        private DataGridViewTextBoxColumn Kolumna(string nazwa, string pole, string tytul, int szerokosc, bool liczba)
        {
            DataGridViewTextBoxColumn k = new DataGridViewTextBoxColumn();
            k.Name = nazwa;
            k.DataPropertyName = pole;
            k.HeaderText = tytul;
            k.Width = szerokosc;
            k.ReadOnly = true;
            if (liczba)
            {
                k.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                k.DefaultCellStyle.Format = "N2";
            }
            return k;
        }

        /// <summary>
        /// Buttons sit at x 3 with y steps of 43 (40 high plus a gap of 3). They are anchored left
        /// and right so they stretch with the panel.
        /// </summary>
        private Button Przycisk(string nazwa, string tekst, string ikona, int y, EventHandler klik)
        {
            Button b = new Button();
            b.Name = nazwa;
            b.Text = tekst;
            b.Image = cFunkcje.Icona(ikona);
            b.ImageAlign = ContentAlignment.MiddleLeft;
            b.TextAlign = ContentAlignment.MiddleRight;
            b.Location = new Point(3, y);
            b.Size = new Size(120, 40);
            b.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            b.Click += klik;
            return b;
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the ten defined columns appear even though ds_dane
        /// carries more fields, such as the other price levels, rodzaj and kosztowy. The fixed
        /// Panel1 keeps the button strip's width when the window is resized. colId is hidden but
        /// still read by IdBiezacego. All three filter controls share Filtr_Changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.spliter = new SplitContainer();
            this.panelPrzyciski = new Panel();
            this.ToolTip1 = new ToolTip(this.components);
            this.btDodaj = Przycisk("btDodaj", "Dodaj (F2)", "icon_dodaj", 3, this.btDodaj_Click);
            this.btEdycja = Przycisk("btEdycja", "Edytuj (F4)", "icon_edytuj", 46, this.btEdycja_Click);
            this.btUsun = Przycisk("btUsun", "Usuń (F8)", "icon_usun", 89, this.btUsun_Click);
            this.btZestawienie = Przycisk("btZestawienie", "Sprzedaż", "icon_raport", 132, this.btZestawienie_Click);
            this.btZestawienieZakupow = Przycisk("btZestawienieZakupow", "Zakupy", "icon_raport", 175, this.btZestawienieZakupow_Click);
            this.btUzyj = Przycisk("btUzyj", "Użyj (F3)", "icon_uzyj", 218, this.btUzyj_Click);
            this.lblSzukaj = new Label();
            this.txtSzukaj = new TextBox();
            this.cbZero = new CheckBox();
            this.cbKosztowe = new CheckBox();
            this.btReload = new Button();
            this.Grid = new DataGridView();
            this.colId = Kolumna("colId", "id", "Id", 40, false);
            this.colKod = Kolumna("colKod", "indeks", "Kod", 90, false);
            this.colNazwa = Kolumna("colNazwa", "nazwa", "Nazwa", 250, false);
            this.colJm = Kolumna("colJm", "jm", "J.m.", 45, false);
            this.colVat = Kolumna("colVat", "vatn", "VAT", 45, false);
            this.colCena = Kolumna("colCena", "cena", "Cena netto", 80, true);
            this.colCenaBrutto = Kolumna("colCenaBrutto", "cenab", "Cena brutto", 80, true);
            this.colStan = Kolumna("colStan", "stan", "Stan", 70, true);
            this.colEan = Kolumna("colEan", "ean", "EAN", 100, false);
            this.colPkwiu = Kolumna("colPkwiu", "pkwiu", "PKWiU", 80, false);
            ((ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            ((ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // spliter
            // 
            this.spliter.Dock = DockStyle.Fill;
            this.spliter.FixedPanel = FixedPanel.Panel1;
            this.spliter.Location = new Point(0, 0);
            this.spliter.Name = "spliter";
            this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
            this.spliter.Panel2.Controls.Add(this.lblSzukaj);
            this.spliter.Panel2.Controls.Add(this.txtSzukaj);
            this.spliter.Panel2.Controls.Add(this.cbZero);
            this.spliter.Panel2.Controls.Add(this.cbKosztowe);
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Size = new Size(864, 461);
            this.spliter.SplitterDistance = 126;
            this.spliter.TabIndex = 0;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btZestawienie);
            this.panelPrzyciski.Controls.Add(this.btZestawienieZakupow);
            this.panelPrzyciski.Controls.Add(this.btUzyj);
            this.panelPrzyciski.Dock = DockStyle.Fill;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new Size(126, 461);
            this.ToolTip1.SetToolTip(this.btZestawienie, "Sprzedaż wybranego towaru");
            this.ToolTip1.SetToolTip(this.btZestawienieZakupow, "Zakupy wybranego towaru");
            this.ToolTip1.SetToolTip(this.btUzyj, "Użyj wybranego towaru");
            this.btUzyj.Visible = false;
            // 
            // lblSzukaj
            // 
            this.lblSzukaj.Location = new Point(6, 9);
            this.lblSzukaj.Name = "lblSzukaj";
            this.lblSzukaj.Size = new Size(44, 16);
            this.lblSzukaj.Text = "Szukaj";
            // 
            // txtSzukaj
            // 
            this.txtSzukaj.Location = new Point(56, 6);
            this.txtSzukaj.Name = "txtSzukaj";
            this.txtSzukaj.Size = new Size(213, 20);
            this.txtSzukaj.TabIndex = 0;
            this.txtSzukaj.TextChanged += new EventHandler(this.Filtr_Changed);
            this.txtSzukaj.KeyDown += new KeyEventHandler(this.txtSzukaj_KeyDown);
            // 
            // cbZero
            // 
            this.cbZero.AutoSize = true;
            this.cbZero.Checked = true;
            this.cbZero.Location = new Point(305, 8);
            this.cbZero.Name = "cbZero";
            this.cbZero.Text = "Zerowe stany";
            this.cbZero.CheckedChanged += new EventHandler(this.Filtr_Changed);
            // 
            // cbKosztowe
            // 
            this.cbKosztowe.AutoSize = true;
            this.cbKosztowe.Checked = true;
            this.cbKosztowe.Location = new Point(410, 8);
            this.cbKosztowe.Name = "cbKosztowe";
            this.cbKosztowe.Text = "Kosztowe";
            this.cbKosztowe.CheckedChanged += new EventHandler(this.Filtr_Changed);
            // 
            // btReload
            // 
            this.btReload.BackgroundImage = cFunkcje.Icona("icon_small_reload");
            this.btReload.BackgroundImageLayout = ImageLayout.Stretch;
            this.btReload.Location = new Point(275, 4);
            this.btReload.Name = "btReload";
            this.btReload.Size = new Size(22, 23);
            this.btReload.Click += new EventHandler(this.btReload_Click);
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież listę");
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colKod, this.colNazwa, this.colJm, this.colVat, this.colCena, this.colCenaBrutto, this.colStan, this.colEan, this.colPkwiu });
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.Location = new Point(6, 32);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new Size(722, 423);
            this.Grid.TabIndex = 1;
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            this.colId.Visible = false;
            // 
            // fListaTowarow
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(864, 461);
            this.Controls.Add(this.spliter);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaTowarow";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lista towarów";
            this.Closed += (s, e) => this.fListaTowarow_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.KeyDown += new KeyEventHandler(this.fListaTowarow_KeyDown);
            this.Load += new EventHandler(this.fListaTowarow_Load);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            ((ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
