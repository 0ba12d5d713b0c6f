/*
 * Shows one dictionary list, chosen by Typ, in a borderless form and lets the user add, edit and
 * delete its entries. Load adjusts labels and fields for the type and then calls Odswiez. Odswiez
 * restyles the grid and rebuilds a DataTable from a cSlownik cursor, then binds it to Grid.
 * Selecting a row copies its values into the disabled edit fields. The add and edit buttons switch
 * into an editing mode that disables the grid; the caption of btDodaj records that mode, and
 * saving goes through cSlownik and reloads the whole list. Deleting asks for confirmation, calls
 * cSlownik and removes the row only from the bound table, with no reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZaldeVel.Slowniki
{
    /// <summary>
    /// Borderless dictionary editor whose layout and columns depend on Typ. Set Typ before the form
    /// loads, because Load reads it once to pick labels.
    /// </summary>
    internal class fSlownik : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtNazwa;
        internal System.Windows.Forms.Label lWartosc;
        internal System.Windows.Forms.TextBox txtWartosc;
        internal System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.Button btEdycja;
        internal System.Windows.Forms.Button btUsun;
        internal System.Windows.Forms.TextBox txtKod;
        internal System.Windows.Forms.Label lKod;
        internal System.Windows.Forms.Label lDomyslny;
        internal System.Windows.Forms.CheckBox cbDomyslny;
        protected System.Windows.Forms.DataGridView Grid;
        internal System.Windows.Forms.CheckBox cbUE;
        internal System.Windows.Forms.Label lUE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCzyusunac;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDomyslny;

        /// <summary>
        /// Backing field for Typ. It starts at 0, so a form shown without setting Typ loads and
        /// labels the VAT rate list.
        /// </summary>
        private int mtyp;
        /// <summary>
        /// The table bound to Grid. NoweDane replaces it on every refresh, and btUsun_Click removes
        /// rows from it directly.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Id of the record being edited, where 0 means a new record. btDodaj_Click and
        /// btEdycja_Click set it when editing starts, and the save branch of btDodaj_Click reads
        /// it.
        /// </summary>
        private int Id;

        internal fSlownik()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The edit fields start disabled, and btEdycja and btUsun start
        /// disabled until a row is selected. The grid is read-only with full-row selection. Its
        /// columns bind through DataPropertyName to the column names built in NoweDane. cbUE and
        /// lUE start hidden at nearly the same spot as txtWartosc and lWartosc, so type 6 can swap
        /// one pair for the other.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle naglowekStyl = new System.Windows.Forms.DataGridViewCellStyle();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lWartosc = new System.Windows.Forms.Label();
            this.txtWartosc = new System.Windows.Forms.TextBox();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.txtKod = new System.Windows.Forms.TextBox();
            this.lKod = new System.Windows.Forms.Label();
            this.lDomyslny = new System.Windows.Forms.Label();
            this.cbDomyslny = new System.Windows.Forms.CheckBox();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyusunac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomyslny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbUE = new System.Windows.Forms.CheckBox();
            this.lUE = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(266, 42);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(83, 18);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "Nazwa";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNazwa
            // 
            this.txtNazwa.Enabled = false;
            this.txtNazwa.Location = new System.Drawing.Point(355, 40);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(160, 20);
            this.txtNazwa.TabIndex = 11;
            // 
            // lWartosc
            // 
            this.lWartosc.Location = new System.Drawing.Point(263, 74);
            this.lWartosc.Name = "lWartosc";
            this.lWartosc.Size = new System.Drawing.Size(90, 23);
            this.lWartosc.TabIndex = 12;
            this.lWartosc.Text = "Wartość";
            this.lWartosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtWartosc
            // 
            this.txtWartosc.Enabled = false;
            this.txtWartosc.Location = new System.Drawing.Point(355, 72);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Size = new System.Drawing.Size(160, 20);
            this.txtWartosc.TabIndex = 12;
            this.txtWartosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWartosc_KeyPress);
            // 
            // btDodaj
            // 
            this.btDodaj.Location = new System.Drawing.Point(278, 146);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 14;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btEdycja
            // 
            this.btEdycja.Enabled = false;
            this.btEdycja.Location = new System.Drawing.Point(359, 146);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new System.Drawing.Size(75, 23);
            this.btEdycja.TabIndex = 15;
            this.btEdycja.Text = "Edytuj";
            this.btEdycja.Click += new System.EventHandler(this.btEdycja_Click);
            // 
            // btUsun
            // 
            this.btUsun.Enabled = false;
            this.btUsun.Location = new System.Drawing.Point(440, 146);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 16;
            this.btUsun.Text = "Usuń";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // txtKod
            // 
            this.txtKod.Enabled = false;
            this.txtKod.Location = new System.Drawing.Point(355, 8);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(160, 20);
            this.txtKod.TabIndex = 10;
            // 
            // lKod
            // 
            this.lKod.Location = new System.Drawing.Point(277, 10);
            this.lKod.Name = "lKod";
            this.lKod.Size = new System.Drawing.Size(72, 23);
            this.lKod.TabIndex = 17;
            this.lKod.Text = "Kod";
            this.lKod.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lDomyslny
            // 
            this.lDomyslny.Location = new System.Drawing.Point(275, 104);
            this.lDomyslny.Name = "lDomyslny";
            this.lDomyslny.Size = new System.Drawing.Size(74, 23);
            this.lDomyslny.TabIndex = 18;
            this.lDomyslny.Text = "Domyślny";
            this.lDomyslny.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbDomyslny
            // 
            this.cbDomyslny.Enabled = false;
            this.cbDomyslny.Location = new System.Drawing.Point(355, 100);
            this.cbDomyslny.Name = "cbDomyslny";
            this.cbDomyslny.Size = new System.Drawing.Size(104, 24);
            this.cbDomyslny.TabIndex = 14;
            this.cbDomyslny.Text = "tak";
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.Grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            naglowekStyl.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            naglowekStyl.BackColor = System.Drawing.SystemColors.Control;
            naglowekStyl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            naglowekStyl.ForeColor = System.Drawing.SystemColors.WindowText;
            naglowekStyl.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            naglowekStyl.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            naglowekStyl.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = naglowekStyl;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colWartosc,
            this.colCzyusunac,
            this.colKod,
            this.colUE,
            this.colDomyslny});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(12, 12);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(257, 261);
            this.Grid.TabIndex = 59;
            this.Grid.CurrentCellChanged += new System.EventHandler(this.Grid_CurrentCellChanged);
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
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 70;
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "wartosc";
            this.colWartosc.HeaderText = "Procent";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            this.colWartosc.Width = 76;
            // 
            // colCzyusunac
            // 
            this.colCzyusunac.DataPropertyName = "czyusunac";
            this.colCzyusunac.HeaderText = "czyusunac";
            this.colCzyusunac.Name = "colCzyusunac";
            this.colCzyusunac.ReadOnly = true;
            this.colCzyusunac.Visible = false;
            // 
            // colKod
            // 
            this.colKod.DataPropertyName = "kod";
            this.colKod.HeaderText = "kod";
            this.colKod.Name = "colKod";
            this.colKod.ReadOnly = true;
            this.colKod.Visible = false;
            // 
            // colUE
            // 
            this.colUE.DataPropertyName = "ue";
            this.colUE.HeaderText = "UE";
            this.colUE.Name = "colUE";
            this.colUE.ReadOnly = true;
            this.colUE.Visible = false;
            this.colUE.Width = 55;
            // 
            // colDomyslny
            // 
            this.colDomyslny.DataPropertyName = "domyslny";
            this.colDomyslny.HeaderText = "Domyślny";
            this.colDomyslny.Name = "colDomyslny";
            this.colDomyslny.ReadOnly = true;
            this.colDomyslny.Width = 85;
            // 
            // cbUE
            // 
            this.cbUE.Location = new System.Drawing.Point(355, 71);
            this.cbUE.Name = "cbUE";
            this.cbUE.Size = new System.Drawing.Size(104, 24);
            this.cbUE.TabIndex = 13;
            this.cbUE.Text = "tak";
            this.cbUE.Visible = false;
            // 
            // lUE
            // 
            this.lUE.Location = new System.Drawing.Point(275, 75);
            this.lUE.Name = "lUE";
            this.lUE.Size = new System.Drawing.Size(74, 23);
            this.lUE.TabIndex = 61;
            this.lUE.Text = "Kraj w UE";
            this.lUE.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lUE.Visible = false;
            // 
            // fSlownik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(529, 285);
            this.Controls.Add(this.lDomyslny);
            this.Controls.Add(this.cbDomyslny);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.lKod);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.btEdycja);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.txtWartosc);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cbUE);
            this.Controls.Add(this.lWartosc);
            this.Controls.Add(this.lUE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fSlownik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Slownik";
            this.Load += new System.EventHandler(this.fSlownik_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Typ słownika. mtyp to mniej prywatna własność :)
        /// 0 stawki vat, 2 formy platnosci, 4 waluty, 5 opakowania, 6 panstwa
        /// </summary>
        public int Typ
        {
            get
            {
                return mtyp;
            }
            // Load reads this only once, but Style and NoweDane read it on every refresh. Changing
            // it later reloads a different list under the old labels.
            set
            {
                mtyp = value;
            }
        }

        /// <summary>
        /// Types other than 0, 2, 4, 5 and 6 keep the designer labels and still load data for that
        /// type.
        /// </summary>
        void fSlownik_Load(object sender, System.EventArgs e)
        {
            switch (Typ)
            {
                case 0:
                    this.Text = "Stawki VAT";
                    lKod.Text = "Symbol";
                    lWartosc.Text = "Wartość stawki np 0,23";
                    break;
                case 2:
                    this.Text = "Formy płatności";
                    lWartosc.Text = "Ile dni terminu";
                    break;
                case 4:
                    this.Text = "Waluty";
                    // This label text is set but then hidden along with the field, so currencies
                    // store no value.
                    lWartosc.Text = "Ile dni terminu";
                    lWartosc.Visible = false;
                    txtWartosc.Visible = false;
                    break;
                case 5:
                    this.Text = "Sposoby opakowania";
                    lWartosc.Visible = false;
                    txtWartosc.Visible = false;
                    break;
                case 6:
                    this.Text = "Państwa";
                    lKod.Text = "Kod państwa";
                    lWartosc.Visible = false;
                    txtWartosc.Visible = false;
                    lUE.Visible = true;
                    cbUE.Visible = true;
                    // Countries show the EU flag in place of the default flag, both in the fields
                    // and in the grid.
                    cbDomyslny.Visible = false;
                    lDomyslny.Visible = false;
                    break;
            }

            // This is the first fill of the grid. Labels must be set before it because Style and
            // the fields depend on the same type.
            Odswiez();
        }

        /// <summary>
        /// Odświeżenie danych
        /// </summary>
        public void Odswiez()
        {
            // Load and the save branch of btDodaj_Click both reload through here, so column
            // visibility is reapplied each time before the table is rebound.
            Style();
            NoweDane();

        }

        /// <summary>
        /// Ustawianie stylu grida
        /// </summary>
        private void Style()
        {

            // Only turns shading on. If the setting is false, the alternating colour is left as it
            // is.
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }


            // Style runs on every refresh, so it only changes visibility and headers and leaves
            // the columns in place.
            Grid.Columns["colId"].Visible = false;

            // Types 0 and 2 keep the value column and only rename its header. Types 4, 5 and 6
            // hide it, and type 6 also swaps the default column for the EU column.
            switch (Typ)
            {
                case 0:
                    Grid.Columns["colWartosc"].HeaderText = "Procent";
                    break;
                case 2:
                    Grid.Columns["colWartosc"].HeaderText = "Ile dni";
                    break;
                case 4:
                    Grid.Columns["colWartosc"].Visible = false;
                    break;
                case 5:
                    Grid.Columns["colWartosc"].Visible = false;
                    break;
                case 6:
                    Grid.Columns["colWartosc"].Visible = false;
                    Grid.Columns["colUE"].Visible = true;
                    Grid.Columns["colDomyslny"].Visible = false;
                    break;
            }

            // These lookups go through Columns by name, which must match the designer names
            // (colCzyusunac, colKod).
            Grid.Columns["colCzyusunac"].Visible = false;
            Grid.Columns["colKod"].Visible = false;

        }

       /// <summary>
        /// Poprawiona procedura odświeżania danych
        /// </summary>
        public void NoweDane()
        {
            // The table is rebuilt on every refresh. Column names must match the DataPropertyName
            // values of the grid columns, or binding adds extra columns.
            ds_dane = new DataTable("Customers");
            // Only id is typed. The other columns default to string, so the grid cells hold text,
            // and flags such as czyusunac are turned back into numbers with Convert.ToInt32 when
            // read.
            var idColumn = new DataColumn("id", typeof(int));
            var customerNameColumn = new DataColumn("nazwa");
            var customerAgeColumn = new DataColumn("wartosc");
            var customerAgeColumn2 = new DataColumn("czyusunac");
            var customerAgeColumn3 = new DataColumn("kod");
            var customerAgeColumn4 = new DataColumn("domyslny");
            var customerAgeColumn5 = new DataColumn("ue");
            ds_dane.Columns.Add(idColumn);
            ds_dane.Columns.Add(customerNameColumn);
            ds_dane.Columns.Add(customerAgeColumn);
            ds_dane.Columns.Add(customerAgeColumn2);
            ds_dane.Columns.Add(customerAgeColumn3);
            ds_dane.Columns.Add(customerAgeColumn4);
            ds_dane.Columns.Add(customerAgeColumn5);

            DataRow row;

            // The cursor is loaded for the current Typ. Odswiez fetches the records and
            // pierwszyRekord moves to the first one before the emptiness check below.
            cSlownik s = new cSlownik(Typ);
            s.Odswiez();
            s.pierwszyRekord();
            // The cursor wraps round. After moving to the first record, czyPoczatek is still true
            // only when the list is empty. The loop then runs until the cursor comes back to the
            // start.
            if (!s.czyPoczatek())
            {
                do
                {
                row = ds_dane.NewRow();
                row["id"] = s.id;
                row["czyusunac"] = s.czyUsunac;
                // Trailing zeros are removed for display. A stored 0.230 shows as 0.23.
                row["wartosc"] = myMath.UsuwanieZerZKonca(s.wartosc);
                row["nazwa"] = s.nazwa;
                row["kod"] = s.kod;
                // Flags are turned into text for the grid. The selection handler reads them back
                // by comparing with "tak".
                row["domyslny"] = s.domyslny == 1 ? "tak" : "";
                row["ue"] = s.krajUE == 1 ? "tak" : "nie";
                ds_dane.Rows.Add(row);


                // Advancing past the last record wraps back to the start, which ends the loop.
                s.nastepnyRekord();
                } while (s.czyPoczatek() != true);
            }

            Grid.Focus();
            // Binding replaces the previous table. The grid then picks its own current row, which
            // drives Grid_CurrentCellChanged.
            Grid.DataSource = ds_dane;

            // Reapplied after every rebind because NoweDane runs on each refresh.
            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);

        }

        /// <summary>
        /// Zmiana bieżącego rekordu
        /// </summary>
        private void Grid_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // btEdycja is enabled only from here, so editing is possible only after a row has been
            // selected.
            try
            {

                // CurrentRow is null when the grid is empty or being rebound. The empty catch
                // swallows the resulting exception, so the fields keep their previous values.
                if ((Grid.CurrentRow.Index > -1))
                {
                    btEdycja.Enabled = true;
                    // Cells are read through the designer column names. A DBNull cell turns into
                    // an empty string through ToString.
                    txtNazwa.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
                    txtWartosc.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value.ToString();
                    txtKod.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
                    cbDomyslny.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colDomyslny"].Value.ToString() == "tak" ? true : false;
                    cbUE.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colUE"].Value.ToString() == "tak" ? true : false;
                    // czyusunac equal to 1 marks a record that cannot be deleted.
                    if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value) == 1)
                    {
                        // A locked row can still be edited. Only deleting is blocked.
                        btUsun.Enabled = false;
                    }
                    else
                    {
                        btUsun.Enabled = true;
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pytanie czy usunąć element
        /// </summary>
        private void btUsun_Click(object sender, System.EventArgs e)
        {
            // This guard covers an empty grid, where CurrentRow would otherwise be missing in the
            // lookups below.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            // A row with id 0 is not treated as a stored record, so nothing is deleted.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            // The prompt shows the name and value of the row. Only a Yes answer deletes anything.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć pozycję '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value + "'?") == DialogResult.Yes)
            {
                cSlownik s = new cSlownik(Typ);
                // The record is removed from storage by id. The grid is then updated locally
                // rather than reloaded.
                s.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

                // The row is removed from the bound table through the grid row's bound item, so it
                // matches whatever the sort order of the grid.
                ds_dane.Rows.Remove(((DataRowView)Grid.CurrentRow.DataBoundItem).Row);
            }
        }

        /// <summary>
        /// Dodawanie nowego rekordu do okna
        /// </summary>
        private void btDodaj_Click(object sender, System.EventArgs e)
        {
            // The button caption is the mode flag. "Dodaj" means idle. "Zapisz" means an add or
            // edit is in progress, and then the edit button acts as cancel.
            if (btDodaj.Text == "Dodaj")
            {
                // The grid is disabled so the selection cannot change while a new record is being
                // typed.
                btUsun.Enabled = false;
                Grid.Enabled = false;
                btDodaj.Text = "Zapisz";
                btEdycja.Text = "Anuluj";
                txtNazwa.Text = "";
                // The value starts at "0". For types whose value field is hidden, this text is
                // what gets saved, so it parses to 0.
                txtWartosc.Text = "0";
                txtKod.Text = "";
                txtWartosc.Enabled = true;
                txtNazwa.Enabled = true;
                txtKod.Enabled = true;
                cbDomyslny.Enabled = true;
                cbDomyslny.Checked = false;
                // cbUE is enabled but not cleared, so a new country starts with the EU flag of the
                // last selected row.
                cbUE.Enabled = true;
                // Id 0 tells the save branch to insert a new record instead of updating one.
                Id = 0;
            }
            else
            {
                // Edit mode is left before saving. btUsun is set again from the reloaded current
                // row further down.
                btUsun.Enabled = true;
                Grid.Enabled = true;
                btDodaj.Text = "Dodaj";
                btEdycja.Text = "Edytuj";
                txtWartosc.Enabled = false;
                txtNazwa.Enabled = false;
                txtKod.Enabled = false;
                cbDomyslny.Enabled = false;
                cbUE.Enabled = false;

                // A new cursor of the same type is used only to carry the field values to Zapisz
                // or Dodaj.
                cSlownik s = new cSlownik(Typ);

                // Id is non-zero only when editing started from btEdycja.
                if (Id != 0)
                {
                    s.kod = txtKod.Text;
                    s.nazwa = txtNazwa.Text;
                    // An empty value is saved as 0 without trying to parse it.
                    if (string.IsNullOrEmpty(txtWartosc.Text))
                    {
                        s.wartosc = 0;
                    }
                    else
                    {
                        try
                        {
                            // The value is rounded to three decimals by formatting, so 0.2345
                            // becomes 0.235. Any text that fails to parse is saved as 0.
                            s.wartosc = Convert.ToDecimal(Convert.ToDecimal(txtWartosc.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)).ToString("0.000"));
                        }
                        catch
                        {
                            s.wartosc = 0;
                        }
                    }
                    // The record carries its dictionary type, taken from the form's Typ.
                    s.subTyp = Typ;
                    s.domyslny = Convert.ToInt32(cbDomyslny.Checked);
                    s.krajUE = Convert.ToInt32(cbUE.Checked);
                    // The existing delete lock is kept on update. New records below always get 0.
                    s.czyUsunac = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value);
                    // Updates the existing record with the id captured in btEdycja_Click.
                    s.Zapisz(Id);

                }
                else
                {
                    // This insert branch fills the same fields as the update branch, but the
                    // delete lock is fixed at 0.
                    s.kod = txtKod.Text;
                    s.nazwa = txtNazwa.Text;
                    if (string.IsNullOrEmpty(txtWartosc.Text))
                    {
                        s.wartosc = 0;
                    }
                    else
                    {
                        try
                        {
                            // Example: with a comma culture, "1.5" becomes "1,5", parses to 1.5,
                            // formats to "1,500" and is stored as 1.500. With a dot culture,
                            // Replace changes nothing.
                            s.wartosc = Convert.ToDecimal(Convert.ToDecimal(txtWartosc.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)).ToString("0.000"));
                        }
                        catch
                        {
                            s.wartosc = 0;
                        }
                    }
                    s.subTyp = Typ;
                    s.krajUE = Convert.ToInt32(cbUE.Checked);
                    s.domyslny = Convert.ToInt32(cbDomyslny.Checked);
                    s.czyUsunac = 0;
                    // Inserts a new record. Its id comes from storage and shows only after the
                    // reload below.
                    s.Dodaj();
                }
                // After reload the current row is the grid's default, usually the first one, not
                // the record just saved.
                Odswiez();

                // These lines repeat the field filling of Grid_CurrentCellChanged for the reloaded
                // current row, but without its try block and without touching btEdycja.
                txtNazwa.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
                txtWartosc.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value.ToString();
                txtKod.Text = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
                cbDomyslny.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colDomyslny"].Value.ToString() == "tak" ? true : false;
                cbUE.Checked = Grid.Rows[Grid.CurrentRow.Index].Cells["colUE"].Value.ToString() == "tak" ? true : false;

                // The delete lock of the reloaded current row decides btUsun, the same way as in
                // the selection handler.
                if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value) == 1)
                {
                    btUsun.Enabled = false;
                }
                else
                {
                    btUsun.Enabled = true;
                }

              }
        }

        /// <summary>
        /// Edycja rekordu słownika
        /// </summary>
        private void btEdycja_Click(object sender, System.EventArgs e)
        {

            // The same caption flag as in btDodaj_Click. While idle this button starts editing;
            // during an add or edit it acts as cancel.
            if (btDodaj.Text == "Dodaj")
            {
                // With no current row there is nothing to edit, so the mode does not change.
                if (Grid.CurrentRow == null)
                {
                    return;
                }
                btUsun.Enabled = false;
                Grid.Enabled = false;
                btDodaj.Text = "Zapisz";
                btEdycja.Text = "Anuluj";
                txtWartosc.Enabled = true;
                txtNazwa.Enabled = true;
                txtKod.Enabled = true;
                cbDomyslny.Enabled = true;
                cbUE.Enabled = true;
                // The record id is captured when editing starts, because the grid is disabled
                // until save or cancel.
                Id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
            else
            {
                // Cancel re-enables delete only for a current row that is not locked. The field
                // texts are not restored; they keep what was typed until the selection changes.
                btUsun.Enabled = Grid.CurrentRow != null && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyusunac"].Value) != 1;
                Grid.Enabled = true;
                txtWartosc.Enabled = false;
                txtNazwa.Enabled = false;
                txtKod.Enabled = false;
                cbDomyslny.Enabled = false;
                cbUE.Enabled = false;
                btDodaj.Text = "Dodaj";
                btEdycja.Text = "Edytuj";
            }

        }

        /// <summary>
        /// Wprowadzanie wartości wyłącznie liczbowych
        /// </summary>
        private void txtWartosc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allowed keys are digits, the configured decimal separator ('.' is typed as it),
            // Backspace (8), and Ctrl+V (22), Ctrl+A (1) and Ctrl+X (24). Pasted text is not filtered.
            if (e.KeyChar == '.')
                e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
            // & binds tighter than |, so this reads as a digit in the range 0 to 9, or any one of
            // the listed keys. Example: '5' passes, 'a' falls to the else branch.
            if (e.KeyChar >= '0' & e.KeyChar <= '9' | (e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek)) | (e.KeyChar == '.') | (e.KeyChar == 8) | e.KeyChar == 22 | e.KeyChar == 1 | e.KeyChar == 24)
            {
                // A second configured separator is blocked.
                if (txtWartosc.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    // Setting Handled drops the keypress, so the second separator never reaches
                    // the text box.
                    e.Handled = true;
                }
            }
            else
            {
                // Any other character, such as a letter or a minus sign, is dropped here.
                e.Handled = true;
            }
        }
    }
}
