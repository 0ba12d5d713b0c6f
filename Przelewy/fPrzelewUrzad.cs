/*
 * Dialog for entering or editing a payment order to a tax authority, held in one cPrzelew record
 * created with type 2. The caller may set ID after construction. fPrzelewUrzad_Load then restores
 * the window position, binds the form-symbol list and applies defaults for a new order. When m_Id
 * is non-zero, it loads the stored record and maps its identifier letter, symbol and packed period
 * code back onto the combos and text boxes. btDrukuj_Click copies the controls into mPrzelew,
 * packing Symbol, Okres and the identifier letter, then updates or inserts the record; a print
 * preview opens only for a new one. The caller reads the outcome through Zapisane and Id_insert.
 */
namespace ZaldeVel.Przelewy
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps one cPrzelew instance for its whole lifetime: the same object is filled from the
    /// database when editing and from the controls when saving.
    /// </summary>
    internal class fPrzelewUrzad : Form
    {
        internal Button btAnuluj;
        internal Button btDrukuj;
        internal Button btFirma;
        internal Button btOdbiorca;
        private IContainer components;
        internal ComboBox cbNip;
        internal ComboBox cbOkres;
        internal ComboBox cbRodzaj;
        internal ComboBox cbSymbol;
        internal GroupBox GroupBox1;
        internal Label Label1;
        internal Label Label10;
        internal Label Label11;
        internal Label Label12;
        internal Label Label13;
        internal Label Label14;
        internal Label Label15;
        internal Label Label2;
        internal Label Label3;
        internal Label Label4;
        internal Label Label5;
        internal Label Label6;
        internal Label Label7;
        internal Label Label8;
        internal Label Label9;
        /// <summary>
        /// Record id of the order being edited; 0 means a new order. It is set through ID and read
        /// by Load and by the save handler.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Result flag exposed as Zapisane. It keeps its default false if the window is closed
        /// without either button.
        /// </summary>
        private bool mZapisane;
        /// <summary>
        /// Created with argument 2 in the constructor; btDrukuj_Click writes the same 2 into typ
        /// before each save.
        /// </summary>
        private cPrzelew mPrzelew;
        /// <summary>
        /// Copied from mPrzelew.id_insert right after Dodaj, so it is non-zero only after a new
        /// record was inserted.
        /// </summary>
        private int mId_insert;
        /// <summary>
        /// Key passed to ObslugaFormy both when saving the position on close and when reading it on
        /// load, so the two must match.
        /// </summary>
        private readonly string nazwaFormy = "PrzU";
        internal TextBoxPlaceholder txtData;
        internal TextBoxPlaceholder txtKwota;
        internal TextBoxPlaceholder txtNIP;
        internal TextBoxPlaceholder txtNrOdbiorca;
        internal TextBoxPlaceholder txtNrZleceniodawca;
        internal TextBoxPlaceholder txtOdbiorca;
        internal TextBox txtOkres;
        /// <summary>
        /// Second period number, shown only for period type D; its value goes into Okres only for
        /// that type.
        /// </summary>
        internal TextBox txtOkres2;
        /// <summary>
        /// Two-digit year that opens the packed period code built by Okres.
        /// </summary>
        internal TextBox txtRok;
        internal TextBoxPlaceholder txtZleceniodawca;
        internal TextBoxPlaceholder txtZobowiazanie;

        /// <summary>
        /// Creates mPrzelew before the controls, so the ID setter can use it as soon as the
        /// constructor returns. The defaults set here are applied again in fPrzelewUrzad_Load.
        /// </summary>
        internal fPrzelewUrzad()
        {
            this.mPrzelew = new cPrzelew(2);
            this.InitializeComponent();
            // Indexes are set only after InitializeComponent has added the items. Selecting
            // cbOkres index 0 raises its handler while txtOkres is still empty; the conversion
            // there throws and its catch leaves the text alone.
            this.cbRodzaj.SelectedIndex = 0;
            this.cbOkres.SelectedIndex = 0;
            this.cbNip.SelectedIndex = 0;
            // ToShortDateString uses the current culture's date pattern; the same pattern is
            // parsed back by Convert.ToDateTime on save.
            this.txtData.Text = DateTime.Now.ToShortDateString();
            this.txtData.Focus();
            // Keeps the last two digits of the year, e.g. 2024 gives "24", matching
            // txtRok.MaxLength of 2.
            this.txtRok.Text = Convert.ToString(DateTime.Now.Year).Substring(2);
            this.txtOkres.Text = "0";
            // Defaults the period number to the previous month; January gives 0, not 12. The "0"
            // assignment above is overwritten straight away.
            this.txtOkres.Text = Convert.ToString((DateTime.Now.Month - 1) % 12);
        }

        /// <summary>
        /// Releases the designer container, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires every control. Enter in the key handlers moves focus along
        /// this chain: txtData, txtOdbiorca, txtNrOdbiorca, cbRodzaj; txtKwota, txtZleceniodawca,
        /// txtNrZleceniodawca, txtNIP, txtRok, cbOkres; txtOkres, txtOkres2, cbSymbol;
        /// txtZobowiazanie, btDrukuj.
        /// </summary>
        private void InitializeComponent()
        {
            new ComponentResourceManager(typeof(fPrzelewUrzad));
            this.btAnuluj = new Button();
            this.btDrukuj = new Button();
            this.Label10 = new Label();
            this.txtData = new TextBoxPlaceholder();
            this.Label1 = new Label();
            this.txtOdbiorca = new TextBoxPlaceholder();
            this.Label9 = new Label();
            this.txtNrOdbiorca = new TextBoxPlaceholder();
            this.Label2 = new Label();
            this.cbRodzaj = new ComboBox();
            this.txtKwota = new TextBoxPlaceholder();
            this.Label3 = new Label();
            this.Label4 = new Label();
            this.Label5 = new Label();
            this.txtNrZleceniodawca = new TextBoxPlaceholder();
            this.Label6 = new Label();
            this.txtZleceniodawca = new TextBoxPlaceholder();
            this.Label7 = new Label();
            this.txtNIP = new TextBoxPlaceholder();
            this.btOdbiorca = new Button();
            this.btFirma = new Button();
            this.cbNip = new ComboBox();
            this.Label8 = new Label();
            this.GroupBox1 = new GroupBox();
            this.txtOkres2 = new TextBox();
            this.txtOkres = new TextBox();
            this.Label13 = new Label();
            this.cbOkres = new ComboBox();
            this.Label12 = new Label();
            this.txtRok = new TextBox();
            this.Label11 = new Label();
            this.cbSymbol = new ComboBox();
            this.Label14 = new Label();
            this.Label15 = new Label();
            this.txtZobowiazanie = new TextBoxPlaceholder();
            this.GroupBox1.SuspendLayout();
            base.SuspendLayout();
            this.btAnuluj.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btAnuluj.Location = new Point(0x17b, 0x193);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(0x4b, 0x17);
            this.btAnuluj.TabIndex = 0x1f;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btDrukuj.AccessibleDescription = "";
            this.btDrukuj.AccessibleName = "";
            this.btDrukuj.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btDrukuj.Location = new Point(0x12a, 0x193);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new Size(0x4b, 0x17);
            this.btDrukuj.TabIndex = 30;
            this.btDrukuj.Tag = "";
            this.btDrukuj.Text = "&Zapisz";
            this.btDrukuj.Click += new EventHandler(this.btDrukuj_Click);
            this.Label10.Location = new Point(0x24, 11);
            this.Label10.Name = "Label10";
            this.Label10.Size = new Size(0x52, 0x12);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "&Data przelewu";
            this.Label10.TextAlign = ContentAlignment.MiddleRight;
            this.txtData.BorderStyle = BorderStyle.Fixed3D;
            this.txtData.Location = new Point(0x7c, 10);
            this.txtData.Mask = null;
            this.txtData.MaxLength = 10;
            this.txtData.Mulitiline = false;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = ScrollBars.None;
            this.txtData.SelectionLength = 0;
            this.txtData.SelectionStart = 0;
            this.txtData.Size = new Size(0x6a, 20);
            this.txtData.TabIndex = 1;
            this.txtData.Placeholder = "";
            this.txtData.TextAlign = HorizontalAlignment.Left;
            this.txtData.KeyPress += new KeyPressEventHandler(this.txtData_KeyPress);
            this.txtData.Leave += new EventHandler(this.txtData_Leave);
            this.Label1.Location = new Point(-10, 0x22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(0x80, 0x16);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "&Organ podatkowy";
            this.Label1.TextAlign = ContentAlignment.MiddleRight;
            this.txtOdbiorca.BorderStyle = BorderStyle.Fixed3D;
            this.txtOdbiorca.Location = new Point(0x7c, 0x24);
            this.txtOdbiorca.Mask = null;
            this.txtOdbiorca.MaxLength = 0xff;
            this.txtOdbiorca.Mulitiline = false;
            this.txtOdbiorca.Name = "txtOdbiorca";
            this.txtOdbiorca.ScrollBars = ScrollBars.None;
            this.txtOdbiorca.SelectionLength = 0;
            this.txtOdbiorca.SelectionStart = 0;
            this.txtOdbiorca.Size = new Size(0xcc, 20);
            this.txtOdbiorca.TabIndex = 4;
            this.txtOdbiorca.Tag = "";
            this.txtOdbiorca.Placeholder = "Nazwa i adres organu podatkowego";
            this.txtOdbiorca.TextAlign = HorizontalAlignment.Left;
            this.txtOdbiorca.KeyPress += new KeyPressEventHandler(this.txtOdbiorca_KeyPress);
            this.Label9.Location = new Point(8, 0x3e);
            this.Label9.Name = "Label9";
            this.Label9.Size = new Size(110, 0x12);
            this.Label9.TabIndex = 5;
            this.Label9.Text = "&nr konta bankowego";
            this.Label9.TextAlign = ContentAlignment.MiddleRight;
            this.txtNrOdbiorca.BorderStyle = BorderStyle.Fixed3D;
            this.txtNrOdbiorca.Location = new Point(0x7c, 0x3e);
            this.txtNrOdbiorca.Mask = null;
            this.txtNrOdbiorca.MaxLength = 50;
            this.txtNrOdbiorca.Mulitiline = false;
            this.txtNrOdbiorca.Name = "txtNrOdbiorca";
            this.txtNrOdbiorca.ScrollBars = ScrollBars.None;
            this.txtNrOdbiorca.SelectionLength = 0;
            this.txtNrOdbiorca.SelectionStart = 0;
            this.txtNrOdbiorca.Size = new Size(0xcc, 20);
            this.txtNrOdbiorca.TabIndex = 6;
            this.txtNrOdbiorca.Placeholder = "Numer konta bankowego organu podatkowego";
            this.txtNrOdbiorca.TextAlign = HorizontalAlignment.Left;
            this.txtNrOdbiorca.KeyPress += new KeyPressEventHandler(this.txtNrOdbiorca_KeyPress);
            this.Label2.Location = new Point(0x24, 0x58);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(0x52, 0x12);
            this.Label2.TabIndex = 7;
            this.Label2.Text = "&Rodzaj";
            this.Label2.TextAlign = ContentAlignment.MiddleRight;
            this.cbRodzaj.Cursor = Cursors.Arrow;
            this.cbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRodzaj.Items.AddRange(new object[] { "Przelew", "Wpłata" });
            this.cbRodzaj.Location = new Point(0x7c, 0x58);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new Size(0x79, 0x15);
            this.cbRodzaj.TabIndex = 8;
            this.cbRodzaj.SelectedIndexChanged += new EventHandler(this.cbRodzaj_SelectedIndexChanged);
            this.txtKwota.BorderStyle = BorderStyle.Fixed3D;
            this.txtKwota.Location = new Point(0x7c, 0x72);
            this.txtKwota.Mask = "0.00";
            this.txtKwota.MaxLength = 12;
            this.txtKwota.Mulitiline = false;
            this.txtKwota.Name = "txtKwota";
            this.txtKwota.ScrollBars = ScrollBars.None;
            this.txtKwota.SelectionLength = 0;
            this.txtKwota.SelectionStart = 0;
            this.txtKwota.Size = new Size(0x7a, 20);
            this.txtKwota.TabIndex = 10;
            this.txtKwota.Placeholder = "";
            this.txtKwota.TextAlign = HorizontalAlignment.Right;
            this.txtKwota.KeyPress += new KeyPressEventHandler(this.txtKwota_KeyPress);
            this.Label3.Location = new Point(0x30, 0x72);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(70, 0x12);
            this.Label3.TabIndex = 9;
            this.Label3.Text = "&Kwota";
            this.Label3.TextAlign = ContentAlignment.MiddleRight;
            this.Label4.Location = new Point(0xfc, 0x74);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(0x1c, 0x12);
            this.Label4.TabIndex = 11;
            this.Label4.Text = "zł";
            this.Label4.TextAlign = ContentAlignment.MiddleLeft;
            this.Label5.Location = new Point(12, 0xa7);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(0x6a, 0x12);
            this.Label5.TabIndex = 15;
            this.Label5.Text = "&nr konta bankowego";
            this.Label5.TextAlign = ContentAlignment.MiddleRight;
            this.txtNrZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
            this.txtNrZleceniodawca.Location = new Point(0x7c, 0xa6);
            this.txtNrZleceniodawca.Mask = null;
            this.txtNrZleceniodawca.MaxLength = 50;
            this.txtNrZleceniodawca.Mulitiline = false;
            this.txtNrZleceniodawca.Name = "txtNrZleceniodawca";
            this.txtNrZleceniodawca.ScrollBars = ScrollBars.None;
            this.txtNrZleceniodawca.SelectionLength = 0;
            this.txtNrZleceniodawca.SelectionStart = 0;
            this.txtNrZleceniodawca.Size = new Size(0xcc, 20);
            this.txtNrZleceniodawca.TabIndex = 0x10;
            this.txtNrZleceniodawca.Placeholder = "Numer konta bankowego Zleceniodawcy";
            this.txtNrZleceniodawca.TextAlign = HorizontalAlignment.Left;
            this.txtNrZleceniodawca.KeyPress += new KeyPressEventHandler(this.txtNrZleceniodawca_KeyPress);
            this.Label6.Location = new Point(0x24, 0x8d);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(0x52, 0x12);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "&Zleceniodawca";
            this.Label6.TextAlign = ContentAlignment.MiddleRight;
            this.txtZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
            this.txtZleceniodawca.Location = new Point(0x7c, 140);
            this.txtZleceniodawca.Mask = null;
            this.txtZleceniodawca.MaxLength = 0xff;
            this.txtZleceniodawca.Mulitiline = false;
            this.txtZleceniodawca.Name = "txtZleceniodawca";
            this.txtZleceniodawca.ScrollBars = ScrollBars.None;
            this.txtZleceniodawca.SelectionLength = 0;
            this.txtZleceniodawca.SelectionStart = 0;
            this.txtZleceniodawca.Size = new Size(0xcc, 20);
            this.txtZleceniodawca.TabIndex = 14;
            this.txtZleceniodawca.Tag = "";
            this.txtZleceniodawca.Placeholder = "Nazwa Zleceniodawcy";
            this.txtZleceniodawca.TextAlign = HorizontalAlignment.Left;
            this.txtZleceniodawca.KeyPress += new KeyPressEventHandler(this.txtZleceniodawca_KeyPress);
            this.Label7.Location = new Point(0x4a, 0xc0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(44, 0x12);
            this.Label7.TabIndex = 0x11;
            this.Label7.Text = "&NIP";
            this.Label7.TextAlign = ContentAlignment.MiddleRight;
            this.txtNIP.BorderStyle = BorderStyle.Fixed3D;
            this.txtNIP.Location = new Point(0x7c, 0xc0);
            this.txtNIP.Mask = null;
            this.txtNIP.MaxLength = 0x36;
            this.txtNIP.Mulitiline = false;
            this.txtNIP.Name = "txtNIP";
            this.txtNIP.ScrollBars = ScrollBars.None;
            this.txtNIP.SelectionLength = 0;
            this.txtNIP.SelectionStart = 0;
            this.txtNIP.Size = new Size(0xcc, 20);
            this.txtNIP.TabIndex = 0x12;
            this.txtNIP.Placeholder = "NIP lub identyfikator uzupełniający";
            this.txtNIP.TextAlign = HorizontalAlignment.Left;
            this.txtNIP.KeyPress += new KeyPressEventHandler(this.txtTytulem_KeyPress);
            this.btOdbiorca.Location = new Point(0x152, 0x23);
            this.btOdbiorca.Name = "btOdbiorca";
            this.btOdbiorca.Size = new Size(0x74, 0x17);
            this.btOdbiorca.TabIndex = 2;
            this.btOdbiorca.Text = "Wstaw odbiorce";
            this.btOdbiorca.Click += new EventHandler(this.btOdbiorca_Click);
            this.btFirma.Location = new Point(0x152, 0x8b);
            this.btFirma.Name = "btFirma";
            this.btFirma.Size = new Size(0x74, 0x17);
            this.btFirma.TabIndex = 12;
            this.btFirma.Text = "Wstaw dane Firmy";
            this.btFirma.Click += new EventHandler(this.btFirma_Click);
            this.cbNip.Cursor = Cursors.Arrow;
            this.cbNip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNip.Items.AddRange(new object[] { "N - NIP", "R - Regon", "P - Pesel", "1 - Dowód osobisty", "2 - Paszport", "3 - Inny dokument" });
            this.cbNip.Location = new Point(0x7c, 0xda);
            this.cbNip.Name = "cbNip";
            this.cbNip.Size = new Size(0x79, 0x15);
            this.cbNip.TabIndex = 0x17;
            this.Label8.Location = new Point(0x10, 0xda);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(0x66, 0x12);
            this.Label8.TabIndex = 0x16;
            this.Label8.Text = "&Typ identyfikatora";
            this.Label8.TextAlign = ContentAlignment.MiddleRight;
            this.GroupBox1.Controls.Add(this.txtOkres2);
            this.GroupBox1.Controls.Add(this.txtOkres);
            this.GroupBox1.Controls.Add(this.Label13);
            this.GroupBox1.Controls.Add(this.cbOkres);
            this.GroupBox1.Controls.Add(this.Label12);
            this.GroupBox1.Controls.Add(this.txtRok);
            this.GroupBox1.Controls.Add(this.Label11);
            this.GroupBox1.Location = new Point(0x18, 0xf4);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(0x130, 0x62);
            this.GroupBox1.TabIndex = 0x18;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Okres";
            this.txtOkres2.Location = new Point(0x8e, 0x48);
            this.txtOkres2.MaxLength = 2;
            this.txtOkres2.Name = "txtOkres2";
            this.txtOkres2.Size = new Size(0x1a, 20);
            this.txtOkres2.TabIndex = 0x1c;
            this.txtOkres2.Visible = false;
            this.txtOkres2.KeyPress += new KeyPressEventHandler(this.txtOkres2_KeyPress);
            this.txtOkres.Location = new Point(100, 0x48);
            this.txtOkres.MaxLength = 3;
            this.txtOkres.Name = "txtOkres";
            this.txtOkres.Size = new Size(0x1a, 20);
            this.txtOkres.TabIndex = 0x1a;
            this.txtOkres.KeyPress += new KeyPressEventHandler(this.txtOkres_KeyPress);
            this.txtOkres.Leave += new EventHandler(this.txtOkres_Leave);
            this.Label13.Location = new Point(30, 0x48);
            this.Label13.Name = "Label13";
            this.Label13.Size = new Size(0x40, 0x12);
            this.Label13.TabIndex = 0x19;
            this.Label13.Text = "&nr okresu";
            this.Label13.TextAlign = ContentAlignment.MiddleRight;
            this.cbOkres.Cursor = Cursors.Arrow;
            this.cbOkres.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOkres.Items.AddRange(new object[] { "M - Miesiąc", "P - Półtocze", "R - Rok", "K - Kwartał", "D - Dekada", "J - Dzień" });
            this.cbOkres.Location = new Point(100, 0x2c);
            this.cbOkres.Name = "cbOkres";
            this.cbOkres.Size = new Size(0x79, 0x15);
            this.cbOkres.TabIndex = 0x18;
            this.cbOkres.SelectedIndexChanged += new EventHandler(this.cbOkres_SelectedIndexChanged);
            this.Label12.Location = new Point(0x16, 0x2e);
            this.Label12.Name = "Label12";
            this.Label12.Size = new Size(0x48, 0x12);
            this.Label12.TabIndex = 20;
            this.Label12.Text = "&Typ okresu";
            this.Label12.TextAlign = ContentAlignment.MiddleRight;
            this.txtRok.Location = new Point(100, 0x12);
            this.txtRok.MaxLength = 2;
            this.txtRok.Name = "txtRok";
            this.txtRok.Size = new Size(0x1a, 20);
            this.txtRok.TabIndex = 0x13;
            this.txtRok.KeyPress += new KeyPressEventHandler(this.txtRok_KeyPress);
            this.Label11.Location = new Point(50, 0x12);
            this.Label11.Name = "Label11";
            this.Label11.Size = new Size(0x2c, 0x12);
            this.Label11.TabIndex = 0x12;
            this.Label11.Text = "&Rok";
            this.Label11.TextAlign = ContentAlignment.MiddleRight;
            this.cbSymbol.Cursor = Cursors.Arrow;
            this.cbSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSymbol.Items.AddRange(new object[] { "AKC - podatek akcyzowy", "AKC2A - podatek akcyzowy dla wyrobów spirytusowych", "CIT - podatek dochodowy dla osób prawnych", "CIT2 - należność wynika z deklaracji o wysokości osiągniętego dochodu bądź poniesionej straty przez podatnika", "GL - podatek od gier losowych", "KP - zryczałtowany podatku dochodowego w formie karty podatkowej", "PIT - podatku dochodowego dla osób fizycznych", "PIT4 - podatku dochodowego dla osób fizycznych", "PIT5 - podatku dochodowego dla osób prowadzących działalność gospodarczą", "PIT5L - podatku dochodowego liniowego dla osób prowadzących działalność gospodarczą", "PIT37 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym", "PPE - ryczałt od przychodów ewidencjonowanych lub wpłata ryczałtu za dany miesiąc", "VAT - podatek od towarów i usług", "VAT7 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym" });
            this.cbSymbol.Location = new Point(0x7c, 348);
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new Size(0xcc, 0x15);
            this.cbSymbol.TabIndex = 0x1a;
            this.Label14.Location = new Point(0x10, 350);
            this.Label14.Name = "Label14";
            this.Label14.Size = new Size(0x66, 0x12);
            this.Label14.TabIndex = 0x19;
            this.Label14.Text = "&Symbol formularza";
            this.Label14.TextAlign = ContentAlignment.MiddleRight;
            this.Label15.Location = new Point(2, 0x176);
            this.Label15.Name = "Label15";
            this.Label15.Size = new Size(0x74, 0x12);
            this.Label15.TabIndex = 0x1b;
            this.Label15.Text = "&Identyfikator";
            this.Label15.TextAlign = ContentAlignment.MiddleRight;
            this.txtZobowiazanie.BorderStyle = BorderStyle.Fixed3D;
            this.txtZobowiazanie.Location = new Point(0x7c, 0x176);
            this.txtZobowiazanie.Mask = null;
            this.txtZobowiazanie.MaxLength = 50;
            this.txtZobowiazanie.Mulitiline = false;
            this.txtZobowiazanie.Name = "txtZobowiazanie";
            this.txtZobowiazanie.ScrollBars = ScrollBars.None;
            this.txtZobowiazanie.SelectionLength = 0;
            this.txtZobowiazanie.SelectionStart = 0;
            this.txtZobowiazanie.Size = new Size(0xcc, 20);
            this.txtZobowiazanie.TabIndex = 0x1c;
            this.txtZobowiazanie.Placeholder = "Identyfikator zobowiązania";
            this.txtZobowiazanie.TextAlign = HorizontalAlignment.Left;
            this.txtZobowiazanie.KeyPress += new KeyPressEventHandler(this.txtZobowiazanie_KeyPress);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(0x1d2, 0x1b6);
            base.Controls.Add(this.Label15);
            base.Controls.Add(this.txtZobowiazanie);
            base.Controls.Add(this.cbSymbol);
            base.Controls.Add(this.Label14);
            base.Controls.Add(this.GroupBox1);
            base.Controls.Add(this.cbNip);
            base.Controls.Add(this.Label8);
            base.Controls.Add(this.txtOdbiorca);
            base.Controls.Add(this.btFirma);
            base.Controls.Add(this.btOdbiorca);
            base.Controls.Add(this.Label7);
            base.Controls.Add(this.txtNIP);
            base.Controls.Add(this.Label5);
            base.Controls.Add(this.txtNrZleceniodawca);
            base.Controls.Add(this.Label6);
            base.Controls.Add(this.txtZleceniodawca);
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.txtKwota);
            base.Controls.Add(this.cbRodzaj);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.Label9);
            base.Controls.Add(this.txtNrOdbiorca);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.Label10);
            base.Controls.Add(this.txtData);
            base.Controls.Add(this.btAnuluj);
            base.Controls.Add(this.btDrukuj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = Properties.Resources.a2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "fPrzelewUrzad";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nowy przelew";
            base.FormClosed += new FormClosedEventHandler(this.fPrzelewUrzad_FormClosed);
            base.Load += new EventHandler(this.fPrzelewUrzad_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Closes without touching mPrzelew and sets Zapisane to false, so the caller sees that
        /// nothing was stored.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Zapisane = false;
            this.Close();
        }

        /// <summary>
        /// Disables the button so a second click cannot save twice while the save and print preview
        /// run. An amount that does not parse is refused first; Convert.ToDateTime throws on invalid
        /// text before anything is saved, and the button then stays disabled.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            decimal kwota;
            // The amount is parsed with the current culture; the parsed decimal, not the text, is
            // what ends up in kwota.
            if (!decimal.TryParse(this.txtKwota.Text, out kwota))
            {
                cFunkcje.OknoWiadomosciBlad("Nieprawidłowa kwota.");
                this.txtKwota.Focus();
                return;
            }
            this.btDrukuj.Enabled = false;
            // Set before saving, so callers see true even if Zapisz or Dodaj throws.
            this.Zapisane = true;
            // Matches the argument given to the cPrzelew constructor.
            this.mPrzelew.typ = 2;
            // ID returns m_Id, which is 0 for a new order; the same value chooses between Zapisz
            // and Dodaj below.
            this.mPrzelew.id = this.ID;
            this.mPrzelew.nazwa = this.txtOdbiorca.Text;
            this.mPrzelew.data = Convert.ToDateTime(this.txtData.Text);
            this.mPrzelew.rachunek = this.txtNrOdbiorca.Text;
            // Stores the combo index, 0 for a transfer and 1 for a payment. Load restores it by
            // index, so the item order must not change.
            this.mPrzelew.przelew = this.cbRodzaj.SelectedIndex;
            this.mPrzelew.kwota = kwota;
            this.mPrzelew.zleceniodawca = this.txtZleceniodawca.Text;
            this.mPrzelew.rachunekZleceniodawcy = this.txtNrZleceniodawca.Text;
            this.mPrzelew.nip = this.txtNIP.Text;
            // Symbol gives the short code, such as "VAT", or "" when the combo text cannot be
            // split.
            this.mPrzelew.symbol = this.Symbol;
            this.mPrzelew.tytulem = this.txtZobowiazanie.Text;
            // The identifier type is the text before the first space of the cbNip item, e.g. "N -
            // NIP" gives "N". Every item contains a space, so IndexOf never returns -1 here.
            this.mPrzelew.identyfikator = this.cbNip.Text.Substring(0, this.cbNip.Text.IndexOf(" "));
            // Okres may return null or only a prefix when its conversions fail; that value is
            // stored as it is.
            this.mPrzelew.okres = this.Okres;
            // A non-zero ID updates the existing record. Zero inserts a new one, and only then is
            // a print preview opened, using the new id from id_insert.
            if (this.ID != 0)
            {
                // Updates the existing record under this id; no preview is opened on this path.
                this.mPrzelew.Zapisz(this.ID);
            }
            else
            {
                // Inserts a new record; mPrzelew.id_insert is read only after this call returns.
                this.mPrzelew.Dodaj();
                this.mId_insert = this.mPrzelew.id_insert;
                // Print errors are reported but do not stop the dialog from closing; the record is
                // already saved by then.
                try
                {
                    // The preview window is opened for the new id as a child of the main MDI
                    // window. Drukuj runs with the preview type before the window is shown.
                    wPrzelewUrzad przelewUrzad = new wPrzelewUrzad(this.mId_insert, "przelew");
                    przelewUrzad.MdiParent = (Form)mDanePodstawowe._MDI;
                    przelewUrzad.Drukuj(cWydrukTyp.TYP_PODGLAD);
                    przelewUrzad.Show();
                }
                catch (Exception exception)
                {
                    cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + exception.Message);
                }
            }
            // Re-enabled only when no exception escaped the steps above; the form then closes
            // either way.
            this.btDrukuj.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// Fills the payer fields from the company data: name, street, postal code and town joined
        /// by single spaces, so an empty part leaves a double space. Focus then jumps to txtRok,
        /// past the identifier-type combo.
        /// </summary>
        private void btFirma_Click(object sender, EventArgs e)
        {
            cFirma firma = new cFirma();
            this.txtZleceniodawca.Text = firma.nazwa + " " + firma.ulica + " " + firma.kodPocztowy + " " + firma.miejscowosc;
            this.txtNrZleceniodawca.Text = firma.domyslnyNrKonta;
            this.txtNIP.Text = firma.nip;
            this.txtRok.Focus();
        }

        /// <summary>
        /// Opens the contractor list modally with Uzyj set, then reads the chosen id from mId_.
        /// Only the recipient name/address and account fields are replaced; every other field keeps
        /// its value.
        /// </summary>
        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            ZaldeVel.Kontrahenci.fListKontrahentow kontrahentow = new ZaldeVel.Kontrahenci.fListKontrahentow
            {
                Uzyj = true
            };
            kontrahentow.ShowDialog(this);
            // mId_ stays 0 when the contractor list is closed without choosing, and the fields are
            // left unchanged.
            if (kontrahentow.mId_ != 0)
            {
                cKontrahent kontrahent = new cKontrahent {
                    id = kontrahentow.mId_
                };
                // CzyJest loads the contractor whose id was set just above, before its fields are
                // read.
                kontrahent.CzyJest();
                this.txtOdbiorca.Text = kontrahent.nazwa + " " + kontrahent.ulica + " " + kontrahent.KodPocztowy + " " + kontrahent.miejscowosc;
                this.txtNrOdbiorca.Text = kontrahent.nrKonta;
                kontrahent = null;
            }
            kontrahentow = null;
        }

        private void cbOkres_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each period type wraps the number by a modulus: month % 13 (0-12), half-year %
                // 3, quarter % 5, decade % 101 for both fields. Example: 14 in month mode becomes
                // 1. Non-numeric text throws and the empty catch leaves the text as it was.
                switch (this.cbOkres.SelectedIndex)
                {
                    case 0:
                        this.txtOkres2.Visible = false;
                        this.txtOkres.Visible = true;
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 13);
                        break;

                    case 1:
                        this.txtOkres2.Visible = false;
                        this.txtOkres.Visible = true;
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 3);
                        break;

                    // Year type carries no period number, so both number fields are hidden.
                    case 2:
                        this.txtOkres2.Visible = false;
                        this.txtOkres.Visible = false;
                        break;

                    case 3:
                        this.txtOkres2.Visible = false;
                        this.txtOkres.Visible = true;
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 5);
                        break;

                    case 4:
                        this.txtOkres.Visible = true;
                        this.txtOkres2.Visible = true;
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 0x65);
                        // txtOkres is wrapped first. If txtOkres2 is still empty the second
                        // conversion throws, so txtOkres2 keeps its text while txtOkres already
                        // holds the new value.
                        this.txtOkres2.Text = Convert.ToString(Convert.ToInt32(this.txtOkres2.Text) % 0x65);
                        break;

                    // Day type carries one number, not wrapped.
                    case 5:
                        this.txtOkres2.Visible = false;
                        this.txtOkres.Visible = true;
                        break;
                }
            }
            catch
            {
            }
        }

        private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only transfers (index 0) use the payer's account number; for a payment (index 1) the
            // field is disabled.
            if (this.cbRodzaj.SelectedIndex == 0)
            {
                this.txtNrZleceniodawca.Enabled = true;
            }
            else
            {
                // The disabled field keeps its text, and btDrukuj_Click still saves it as
                // rachunekZleceniodawcy.
                this.txtNrZleceniodawca.Enabled = false;
            }
        }

        private void fPrzelewUrzad_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stores the window position under the key "PrzU"; Load reads it back under the same
            // key.
            ZaldeVel.Class.ObslugaFormy formy = new ZaldeVel.Class.ObslugaFormy(this, this.nazwaFormy);
            formy.ZapiszPozycji();
        }

        private void fPrzelewUrzad_Load(object sender, EventArgs e)
        {
            ZaldeVel.Class.ObslugaFormy formy = new ZaldeVel.Class.ObslugaFormy(this, this.nazwaFormy);
            formy.OdczytaniePozycji();
            // If building or binding the list throws, the empty catch leaves cbSymbol with its
            // design-time items and selection.
            try
            {
                // The data source replaces the design-time items of cbSymbol and adds entries
                // absent there (PIT36, PIT36L, PIT38, PIT28). Symbol reads the display text, so
                // each LongName must start with its ShortName followed by a space.
                ArrayList dataSource = new ArrayList {
                    new ListValues("AKC - podatek akcyzowy", "AKC"),
                    new ListValues("AKC2A - podatek akcyzowy dla wyrobów spirytusowych", "AKC2A"),
                    new ListValues("CIT - podatek dochodowy dla osób prawnych", "CIT"),
                    new ListValues("CIT2 - należność wynika z deklaracji o wysokości osiągniętego dochodu bądź ponies ionej straty przez podatnika", "CIT2"),
                    new ListValues("GL - podatek od gier losowych", "GL"),
                    new ListValues("KP - zryczałtowany podatku dochodowego w formie karty podatkowej", "KP"),
                    new ListValues("PIT - podatku dochodowego dla osób fizycznych", "PIT"),
                    new ListValues("PIT4 - podatku dochodowego dla osób fizycznych", "PIT4"),
                    new ListValues("PIT5 - podatku dochodowego dla osób prowadzących działalność gospodarczą", "PIT5"),
                    new ListValues("PIT5L - podatku dochodowego liniowego dla osób prowadzących działalność gospodarczą", "PIT5L"),
                    new ListValues("PIT37 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym", "PIT37"),
                    new ListValues("PIT36 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym dla działalności gospodarczej", "PIT36"),
                    new ListValues("PIT36L - należność wynika z zeznania o wysokości osiągniętego dochodu liniowego w roku podatkowym dla działalności gospodarczej", "PIT36L"),
                    new ListValues("PIT38 - należność z przychodów kapitałowych osiągniętych w roku podatkowym", "PIT38"),
                    new ListValues("PIT28 - należność z przychodów opodatkowane w formie zryczałtowanego podatku osiągniętych w roku podatkowym", "PIT28"),
                    new ListValues("PPE - ryczałt od przychodów ewidencjonowanych lub wpłata ryczałtu za dany miesiąc", "PPE"),
                    new ListValues("VAT - podatek od towarów i usług", "VAT"),
                    new ListValues("VAT7 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym", "VAT7")
                };
                this.cbSymbol.DataSource = dataSource;
                this.cbSymbol.DisplayMember = "LongName";
                this.cbSymbol.ValueMember = "ShortName";
                // Selects the first entry, AKC, as the default symbol for a new order.
                this.cbSymbol.SelectedIndex = 0;
            }
            catch
            {
            }
            this.cbRodzaj.SelectedIndex = 0;
            this.cbOkres.SelectedIndex = 0;
            this.cbNip.SelectedIndex = 0;
            this.txtData.Text = DateTime.Now.ToShortDateString();
            this.txtData.Focus();
            this.txtRok.Text = Convert.ToString(DateTime.Now.Year).Substring(2);
            this.txtOkres.Text = "0";
            this.txtOkres.Text = Convert.ToString((DateTime.Now.Month - 1) % 12);
            // Starts the amount at "0", so an untouched amount still passes decimal.TryParse on
            // save.
            this.txtKwota.Text = "0";
            // Edit mode loads the stored record over the defaults set above, so those defaults
            // apply only to a new order.
            if (this.m_Id != 0)
            {
                this.mPrzelew.id = this.m_Id;
                // CzyJest fills mPrzelew's fields from the stored record with this id; everything
                // below reads those fields.
                this.mPrzelew.CzyJest(this.m_Id);
                this.txtOdbiorca.Text = this.mPrzelew.nazwa;
                this.txtData.Text = this.mPrzelew.data.ToShortDateString();
                this.txtKwota.Text = Convert.ToString(this.mPrzelew.kwota);
                this.txtNrOdbiorca.Text = this.mPrzelew.rachunek;
                // Setting the index raises cbRodzaj_SelectedIndexChanged, which enables or
                // disables the payer account field to match.
                this.cbRodzaj.SelectedIndex = this.mPrzelew.przelew;
                this.txtZleceniodawca.Text = this.mPrzelew.zleceniodawca;
                this.txtNrZleceniodawca.Text = this.mPrzelew.rachunekZleceniodawcy;
                // Runs after cbSymbol was bound above, so it searches the full bound list for the
                // stored symbol.
                this.ZmienSymbolWComboBox();
                this.txtNIP.Text = this.mPrzelew.nip;
                // Maps the stored identifier letter back to the cbNip item order; "N" and any
                // unknown value select NIP.
                switch (this.mPrzelew.identyfikator)
                {
                    case "R":
                        this.cbNip.SelectedIndex = 1;
                        break;

                    case "P":
                        this.cbNip.SelectedIndex = 2;
                        break;

                    case "1":
                        this.cbNip.SelectedIndex = 3;
                        break;

                    case "2":
                        this.cbNip.SelectedIndex = 4;
                        break;

                    case "3":
                        this.cbNip.SelectedIndex = 5;
                        break;

                    default:
                        this.cbNip.SelectedIndex = 0;
                        break;
                }
                this.txtZobowiazanie.Text = this.mPrzelew.tytulem;
                // The stored code is read back by position: characters 0-1 are the year, 2 is the
                // type letter, 3-4 and 5-6 the numbers. A code shorter than three characters
                // throws here, outside any try block.
                this.txtRok.Text = this.mPrzelew.okres.Substring(0, 2);
                // The letter is matched against the first letter of each cbOkres item; "M" and any
                // unknown letter fall to index 0.
                string str3 = this.mPrzelew.okres.Substring(2, 1);
                if (str3 != null)
                {
                    if (!(str3 == "P"))
                    {
                        if (str3 == "R")
                        {
                            this.cbOkres.SelectedIndex = 2;
                        }
                        else if (str3 == "K")
                        {
                            this.cbOkres.SelectedIndex = 3;
                        }
                        else if (str3 == "D")
                        {
                            this.cbOkres.SelectedIndex = 4;
                        }
                        else if (str3 == "J")
                        {
                            this.cbOkres.SelectedIndex = 5;
                        }
                        else
                        {
                            this.cbOkres.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        this.cbOkres.SelectedIndex = 1;
                    }
                }
                // Codes without numbers (type R) or with only one number are shorter than 5 or 7
                // characters; Substring then throws and the catch leaves the current values in
                // place.
                try
                {
                    // Example: "24D0315" gives txtOkres "3" and txtOkres2 "15", because the int
                    // conversion drops leading zeros. For "24M03" the second Substring throws and
                    // txtOkres2 keeps its value. Selecting cbOkres above has already run its
                    // wrapping handler on the old text; these values then replace it.
                    this.txtOkres.Text = Convert.ToInt32(this.mPrzelew.okres.Substring(3, 2)).ToString();
                    this.txtOkres2.Text = Convert.ToInt32(this.mPrzelew.okres.Substring(5, 2)).ToString();
                }
                catch
                {
                }
            }
        }

        private void txtData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, '-' and '.', Backspace and the Ctrl+V, Ctrl+A and Ctrl+X control characters
            // pass through. Enter moves focus to the next field; every other key is blocked.
            if ((((e.KeyChar < '0') || (e.KeyChar > '9')) && (((e.KeyChar != '-') && (e.KeyChar != '.')) && (((e.KeyChar != '\b') && (e.KeyChar != '\x0016')) && (e.KeyChar != '\x0001')))) && (e.KeyChar != '\x0018'))
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    this.txtOdbiorca.Focus();
                    return;
                }
                e.Handled = true;
            }
        }

        private void txtData_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime time = Convert.ToDateTime(this.txtData.Text);
                // Invalid text falls back to today's date. Valid text is rewritten with
                // Convert.ToString, which also adds the time part.
                this.txtData.Text = Convert.ToString(time);
            }
            catch
            {
                // DateTime.Now.Date is today at midnight, so the fallback text also carries a time
                // part.
                this.txtData.Text = Convert.ToString(DateTime.Now.Date);
            }
        }

        /// <summary>
        /// The amount filter accepts digits, one decimal separator, Backspace and the Ctrl+V,
        /// Ctrl+A and Ctrl+X control characters; Enter moves on to the payer name. No minus sign
        /// can be typed.
        /// </summary>
        private void txtKwota_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert.ToChar on a string needs exactly one character, so mDanePodstawowe.Przecinek
            // must be a one-character string. Example: with "," as separator, typing "." inserts
            // ",".
            if (e.KeyChar == '.')
                e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
            if ((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek)) || (e.KeyChar == '.'))) || (((e.KeyChar == '\b') || (e.KeyChar == '\x0016')) || (e.KeyChar == '\x0001')) || (e.KeyChar == '\x0018'))
            {
                // Allows only one decimal separator (mDanePodstawowe.Przecinek); a '.' is typed as it.
                if ((this.txtKwota.Text.IndexOf(mDanePodstawowe.Przecinek) > -1) && (e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek)))
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtZleceniodawca.Focus();
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves to the transfer-kind combo; every other key passes unchanged.
        /// </summary>
        private void txtNrOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.cbRodzaj.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the identifier field; every other key passes unchanged.
        /// </summary>
        private void txtNrZleceniodawca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtNIP.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the recipient account; every other key passes unchanged.
        /// </summary>
        private void txtOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtNrOdbiorca.Focus();
            }
        }

        /// <summary>
        /// Accepts digits, '.', Backspace and the Ctrl+V, Ctrl+A and Ctrl+X characters. Enter
        /// targets txtOkres2, which is visible only for type D; Control.Focus does nothing on a
        /// hidden control.
        /// </summary>
        private void txtOkres_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((e.KeyChar < '0') || (e.KeyChar > '9')) && ((e.KeyChar != '.') && (((e.KeyChar != '\b') && (e.KeyChar != '\x0016')) && (e.KeyChar != '\x0001')))) && (e.KeyChar != '\x0018'))
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    this.txtOkres2.Focus();
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs when focus leaves the period number. Example: in quarter mode "7" becomes "2", and
        /// empty or non-numeric text becomes "1". For types R and J nothing is converted, so no
        /// reset happens there. txtOkres2 has no Leave handler and is wrapped only when the type is
        /// changed.
        /// </summary>
        private void txtOkres_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same modulus per period type as in cbOkres_SelectedIndexChanged. Types R and J
                // are not wrapped. Any non-numeric entry is reset to "1".
                switch (this.cbOkres.SelectedIndex)
                {
                    case 0:
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 13);
                        break;

                    case 1:
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 3);
                        break;

                    case 3:
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 5);
                        break;

                    case 4:
                        this.txtOkres.Text = Convert.ToString(Convert.ToInt32(this.txtOkres.Text) % 0x65);
                        break;
                }
            }
            catch
            {
                this.txtOkres.Text = "1";
            }
        }

        /// <summary>
        /// Same key filter as txtOkres; Enter moves focus to the form symbol combo.
        /// </summary>
        private void txtOkres2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((e.KeyChar < '0') || (e.KeyChar > '9')) && ((e.KeyChar != '.') && (((e.KeyChar != '\b') && (e.KeyChar != '\x0016')) && (e.KeyChar != '\x0001')))) && (e.KeyChar != '\x0018'))
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    this.cbSymbol.Focus();
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as txtOkres; Enter moves focus to the period-type combo.
        /// </summary>
        private void txtRok_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((e.KeyChar < '0') || (e.KeyChar > '9')) && ((e.KeyChar != '.') && (((e.KeyChar != '\b') && (e.KeyChar != '\x0016')) && (e.KeyChar != '\x0001')))) && (e.KeyChar != '\x0018'))
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    this.cbOkres.Focus();
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Attached to txtNIP; Enter moves focus to the year field, past the identifier-type combo.
        /// </summary>
        private void txtTytulem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtRok.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the payer account; every other key passes unchanged.
        /// </summary>
        private void txtZleceniodawca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtNrZleceniodawca.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus to the save button and is swallowed, so that press does not click it.
        /// </summary>
        private void txtZobowiazanie_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.btDrukuj.Focus();
            }
        }

        private void ZmienSymbolWComboBox()
        {
            // Matches the stored short symbol against the start of the display text: "VAT" finds
            // "VAT - podatek..." and not "VAT7 - ...". With no match the selection is left
            // unchanged.
            int num = this.cbSymbol.FindString(this.mPrzelew.symbol + " ");
            if (num != -1)
            {
                this.cbSymbol.SelectedIndex = num;
            }
        }

        /// <summary>
        /// Id of the record inserted by the last save of a new order; stays 0 after editing an
        /// existing one.
        /// </summary>
        public object Id_insert
        {
            get
            {
                return this.mId_insert;
            }
        }

        public int ID
        {
            get
            {
                return this.m_Id;
            }
            // Meant to be set by the caller before the form is shown, since fPrzelewUrzad_Load
            // reads m_Id to decide between edit and new.
            set
            {
                this.m_Id = value;
                // Setting ID before the form loads fills the controls by text. fPrzelewUrzad_Load
                // then re-reads the record from m_Id and overwrites them.
                if (value != 0)
                {
                    this.mPrzelew.CzyJest(value);
                    this.txtOdbiorca.Text = this.mPrzelew.nazwa;
                    this.txtData.Text = this.mPrzelew.data.ToShortDateString();
                    this.txtNrOdbiorca.Text = this.mPrzelew.rachunek;
                    this.cbRodzaj.SelectedIndex = this.mPrzelew.przelew;
                    this.txtKwota.Text = Convert.ToString(this.mPrzelew.kwota);
                    this.txtZleceniodawca.Text = this.mPrzelew.zleceniodawca;
                    this.txtNrZleceniodawca.Text = this.mPrzelew.rachunekZleceniodawcy;
                    this.txtNIP.Text = this.mPrzelew.nip;
                    // The stored short symbol, such as "VAT", is not the full text of any item
                    // either, so this line does not pick the matching entry; ZmienSymbolWComboBox
                    // in Load does that by prefix.
                    this.cbSymbol.Text = this.mPrzelew.symbol;
                    this.txtZobowiazanie.Text = this.mPrzelew.tytulem;
                    // Assigning Text to a DropDownList combo selects only an item with exactly
                    // that text, so a bare letter like "N" or a raw period code matches nothing.
                    this.cbNip.Text = this.mPrzelew.identyfikator;
                    this.cbOkres.Text = this.mPrzelew.okres;
                }
                else
                {
                    // Zero clears the form for a new order. txtData is left empty until Load
                    // writes today's date into it.
                    this.txtOdbiorca.Text = "";
                    this.txtData.Text = "";
                    this.txtNrOdbiorca.Text = "";
                    this.cbRodzaj.SelectedIndex = 0;
                    this.txtKwota.Text = "0";
                    this.txtZleceniodawca.Text = "";
                    this.txtNrZleceniodawca.Text = "";
                    this.txtNIP.Text = "";
                    this.cbSymbol.SelectedIndex = 0;
                    this.txtZobowiazanie.Text = "";
                    this.cbNip.SelectedIndex = 0;
                    this.cbOkres.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Raw date text, possibly with the time part added by txtData_Leave.
        /// </summary>
        public string Data
        {
            get
            {
                return this.txtData.Text;
            }
        }

        /// <summary>
        /// Returns the liability identifier text, the value saved as tytulem.
        /// </summary>
        public string Ident
        {
            get
            {
                return this.txtZobowiazanie.Text;
            }
        }

        /// <summary>
        /// Raw recipient text, either typed or built by btOdbiorca_Click.
        /// </summary>
        public string Odbiorca
        {
            get
            {
                return this.txtOdbiorca.Text;
            }
        }

        public string Okres
        {
            get
            {
                string str = null;
                try
                {
                    // Period code is two-digit year + type letter + two-digit number (+ second
                    // number for type D). Example: year "24", "M - Miesiąc", period 3 gives
                    // "24M03"; for "R - Rok" only "24R". If conversion fails, str keeps the
                    // partial prefix built so far; null is returned only if the first step throws.
                    str = this.txtRok.Text + this.cbOkres.Text.Substring(0, 1);
                    if (this.cbOkres.SelectedIndex != 2)
                    {
                        // Type R (index 2) carries no period number, so the code stays five
                        // characters shorter. Types M, P, K and J append txtOkres as two digits.
                        str = str + Convert.ToInt32(this.txtOkres.Text).ToString("00");
                    }
                    // Only type D (index 4) appends a second two-digit number from txtOkres2, e.g.
                    // "24D0315".
                    if (this.cbOkres.SelectedIndex == 4)
                    {
                        str = str + Convert.ToInt32(this.txtOkres2.Text).ToString("00");
                    }
                }
                catch
                {
                }
                return str;
            }
        }

        /// <summary>
        /// Recipient account number text as typed or inserted from the contractor.
        /// </summary>
        public string Rachunek
        {
            get
            {
                return this.txtNrOdbiorca.Text;
            }
        }

        /// <summary>
        /// Convert.ToDecimal throws on non-numeric text, unlike the TryParse check in
        /// btDrukuj_Click.
        /// </summary>
        public decimal Kwota
        {
            get
            {
                return Convert.ToDecimal(this.txtKwota.Text);
            }
        }

        /// <summary>
        /// Returns the display text "Przelew" or "Wpłata"; the save stores the index instead.
        /// </summary>
        public string Rodzaj
        {
            get
            {
                return this.cbRodzaj.Text;
            }
        }

        public string Symbol
        {
            get
            {
                try
                {
                    // The form symbol is the text before the first space, e.g. "PIT5L - ..." gives
                    // "PIT5L". With no selection or no space Substring throws and the getter
                    // returns an empty string.
                    return this.cbSymbol.Text.Substring(0, this.cbSymbol.Text.IndexOf(" "));
                }
                catch
                {
                }
                return "";
            }
        }

        /// <summary>
        /// False after cancel or a plain window close; true once the save button got past the
        /// amount check, even if saving then failed.
        /// </summary>
        public bool Zapisane
        {
            get
            {
                return this.mZapisane;
            }
            set
            {
                this.mZapisane = value;
            }
        }
    }
}
