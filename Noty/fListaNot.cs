/*
 * Shows the rows of the nota table in a read-only grid, filters them by search text, and opens
 * add, edit, delete and print actions for the selected row. NoweDane reloads the table, has Szukaj
 * reapply the filter, and reselects the previously current row by its id. Szukaj also starts
 * timer1, whose tick compares the table's newest aktualizacja value with the time of the last load
 * and reloads when a row has changed since. In LAN mode, non-admin users get actions only where
 * bits 2, 4 and 8 of p_NOTY allow them. Window position, column widths and the collapsed state of
 * the button panel are restored on load and saved per user when the window closes.
 */
using ZaldeVel.Class;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Noty
{
    /// <summary>
    /// List window for correction notes. The form's own keyboard handlers see keys first, so F-keys
    /// and typed search work while the grid has focus.
    /// </summary>
    internal class fListaNot : Form
    {
        private IContainer components;
        internal Button btDrukuj;
        internal Button btEdycja;
        internal Button btDodaj;
        internal Button btUsun;
        internal Timer czas;
        internal Label Label1;
        internal TextBox lbSzukaj;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        /// <summary>
        /// Prefix for the saved per-user settings: window position through ObslugaFormy, column
        /// widths under "nota_columns", and the panel state under "minmaxnota".
        /// </summary>
        private string nazwaFormy = "nota";
        private Button btMinMax;
        private DataGridView Grid;
        internal ToolTip ToolTip1;
        /// <summary>
        /// True while lbSzukaj has focus. The form-level KeyPress search then stands aside, because
        /// lbSzukaj_KeyUp reads the box's own text instead.
        /// </summary>
        private bool sz = false;
        /// <summary>
        /// Search string built by typing on the form. It is mirrored into lbSzukaj, and
        /// lbSzukaj_KeyUp copies the box back into it, so both input paths share one value.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        /// <summary>
        /// Ten-second polling timer for changes made elsewhere. Szukaj starts it, and clicks or
        /// scrolls on the grid restart its countdown.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Table bound to the grid. Each NoweDane replaces it, so any filter lives on this
        /// instance's DefaultView and must be set again after a reload.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Time taken at the start of the last load. timer1_Tick compares it with max(aktualizacja)
        /// to decide whether to reload.
        /// </summary>
        private DateTime aktualnyCzas;
        /// <summary>
        /// Note dialog shared by add and edit. It stays null until the first add or edit, and
        /// EdytujC reuses it unless it has been disposed.
        /// </summary>
        private fNota mNota;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colNabywca;
        private DataGridViewTextBoxColumn colSprzedawca;
        private DataGridViewTextBoxColumn colNumer;
        private DataGridViewTextBoxColumn colWystawienie;
        private DataGridViewTextBoxColumn colSprzedaz;
        /// <summary>
        /// Id of the row last made current by mouse or key. Grid_Sorted uses it to move back to the
        /// same record after a header sort reorders the rows.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;

        /// <summary>
        /// Order matters here. InitializeComponent must create Grid before NoweDane binds data to
        /// it, and StylTabeli applies saved widths to the bound columns. KeyPreview lets
        /// fListaNot_KeyDown and KeyPress see keys before the grid does.
        /// </summary>
        internal fListaNot()
        {
            InitializeComponent();
            NoweDane();
            StylTabeli();
            this.KeyPreview = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a fixed left panel with the buttons and a right panel with the search
        /// box and grid. Each column's DataPropertyName matches a column of the NoweDane query.
        /// colId is hidden but holds the record id, which every handler reads by the name "colId".
        /// czas and timer1 both use a 10000 ms interval and start disabled. The Closed handler
        /// passes null event args, and fListaNot_FormClosed never reads them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaNot));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btMinMax = new System.Windows.Forms.Button();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            this.spliter = new System.Windows.Forms.SplitContainer();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNabywca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSprzedawca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWystawienie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSprzedaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("btDrukuj.Image")));
            this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDrukuj.Location = new System.Drawing.Point(3, 156);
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
            this.btEdycja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btEdycja.Image = ((System.Drawing.Image)(resources.GetObject("btEdycja.Image")));
            this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEdycja.Location = new System.Drawing.Point(3, 54);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new System.Drawing.Size(120, 45);
            this.btEdycja.TabIndex = 14;
            this.btEdycja.Text = "Edytuj (F4)";
            this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj notę");
            this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
            this.btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseDown);
            this.btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btEdycja_MouseUp);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
            this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDodaj.Location = new System.Drawing.Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(120, 45);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nową notę");
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseDown);
            this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseUp);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
            this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUsun.Location = new System.Drawing.Point(3, 105);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(120, 45);
            this.btUsun.TabIndex = 13;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybraną notę");
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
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
            // czas
            // 
            this.czas.Interval = 10000;
            this.czas.Tick += new System.EventHandler(this.czas_Tick);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(5, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(44, 16);
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Szukaj";
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new System.Drawing.Point(55, 12);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new System.Drawing.Size(213, 20);
            this.lbSzukaj.TabIndex = 23;
            this.lbSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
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
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Size = new System.Drawing.Size(684, 461);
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
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
            this.panelPrzyciski.TabIndex = 23;
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
        {
            this.colId,
            this.colNazwa,
            this.colData,
            this.colNabywca,
            this.colSprzedawca,
            this.colNumer,
            this.colWystawienie,
            this.colSprzedaz
        });
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(8, 38);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(543, 411);
            this.Grid.TabIndex = 27;
            this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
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
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Numer";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 80;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data wyst.";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 80;
            // 
            // colNabywca
            // 
            this.colNabywca.DataPropertyName = "nabywca";
            this.colNabywca.HeaderText = "Nabywca";
            this.colNabywca.Name = "colNabywca";
            this.colNabywca.ReadOnly = true;
            // 
            // colSprzedawca
            // 
            this.colSprzedawca.DataPropertyName = "sprzedawca";
            this.colSprzedawca.HeaderText = "Sprzedawca";
            this.colSprzedawca.Name = "colSprzedawca";
            this.colSprzedawca.ReadOnly = true;
            // 
            // colNumer
            // 
            this.colNumer.DataPropertyName = "numer";
            this.colNumer.HeaderText = "Numer dok.";
            this.colNumer.Name = "colNumer";
            this.colNumer.ReadOnly = true;
            this.colNumer.Width = 80;
            // 
            // colWystawienie
            // 
            this.colWystawienie.DataPropertyName = "wystawienie";
            this.colWystawienie.HeaderText = "Z dnia";
            this.colWystawienie.Name = "colWystawienie";
            this.colWystawienie.ReadOnly = true;
            this.colWystawienie.Width = 80;
            // 
            // colSprzedaz
            // 
            this.colSprzedaz.DataPropertyName = "sprzedaz";
            this.colSprzedaz.HeaderText = "Data sprzedaży";
            this.colSprzedaz.Name = "colSprzedaz";
            this.colSprzedaz.ReadOnly = true;
            this.colSprzedaz.Width = 80;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // fListaNot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.spliter);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaNot";
            this.Text = "Lista Not korygujących";
            this.Activated += new System.EventHandler(this.fListaNot_Activated);
            this.Closed += (s, e) => this.fListaNot_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fListaNot_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListaNot_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaNot_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaNot_KeyPress);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Reloads all notes, newest wystawienie first and then by numer descending. It keeps the
        /// id of the current row from before the rebind, applies the search filter again, then
        /// finds that id among the visible rows and selects and scrolls to it.
        /// </summary>
        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Taken before the query runs. Any row whose aktualizacja is later than this makes the
            // next timer1 poll reload again.
            aktualnyCzas = DateTime.Now;

            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,data,nabywca,sprzedawca,numer,sprzedaz,wystawienie from nota  order by wystawienie desc, numer desc", 0);

            // Zero means there is nothing to restore; the restore step below only runs for a
            // positive id.
            int zaznaczonyId = 0;
            // On the first call from the constructor the grid has no current row. The lookup then
            // throws, the catch swallows it, and zaznaczonyId stays 0.
            try
            {
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    zaznaczonyId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch{ }
            // Rebinding moves the current row back to the top, which is why the id had to be read
            // before this line.
            Grid.DataSource = ds_dane;
            // The new table comes without a filter. Szukaj sets it again from lbSzukaj and
            // restarts polling.
            Szukaj();   
            
            if(zaznaczonyId > 0)
            {
                // RowCount counts only rows that pass the filter. A record the filter hides, or
                // one deleted elsewhere, is not found and the default selection stays.
                int countRow = Grid.RowCount;

                for (int i = 0; i < countRow; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == zaznaczonyId)
                    {
                        // Clears the selection that binding put on the first row. The loop only
                        // gets here when at least one row exists.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        // Scrolls so that the restored row is the top visible row.
                        Grid.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }                
            }
            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
            Cursor.Current = Cursors.Default;
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Looks up the id of document type "NOT" and opens a new fNota with that type as a modal
        /// dialog. If creating or showing it throws, it tries once more with a fresh instance; an
        /// exception from that second try is not caught here.
        /// </summary>
        private void DodajC()
        {
            cTypDok cTypDok = new cTypDok("NOT");
            int Typ = cTypDok.id;
            try
            {
                mNota = null;
                mNota = new fNota();
                mNota.Typ = Typ;
                mNota.ShowDialog(this);
            }
            catch
            {
                mNota = new fNota();
                mNota.Typ = Typ;
                mNota.ShowDialog(this);
            }
            // Read after the modal dialog closes. The list reloads only when the dialog reports a
            // save.
            if (mNota.Zapisane)
            {
                NoweDane();
            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Deletes the current note after a Yes/No confirmation that names it by the value shown in
        /// the "Numer" column. It calls cNota.CzyJest with the id first and Usun with the same id
        /// after, and reloads only when Usun returns true.
        /// </summary>
        private void UsunC()
        {
            // Rows counts only filtered, visible rows, so with an empty filter result nothing
            // happens.
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            // The null-conditional keeps the prompt from failing when nazwa is null; the name then
            // shows as empty quotes.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") == System.Windows.Forms.DialogResult.Yes)
            {
                cNota cNota = new cNota();
                cNota.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (cNota.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    NoweDane();
                }
            }
        }

        /// <summary>
        /// Public reload entry, the same as NoweDane, for callers outside this form.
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
        /// Opens the current row's note in the shared fNota dialog. It creates a new dialog if the
        /// old one was disposed, and otherwise resets the old one's ID so that the selected id is
        /// assigned. The list reloads only if the dialog reports a save.
        /// </summary>
        private void EdytujC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            cNota cNota = new cNota();
            cNota.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            try
            {
                // On the first edit after the form opens, mNota is still null. This access then
                // throws and the catch block creates the dialog.
                if (mNota.IsDisposed)
                {
                    mNota = null;
                    mNota = new fNota();
                }
                else
                {
                    // Clearing ID on a live instance makes the check below always load the
                    // selected row rather than a note from an earlier edit.
                    mNota.ID = 0;
                }
                if (mNota.ID == 0)
                {
                    mNota.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }

                mNota.ShowDialog(this);
            }
            catch
            {
                mNota = new fNota();
                mNota.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                mNota.ShowDialog(this);
            }
            if (mNota.Zapisane)
            {
                NoweDane();
            }
        }

        /// <summary>
        /// Filters ds_dane's view with LIKE '%text%' on sprzedawca, numer, nazwa and nabywca; a row
        /// shows if any one of them contains the text. Errors from the filter expression are
        /// swallowed, and timer1 is started every time.
        /// </summary>
        private void Szukaj()
        {
            mSzukana2 = mSzukana;

            try
            {
                // Single quotes are doubled for the filter literal, so O'Neil becomes O''Neil.
                string szukana = lbSzukaj.Text.Replace("'", "''");
                ds_dane.DefaultView.RowFilter = "sprzedawca like '%" + szukana + "%' or numer like '%" + szukana + "%' or nazwa like '%" + szukana + "%' or nabywca like '%" + szukana + "%'";  
            }
            catch
            {

            }

            // Start has no effect on a timer that is already running, so calling this does not
            // delay a poll that is already counting down.
            timer1.Start();
        }

        /// <summary>
        /// Double-click edits under the same rule as F4: always outside LAN mode, and in LAN mode
        /// only for an admin or when bit 4 of p_NOTY is set.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            if (mDanePodstawowe.LAN == 1)
            {
                if (mDanePodstawowe.p_ADMIN == 1)
                {
                    EdytujC();
                    return;
                }
                else
                {
                    if ((mDanePodstawowe.p_NOTY & 4) == 4)
                    {
                        EdytujC();
                        return;
                    }
                }
            }
            else
            {
                EdytujC();
            }
        }

        /// <summary>
        /// Restores the saved window position and enforces a minimum size. It collapses the button
        /// panel when the saved "minmax" value is 1. In LAN mode, for a non-admin, it disables add,
        /// edit and delete, then enables add for bit 2, edit for bit 4 and delete for bit 8. For
        /// example, p_NOTY = 6 leaves delete disabled. Printing is not gated.
        /// </summary>
        private void fListaNot_Load(object sender, EventArgs e)
        {
            ObslugaFormy cObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            cObslugaFormy.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();

            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            if (mDanePodstawowe.LAN == 1)
            {
                if (mDanePodstawowe.p_ADMIN != 1)
                {
                    btEdycja.Enabled = false;
                    btUsun.Enabled = false;
                    btDodaj.Enabled = false;
                    if ((mDanePodstawowe.p_NOTY & 2) == 2)
                    {
                        btDodaj.Enabled = true;
                    }
                    if ((mDanePodstawowe.p_NOTY & 4) == 4)
                    {
                        btEdycja.Enabled = true;
                    }
                    if ((mDanePodstawowe.p_NOTY & 8) == 8)
                    {
                        btUsun.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a saved size that is too small. With a scale of 1.5, a width of 250 is at or
        /// below 300 and becomes 1050; a height at or below 75 becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (this.Width <= (int)(200 * scaleFactor))
            {
                this.Width = (int)(700 * scaleFactor);
            }

            if (this.Height <= (int)(50 * scaleFactor))
            {
                this.Height = (int)(500 * scaleFactor);
            }
        }

        /// <summary>
        /// Applies alternating row colour when that is enabled, then saved widths in the form
        /// "colNazwa:80;colData:80". A pair with no colon, an unknown column name or a non-numeric
        /// width is skipped by the catch block. An empty setting leaves the designer widths.
        /// </summary>
        private void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }
            // Index 0 is colId, which stays hidden.
            Grid.Columns[0].Visible = false;
            string wlasciwosci = mDanePodstawowe.mParametry.CzyJest(this.nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (wlasciwosci != "")
            {
                string[] wlasciowsci = wlasciwosci.Split(';');
                foreach (string kol in wlasciowsci)
                {
                    string[] para = kol.Split(':');
                    try
                    {
                        Grid.Columns[para[0]].Width = Convert.ToInt32(para[1]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs once, ten seconds after the last form-level keystroke. Unless searches are meant to
        /// be remembered, it clears the search and shows all rows, then turns itself off.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            if (mDanePodstawowe.PamietajWyszukiwanie == false)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
                Szukaj();
            }
            this.czas.Enabled = false;
        }

        /// <summary>
        /// Handles F2 (add), F4 (edit) and F8 (delete) with the same gating as the buttons. In LAN
        /// mode a non-admin without the needed p_NOTY bit gets no action, but the key is still
        /// marked handled.
        /// </summary>
        private void fListaNot_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;
                    if (mDanePodstawowe.LAN == 1)
                    {
                        if (mDanePodstawowe.p_ADMIN == 1)
                        {
                            DodajC();
                            break;
                        }
                        else
                        {
                            if ((mDanePodstawowe.p_NOTY & 2) == 2)
                            {
                                DodajC();
                                break;
                            }
                        }
                    }
                    else
                    {
                        DodajC();
                        break;
                    }
                    break;

                case Keys.F4:
                    e.Handled = true;
                    // This checks the whole unfiltered table; EdytujC then checks the filtered
                    // grid rows as well.
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    if (mDanePodstawowe.LAN == 1)
                    {
                        if (mDanePodstawowe.p_ADMIN == 1)
                        {
                            EdytujC();
                            break;
                        }
                        else
                        {
                            if ((mDanePodstawowe.p_NOTY & 4) == 4)
                            {
                                EdytujC();
                                break;
                            }
                        }
                    }
                    else
                    {
                        EdytujC();
                        break;
                    }
                    break;

                case Keys.F8:
                    e.Handled = true;
                    if (ds_dane.Rows.Count < 1)
                    {
                        return;
                    }
                    if (mDanePodstawowe.LAN == 1)
                    {
                        if (mDanePodstawowe.p_ADMIN == 1)
                        {
                            UsunC();
                            break;
                        }
                        else
                        {
                            if ((mDanePodstawowe.p_NOTY & 8) == 8)
                            {
                                UsunC();
                                break;
                            }
                        }
                    }
                    else
                    {
                        UsunC();
                        break;
                    }
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Type-to-search while the grid or form has focus. Printable characters are appended to
        /// mSzukana, and '.' or Backspace remove the last character. Esc and Enter change nothing,
        /// and other control characters are swallowed. For example, typing A, B and then Backspace
        /// filters on "A".
        /// </summary>
        private void fListaNot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turning czas off and on again restarts its ten-second countdown, so the search
            // clears only after a pause in typing.
            this.czas.Enabled = false;
            this.czas.Enabled = true;


            if (sz == false)
            {
                // A period works like Backspace here, so it cannot be added to the search by
                // typing on the form.
                if (e.KeyChar == '.')
                {
                    if (mSzukana.Length > 0)
                    {
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;

                }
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
                if (e.KeyChar == 27)
                {
                    return;
                }
                if (e.KeyChar == 13)
                {

                }
                else
                {
                    if ((Char.IsControl(e.KeyChar) & e.KeyChar != 'S'))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        mSzukana += e.KeyChar.ToString();
                        lbSzukaj.Text = mSzukana;
                        Szukaj();
                    }
                }
            }
        }

        /// <summary>
        /// Hands typed input back to the form-level search.
        /// </summary>
        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            sz = false;
        }

        /// <summary>
        /// Stops the form-level search from also appending keys that the text box itself receives.
        /// </summary>
        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            sz = true;
        }

        /// <summary>
        /// Every key except Enter copies the box text into mSzukana and refilters, which also
        /// covers edits made with Delete or by pasting.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
            else
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        /// <summary>
        /// This and the handlers below swap each button's image for its "2" pressed variant on
        /// mouse down and back on mouse up.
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

        /// <summary>
        /// Opens a print preview of the current note as a wNota window parented to the main MDI
        /// form. Any exception is shown in an error message box rather than thrown.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            try
            {

                wNota cDruk = new wNota(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "doknota");
                cDruk.MdiParent = mDanePodstawowe._MDI;
                cDruk.Drukuj(cWydrukTyp.TYP_PODGLAD);
                cDruk.Show();
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        /// <summary>
        /// Saves the window position, then each visible column's width in the "name:width;..."
        /// format that StylTabeli parses. It stores minmax 0 when the panel is wider than 54 scaled
        /// pixels and 1 otherwise, then refreshes the cached parameters. At a scale of 1.25 the
        /// threshold is 67, so an expanded panel of 157 stores 0.
        /// </summary>
        private void fListaNot_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy cObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            cObslugaFormy.ZapiszPozycji();
            System.Collections.Generic.List<string> lista = new System.Collections.Generic.List<string>();
            lista.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            lista.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            lista.Add("colNabywca:" + Grid.Columns["colNabywca"].Width.ToString());
            lista.Add("colSprzedawca:" + Grid.Columns["colSprzedawca"].Width.ToString());
            lista.Add("colNumer:" + Grid.Columns["colNumer"].Width.ToString());
            lista.Add("colWystawienie:" + Grid.Columns["colWystawienie"].Width.ToString());
            lista.Add("colSprzedaz:" + Grid.Columns["colSprzedaz"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", lista), mDanePodstawowe.idUzytkownik);

            int przyciskiWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                przyciskiWidth = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > przyciskiWidth)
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
        /// A value of 1 collapses the panel: button labels are cleared and the splitter moves to 54
        /// scaled pixels. Any other value restores the labels and 126 scaled pixels. At a scale of
        /// 1.5 that is 81 or 189. The icon shows the action the next click will perform.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(54 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max"); 
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";

                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * scaleFactor);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }
        }

        /// <summary>
        /// Toggles by measuring the panel: if it is wider than the scaled 54-pixel threshold it
        /// collapses, otherwise it expands.
        /// </summary>
        private void btMinMax_Click(object sender, EventArgs e)
        {
            int przyciskiWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                przyciskiWidth = (int)(54 * scaleFactor);
            }

            if (panelPrzyciski.Width > przyciskiWidth)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }
        }

        /// <summary>
        /// Shows the pressed icon for the action a release would perform, using the same width
        /// threshold as the click.
        /// </summary>
        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            int przyciskiWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                przyciskiWidth = (int)(54 * scaleFactor);
            }


            if (panelPrzyciski.Width > przyciskiWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        /// <summary>
        /// Restores the unpressed icon, again chosen by the current panel width.
        /// </summary>
        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            int przyciskiWidth = 54;
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                przyciskiWidth = (int)(54 * scaleFactor);
            }


            if (panelPrzyciski.Width > przyciskiWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage =  cFunkcje.Icona("icon_max");
            }
        }

        /// <summary>
        /// The timer is stopped while it works, so a slow query cannot overlap the next tick. It
        /// polls only when a MySQL or LAN database is in use and no archiving is running, then
        /// starts again at the end.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();

            if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
            {
                if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
                {
                    DataTable cDataTable;
                    if (mDanePodstawowe.MySql == 1)
                    {
                        // The MySQL query adds LIMIT 1; both queries return a single aggregate
                        // row.
                        cDataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from nota limit 1 ", 0);
                    }
                    else
                    {
                        cDataTable = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from nota  ", 0);
                    }
                    try
                    {
                        if (cDataTable.Rows.Count > 0)
                        {
                            DateTime czasTMP;
                            czasTMP = Convert.ToDateTime(cDataTable.Rows[0].ItemArray[0].ToString());
                            // aktualnyCzas is set in NoweDane before each load, so a reload
                            // moves the baseline forward. A row updated after the last load
                            // triggers one refresh; a null or unparsable max is ignored.
                            if (aktualnyCzas < czasTMP)
                            {
                                NoweDane();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            timer1.Start();
        }

        /// <summary>
        /// Stop followed by Start resets the countdown, which postpones the next poll by a full ten
        /// seconds after each click.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Scrolling postpones polling in the same way, so the list is not reloaded under the user
        /// mid-scroll.
        /// </summary>
        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Moving focus to the grid fires lbSzukaj_Leave when the box had focus, so form-level
        /// typing searches again.
        /// </summary>
        private void fListaNot_Activated(object sender, EventArgs e)
        {
            Grid.Focus();
        }

        /// <summary>
        /// The Down arrow moves from the search box into the grid, and Handled stops the box from
        /// also acting on it.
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
        /// Sizes the grid to the right panel: the splitter width minus the panel width minus a
        /// 21-pixel margin, for example 684 - 126 - 21 = 537. When the scale is not 1, the height
        /// is also set to the splitter height minus 50 scaled pixels.
        /// </summary>
        private void fListaNot_Paint(object sender, PaintEventArgs e)
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (scaleFactor != 1f)
            {
                Size size = new Size();                
                size.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21 * scaleFactor);
                size.Height = spliter.Size.Height - (int)(50 * scaleFactor);
                Grid.Size = size;
            }
            else
            {
                Size dataGridViewSize = Grid.Size;
                dataGridViewSize.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
                Grid.Size = dataGridViewSize;
            }
        }

        /// <summary>
        /// After a header sort, makes the remembered record current again at column 1, the Numer
        /// column. If no row matches, the current cell is left where the sort put it.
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
        /// Records the id of the clicked row for Grid_Sorted; a null current row or an id of 0
        /// leaves the last value.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }

        }

        /// <summary>
        /// Keyboard navigation records the current id the same way as a mouse click.
        /// </summary>
        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null)
            {
                return;
            }

            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }
    }
}
