namespace ZaldeVel.CMR
{
    internal partial class fPotwierdzenieWywozu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fPotwierdzenieWywozu));
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtNrDok = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtMiejsce = new TextBoxPlaceholder();
            this.txtWyst = new TextBoxPlaceholder();
            this.Label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.txtPrzyczyna = new TextBoxPlaceholder();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.btUsun = new System.Windows.Forms.Button();
            this.btZmien = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.cbKrajOd = new System.Windows.Forms.ComboBox();
            this.BOdbiorca = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOdbiorca = new TextBoxPlaceholder();
            this.txtUlicaOd = new TextBoxPlaceholder();
            this.label6 = new System.Windows.Forms.Label();
            this.txtKodPocztowyOd = new TextBoxPlaceholder();
            this.txtMiejscowoscOd = new TextBoxPlaceholder();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.cbKraj = new System.Windows.Forms.ComboBox();
            this.txtNip = new TextBoxPlaceholder();
            this.txtNip2 = new TextBoxPlaceholder();
            this.label7 = new System.Windows.Forms.Label();
            this.btNabywca = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtNazwaK = new TextBoxPlaceholder();
            this.txtUlica = new TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtKodPoczt = new TextBoxPlaceholder();
            this.txtMiasto = new TextBoxPlaceholder();
            this.txtNr = new TextBoxIntegerBezMinus();
            this.btNotatka = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gb13.SuspendLayout();
            this.gb6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.gb2.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(669, 519);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 101;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(588, 519);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 100;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "&Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(7, 16);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(26, 21);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "Nr";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNrDok
            // 
            this.txtNrDok.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrDok.Enabled = false;
            this.txtNrDok.FontPlaceholder = null;
            this.txtNrDok.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNrDok.Location = new System.Drawing.Point(80, 12);
            this.txtNrDok.Mask = null;
            this.txtNrDok.MaxLength = 20;
            this.txtNrDok.Mulitiline = false;
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.Placeholder = "";
            this.txtNrDok.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrDok.SelectionLength = 0;
            this.txtNrDok.SelectionStart = 0;
            this.txtNrDok.Size = new System.Drawing.Size(83, 20);
            this.txtNrDok.TabIndex = 1;
            this.txtNrDok.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrDok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_KeyPress);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(158, 12);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(112, 18);
            this.Label2.TabIndex = 22;
            this.Label2.Text = "Miejsce wystawienia";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiejsce
            // 
            this.txtMiejsce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiejsce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiejsce.FontPlaceholder = null;
            this.txtMiejsce.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiejsce.Location = new System.Drawing.Point(276, 12);
            this.txtMiejsce.Mask = null;
            this.txtMiejsce.MaxLength = 70;
            this.txtMiejsce.Mulitiline = false;
            this.txtMiejsce.Name = "txtMiejsce";
            this.txtMiejsce.Placeholder = "Miejsce wystawienia";
            this.txtMiejsce.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiejsce.SelectionLength = 0;
            this.txtMiejsce.SelectionStart = 0;
            this.txtMiejsce.Size = new System.Drawing.Size(268, 20);
            this.txtMiejsce.TabIndex = 2;
            this.txtMiejsce.Tag = "";
            this.txtMiejsce.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiejsce.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiejscowosc_KeyPress);
            // 
            // txtWyst
            // 
            this.txtWyst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWyst.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWyst.FontPlaceholder = null;
            this.txtWyst.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtWyst.Location = new System.Drawing.Point(648, 12);
            this.txtWyst.Mask = null;
            this.txtWyst.MaxLength = 255;
            this.txtWyst.Mulitiline = false;
            this.txtWyst.Name = "txtWyst";
            this.txtWyst.Placeholder = "";
            this.txtWyst.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWyst.SelectionLength = 0;
            this.txtWyst.SelectionStart = 0;
            this.txtWyst.Size = new System.Drawing.Size(78, 20);
            this.txtWyst.TabIndex = 3;
            this.txtWyst.Tag = "";
            this.txtWyst.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWyst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWyst_KeyPress);
            this.txtWyst.Leave += new System.EventHandler(this.TxtWyst_21_Leave);
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label3.Location = new System.Drawing.Point(550, 13);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(95, 18);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "Data wystawienia";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gb13);
            this.panel1.Controls.Add(this.gb6);
            this.panel1.Controls.Add(this.gb2);
            this.panel1.Controls.Add(this.gb1);
            this.panel1.Location = new System.Drawing.Point(0, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(756, 480);
            this.panel1.TabIndex = 0;
            // 
            // gb13
            // 
            this.gb13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb13.Controls.Add(this.txtPrzyczyna);
            this.gb13.Location = new System.Drawing.Point(12, 510);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(719, 60);
            this.gb13.TabIndex = 12;
            this.gb13.TabStop = false;
            this.gb13.Text = "Rodzaj oraz numer rejestracyjny środka transportu, którym wywożone są towary";
            // 
            // txtPrzyczyna
            // 
            this.txtPrzyczyna.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrzyczyna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPrzyczyna.FontPlaceholder = null;
            this.txtPrzyczyna.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtPrzyczyna.Location = new System.Drawing.Point(138, 19);
            this.txtPrzyczyna.Mask = null;
            this.txtPrzyczyna.MaxLength = 30;
            this.txtPrzyczyna.Mulitiline = false;
            this.txtPrzyczyna.Name = "txtPrzyczyna";
            this.txtPrzyczyna.Placeholder = "Numer rejestracyjny";
            this.txtPrzyczyna.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPrzyczyna.SelectionLength = 0;
            this.txtPrzyczyna.SelectionStart = 0;
            this.txtPrzyczyna.Size = new System.Drawing.Size(574, 20);
            this.txtPrzyczyna.TabIndex = 17;
            this.txtPrzyczyna.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // gb6
            // 
            this.gb6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb6.Controls.Add(this.btUsun);
            this.gb6.Controls.Add(this.btZmien);
            this.gb6.Controls.Add(this.btDodaj);
            this.gb6.Controls.Add(this.Grid);
            this.gb6.Location = new System.Drawing.Point(12, 241);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(719, 263);
            this.gb6.TabIndex = 10;
            this.gb6.TabStop = false;
            this.gb6.Text = "Specyfikacja ładunku";
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUsun.Location = new System.Drawing.Point(168, 234);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 61;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // btZmien
            // 
            this.btZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btZmien.Location = new System.Drawing.Point(87, 234);
            this.btZmien.Name = "btZmien";
            this.btZmien.Size = new System.Drawing.Size(75, 23);
            this.btZmien.TabIndex = 60;
            this.btZmien.Text = "Zmień (F4)";
            this.btZmien.Click += new System.EventHandler(this.btZmien_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDodaj.Location = new System.Drawing.Point(6, 234);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 59;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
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
            this.colJm,
            this.colIlosc});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.Location = new System.Drawing.Point(6, 18);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(706, 210);
            this.Grid.TabIndex = 58;
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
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
            this.colNazwa.HeaderText = "Nazwa towaru";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 450;
            // 
            // colJm
            // 
            this.colJm.DataPropertyName = "jm";
            this.colJm.HeaderText = "jm";
            this.colJm.Name = "colJm";
            this.colJm.ReadOnly = true;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.NullValue = "0";
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colIlosc.Width = 60;
            // 
            // gb2
            // 
            this.gb2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb2.Controls.Add(this.cbKrajOd);
            this.gb2.Controls.Add(this.BOdbiorca);
            this.gb2.Controls.Add(this.label5);
            this.gb2.Controls.Add(this.txtOdbiorca);
            this.gb2.Controls.Add(this.txtUlicaOd);
            this.gb2.Controls.Add(this.label6);
            this.gb2.Controls.Add(this.txtKodPocztowyOd);
            this.gb2.Controls.Add(this.txtMiejscowoscOd);
            this.gb2.Location = new System.Drawing.Point(12, 130);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(719, 105);
            this.gb2.TabIndex = 6;
            this.gb2.TabStop = false;
            this.gb2.Text = "Adres dostawy";
            // 
            // cbKrajOd
            // 
            this.cbKrajOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKrajOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKrajOd.Location = new System.Drawing.Point(541, 71);
            this.cbKrajOd.Name = "cbKrajOd";
            this.cbKrajOd.Size = new System.Drawing.Size(171, 21);
            this.cbKrajOd.TabIndex = 10;
            this.cbKrajOd.Tag = "";
            this.cbKrajOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbKrajOd_KeyPress);
            // 
            // BOdbiorca
            // 
            this.BOdbiorca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BOdbiorca.Location = new System.Drawing.Point(596, 17);
            this.BOdbiorca.Name = "BOdbiorca";
            this.BOdbiorca.Size = new System.Drawing.Size(116, 23);
            this.BOdbiorca.TabIndex = 4;
            this.BOdbiorca.Text = "Wstaw odbiorce";
            this.BOdbiorca.UseVisualStyleBackColor = true;
            this.BOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 18);
            this.label5.TabIndex = 14;
            this.label5.Text = "Nazwa";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdbiorca
            // 
            this.txtOdbiorca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOdbiorca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOdbiorca.FontPlaceholder = null;
            this.txtOdbiorca.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtOdbiorca.Location = new System.Drawing.Point(138, 19);
            this.txtOdbiorca.Mask = null;
            this.txtOdbiorca.MaxLength = 255;
            this.txtOdbiorca.Mulitiline = false;
            this.txtOdbiorca.Name = "txtOdbiorca";
            this.txtOdbiorca.Placeholder = "Nazwa Odbiorcy";
            this.txtOdbiorca.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOdbiorca.SelectionLength = 0;
            this.txtOdbiorca.SelectionStart = 0;
            this.txtOdbiorca.Size = new System.Drawing.Size(452, 20);
            this.txtOdbiorca.TabIndex = 6;
            this.txtOdbiorca.Tag = "";
            this.txtOdbiorca.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOdbiorca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtOdbiorca_KeyPress);
            // 
            // txtUlicaOd
            // 
            this.txtUlicaOd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUlicaOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUlicaOd.FontPlaceholder = null;
            this.txtUlicaOd.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUlicaOd.Location = new System.Drawing.Point(138, 45);
            this.txtUlicaOd.Mask = null;
            this.txtUlicaOd.MaxLength = 70;
            this.txtUlicaOd.Mulitiline = false;
            this.txtUlicaOd.Name = "txtUlicaOd";
            this.txtUlicaOd.Placeholder = "Ulica";
            this.txtUlicaOd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUlicaOd.SelectionLength = 0;
            this.txtUlicaOd.SelectionStart = 0;
            this.txtUlicaOd.Size = new System.Drawing.Size(452, 20);
            this.txtUlicaOd.TabIndex = 7;
            this.txtUlicaOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUlicaOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUlicaOd_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(50, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 18);
            this.label6.TabIndex = 15;
            this.label6.Text = "ul.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKodPocztowyOd
            // 
            this.txtKodPocztowyOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKodPocztowyOd.FontPlaceholder = null;
            this.txtKodPocztowyOd.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKodPocztowyOd.Location = new System.Drawing.Point(138, 71);
            this.txtKodPocztowyOd.Mask = null;
            this.txtKodPocztowyOd.MaxLength = 10;
            this.txtKodPocztowyOd.Mulitiline = false;
            this.txtKodPocztowyOd.Name = "txtKodPocztowyOd";
            this.txtKodPocztowyOd.Placeholder = "Kod pocztowy";
            this.txtKodPocztowyOd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKodPocztowyOd.SelectionLength = 0;
            this.txtKodPocztowyOd.SelectionStart = 0;
            this.txtKodPocztowyOd.Size = new System.Drawing.Size(80, 20);
            this.txtKodPocztowyOd.TabIndex = 8;
            this.txtKodPocztowyOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKodPocztowyOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKodPocztOd_KeyPress);
            // 
            // txtMiejscowoscOd
            // 
            this.txtMiejscowoscOd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiejscowoscOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiejscowoscOd.FontPlaceholder = null;
            this.txtMiejscowoscOd.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiejscowoscOd.Location = new System.Drawing.Point(224, 71);
            this.txtMiejscowoscOd.Mask = null;
            this.txtMiejscowoscOd.MaxLength = 50;
            this.txtMiejscowoscOd.Mulitiline = false;
            this.txtMiejscowoscOd.Name = "txtMiejscowoscOd";
            this.txtMiejscowoscOd.Placeholder = "Miejscowość";
            this.txtMiejscowoscOd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiejscowoscOd.SelectionLength = 0;
            this.txtMiejscowoscOd.SelectionStart = 0;
            this.txtMiejscowoscOd.Size = new System.Drawing.Size(308, 20);
            this.txtMiejscowoscOd.TabIndex = 9;
            this.txtMiejscowoscOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiejscowoscOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiejscowoscOd_KeyPress);
            // 
            // gb1
            // 
            this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb1.Controls.Add(this.cbKraj);
            this.gb1.Controls.Add(this.txtNip);
            this.gb1.Controls.Add(this.txtNip2);
            this.gb1.Controls.Add(this.label7);
            this.gb1.Controls.Add(this.btNabywca);
            this.gb1.Controls.Add(this.Label1);
            this.gb1.Controls.Add(this.txtNazwaK);
            this.gb1.Controls.Add(this.txtUlica);
            this.gb1.Controls.Add(this.Label4);
            this.gb1.Controls.Add(this.txtKodPoczt);
            this.gb1.Controls.Add(this.txtMiasto);
            this.gb1.Location = new System.Drawing.Point(12, 0);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(719, 124);
            this.gb1.TabIndex = 5;
            this.gb1.TabStop = false;
            this.gb1.Text = "Nabywca";
            // 
            // cbKraj
            // 
            this.cbKraj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKraj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKraj.Location = new System.Drawing.Point(538, 71);
            this.cbKraj.Name = "cbKraj";
            this.cbKraj.Size = new System.Drawing.Size(171, 21);
            this.cbKraj.TabIndex = 10;
            this.cbKraj.Tag = "";
            this.cbKraj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbKraj_KeyPress);
            // 
            // txtNip
            // 
            this.txtNip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNip.FontPlaceholder = null;
            this.txtNip.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNip.Location = new System.Drawing.Point(162, 97);
            this.txtNip.Mask = null;
            this.txtNip.MaxLength = 20;
            this.txtNip.Mulitiline = false;
            this.txtNip.Name = "txtNip";
            this.txtNip.Placeholder = "NIP";
            this.txtNip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNip.SelectionLength = 0;
            this.txtNip.SelectionStart = 0;
            this.txtNip.Size = new System.Drawing.Size(104, 20);
            this.txtNip.TabIndex = 12;
            this.txtNip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNip_KeyPress);
            // 
            // txtNip2
            // 
            this.txtNip2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNip2.FontPlaceholder = null;
            this.txtNip2.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNip2.Location = new System.Drawing.Point(138, 97);
            this.txtNip2.Mask = null;
            this.txtNip2.MaxLength = 2;
            this.txtNip2.Mulitiline = false;
            this.txtNip2.Name = "txtNip2";
            this.txtNip2.Placeholder = "";
            this.txtNip2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNip2.SelectionLength = 0;
            this.txtNip2.SelectionStart = 0;
            this.txtNip2.Size = new System.Drawing.Size(20, 20);
            this.txtNip2.TabIndex = 11;
            this.txtNip2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNip2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNip2_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(50, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 18);
            this.label7.TabIndex = 16;
            this.label7.Text = "NIP";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btNabywca
            // 
            this.btNabywca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNabywca.Location = new System.Drawing.Point(596, 17);
            this.btNabywca.Name = "btNabywca";
            this.btNabywca.Size = new System.Drawing.Size(116, 23);
            this.btNabywca.TabIndex = 4;
            this.btNabywca.Text = "Wstaw nabywca";
            this.btNabywca.UseVisualStyleBackColor = true;
            this.btNabywca.Click += new System.EventHandler(this.btNabywca_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(6, 19);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(126, 18);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Nazwa";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNazwaK
            // 
            this.txtNazwaK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwaK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNazwaK.FontPlaceholder = null;
            this.txtNazwaK.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNazwaK.Location = new System.Drawing.Point(138, 19);
            this.txtNazwaK.Mask = null;
            this.txtNazwaK.MaxLength = 255;
            this.txtNazwaK.Mulitiline = false;
            this.txtNazwaK.Name = "txtNazwaK";
            this.txtNazwaK.Placeholder = "Nazwa Nabywcy";
            this.txtNazwaK.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNazwaK.SelectionLength = 0;
            this.txtNazwaK.SelectionStart = 0;
            this.txtNazwaK.Size = new System.Drawing.Size(452, 20);
            this.txtNazwaK.TabIndex = 6;
            this.txtNazwaK.Tag = "";
            this.txtNazwaK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNazwaK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_1_KeyPress);
            // 
            // txtUlica
            // 
            this.txtUlica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUlica.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUlica.FontPlaceholder = null;
            this.txtUlica.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtUlica.Location = new System.Drawing.Point(138, 45);
            this.txtUlica.Mask = null;
            this.txtUlica.MaxLength = 70;
            this.txtUlica.Mulitiline = false;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.Placeholder = "Ulica";
            this.txtUlica.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUlica.SelectionLength = 0;
            this.txtUlica.SelectionStart = 0;
            this.txtUlica.Size = new System.Drawing.Size(452, 20);
            this.txtUlica.TabIndex = 7;
            this.txtUlica.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUlica.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUlica_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(50, 45);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(82, 18);
            this.Label4.TabIndex = 15;
            this.Label4.Text = "ul.";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKodPoczt
            // 
            this.txtKodPoczt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKodPoczt.FontPlaceholder = null;
            this.txtKodPoczt.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtKodPoczt.Location = new System.Drawing.Point(138, 71);
            this.txtKodPoczt.Mask = null;
            this.txtKodPoczt.MaxLength = 10;
            this.txtKodPoczt.Mulitiline = false;
            this.txtKodPoczt.Name = "txtKodPoczt";
            this.txtKodPoczt.Placeholder = "Kod pocztowy";
            this.txtKodPoczt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKodPoczt.SelectionLength = 0;
            this.txtKodPoczt.SelectionStart = 0;
            this.txtKodPoczt.Size = new System.Drawing.Size(80, 20);
            this.txtKodPoczt.TabIndex = 8;
            this.txtKodPoczt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKodPoczt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKodPoczt_KeyPress);
            // 
            // txtMiasto
            // 
            this.txtMiasto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiasto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiasto.FontPlaceholder = null;
            this.txtMiasto.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtMiasto.Location = new System.Drawing.Point(224, 71);
            this.txtMiasto.Mask = null;
            this.txtMiasto.MaxLength = 50;
            this.txtMiasto.Mulitiline = false;
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.Placeholder = "Miejscowość";
            this.txtMiasto.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiasto.SelectionLength = 0;
            this.txtMiasto.SelectionStart = 0;
            this.txtMiasto.Size = new System.Drawing.Size(308, 20);
            this.txtMiasto.TabIndex = 9;
            this.txtMiasto.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiasto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiejscowosc_KeyPress);
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNr.FontPlaceholder = null;
            this.txtNr.ForeColorPlaceholder = System.Drawing.Color.Empty;
            this.txtNr.Location = new System.Drawing.Point(39, 12);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 10;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.Placeholder = "";
            this.txtNr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new System.Drawing.Size(35, 20);
            this.txtNr.TabIndex = 0;
            this.txtNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNr.Leave += new System.EventHandler(this.txtNr_Leave);
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNotatka.Image = ((System.Drawing.Image)(resources.GetObject("btNotatka.Image")));
            this.btNotatka.Location = new System.Drawing.Point(563, 519);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new System.Drawing.Size(19, 24);
            this.btNotatka.TabIndex = 102;
            this.btNotatka.Tag = "";
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
            this.btNotatka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseDown);
            this.btNotatka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseUp);
            // 
            // fPotwierdzenieWywozu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(756, 554);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.txtWyst);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.txtMiejsce);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fPotwierdzenieWywozu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Potwierdzenie wywozu";
            this.Closed += (s, e) => this.fPotwierzdzenieWywozu_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fPotwierdzenieWywozy_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fPotwierdzenieWywozu_KeyDown);
            this.panel1.ResumeLayout(false);
            this.gb13.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btAnuluj;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label2;
        internal TextBoxPlaceholder txtMiejsce;
        internal TextBoxPlaceholder txtWyst;
        internal System.Windows.Forms.Label Label3;
        internal TextBoxPlaceholder txtNrDok;
        protected TextBoxIntegerBezMinus txtNr;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.GroupBox gb1;
        internal System.Windows.Forms.Button btNabywca;
        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtNazwaK;
        internal TextBoxPlaceholder txtUlica;
        internal System.Windows.Forms.Label Label4;
        internal TextBoxPlaceholder txtKodPoczt;
        internal TextBoxPlaceholder txtMiasto;
        internal System.Windows.Forms.GroupBox gb2;
        internal System.Windows.Forms.Button BOdbiorca;
        internal System.Windows.Forms.Label label5;
        internal TextBoxPlaceholder txtOdbiorca;
        internal TextBoxPlaceholder txtUlicaOd;
        internal System.Windows.Forms.Label label6;
        internal TextBoxPlaceholder txtKodPocztowyOd;
        internal TextBoxPlaceholder txtMiejscowoscOd;
        internal System.Windows.Forms.GroupBox gb6;
        protected System.Windows.Forms.DataGridView Grid;
        protected System.Windows.Forms.Button btUsun;
        protected System.Windows.Forms.Button btZmien;
        protected System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.GroupBox gb13;
        internal TextBoxPlaceholder txtPrzyczyna;
        internal TextBoxPlaceholder txtNip;
        internal TextBoxPlaceholder txtNip2;
        internal System.Windows.Forms.Label label7;
        protected System.Windows.Forms.ComboBox cbKrajOd;
        protected System.Windows.Forms.ComboBox cbKraj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIlosc;
        protected System.Windows.Forms.Button btNotatka;
    }
}
