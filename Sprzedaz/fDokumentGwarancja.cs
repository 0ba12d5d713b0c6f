/*
 * Edits a warranty document in a form with two parts: a header (number, sale date, customer,
 * receiving person, issuer) and a grid of items, each with a quantity, serial number and warranty
 * term. The form does not call Odpal itself, so the caller sets ID and Typ and then runs it. With
 * ID 0, Odpal picks a customer and generates a number; otherwise WpiszDokument loads the stored
 * header and items. Items live in ds_dane, which is bound to Grid, and DodajC, ZmienKlik and UsunC
 * change them through the reusable Towar dialog. ZapiszKlik either rewrites the loaded document
 * with Zapisz or inserts a new one with ZapiszNowy, then closes and refreshes the calling list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using ZaldeVel;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// WpiszDokument, ZmienKlik and ZapiszKlik are virtual and most fields are protected, so a
    /// derived form can replace the loading, editing and saving steps while keeping the same
    /// controls and state.
    /// </summary>
    internal class fDokumentGwarancja : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sale date. Its text is parsed with Convert.ToDateTime wherever a number is generated or
        /// a document is saved, so it has to hold a date the current culture can parse.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker txtDataSp;
        protected System.Windows.Forms.Label Label1;
        /// <summary>
        /// Full document number as produced by the numbering service. It is disabled, so only code
        /// sets it, and it is the value that is checked for duplicates and saved as nazwa.
        /// </summary>
        protected System.Windows.Forms.TextBox txtNrDok;
        protected System.Windows.Forms.GroupBox GroupBox1;
        protected TextBoxPlaceholder txtNazwa;
        protected System.Windows.Forms.Label Label4;
        protected TextBoxPlaceholder txtKod;
        protected System.Windows.Forms.Label Label3;
        protected TextBoxPlaceholder txtNip;
        protected System.Windows.Forms.Label Label2;
        protected TextBoxPlaceholder txtOsoba;
        protected System.Windows.Forms.Button btAnuluj;
        protected System.Windows.Forms.Button btZapisz;
        protected System.Windows.Forms.Button btDodaj;
        protected System.Windows.Forms.Button btZmien;
        protected System.Windows.Forms.Button btUsun;
        protected System.Windows.Forms.Button btLista;
        protected System.Windows.Forms.Label Label13;
        protected System.Windows.Forms.ComboBox cbWystawiajacy;
        protected System.Windows.Forms.Label lSprzedazy;
        /// <summary>
        /// Running part of the number. Leaving the field asks the numbering service again with the
        /// typed value; ZapiszNowy converts its text to the stored Nr.
        /// </summary>
        protected TextBoxIntegerBezMinus txtNr;

        /// <summary>
        /// Read-only view over ds_dane. The save methods read its cells by row index while counting
        /// ds_dane rows, so row order in the two has to match.
        /// </summary>
        protected System.Windows.Forms.DataGridView Grid;
        /// <summary>
        /// Hidden column holding the product id. A double-click ignores rows whose id is 0.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIlosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNrseryjny;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGw;

        /// <summary>
        /// Starts at 0 in Odpal and is set to 1 only by ZPRO. While it is 1, ZapiszKlik inserts a
        /// new document even when ID is not 0.
        /// </summary>
        protected int m_Faktura;
        /// <summary>
        /// Id of the stored document. 0 makes Odpal run the new-document path and lets
        /// txtDataSp_Layout regenerate the number.
        /// </summary>
        protected int m_Id;
        /// <summary>
        /// This form only sets it to false, in btAnuluj_Click, before closing.
        /// </summary>
        protected bool mZapisane;
        /// <summary>
        /// Customer list dialog, created on first use and reused for later picks. Its mId_ is read
        /// after ShowDialog returns.
        /// </summary>
        protected ZaldeVel.Kontrahenci.fListKontrahentow Lista;
        /// <summary>
        /// Item rows shown in Grid. NoweDane recreates it with the columns id, lp, nazwa, kod,
        /// ilosc, nrseryjny and gw.
        /// </summary>
        protected DataTable ds_dane;
        protected cSlownik Slownik;

        /// <summary>
        /// Chosen customer id. 0 means none: ZapiszKlik then does nothing, and the search handlers
        /// disable Dodaj.
        /// </summary>
        protected int midK;
        /// <summary>
        /// Document type id. NowyNumerDokumemtu and KolejnyNumerDokumentu pass it to the numbering
        /// service, and it is saved into the header.
        /// </summary>
        protected int mTyp;
        /// <summary>
        /// Id of the header just inserted by ZapiszNowy. ZapiszKlik passes it to the print preview,
        /// and it is the nrDok of every new item row.
        /// </summary>
        protected int idD;
        protected byte Strony;

        /// <summary>
        /// Calling list form. It is refreshed after a successful save when it is set.
        /// </summary>
        protected fListaDokumentowGwarancje mWywolanie;

        /// <summary>
        /// WpiszDokument loads these customer and address values, and Zapisz writes them back
        /// unchanged. Przepisz overwrites most of them when another customer is picked.
        /// </summary>
        protected string mNIp2;

        protected string mRegon;
        /// <summary>
        /// Running number as text. Zapisz converts it with Convert.ToInt32, so it must hold digits
        /// whenever an existing document is saved.
        /// </summary>
        protected string mNumeracja;
        protected string mKodPoczt;
        protected string mMiejscowosc;
        /// <summary>
        /// Place of issue taken from the stored header. Przepisz does not change it, so an edited
        /// document keeps its original place.
        /// </summary>
        protected string mFirmaMiejscowosc;
        protected string mUlica, mNrDomu, mNrLokalu;
        /// <summary>
        /// Item dialog shared by adding and editing. Its Zapisane flag decides whether the grid
        /// changes.
        /// </summary>
        protected fDodajTowarNr Towar;
        /// <summary>
        /// Key under which ObslugaFormy stores the window position and under which StylTabeli reads
        /// the "_columns" width parameter.
        /// </summary>
        private readonly string nazwaFormy = "DokGW";

        internal fDokumentGwarancja() // konstruktor
        {   
            InitializeComponent();
            // With KeyPreview on, fDokumentGwarancja_KeyDown sees F2, F4, F8 and F12 even while a
            // child control such as the grid or a text box has focus.
            KeyPreview = true;
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {   
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fDokumentGwarancja));
            this.Label1 = new System.Windows.Forms.Label();
            this.txtNrDok = new System.Windows.Forms.TextBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.btLista = new System.Windows.Forms.Button();
            this.txtNazwa = new ZaldeVel.TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtKod = new ZaldeVel.TextBoxPlaceholder();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNip = new ZaldeVel.TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.lSprzedazy = new System.Windows.Forms.Label();
            this.txtOsoba = new ZaldeVel.TextBoxPlaceholder();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btZmien = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.Label13 = new System.Windows.Forms.Label();
            this.cbWystawiajacy = new System.Windows.Forms.ComboBox();
            this.txtDataSp = new System.Windows.Forms.DateTimePicker();
            this.txtNr = new ZaldeVel.TextBoxIntegerBezMinus();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNrseryjny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
            SuspendLayout();
            Label1.Location = new System.Drawing.Point(-3, 9);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(28, 23);
            Label1.TabIndex = 0;
            Label1.Text = "Nr.";
            Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNrDok
            // 
            txtNrDok.Enabled = false;
            txtNrDok.Location = new System.Drawing.Point(84, 7);
            txtNrDok.Name = "txtNrDok";
            txtNrDok.Size = new System.Drawing.Size(82, 20);
            txtNrDok.TabIndex = 1;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(btLista);
            GroupBox1.Controls.Add(txtNazwa);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Controls.Add(txtKod);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Controls.Add(txtNip);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Location = new System.Drawing.Point(6, 30);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(366, 80);
            GroupBox1.TabIndex = 2;
            GroupBox1.TabStop = false;
            // 
            // btLista
            // 
            btLista.Location = new System.Drawing.Point(306, 21);
            btLista.Name = "btLista";
            btLista.Size = new System.Drawing.Size(52, 22);
            btLista.TabIndex = 9;
            btLista.Text = "Lista";
            btLista.Click += new System.EventHandler(btLista_Click);
            // 
            // txtNazwa
            // 
            txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            txtNazwa.Location = new System.Drawing.Point(60, 50);
            txtNazwa.Mask = "";
            txtNazwa.MaxLength = 15;
            txtNazwa.Mulitiline = false;
            txtNazwa.Name = "txtNazwa";
            txtNazwa.ScrollBars = ScrollBars.None;
            txtNazwa.SelectionLength = 0;
            txtNazwa.SelectionStart = 0;
            txtNazwa.Size = new System.Drawing.Size(298, 20);
            txtNazwa.TabIndex = 8;
            txtNazwa.Placeholder = "Nazwa Kontrahenta";
            txtNazwa.TextAlign = HorizontalAlignment.Left;
            txtNazwa.KeyPress += new KeyPressEventHandler(txtNazwa_KeyPress);
            txtNazwa.KeyUp += new KeyEventHandler(txtNazwa_KeyUp);
            // 
            // Label4
            // 
            Label4.Location = new System.Drawing.Point(6, 48);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(52, 23);
            Label4.TabIndex = 7;
            Label4.Text = "Nazwa";
            Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod
            // 
            txtKod.BorderStyle = BorderStyle.Fixed3D;
            txtKod.Location = new System.Drawing.Point(198, 22);
            txtKod.Mask = "";
            txtKod.MaxLength = 15;
            txtKod.Mulitiline = false;
            txtKod.Name = "txtKod";
            txtKod.ScrollBars = ScrollBars.None;
            txtKod.SelectionLength = 0;
            txtKod.SelectionStart = 0;
            txtKod.Size = new System.Drawing.Size(100, 20);
            txtKod.TabIndex = 6;
            txtKod.Placeholder = "Kod Kontrahenta";
            txtKod.TextAlign = HorizontalAlignment.Left;
            txtKod.KeyPress += new KeyPressEventHandler(txtKod_KeyPress);
            txtKod.KeyUp += new KeyEventHandler(txtKod_KeyUp);
            // 
            // Label3
            // 
            Label3.Location = new System.Drawing.Point(160, 20);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(34, 23);
            Label3.TabIndex = 5;
            Label3.Text = "Kod";
            Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNip
            // 
            txtNip.BorderStyle = BorderStyle.Fixed3D;
            txtNip.Location = new System.Drawing.Point(60, 22);
            txtNip.Mask = "";
            txtNip.MaxLength = 15;
            txtNip.Mulitiline = false;
            txtNip.Name = "txtNip";
            txtNip.ScrollBars = ScrollBars.None;
            txtNip.SelectionLength = 0;
            txtNip.SelectionStart = 0;
            txtNip.Size = new System.Drawing.Size(98, 20);
            txtNip.TabIndex = 4;
            txtNip.Placeholder = "NIP";
            txtNip.TextAlign = HorizontalAlignment.Left;
            txtNip.KeyPress += new KeyPressEventHandler(txtNip_KeyPress);
            txtNip.KeyUp += new KeyEventHandler(txtNip_KeyUp);
            // 
            // Label2
            // 
            Label2.Location = new System.Drawing.Point(20, 20);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(36, 23);
            Label2.TabIndex = 3;
            Label2.Text = "NIP";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lSprzedazy
            // 
            lSprzedazy.Location = new System.Drawing.Point(201, 5);
            lSprzedazy.Name = "lSprzedazy";
            lSprzedazy.Size = new System.Drawing.Size(88, 23);
            lSprzedazy.TabIndex = 9;
            lSprzedazy.Text = "Data sprzedaży";
            lSprzedazy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOsoba
            // 
            txtOsoba.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            txtOsoba.BorderStyle = BorderStyle.Fixed3D;
            txtOsoba.Location = new System.Drawing.Point(48, 340);
            txtOsoba.Mask = "";
            txtOsoba.MaxLength = 50;
            txtOsoba.Mulitiline = false;
            txtOsoba.Name = "txtOsoba";
            txtOsoba.ScrollBars = ScrollBars.None;
            txtOsoba.SelectionLength = 0;
            txtOsoba.SelectionStart = 0;
            txtOsoba.Size = new System.Drawing.Size(396, 20);
            txtOsoba.TabIndex = 22;
            txtOsoba.Placeholder = "Osoba odbierająca dokument";
            txtOsoba.TextAlign = HorizontalAlignment.Left;
            txtOsoba.KeyPress += new KeyPressEventHandler(txtOsoba_KeyPress);
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btAnuluj.Location = new System.Drawing.Point(645, 363);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new System.Drawing.Size(75, 23);
            btAnuluj.TabIndex = 32;
            btAnuluj.Text = "Anuluj ";
            btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
            // 
            // btZapisz
            // 
            btZapisz.AccessibleDescription = "";
            btZapisz.AccessibleName = "";
            btZapisz.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btZapisz.Location = new System.Drawing.Point(561, 363);
            btZapisz.Name = "btZapisz";
            btZapisz.Size = new System.Drawing.Size(78, 23);
            btZapisz.TabIndex = 31;
            btZapisz.Tag = "";
            btZapisz.Text = "Zapisz(F12)";
            btZapisz.Click += new System.EventHandler(btZapisz_Click);
            // 
            // btDodaj
            // 
            btDodaj.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btDodaj.Enabled = false;
            btDodaj.Location = new System.Drawing.Point(12, 308);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new System.Drawing.Size(75, 23);
            btDodaj.TabIndex = 18;
            btDodaj.Text = "Dodaj (F2)";
            btDodaj.Click += new System.EventHandler(btDodaj_Click);
            // 
            // btZmien
            // 
            btZmien.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btZmien.Enabled = false;
            btZmien.Location = new System.Drawing.Point(93, 308);
            btZmien.Name = "btZmien";
            btZmien.Size = new System.Drawing.Size(75, 23);
            btZmien.TabIndex = 19;
            btZmien.Text = "Zmień (F4)";
            btZmien.Click += new System.EventHandler(btZmien_Click);
            // 
            // btUsun
            // 
            btUsun.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btUsun.Enabled = false;
            btUsun.Location = new System.Drawing.Point(174, 308);
            btUsun.Name = "btUsun";
            btUsun.Size = new System.Drawing.Size(75, 23);
            btUsun.TabIndex = 20;
            btUsun.Text = "Usuń (F8)";
            btUsun.Click += new System.EventHandler(btUsun_Click);
            // 
            // Label13
            // 
            Label13.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            Label13.Location = new System.Drawing.Point(20, 368);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(148, 23);
            Label13.TabIndex = 25;
            Label13.Text = "Wystawiający dokument";
            Label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbWystawiajacy
            // 
            cbWystawiajacy.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            cbWystawiajacy.Location = new System.Drawing.Point(168, 364);
            cbWystawiajacy.Name = "cbWystawiajacy";
            cbWystawiajacy.Size = new System.Drawing.Size(276, 21);
            cbWystawiajacy.TabIndex = 26;
            cbWystawiajacy.KeyPress += new KeyPressEventHandler(cbWystawiajacy_KeyPress);
            // 
            // txtDataSp
            // 
            txtDataSp.Format = DateTimePickerFormat.Short;
            txtDataSp.Location = new System.Drawing.Point(294, 7);
            txtDataSp.Name = "txtDataSp";
            txtDataSp.Size = new System.Drawing.Size(78, 20);
            txtDataSp.TabIndex = 10;
            txtDataSp.KeyPress += new KeyPressEventHandler(txtDataSp_KeyPress);
            txtDataSp.Layout += new LayoutEventHandler(txtDataSp_Layout);
            // 
            // txtNr
            // 
            txtNr.BorderStyle = BorderStyle.Fixed3D;
            txtNr.Location = new System.Drawing.Point(31, 7);
            txtNr.Mask = null;
            txtNr.MaxLength = 0;
            txtNr.Mulitiline = false;
            txtNr.Name = "txtNr";
            txtNr.ScrollBars = ScrollBars.None;
            txtNr.SelectionLength = 0;
            txtNr.SelectionStart = 0;
            txtNr.Size = new System.Drawing.Size(47, 20);
            txtNr.TabIndex = 33;
            txtNr.Placeholder = "";
            txtNr.TextAlign = HorizontalAlignment.Left;
            txtNr.Leave += new EventHandler(txtNr_Leave);
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) | AnchorStyles.Right)));
            Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            Grid.BorderStyle = BorderStyle.None;
            Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] {
            this.colId,
            this.colLp,
            this.colNazwa,
            this.colKod,
            this.colIlosc,
            this.colNrseryjny,
            this.colGw});
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.Location = new System.Drawing.Point(6, 116);
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Grid.RowHeadersVisible = false;
            Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Size = new System.Drawing.Size(714, 186);
            Grid.TabIndex = 58;

            Grid.DoubleClick += new System.EventHandler(grid_DoubleClick);
            // 
            // colId
            // 
            colId.DataPropertyName = "id";
            colId.HeaderText = "id";
            colId.MinimumWidth = 2;
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            colId.Width = 2;
            // 
            // colLp
            // 
            colLp.DataPropertyName = "lp";
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colLp.DefaultCellStyle = dataGridViewCellStyle2;
            colLp.HeaderText = "lp";
            colLp.Name = "colLp";
            colLp.ReadOnly = true;
            colLp.Width = 20;
            // 
            // colNazwa
            // 
            colNazwa.DataPropertyName = "nazwa";
            colNazwa.HeaderText = "Nazwa towaru";
            colNazwa.Name = "colNazwa";
            colNazwa.ReadOnly = true;
            colNazwa.Width = 250;
            // 
            // colKod
            // 
            colKod.DataPropertyName = "kod";
            colKod.HeaderText = "Kod";
            colKod.Name = "colKod";
            colKod.ReadOnly = true;
            // 
            // colIlosc
            // 
            colIlosc.DataPropertyName = "ilosc";
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle3;
            colIlosc.HeaderText = "Ilość";
            colIlosc.Name = "colIlosc";
            colIlosc.ReadOnly = true;
            colIlosc.Width = 60;
            // 
            // colNrseryjny
            // 
            colNrseryjny.DataPropertyName = "nrseryjny";
            colNrseryjny.HeaderText = "Nr seryjny";
            colNrseryjny.Name = "colNrseryjny";
            colNrseryjny.ReadOnly = true;
            colNrseryjny.Width = 150;
            // 
            // colGw
            // 
            colGw.DataPropertyName = "GW";
            colGw.HeaderText = "Gwarancja";
            colGw.Name = "colGw";
            colGw.ReadOnly = true;
            // 
            // fDokumentGwarancja
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(732, 398);
            Controls.Add(Grid);
            Controls.Add(txtNr);
            Controls.Add(txtDataSp);
            Controls.Add(cbWystawiajacy);
            Controls.Add(Label13);
            Controls.Add(btUsun);
            Controls.Add(btZmien);
            Controls.Add(btDodaj);
            Controls.Add(btAnuluj);
            Controls.Add(btZapisz);
            Controls.Add(txtOsoba);
            Controls.Add(lSprzedazy);
            Controls.Add(GroupBox1);
            Controls.Add(txtNrDok);
            Controls.Add(Label1);
            Icon = global::ZaldeVel.Properties.Resources.a2;
            Name = "fDokumentGwarancja";
            StartPosition = FormStartPosition.Manual;
            Text = "Gwarancja";
            FormClosed += new FormClosedEventHandler(fDokumentGwarancja_FormClosed);
            Load += new System.EventHandler(fDokumentGwaracja_Load);
            KeyDown += new KeyEventHandler(fDokumentGwarancja_KeyDown);
            GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Set by the caller so that ZapiszKlik can refresh the list after saving. It may stay
        /// null, and the refresh is then skipped.
        /// </summary>
        internal fListaDokumentowGwarancje Wywolanie
        {
            get
            {
                return mWywolanie;
            }

            set
            {
                mWywolanie = value;
            }
        }

        /// <summary>
        /// NowyNumerDokumemtu reads this value, so for a new document it has to be set before Odpal
        /// runs. WpiszDokument replaces it with the stored type, and ZPRO replaces it with the "GW"
        /// type.
        /// </summary>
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
        /// Besides Odpal and btLista_Click, ZnajdzKontrahenta writes this on every keystroke
        /// search, setting the matched id or 0.
        /// </summary>
        public int idK
        {
            get
            {
                return midK;
            }

            set
            {
                midK = value;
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

        /// <summary>
        /// The setter passes an int through Convert.ToInt32, which returns it unchanged.
        /// </summary>
        public int ID
        {
            get
            {
                return m_Id;
            }

            set
            {
                m_Id = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Rebuilds the item table, reads the header by m_Id into the controls and the m* fields
        /// that Zapisz later writes back, then appends every stored item with a running lp.
        /// </summary>
        protected virtual void WpiszDokument()
        {   
            StylTabeli();
            NoweDane();
            var Trasa = new cDok();
            Trasa.CzyJestDokumentPoId(m_Id);
            txtNrDok.Text = Trasa.nazwa;
            // mNumeracja keeps the stored running number for Zapisz, while txtNr only shows it
            // because Odpal disables that field for existing documents.
            mNumeracja = Trasa.Nr.ToString();
            txtNr.Text = Trasa.Nr.ToString();
            idK = Trasa.idKontrahent;
            txtKod.Text = Trasa.indeksKontrahent;
            mKodPoczt = Trasa.kodPocztowy;
            mMiejscowosc = Trasa.miasto;
            mFirmaMiejscowosc = Trasa.miejsce;
            txtNazwa.Text = Trasa.nazwaKontrahent;
            txtNip.Text = Trasa.nip;
            mNIp2 = Trasa.nipPrefixUE;
            mRegon = Trasa.Regon;
            txtOsoba.Text = Trasa.osoba;
            txtDataSp.Text = Trasa.sprz.ToShortDateString();
            Typ = Trasa.typ;
            mUlica = Trasa.ulica;
            mNrDomu = Trasa.nrDomu;
            mNrLokalu = Trasa.nrLokalu;
            cbWystawiajacy.Text = Trasa.wystawil;
            // Loads the item rows whose nrDok is this document's id. czyPoczatek and
            // nastepnyRekord then walk through them.
            var Trasa1 = new cPozycja();
            Trasa1.nrDok = m_Id;
            Trasa1.CzyJest();
            DataRow wiersz;
            int lp = 1;
            // Iterates the stored items until czyPoczatek reports the end, giving them lp numbers
            // 1, 2, 3 in read order.
            while (!Trasa1.czyPoczatek())
            {
                // Rows are added to ds_dane, which the grid is already bound to, so each one
                // appears as soon as it is added.
                wiersz = ds_dane.NewRow();
                wiersz["lp"] = lp;
                wiersz["id"] = Trasa1.idTow;
                wiersz["nazwa"] = Trasa1.nazwa;
                wiersz["kod"] = Trasa1.indeks;
                wiersz["ilosc"] = myMath.UsuwanieZerZKonca(Trasa1.ilosc).ToString();
                wiersz["nrseryjny"] = Trasa1.nrSeryjny;
                // When an item has no warranty term of its own, the default term of the product
                // record is shown instead.
                if (string.IsNullOrEmpty(Trasa1.gw))
                {
                    var p = new Towary.cTowary();
                    p.id = Trasa1.idTow;
                    p.CzyJest();
                    wiersz["gw"] = p.gw;
                }
                else
                {
                    wiersz["gw"] = Trasa1.gw;
                }

                ds_dane.Rows.Add(wiersz);
                Trasa1.nastepnyRekord();
                lp = lp + 1;
            }

            // All three item buttons are enabled for a loaded document even when it has no items;
            // ZmienKlik and UsunC return early on an empty grid.
            btUsun.Enabled = true;
            btZmien.Enabled = true;
            btDodaj.Enabled = true;
            txtDataSp.Focus();
        }

        /// <summary>
        /// Restores the saved window position first, then enforces the minimum size on the result,
        /// and then fills the issuer combo from the firm's list of people.
        /// </summary>
        protected void fDokumentGwaracja_Load(object sender, System.EventArgs e)
        {
            var ObslugaFormy = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();

            string ListaNumerow = null;
            int n = 0;
            var plik = new cFirma();
            // plik.osoba is expected to be a comma-separated list of names. If it is null, IndexOf
            // throws, the empty catch swallows the exception, and the combo is left without a data
            // source.
            ListaNumerow = plik.osoba;
            if (!string.IsNullOrEmpty(cbWystawiajacy.Text))
            {
                cbWystawiajacy.Text.ToString();
            }

            try
            {
                var arrayList1 = new ArrayList();
                // Checks for an empty string before checking for null. The order is harmless
                // because comparing a null string with != does not throw.
                if (mDanePodstawowe.pUzytkownik != "" && mDanePodstawowe.pUzytkownik is object)
                {
                    arrayList1.Add(new ListValues(mDanePodstawowe.pUzytkownik, "0"));
                }

                // Splits the comma-separated list of people into combo items, one per name. The
                // current user is added first and is skipped if it appears in the list again. The
                // piece after the last comma is always added, even when it repeats the user or is
                // empty.
                while (ListaNumerow.IndexOf(",") > -1)
                {
                    // For example, with current user "A" and list "A,B,C", the combo gets A (the
                    // user), A is skipped, B is added, and then the remainder C is added, giving
                    // A, B, C.
                    n = ListaNumerow.IndexOf(",");
                    if (mDanePodstawowe.pUzytkownik != ListaNumerow.Substring(0, n))
                    {
                        arrayList1.Add(new ListValues(ListaNumerow.Substring(0, n), "0"));
                    }

                    ListaNumerow = ListaNumerow.Substring(n + 1);
                }

                arrayList1.Add(new ListValues(ListaNumerow, "0"));
                // The data source is assigned only after the whole list is built, so a failure
                // partway leaves the combo without a data source.
                cbWystawiajacy.DataSource = arrayList1;
                cbWystawiajacy.DisplayMember = "LongName";
                cbWystawiajacy.ValueMember = "ShortName";
            }
            catch
            {
            }
        }

        private void UstawMinimalnyRozmiarOkna()
        {
            // When the window restored from saved position data is nearly collapsed, it is reset
            // to a default size scaled for DPI. For example, at scale 1.5, a width of 300 or less
            // becomes 1029.
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Ustaw minimalną szerokość i wysokość okna
            if (this.Width <= (int)(200 * scaleFactor))
            {
                this.Width = (int)(686 * scaleFactor);
            }
            // Height follows the same rule as width. For example, at scale 1.0, a height of 50 or
            // less becomes 456.
            if (this.Height <= (int)(50 * scaleFactor))
            {
                this.Height = (int)(456 * scaleFactor);
            }
        }

        /// <summary>
        /// Starts the form's work after construction and after the caller has set ID and Typ. The
        /// new-document path ends with a number already filled in, and the existing-document path
        /// delegates to WpiszDokument.
        /// </summary>
        public void Odpal()
        {
            // m_Faktura is reset on every run, so only a ZPRO call made after Odpal forces an
            // insert.
            m_Faktura = 0;
            string zrodlo = null;
            // m_Id == 0 means a new document: the date is set to today, a customer is picked, and
            // a number is generated. Otherwise the stored document is loaded and its number cannot
            // be edited.
            if (m_Id == 0)
            {
                // The date is set before anything else, because the number generated at the end of
                // this branch is derived from it.
                txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                StylTabeli();
                NoweDane();
                try
                {
                    // Lista is null the first time the form runs, so IsDisposed throws. The catch
                    // then creates a fresh list, which makes the catch the normal first-run path.
                    if (Lista.IsDisposed)
                    {
                        Lista = null;
                        Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                    }

                    Lista.Uzyj = true;
                    // ShowDialog blocks until the customer list closes, so mId_ is read only after
                    // the user has finished picking.
                    Lista.ShowDialog(this);
                    Lista.Focus();
                }
                catch
                {
                    Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                    Lista.Uzyj = true;
                    Lista.ShowDialog(this);
                }

                // mId_ of 0 means no customer was picked, and the document stays without a
                // customer.
                idK = Lista.mId_;
                if (idK != 0)
                {
                    Przepisz();
                    btDodaj.Enabled = true;
                    txtDataSp.Focus();
                }

                // Expects the combo to hold at least one item. When Load left it empty, setting
                // SelectedIndex to 0 throws.
                cbWystawiajacy.SelectedIndex = 0;
                // The number is generated from the date and Typ only after the customer and issuer
                // are set. A failure here propagates to the caller of Odpal.
                NowyNumerDokumemtu(Convert.ToDateTime(txtDataSp.Text));
                // Only new documents let the user type a running number; txtNr_Leave then
                // validates it.
                txtNr.Enabled = true;
                return;
            }

            // An existing document keeps its stored number, so the running number field is locked.
            txtNr.Enabled = false;
            if (!string.IsNullOrEmpty(zrodlo))
            {
                cbWystawiajacy.Text = zrodlo;
            }

            WpiszDokument();
        }

        protected void btAnuluj_Click(object sender, System.EventArgs e)
        {
            // Zapisane is cleared before closing so that a caller reading it sees the cancel.
            Zapisane = false;
            Close();
        }

        /// <summary>
        /// Applies optional alternate-row shading and then any saved column widths. It must run
        /// before the grid is shown with data, which both Odpal and WpiszDokument ensure by calling
        /// it first.
        /// </summary>
        protected void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli == true)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            }

            {
                Grid.Columns["colId"].Visible = false;
                // Saved column widths are stored as "name:width;name:width". Any entry that is
                // malformed or names an unknown column is skipped.
                string param = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
                // An empty parameter means there are no saved widths, and the designer widths
                // stay.
                if (param != "")
                {
                    foreach (string sparam in param.Split(';'))
                    {
                        // For example, "colNazwa:300;colKod:80" sets two widths, while an entry
                        // "colLp:x" fails conversion and is skipped without affecting the others.
                        string[] szparam = sparam.Split(':');
                        try
                        {
                            // Convert.ToInt32 accepts only whole-number widths; anything else is
                            // skipped by the catch.
                            Grid.Columns[szparam[0]].Width = Convert.ToInt32(szparam[1]);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a fresh table, so any earlier rows are dropped. Column names match the grid
        /// columns' DataPropertyName values so that binding finds them.
        /// </summary>
        protected void NoweDane()
        {
            ds_dane = new DataTable("Customers");
            // Only id is typed as int. The other columns take the DataColumn default of string, so
            // lp and ilosc are stored as text and converted back when saving.
            var col_id = new DataColumn("id", typeof(int));
            var col_lp = new DataColumn("lp");
            var col_nazwa = new DataColumn("nazwa");
            var col_kod = new DataColumn("kod");
            var col_ilosc = new DataColumn("ilosc");
            var nrSeryjny = new DataColumn("nrseryjny");
            var col_gw = new DataColumn("gw");
            ds_dane.Columns.Add(col_id);
            ds_dane.Columns.Add(col_lp);
            ds_dane.Columns.Add(col_nazwa);
            ds_dane.Columns.Add(col_kod);
            ds_dane.Columns.Add(col_ilosc);
            ds_dane.Columns.Add(nrSeryjny);
            ds_dane.Columns.Add(col_gw);
            // Binding replaces any previously bound table. This is why WpiszDokument and Odpal
            // call this before adding rows.
            Grid.DataSource = ds_dane;
            // ustawienie podwojnego buforowania
            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
        }

        protected void txtDataSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, '-', '.', Backspace and Ctrl+V/A/X (22, 1, 24). Enter moves focus to
            // the Dodaj button, and every other key is swallowed.
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 45 && e.KeyChar != 46)
                {
                    if (e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
                    {
                        if (e.KeyChar == 13)
                        {
                            e.Handled = true;
                            btDodaj.Focus();
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        protected void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is marked handled so the text box does not process it, and focus moves to the
            // date. The Enter chain is: customer fields, then date, then Dodaj.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtDataSp.Focus();
            }
        }

        protected void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter handling as the name field: focus goes to the date.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtDataSp.Focus();
            }
        }

        protected void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as for the date: digits, '-', '.' and the editing keys pass. Enter moves
            // to the date field.
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 45 && e.KeyChar != 46 && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
                {
                    if (e.KeyChar == 13)
                    {
                        e.Handled = true;
                        txtDataSp.Focus();
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        protected void txtOsoba_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the issuer combo, whose own handler sends focus to Zapisz,
            // completing the keyboard path to saving.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                cbWystawiajacy.Focus();
            }
        }

        protected void btDodaj_Click(object sender, System.EventArgs e)
        {
            // The button starts disabled and is enabled once a customer is picked or matched, or a
            // document is loaded.
            DodajC();
        }

        /// <summary>
        /// Shows the item dialog modally and appends its values as a new ds_dane row only when the
        /// dialog reports Zapisane.
        /// </summary>
        private void DodajC()
        {
            try
            {
                // Towar is null on first use, so the catch creates the dialog. A reused dialog is
                // cleared with Wyczysc so the previous item does not carry over.
                if (Towar.IsDisposed)
                {
                    Towar = null;
                    Towar = new fDodajTowarNr();
                }
                else
                {
                    Towar.Wyczysc();
                }

                Towar.ShowDialog(this);
                Towar.Focus();
            }
            catch
            {
                Towar = new fDodajTowarNr();
                Towar.ShowDialog(this);
            }

            // A cancelled dialog leaves Zapisane false, and nothing is added.
            if (Towar.Zapisane)
            {
                DataRow wiersz = null;
                wiersz = ds_dane.NewRow();
                wiersz["id"] = Towar.mId;
                // lp is the grid row count plus one. After rows are deleted, lp values can repeat
                // or leave gaps, and they are not renumbered.
                wiersz["lp"] = Grid.Rows.Count + 1;
                // For example, with rows lp 1, 2 and 3, deleting row 2 leaves two rows, so the
                // next item gets lp 3 beside the existing 3.
                wiersz["nazwa"] = Towar.Nazwa;
                wiersz["kod"] = Towar.Kod;
                wiersz["ilosc"] = myMath.UsuwanieZerZKonca(Towar.Ilosc).ToString();
                wiersz["nrseryjny"] = Towar.NrSeryjny;
                wiersz["gw"] = Towar.Gw;
                ds_dane.Rows.Add(wiersz);
                // Edit and delete become available once at least one item exists.
                btUsun.Enabled = true;
                btZmien.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the current row into the dialog, shows it modally, and writes the dialog's values
        /// back into that same row only when it reports Zapisane.
        /// </summary>
        protected virtual void ZmienKlik()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            try
            {
                // Unlike DodajC, a reused dialog is not cleared with Wyczysc, because the six
                // values it returns are all overwritten from the row below.
                if (Towar.IsDisposed)
                {
                    Towar = null;
                    Towar = new fDodajTowarNr();
                }

                // The cells are read from the current row. A null cell value makes ToString throw,
                // and the catch then repeats the same reads on a new dialog, which would throw
                // again.
                Towar.mId = Convert.ToInt32( Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
                Towar.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
                Towar.Kod = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
                // ilosc is held as text in the table, so it goes through its string form back to
                // decimal in the current culture.
                Towar.Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value.ToString());
                Towar.NrSeryjny = Grid.Rows[Grid.CurrentRow.Index].Cells["colNrseryjny"].Value.ToString();
                Towar.Gw = Grid.Rows[Grid.CurrentRow.Index].Cells["colGw"].Value.ToString();
                Towar.ShowDialog(this);
                Towar.Focus();
            }
            catch
            {
                Towar = new fDodajTowarNr();
                Towar.mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
                Towar.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
                Towar.Kod = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
                Towar.Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value.ToString());
                Towar.NrSeryjny = Grid.Rows[Grid.CurrentRow.Index].Cells["colNrseryjny"].Value.ToString();
                Towar.Gw = Grid.Rows[Grid.CurrentRow.Index].Cells["colGw"].Value.ToString();
                Towar.ShowDialog(this);
            }

            if (Towar.Zapisane)
            {
                // Cells are set in code even though the grid is read-only to the user. The save
                // methods read these same cells, so the change is what gets stored.
                Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = Towar.mId;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = Towar.Nazwa;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value = Towar.Kod;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(Towar.Ilosc).ToString();
                Grid.Rows[Grid.CurrentRow.Index].Cells["colNrseryjny"].Value = Towar.NrSeryjny;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colGw"].Value = Towar.Gw;
            }
        }

        protected void btZmien_Click(object sender, System.EventArgs e)
        {
            ZmienKlik();
        }

        /// <summary>
        /// Uses the same lazy creation as Odpal, but a reused list is refreshed with NoweDane
        /// before it is shown again.
        /// </summary>
        protected void btLista_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Lista.IsDisposed)
                {
                    Lista = null;
                    Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                }
                else
                {
                    Lista.NoweDane();
                }

                Lista.Uzyj = true;
                Lista.ShowDialog(this);
                Lista.Focus();
            }
            catch
            {
                Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                Lista.Uzyj = true;
                Lista.ShowDialog(this);
            }

            // When mId_ is 0, idK becomes 0 while the customer fields keep their old text, so
            // ZapiszKlik does nothing until a customer is picked again.
            idK = Lista.mId_;
            if (idK != 0)
            {
                Przepisz();
                btDodaj.Enabled = true;
                txtDataSp.Focus();
            }
        }

        /// <summary>
        /// Loads the customer by idK and copies its data into the visible fields and into the
        /// address fields that Zapisz writes back.
        /// </summary>
        protected void Przepisz()
        {
            var Trasa = new cKontrahent();
            Trasa.id = idK;
            Trasa.CzyJest();
            txtNip.Text = Trasa.nip;
            mNIp2 = Trasa.nipPrefixUE;
            mRegon = Trasa.regon;
            txtKod.Text = Trasa.indeks;
            txtNazwa.Text = Trasa.nazwa;
            // The receiving person is replaced with the customer's own value, which discards
            // anything typed there before.
            txtOsoba.Text = Trasa.osoba;
            mMiejscowosc = Trasa.miejscowosc;
            mUlica = Trasa.ulica;
            mNrDomu = Trasa.nrDomu;
            mNrLokalu = Trasa.nrLokalu;
            mKodPoczt = Trasa.KodPocztowy;
        }

        protected virtual void ZapiszKlik()
        {
            try
            {
                var typDok = new cTypDok(Typ);
                var Stat = "";
                // Stat is always empty here, so the error branch below never runs.
                if (string.IsNullOrEmpty(Stat))
                {
                    // With no customer chosen (idK == 0) nothing happens and the form stays open.
                    // The Zapisz button is enabled again at the end.
                    if (idK != 0)
                    {
                        // An existing document (ID != 0) is updated in place. A new one, or any
                        // document after ZPRO has set m_Faktura to 1, is inserted as a new record,
                        // and its print preview opens only when Podglad returns true.
                        if (ID != 0 && m_Faktura == 0)
                        {
                            Zapisz();
                        }
                        else
                        {
                            ZapiszNowy();
                            // The preview is created for the newly inserted header id and is shown
                            // as a child of the main MDI window.
                            var ListaGwarancji = new wGwarancje(idD,"gw");
                            ListaGwarancji.MdiParent = mDanePodstawowe._MDI;
                            if (ListaGwarancji.Podglad()) {
                                ListaGwarancji.Show();
                            }
                        }
                        // The form closes before the calling list is refreshed, so the list reads
                        // the document as just saved.
                        Close();
                        if (mWywolanie is object)
                        {
                            {
                                mWywolanie.Odswiez();
                            }
                        }
                    }
                }
                else
                {
                    cFunkcje.OknoWiadomosciBlad(Stat);
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown. The form stays open with its data, so the
                // user can correct it and save again.
                cFunkcje.OknoWiadomosciBlad(ex.Message.ToString());
            }

            // Runs after both success and failure. btZapisz_Click disables the button, and this
            // turns it back on.
            btZapisz.Enabled = true;
        }

        public void ZPRO()
        {
            // Marks the document as new, so saving always inserts it even when ID is set, and
            // numbers it with the "GW" document type.
            m_Faktura = 1;
            var ts = new cTypDok("GW");
            Typ = ts.id;
            // The date text must parse, because the regenerated number depends on it. A parse
            // failure propagates to the caller of ZPRO.
            NowyNumerDokumemtu(Convert.ToDateTime(txtDataSp.Text));
        }

        protected void btZapisz_Click(object sender, System.EventArgs e)
        {
            // Disabling the button blocks a second click while saving. Pressing F12 calls
            // ZapiszKlik without this step.
            btZapisz.Enabled = false;
            ZapiszKlik();
        }

        /// <summary>
        /// Builds a header from the controls and a fresh read of the customer record, inserts it,
        /// reloads it to get its id, and then inserts one item row per grid row under that id.
        /// </summary>
        public void ZapiszNowy()
        {
            cDok Trasa;
            // A single cPozycja object is reused for every item; every one of its fields is set
            // again before each Dodaj.
            cPozycja Trasa2 = new cPozycja();
            cKontrahent Trasa1;
            var cF = new cFirma();
            Trasa1 = new cKontrahent();
            Trasa = new cDok();
            // Throws when txtNr is empty or not a number. The exception reaches the catch in
            // ZapiszKlik, which shows its message, and nothing is saved.
            Trasa.Nr = Convert.ToInt32(txtNr.Text);
            Trasa.nazwa = txtNrDok.Text;
            Trasa.idKontrahent = idK;
            // Address and registration fields come from the current customer record rather than
            // from the m* fields, so a new document always takes the customer's present address.
            Trasa1.id = idK;
            Trasa1.CzyJest();
            Trasa.indeksKontrahent = txtKod.Text;
            Trasa.kodPocztowy = Trasa1.KodPocztowy;
            Trasa.miasto = Trasa1.miejscowosc;
            // The place of issue is the firm's wystawienie value, or its miejscowosc when
            // wystawienie is null or empty.
            if (string.IsNullOrEmpty(cF.wystawienie))
            {
                Trasa.miejsce = cF.miejscowosc;
            }
            else
            {
                Trasa.miejsce = cF.wystawienie;
            }

            Trasa.nazwaKontrahent = txtNazwa.Text;
            Trasa.nip = txtNip.Text;
            Trasa.Regon = Trasa1.regon;
            Trasa.osoba = txtOsoba.Text;
            Trasa.sprz = Convert.ToDateTime(txtDataSp.Text);
            Trasa.typ = Typ;
            Trasa.ulica = Trasa1.ulica;
            Trasa.nrDomu = Trasa1.nrDomu;
            Trasa.nrLokalu = Trasa1.nrLokalu;
            Trasa.nipPrefixUE = Trasa1.nipPrefixUE;
            // The issuer is stored as the combo's text, which also allows a name typed in that is
            // not in the list.
            Trasa.wystawil = cbWystawiajacy.Text;
            Trasa.Dodaj();
            // Reloads the header by the id just inserted so that idD holds the stored id. When idD
            // comes back 0, no items are written.
            Trasa.CzyJestDokumentPoId(Trasa.id_insert);
            idD = Trasa.id;
            if (idD != 0)
            {
                // Reads by row index from Grid while counting ds_dane rows. This only matches
                // while the grid is bound to ds_dane with no sorting or filtering, so that row i
                // of one is row i of the other.
                for (int i = 0; i <= ds_dane.Rows.Count - 1; i++)
                {
                    Trasa2.idTow = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                    Trasa2.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                    Trasa2.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                    Trasa2.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                    Trasa2.nrSeryjny = Grid.Rows[i].Cells["colNrseryjny"].Value.ToString();
                    Trasa2.gw = Grid.Rows[i].Cells["colGw"].Value.ToString();
                    Trasa2.nrDok = idD;
                    Trasa2.Dodaj(0, 0, 0);
                }
            }
        }

        public void Zapisz()
        {
            var Trasa1 = new cPozycja();
            // Rewrites the header with the number, place of issue and customer address kept from
            // loading (mNumeracja, mFirmaMiejscowosc, mKodPoczt and the rest), so an edited
            // document keeps its original number and address even when the customer record has
            // changed since.
            var Trasa = new cDok() { id = m_Id, Nr = Convert.ToInt32(mNumeracja), nazwa = txtNrDok.Text, idKontrahent = idK, indeksKontrahent = txtKod.Text, kodPocztowy = mKodPoczt, miasto = mMiejscowosc, miejsce = mFirmaMiejscowosc, nazwaKontrahent = txtNazwa.Text, nip = txtNip.Text, nipPrefixUE = mNIp2, Regon = mRegon, osoba = txtOsoba.Text, sprz = Convert.ToDateTime(txtDataSp.Text), typ = Typ, ulica = mUlica, nrDomu = mNrDomu, nrLokalu = mNrLokalu, wystawil = cbWystawiajacy.Text };
            Trasa.Zapisz(m_Id);
            // All item rows of the document are deleted and then inserted again from the grid, so
            // the grid is the only source of the saved items. If an insert fails partway, the
            // document is left with fewer items than the grid showed.
            Trasa1.Usun(m_Id);
            // Reads the grid by index just as ZapiszNowy does, but attaches each item to the
            // existing m_Id.
            for (int i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                Trasa1.idTow = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
                Trasa1.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                Trasa1.indeks = Grid.Rows[i].Cells["colKod"].Value.ToString();
                Trasa1.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                Trasa1.nrSeryjny = Grid.Rows[i].Cells["colNrseryjny"].Value.ToString();
                Trasa1.gw = Grid.Rows[i].Cells["colGw"].Value.ToString();
                Trasa1.nrDok = m_Id;
                Trasa1.Dodaj(0, 0, 0);
            }
        }

        protected void btUsun_Click(object sender, System.EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Removes the current item after a confirmation. The remaining rows keep their lp values
        /// and are not renumbered.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            // Nothing is removed unless the user answers Yes.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć ten towar z listy towarów dokumentu?") == DialogResult.Yes)
            {
                // Deletes the ds_dane row bound to the grid's current row.
                ds_dane.Rows.Remove(((DataRowView)Grid.CurrentRow.DataBoundItem).Row);
            }
        }

        protected void txtNip_KeyUp(object sender, KeyEventArgs e)
        {
            // Backspace does not trigger a search. Otherwise deleting the selected autocompleted
            // tail would fill it straight back in.
            if (e.KeyCode != Keys.Back)
            {
                ZnajdzKontrahenta(0);
            }
        }

        protected void txtNazwa_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release in the name field, other than Backspace, searches by name (PoCzym
            // 2).
            if (e.KeyCode != Keys.Back)
            {
                ZnajdzKontrahenta(2);
            }
        }

        protected void txtKod_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release in the code field, other than Backspace, searches by code (PoCzym
            // 1).
            if (e.KeyCode != Keys.Back)
            {
                ZnajdzKontrahenta(1);
            }
        }

        /// <summary>
        /// Runs a prefix query for the field being typed and takes the first record in sort order.
        /// When that record's prefix equals the typed text, it fills all customer fields and
        /// selects the autocompleted tail; otherwise it clears the customer.
        /// </summary>
        protected void ZnajdzKontrahenta(int PoCzym)
        {
            string sql = null;
            IZestawRekordowService Trasa;
            string Szukam = null;
            string ss = null;
            string sRekord = null;
            int d, Pkt;
            TextBoxPlaceholder Tekst = null;
            // PoCzym selects the search field: 0 is NIP, 1 is code (indeks), 2 is name.
            switch (PoCzym)
            {
                case 1:
                    {
                        // The '*' wildcard assumes a database engine that uses Jet-style LIKE
                        // patterns. Input is passed through KonwersjaDoSql before it is joined
                        // into the SQL text.
                        sql = "select id,indeks,nazwa,nip,osoba from klienci  WHERE " + "indeks like '" + cFunkcje.KonwersjaDoSql(txtKod.Text) + "*' " + "order by indeks ; ";
                        ss = txtKod.Text;
                        Tekst = txtKod;
                        break;
                    }

                case 2:
                    {
                        sql = "select id,indeks,nazwa,nip,osoba from klienci where " + "nazwa like '" + cFunkcje.KonwersjaDoSql(txtNazwa.Text) + "*' " + "order by nazwa;";
                        ss = txtNazwa.Text;
                        Tekst = txtNazwa;
                        break;
                    }

                case 0:
                    {
                        sql = "select id,indeks,nazwa,nip,osoba from klienci where " + "nip like'" + cFunkcje.KonwersjaDoSql(txtNip.Text) + "*' " + "order by nip;";
                        ss = txtNip.Text;
                        Tekst = txtNip;
                        break;
                    }
            }

            // A new query runs on every qualifying key release, and only its first record is used.
            Trasa = new ZestawRekordowService(sql);
            Trasa.pierwszyRekord();
            // Tekst is null when PoCzym is anything other than 0, 1 or 2, and then this line
            // throws.
            d = Tekst.Text.Length;
            if (!Trasa.czyKoniec())
            {
                switch (PoCzym)
                {
                    case 1:
                        {
                            Szukam = Trasa.wartoscTekstowa("indeks");
                            break;
                        }

                    case 2:
                        {
                            Szukam = Trasa.wartoscTekstowa("nazwa");
                            break;
                        }

                    case 0:
                        {
                            Szukam = Trasa.wartoscTekstowa("nip");
                            break;
                        }
                }

                // Compares the typed text with the first d characters of the best match,
                // case-insensitively. For example, "ab" against "ABC Sp." matches. Substring
                // throws when the matched value is shorter than d, but the query's LIKE prefix
                // should prevent that.
                if (Szukam.Substring(0, d).ToLower() == Tekst.Text.ToLower())
                {
                    // Filling txtNazwa, txtNip and txtKod also replaces the text of the field
                    // being typed, which is why the selection is set again below.
                    txtNazwa.Text = Trasa.wartoscTekstowa("nazwa");
                    txtNip.Text = Trasa.wartoscTekstowa("nip");
                    txtKod.Text = Trasa.wartoscTekstowa("indeks");
                    txtOsoba.Text = Trasa.wartoscTekstowa("Osoba");
                    // idK now holds the matched customer, which makes saving possible without
                    // opening the list.
                    idK = Trasa.wartoscCalkowita("id");
                    // Keeps the caret after the typed characters and selects the autocompleted
                    // rest. For example, typing 3 characters of a 10-character name selects the
                    // remaining 7, so the next keystroke replaces them.
                    Tekst.SelectionStart = d;
                    Pkt = Tekst.Text.Length;
                    Tekst.SelectionLength = Pkt - d;

                    btDodaj.Enabled = true;
                    return;
                }
                else
                {
                    // On a mismatch the customer fields and idK are cleared, but the typed text is
                    // put back from ss so the user's input is not lost.
                    txtNazwa.Text = "";
                    txtKod.Text = "";
                    txtNip.Text = "";
                    idK = 0;
                    Tekst.Text = ss;
                    Tekst.SelectionStart = d;
                    btDodaj.Enabled = false;
                }
            }
            else
            {
                // No record starts with the typed text, so the person field is cleared as well,
                // unlike the mismatch branch above.
                txtNazwa.Text = "";
                txtKod.Text = "";
                txtNip.Text = "";
                txtOsoba.Text = "";
                Tekst.Text = ss;
                idK = 0;
                Tekst.SelectionStart = d;
                btDodaj.Enabled = false;
            }
        }

        protected void grid_DoubleClick(object sender, System.EventArgs e)
        {
            // An empty grid has no current row, so nothing is opened.
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            // Rows with product id 0 are not opened for editing by double-click.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }

            ZmienKlik();
        }

        protected void cbWystawiajacy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the issuer combo moves focus to Zapisz, so a further Enter there saves
            // through the button.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                btZapisz.Focus();
            }
        }

        /// <summary>
        /// Shortcut keys for the item and save actions. They work because KeyPreview is set in the
        /// constructor.
        /// </summary>
        private void fDokumentGwarancja_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        // F2 calls DodajC directly, without checking btDodaj.Enabled.
                        DodajC();
                        break;
                    }

                case Keys.F4:
                    {
                        // F4 and F8 check ds_dane for rows before acting; ZmienKlik and UsunC also
                        // check the grid themselves.
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        ZmienKlik();
                        break;
                    }

                case Keys.F8:
                    {
                        if (ds_dane.Rows.Count < 1)
                        {
                            return;
                        }

                        UsunC();
                        break;
                    }

                case Keys.F12:
                    {
                        ZapiszKlik();
                        break;
                    }
            }
        }

        private void fDokumentGwarancja_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The position is saved under nazwaFormy, where Load reads it back on the next
            // opening.
            var ObslugaFormy = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.ZapiszPozycji();
        }

        private void txtNr_Leave(object sender, EventArgs e)
        {
            int Nr = NumerZPolaTeksowego();
            // Asks the numbering service for the number typed by the user (0 if the text is not a
            // number), then checks it. When a document with that full number already exists, the
            // next free number is taken.
            NowyNumerDokumemtu(Convert.ToDateTime(txtDataSp.Text), Nr);
            SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }

        /// <summary>
        /// Asks the numbering service for a number for Typ and the given date, with nowyNr 0 when
        /// no number is requested. The full number goes to txtNrDok, and the running part goes to
        /// txtNr and mNumeracja.
        /// </summary>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            var kolejnyNumerDokumentu = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(Typ, dataWystawienia);
            kolejnyNumerDokumentu.NowyNumerDokumentu(nowyNr);
            txtNrDok.Text = kolejnyNumerDokumentu.NumerDokumentu;
            txtNr.Text = kolejnyNumerDokumentu.NumerBierzacy;
            // ZapiszNowy reads txtNr rather than mNumeracja. mNumeracja is used by Zapisz for
            // existing documents.
            mNumeracja = kolejnyNumerDokumentu.NumerBierzacy;
        }

        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            // The typed running number is read before the check, because it is the starting point
            // passed to KolejnyNumer when the full number is taken.
            int nrBiezacy = NumerZPolaTeksowego();

            var trasa = new cDok();
            // A non-zero id means a stored document already has the full number in txtNrDok.
            if (trasa.CzyJestIdPoNumerze(txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                KolejnyNumerDokumentu(nrBiezacy);
            }
        }

        /// <summary>
        /// Asks the numbering service for another number, starting from numerDokumentu, and writes
        /// the full and running numbers into the two fields. mNumeracja is left as it was.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            var kolejnyNumerDokumentu = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerDokumentu(Typ, Convert.ToDateTime(txtDataSp.Text));
            kolejnyNumerDokumentu.KolejnyNumer(numerDokumentu);
            txtNrDok.Text = kolejnyNumerDokumentu.NumerDokumentu;
            txtNr.Text = kolejnyNumerDokumentu.NumerBierzacy;
        }

        /// <summary>
        /// Returns 0 for empty or non-numeric text, because Convert.ToInt32 throws and the catch
        /// keeps the initial 0. For example, "12" gives 12, while "12a" and "" give 0.
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int Nr = 0;
            try
            {
                Nr = Convert.ToInt32(txtNr.Text);
            }
            catch
            {
            }

            return Nr;
        }

        /// <summary>
        /// The number is recalculated on Layout, not on a value change, so it follows the date
        /// whenever the picker re-lays out.
        /// </summary>
        private void txtDataSp_Layout(object sender, LayoutEventArgs e)
        {
            DateTime dataWystawienia;
            try
            {
                // If the picker's text does not parse as a date, it is replaced with today's date,
                // so the number below is always computed from a valid date.
                dataWystawienia = Convert.ToDateTime(txtDataSp.Text);
            }
            catch
            {
                txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                dataWystawienia = Convert.ToDateTime(txtDataSp.Text);
            }

            // Layout fires often. Only new documents get a number generated from the date here, so
            // an existing document keeps its number.
            if (m_Id == 0)
            {
                NowyNumerDokumemtu(dataWystawienia);
            }
        }
    }
}
