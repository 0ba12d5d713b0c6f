/*
 * A Windows Forms dialog that creates or edits a finance document for one partner and settles it
 * against that partner's unpaid documents. The caller sets idDokument, Typ and Wywolanie, then
 * calls Odpal. For a new document, Odpal gets a partner from fListKontrahentow or from prefix
 * lookups in the NIP, code and name boxes, assigns a number and lets Platnosci fill tTabela with
 * open items. For a saved document, WpiszDokument loads the record and its lines first. Grid edits
 * pass through Tabelka_CellParsing, which clamps them, and Przelicz, which keeps the totals and
 * the settled checkbox in step. Saving goes through ZapiszKlik to Zapisz or ZapiszNowy, which
 * negate register-1 amounts, and then refreshes the calling list.
 */
namespace ZaldeVel.Finanse
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using ZaldeVel.Class;
    using ZaldeVel.Kontrahenci;
    using ZaldeVel.Sprzedaz.Numeracja;

    /// <summary>
    /// WpiszDokument, Przelicz and ZapiszKlik are virtual and most state is protected, so a derived
    /// form can change loading, totals or saving while reusing the grid logic.
    /// </summary>
    internal class fDokumentFinansowy : Form
    {
        /// <summary>
        /// Owns toolTip1, so Dispose releases it along with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The payment date. Numbering, the interest check and both save paths parse its Text with
        /// Convert.ToDateTime.
        /// </summary>
        internal DateTimePicker txtDataSp;
        /// <summary>
        /// The remaining amount. Przelicz and WpiszDokument write it. ZapiszKlik reads it to refuse
        /// a negative remainder, and Tabelka_CellMouseDown reads it to fill a newly ticked row.
        /// </summary>
        public TextBoxWartosc txtDoRoliczenia;
        protected Label Label5;
        protected Label Label6;
        /// <summary>
        /// The document amount as typed. It is shown positive even for register-1 documents, whose
        /// stored amounts are negative.
        /// </summary>
        public TextBoxWartosc txtKwota;
        internal CheckBox cbRozliczona;
        /// <summary>
        /// Bound to tTabela by NoweDane. Cells are looked up by column name, so grid column names
        /// and table column names must stay the same.
        /// </summary>
        internal DataGridView Tabelka;
        internal DataGridViewTextBoxColumn D_id;
        /// <summary>
        /// The tick column. It is read-only, so Tabelka_CellMouseDown and CheckCell set its value
        /// in code.
        /// </summary>
        internal DataGridViewCheckBoxColumn id2;
        internal DataGridViewTextBoxColumn poz_termin;
        internal DataGridViewTextBoxColumn poz_data;
        internal DataGridViewTextBoxColumn nazwa;
        internal DataGridViewTextBoxColumn poz_kwota;
        internal DataGridViewTextBoxColumn rozliczono;
        internal DataGridViewTextBoxColumn dok_id;
        internal DataGridViewTextBoxColumn koszt_id;
        protected Label Label7;
        protected Label Label1;
        /// <summary>
        /// Holds the full formatted number produced by the numbering classes, while txtNr holds
        /// only the sequence part.
        /// </summary>
        protected TextBox txtNrDok;
        protected GroupBox GroupBox1;
        protected TextBoxPlaceholder txtNazwa;
        protected Label Label4;
        protected TextBoxPlaceholder txtKod;
        protected Label Label3;
        protected TextBoxPlaceholder txtNip;
        protected Label Label2;
        protected TextBoxPlaceholder txtOpis;
        protected Button btAnuluj;
        protected Button btZapisz;
        protected Button btLista;
        protected Label Label13;
        protected ComboBox cbWystawiajacy;
        protected Label lSprzedazy;
        public TextBoxWartosc txtRozliczone;
        protected Label Label12;
        protected TextBoxIntegerBezMinus txtNr;
        protected Button btNotatka;
        private ToolTip toolTip1;


        /// <summary>
        /// 0 by default. ZPRO sets it to 1 so ZapiszKlik inserts a new record. Odpal resets it to
        /// 0, so ZPRO has to be called after Odpal for the flag to take effect.
        /// </summary>
        protected int m_Faktura;

        /// <summary>
        /// 0 marks a new document. Any other value is the key that WpiszDokument loads and Zapisz
        /// rewrites, and it also locks the partner fields and turns off renumbering.
        /// </summary>
        protected int m_IdDokument;

        /// <summary>
        /// Compared with "" to choose between the plain and the edit note icons. It is saved with
        /// the document in both save paths.
        /// </summary>
        protected string mNotatka = "";

        /// <summary>
        /// Cancel sets this to false before closing. Callers read it through Zapisane.
        /// </summary>
        protected bool mZapisane;

        /// <summary>
        /// Partner picker, created on first use. After its dialog closes, its mId_ becomes
        /// idKontrahent.
        /// </summary>
        protected fListKontrahentow Lista;

        /// <summary>
        /// Rebuilt by NoweDane. It holds saved lines from WpiszDokument followed by open items from
        /// Platnosci, and both save loops walk it by index.
        /// </summary>
        protected DataTable tTabela;

        protected cSlownik Slownik;

        /// <summary>
        /// 0 means no partner. In that case ZapiszKlik saves nothing, and Platnosci queries for
        /// partner id 0.
        /// </summary>
        protected int midKontrahent;

        /// <summary>
        /// Document type id passed to cTypDok. Its rejestr picks the open-items query and decides
        /// whether amounts are stored negated.
        /// </summary>
        protected int mTyp;

        /// <summary>
        /// Key of the record just inserted by ZapiszNowy. It is written to each line and passed to
        /// wFinanse for the printed receipt.
        /// </summary>
        protected int idD;

        protected byte Strony;

        /// <summary>
        /// The list that opened the form. ZapiszKlik calls its Odswiez after a successful save.
        /// </summary>
        protected fListaFinanse mWywolanie;
        /// <summary>
        /// Sequence number kept as text. Zapisz converts it for the stored number, so it must hold
        /// digits. It is set by WpiszDokument and KolejnyNumerDokumentu.
        /// </summary>
        protected string mNumeracja;
        
        /// <summary>
        /// The partner details from here to mRegon are not shown on screen. WpiszDokument or
        /// Przepisz fills them, and Zapisz writes them back unchanged.
        /// </summary>
        protected string mKodPoczt;
        protected string mMiejscowosc;
        protected string mKraj;
        protected int mKraj_id;
        /// <summary>
        /// The place of issue loaded by WpiszDokument. Przepisz does not set it, and ZapiszNowy
        /// recomputes the value from cFirma instead.
        /// </summary>
        protected string mFirmaMiejscowosc;
        protected string mUlica;
        protected string mNrDomu;
        protected string mNrLokalu;
        protected string mNIp2;
        protected string mKrs;
        protected string mPesel;
        protected string mNrDowodu;
        protected string mRegon;

        /// <summary>
        /// Full length of the completed text in ZnajdzKontrahenta. The part beyond the typed prefix
        /// gets selected.
        /// </summary>
        private int dCalosc;

        /// <summary>
        /// Key under which ObslugaFormy restores the window position on load and saves it on close.
        /// </summary>
        private static string nazwaFormy = "DokKP";

        /// <summary>
        /// KeyPreview lets the form receive key events before the focused control does.
        /// </summary>
        internal fDokumentFinansowy()
        {
            this.InitializeComponent();
            this.KeyPreview = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires events. Tabelka starts disabled and btLista hidden. The
        /// amount handlers and Odpal switch them on as needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(fDokumentFinansowy));
            this.Label1 = new Label();
            this.txtNrDok = new TextBox();
            this.GroupBox1 = new GroupBox();
            this.btLista = new Button();
            this.txtNazwa = new TextBoxPlaceholder();
            this.Label4 = new Label();
            this.txtKod = new TextBoxPlaceholder();
            this.Label3 = new Label();
            this.txtNip = new TextBoxPlaceholder();
            this.Label2 = new Label();
            this.lSprzedazy = new Label();
            this.txtOpis = new TextBoxPlaceholder();
            this.btAnuluj = new Button();
            this.btZapisz = new Button();
            this.Label13 = new Label();
            this.cbWystawiajacy = new ComboBox();
            this.txtRozliczone = new TextBoxWartosc();
            this.Label12 = new Label();
            this.txtDataSp = new DateTimePicker();
            this.txtDoRoliczenia = new TextBoxWartosc();
            this.Label5 = new Label();
            this.Label6 = new Label();
            this.txtKwota = new TextBoxWartosc();
            this.Label7 = new Label();
            this.cbRozliczona = new CheckBox();
            this.Tabelka = new DataGridView();
            this.D_id = new DataGridViewTextBoxColumn();
            this.id2 = new DataGridViewCheckBoxColumn();
            this.poz_termin = new DataGridViewTextBoxColumn();
            this.poz_data = new DataGridViewTextBoxColumn();
            this.nazwa = new DataGridViewTextBoxColumn();
            this.poz_kwota = new DataGridViewTextBoxColumn();
            this.rozliczono = new DataGridViewTextBoxColumn();
            this.dok_id = new DataGridViewTextBoxColumn();
            this.koszt_id = new DataGridViewTextBoxColumn();
            this.txtNr = new TextBoxIntegerBezMinus();
            this.btNotatka = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.GroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.Tabelka)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new Point(8, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(26, 21);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Nr";
            this.Label1.TextAlign = ContentAlignment.TopRight;
            // 
            // txtNrDok
            // 
            this.txtNrDok.Enabled = false;
            this.txtNrDok.Location = new Point(81, 7);
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.Size = new Size(83, 20);
            this.txtNrDok.TabIndex = 1;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.btLista);
            this.GroupBox1.Controls.Add(this.txtNazwa);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtKod);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.txtNip);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new Point(6, 30);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(366, 80);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            // 
            // btLista
            // 
            this.btLista.Location = new Point(306, 21);
            this.btLista.Name = "btLista";
            this.btLista.Size = new Size(52, 22);
            this.btLista.TabIndex = 9;
            this.btLista.Text = "Lista";
            this.btLista.Visible = false;
            this.btLista.Click += this.btLista_Click;
            // 
            // txtNazwa
            // 
            this.txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwa.Location = new Point(60, 50);
            this.txtNazwa.Mask = null;
            this.txtNazwa.MaxLength = 15;
            this.txtNazwa.Mulitiline = false;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.ScrollBars = ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new Size(298, 20);
            this.txtNazwa.TabIndex = 8;
            this.txtNazwa.Placeholder = "Nazwa Kontrahenta";
            this.txtNazwa.TextAlign = HorizontalAlignment.Left;
            this.txtNazwa.KeyPress += this.txtNazwa_KeyPress;
            this.txtNazwa.KeyUp += this.txtNazwa_KeyUp;
            // 
            // Label4
            // 
            this.Label4.Location = new Point(6, 47);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(52, 23);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Nazwa";
            this.Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKod
            // 
            this.txtKod.BorderStyle = BorderStyle.Fixed3D;
            this.txtKod.Location = new Point(198, 22);
            this.txtKod.Mask = null;
            this.txtKod.MaxLength = 15;
            this.txtKod.Mulitiline = false;
            this.txtKod.Name = "txtKod";
            this.txtKod.ScrollBars = ScrollBars.None;
            this.txtKod.SelectionLength = 0;
            this.txtKod.SelectionStart = 0;
            this.txtKod.Size = new Size(100, 20);
            this.txtKod.TabIndex = 6;
            this.txtKod.Placeholder = "Kod Kontrahenta";
            this.txtKod.TextAlign = HorizontalAlignment.Left;
            this.txtKod.KeyPress += this.txtKod_KeyPress;
            this.txtKod.KeyUp += this.txtKod_KeyUp;
            // 
            // Label3
            // 
            this.Label3.Location = new Point(160, 20);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(34, 23);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Kod";
            this.Label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNip
            // 
            this.txtNip.BorderStyle = BorderStyle.Fixed3D;
            this.txtNip.Location = new Point(60, 22);
            this.txtNip.Mask = null;
            this.txtNip.MaxLength = 15;
            this.txtNip.Mulitiline = false;
            this.txtNip.Name = "txtNip";
            this.txtNip.ScrollBars = ScrollBars.None;
            this.txtNip.SelectionLength = 0;
            this.txtNip.SelectionStart = 0;
            this.txtNip.Size = new Size(98, 20);
            this.txtNip.TabIndex = 4;
            this.txtNip.Placeholder = "NIP";
            this.txtNip.TextAlign = HorizontalAlignment.Left;
            this.txtNip.KeyPress += this.txtNip_KeyPress;
            this.txtNip.KeyUp += this.txtNip_KeyUp;
            // 
            // Label2
            // 
            this.Label2.Location = new Point(20, 20);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(36, 23);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "NIP";
            this.Label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lSprzedazy
            // 
            this.lSprzedazy.Location = new Point(200, 5);
            this.lSprzedazy.Name = "lSprzedazy";
            this.lSprzedazy.Size = new Size(88, 23);
            this.lSprzedazy.TabIndex = 9;
            this.lSprzedazy.Text = "Data płatności";
            this.lSprzedazy.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtOpis
            // 
            this.txtOpis.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.txtOpis.BorderStyle = BorderStyle.Fixed3D;
            this.txtOpis.Location = new Point(418, 67);
            this.txtOpis.Mask = null;
            this.txtOpis.MaxLength = 255;
            this.txtOpis.Mulitiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ScrollBars = ScrollBars.None;
            this.txtOpis.SelectionLength = 0;
            this.txtOpis.SelectionStart = 0;
            this.txtOpis.Size = new Size(299, 43);
            this.txtOpis.TabIndex = 12;
            this.txtOpis.Placeholder = "Opis";
            this.txtOpis.TextAlign = HorizontalAlignment.Left;
            this.txtOpis.KeyPress += this.txtOpis_KeyPress;
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btAnuluj.Location = new Point(642, 363);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.TabIndex = 17;
            this.btAnuluj.Text = "Anuluj ";
            this.btAnuluj.Click += this.btAnuluj_Click;
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btZapisz.Location = new Point(558, 364);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(78, 23);
            this.btZapisz.TabIndex = 16;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "Zapisz(F12)";
            this.btZapisz.Click += this.btZapisz_Click;
            // 
            // Label13
            // 
            this.Label13.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.Label13.Location = new Point(20, 368);
            this.Label13.Name = "Label13";
            this.Label13.Size = new Size(148, 23);
            this.Label13.TabIndex = 25;
            this.Label13.Text = "Wystawiający dokument";
            this.Label13.TextAlign = ContentAlignment.TopRight;
            // 
            // cbWystawiajacy
            // 
            this.cbWystawiajacy.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbWystawiajacy.Location = new Point(168, 364);
            this.cbWystawiajacy.Name = "cbWystawiajacy";
            this.cbWystawiajacy.Size = new Size(273, 21);
            this.cbWystawiajacy.TabIndex = 15;
            this.cbWystawiajacy.KeyPress += this.cbWystawiajacy_KeyPress;
            // 
            // txtRozliczone
            // 
            this.txtRozliczone.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtRozliczone.BorderStyle = BorderStyle.Fixed3D;
            this.txtRozliczone.Enabled = false;
            this.txtRozliczone.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.txtRozliczone.FontPlaceholder = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.txtRozliczone.Location = new Point(354, 306);
            this.txtRozliczone.Mask = null;
            this.txtRozliczone.MaxLength = 15;
            this.txtRozliczone.Mulitiline = false;
            this.txtRozliczone.Name = "txtRozliczone";
            this.txtRozliczone.ScrollBars = ScrollBars.None;
            this.txtRozliczone.SelectionLength = 0;
            this.txtRozliczone.SelectionStart = 0;
            this.txtRozliczone.Size = new Size(98, 20);
            this.txtRozliczone.TabIndex = 36;
            this.txtRozliczone.Placeholder = "";
            this.txtRozliczone.TextAlign = HorizontalAlignment.Right;
            // 
            // Label12
            // 
            this.Label12.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.Label12.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.Label12.Location = new Point(262, 303);
            this.Label12.Name = "Label12";
            this.Label12.Size = new Size(86, 23);
            this.Label12.TabIndex = 35;
            this.Label12.Text = "Rozliczone";
            this.Label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDataSp
            // 
            this.txtDataSp.Format = DateTimePickerFormat.Short;
            this.txtDataSp.Location = new Point(294, 8);
            this.txtDataSp.Name = "txtDataSp";
            this.txtDataSp.Size = new Size(78, 20);
            this.txtDataSp.TabIndex = 10;
            this.txtDataSp.KeyPress += this.txtDataSp_KeyPress;
            this.txtDataSp.Leave += this.txtDataSp_Leave;
            // 
            // txtDoRoliczenia
            // 
            this.txtDoRoliczenia.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtDoRoliczenia.BorderStyle = BorderStyle.Fixed3D;
            this.txtDoRoliczenia.Enabled = false;
            this.txtDoRoliczenia.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.txtDoRoliczenia.FontPlaceholder = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.txtDoRoliczenia.Location = new Point(619, 306);
            this.txtDoRoliczenia.Mask = null;
            this.txtDoRoliczenia.MaxLength = 15;
            this.txtDoRoliczenia.Mulitiline = false;
            this.txtDoRoliczenia.Name = "txtDoRoliczenia";
            this.txtDoRoliczenia.ScrollBars = ScrollBars.None;
            this.txtDoRoliczenia.SelectionLength = 0;
            this.txtDoRoliczenia.SelectionStart = 0;
            this.txtDoRoliczenia.Size = new Size(98, 20);
            this.txtDoRoliczenia.TabIndex = 38;
            this.txtDoRoliczenia.Placeholder = "";
            this.txtDoRoliczenia.TextAlign = HorizontalAlignment.Right;
            // 
            // Label5
            // 
            this.Label5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.Label5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Label5.Location = new Point(458, 303);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(155, 23);
            this.Label5.TabIndex = 37;
            this.Label5.Text = "Do rozlicznie pozostało";
            this.Label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label6
            // 
            this.Label6.Location = new Point(378, 67);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(34, 23);
            this.Label6.TabIndex = 39;
            this.Label6.Text = "Opis";
            this.Label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtKwota
            // 
            this.txtKwota.BorderStyle = BorderStyle.Fixed3D;
            this.txtKwota.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.txtKwota.FontPlaceholder = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.txtKwota.Location = new Point(471, 8);
            this.txtKwota.Mask = null;
            this.txtKwota.MaxLength = 15;
            this.txtKwota.Mulitiline = false;
            this.txtKwota.Name = "txtKwota";
            this.txtKwota.ScrollBars = ScrollBars.None;
            this.txtKwota.SelectionLength = 0;
            this.txtKwota.SelectionStart = 0;
            this.txtKwota.Size = new Size(122, 20);
            this.txtKwota.TabIndex = 11;
            this.txtKwota.Placeholder = "";
            this.txtKwota.TextAlign = HorizontalAlignment.Right;
            this.txtKwota.KeyPress += this.txtKwota_KeyPress;
            this.txtKwota.KeyUp += this.txtKwota_KeyUp;
            this.txtKwota.Leave += this.txtKwota_Leave;
            // 
            // Label7
            // 
            this.Label7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.Label7.Location = new Point(391, 6);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(74, 23);
            this.Label7.TabIndex = 40;
            this.Label7.Text = "Kwota";
            this.Label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbRozliczona
            // 
            this.cbRozliczona.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cbRozliczona.AutoSize = true;
            this.cbRozliczona.Location = new Point(138, 306);
            this.cbRozliczona.Name = "cbRozliczona";
            this.cbRozliczona.Size = new Size(118, 17);
            this.cbRozliczona.TabIndex = 14;
            this.cbRozliczona.Text = "płatność rozliczona";
            this.cbRozliczona.UseVisualStyleBackColor = true;
            this.cbRozliczona.CheckedChanged += this.cbRozliczona_CheckedChanged;
            // 
            // Tabelka
            // 
            this.Tabelka.AllowUserToAddRows = false;
            this.Tabelka.AllowUserToDeleteRows = false;
            this.Tabelka.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Tabelka.BackgroundColor = SystemColors.Control;
            this.Tabelka.BorderStyle = BorderStyle.None;
            this.Tabelka.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.Tabelka.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.Tabelka.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Tabelka.Columns.AddRange(new DataGridViewColumn[] {
            this.D_id,
            this.id2,
            this.poz_termin,
            this.poz_data,
            this.nazwa,
            this.poz_kwota,
            this.rozliczono,
            this.dok_id,
            this.koszt_id});
            this.Tabelka.Enabled = false;
            this.Tabelka.Location = new Point(6, 116);
            this.Tabelka.MultiSelect = false;
            this.Tabelka.Name = "Tabelka";
            this.Tabelka.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.Tabelka.RowHeadersVisible = false;
            this.Tabelka.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Tabelka.ShowCellErrors = false;
            this.Tabelka.ShowCellToolTips = false;
            this.Tabelka.ShowEditingIcon = false;
            this.Tabelka.ShowRowErrors = false;
            this.Tabelka.Size = new Size(711, 184);
            this.Tabelka.StandardTab = true;
            this.Tabelka.TabIndex = 13;
            this.Tabelka.TabStop = false;
            this.Tabelka.CellClick += this.Tabelka_CellClick;
            this.Tabelka.CellContentClick += this.Tabelka_CellContentClick;
            this.Tabelka.CellEndEdit += this.Tabelka_CellEndEdit;
            this.Tabelka.CellMouseDown += this.Tabelka_CellMouseDown;
            this.Tabelka.CellParsing += this.Tabelka_CellParsing;
            this.Tabelka.DataError += this.Tabelka_DataError;
            this.Tabelka.EditingControlShowing += this.Tabelka_EditingControlShowing;
            // 
            // D_id
            // 
            this.D_id.DataPropertyName = "id";
            this.D_id.HeaderText = "id";
            this.D_id.Name = "D_id";
            this.D_id.Visible = false;
            // 
            // id2
            // 
            this.id2.DataPropertyName = "id2";
            this.id2.HeaderText = "";
            this.id2.Name = "id2";
            this.id2.ReadOnly = true;
            this.id2.Resizable = DataGridViewTriState.False;
            this.id2.Width = 30;
            // 
            // poz_termin
            // 
            this.poz_termin.DataPropertyName = "poz_termin";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.poz_termin.DefaultCellStyle = dataGridViewCellStyle2;
            this.poz_termin.HeaderText = "Termin";
            this.poz_termin.Name = "poz_termin";
            this.poz_termin.ReadOnly = true;
            this.poz_termin.Width = 80;
            // 
            // poz_data
            // 
            this.poz_data.DataPropertyName = "poz_data";
            this.poz_data.HeaderText = "Data wystawienia";
            this.poz_data.Name = "poz_data";
            this.poz_data.ReadOnly = true;
            // 
            // nazwa
            // 
            this.nazwa.DataPropertyName = "nazwa";
            this.nazwa.HeaderText = "Dokument";
            this.nazwa.Name = "nazwa";
            this.nazwa.ReadOnly = true;
            this.nazwa.Width = 200;
            // 
            // poz_kwota
            // 
            this.poz_kwota.DataPropertyName = "poz_kwota";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.poz_kwota.DefaultCellStyle = dataGridViewCellStyle3;
            this.poz_kwota.HeaderText = "Do rozliczenia";
            this.poz_kwota.Name = "poz_kwota";
            this.poz_kwota.ReadOnly = true;
            this.poz_kwota.Resizable = DataGridViewTriState.True;
            // 
            // rozliczono
            // 
            this.rozliczono.DataPropertyName = "rozliczono";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = "0";
            this.rozliczono.DefaultCellStyle = dataGridViewCellStyle4;
            this.rozliczono.HeaderText = "Rozlicznie";
            this.rozliczono.Name = "rozliczono";
            // 
            // dok_id
            // 
            this.dok_id.DataPropertyName = "dok_id";
            this.dok_id.HeaderText = "dok_id";
            this.dok_id.Name = "dok_id";
            this.dok_id.Visible = false;
            // 
            // koszt_id
            // 
            this.koszt_id.DataPropertyName = "koszt_id";
            this.koszt_id.HeaderText = "koszt_id";
            this.koszt_id.Name = "koszt_id";
            this.koszt_id.Visible = false;
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = BorderStyle.Fixed3D;
            this.txtNr.Location = new Point(40, 7);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 10;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.ScrollBars = ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new Size(35, 20);
            this.txtNr.TabIndex = 0;
            this.txtNr.Placeholder = "";
            this.txtNr.TextAlign = HorizontalAlignment.Left;
            this.txtNr.Leave += this.txtNr_Leave;
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btNotatka.FlatStyle = FlatStyle.Flat;
            this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
            this.btNotatka.Location = new Point(533, 362);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new Size(19, 24);
            this.btNotatka.TabIndex = 41;
            this.btNotatka.Tag = "";
            this.toolTip1.SetToolTip(this.btNotatka, "Notatka");
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += this.btNotatka_Click;
            this.btNotatka.MouseDown += this.btNotatka_MouseDown;
            this.btNotatka.MouseUp += this.btNotatka_MouseUp;
            // 
            // fDokumentFinansowy
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(729, 398);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.Tabelka);
            this.Controls.Add(this.cbRozliczona);
            this.Controls.Add(this.txtKwota);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.txtDoRoliczenia);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.txtDataSp);
            this.Controls.Add(this.txtRozliczone);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.cbWystawiajacy);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lSprzedazy);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.Label1);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fDokumentFinansowy";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Dokument ";
            this.FormClosed += this.fDokumentFinansowy_FormClosed;
            this.Load += this.fDokumentFinansowy_Load;
            this.GroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.Tabelka)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Must be set before saving, because ZapiszKlik calls Odswiez on it with no null check.
        /// </summary>
        internal fListaFinanse Wywolanie
        {
            get
            {
                return this.mWywolanie;
            }
            set
            {
                this.mWywolanie = value;
            }
        }

        /// <summary>
        /// Must be set before Odpal. Numbering and Platnosci both build their queries from it, and
        /// WpiszDokument replaces it with the stored type.
        /// </summary>
        public int Typ
        {
            get
            {
                return this.mTyp;
            }

            set
            {
                this.mTyp = value;
            }
        }

        /// <summary>
        /// Holds the chosen partner's id. The list dialog, the prefix lookups and WpiszDokument set
        /// it, and 0 stands for no partner.
        /// </summary>
        public int idKontrahent
        {
            get
            {
                return this.midKontrahent;
            }

            set
            {
                this.midKontrahent = value;
            }
        }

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

        /// <summary>
        /// Set before Odpal. 0 starts a new document, and any other value opens that saved
        /// document.
        /// </summary>
        public int idDokument
        {
            get
            {
                return this.m_IdDokument;
            }

            set
            {
                this.m_IdDokument = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Loads a saved document into the form. Stored values for purchase documents (subTyp 1)
        /// are negated back to positive for display.
        /// </summary>
        protected virtual void WpiszDokument()
        {
            // Creates an empty table and binds it first, so the saved lines and the open items
            // added later by Platnosci share one grid.
            this.NoweDane();
            // CzyJest loads the record with this key into temp's fields, which are then copied
            // field by field into the form.
            var temp = new cFinanse();
            temp.CzyJest(this.m_IdDokument);
            this.txtNrDok.Text = temp.nazwa;
            // The number is kept separately because Zapisz stores mNumeracja, not txtNr, and txtNr
            // is disabled for saved documents.
            this.mNumeracja = temp.nr.ToString();
            this.txtNr.Text = temp.nr.ToString();
            this.idKontrahent = temp.idK;
            this.txtKod.Text = temp.kodK;
            this.mKodPoczt = temp.kodPoczt;
            this.mMiejscowosc = temp.miasto;
            this.mKraj = temp.kraj;
            this.mKraj_id = temp.krajId;
            this.mFirmaMiejscowosc = temp.miejsce;
            this.txtNazwa.Text = temp.nazwaK;
            this.txtRozliczone.Text = Convert.ToDecimal(temp.subTyp == 1 ? -temp.rozliczono : temp.rozliczono).ToString();
            this.txtDoRoliczenia.Text = Convert.ToDecimal(temp.subTyp == 1 ? -temp.doRozliczenia : temp.doRozliczenia).ToString();
            this.txtNip.Text = temp.nip;
            this.mNIp2 = temp.nipPrefixUE;
            this.mKrs = temp.krs;
            this.mPesel = temp.pesel;
            this.mNrDowodu = temp.nrDowodu;
            this.mRegon = temp.regon;
            this.mUlica = temp.ulica;
            this.mNrDomu = temp.nrDomu;
            this.mNrLokalu = temp.nrLokalu;
            this.mNotatka = temp.notatka;

            // The icon shows whether the loaded note is empty.
            if (this.mNotatka != "")
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka");

            // For example, a stored -250 with subTyp 1 shows as "250.00". The settled and
            // remaining totals above use the default decimal format instead.
            this.txtKwota.Text = Convert.ToDecimal(temp.subTyp == 1 ? -temp.kwota : temp.kwota).ToString("0.00");
            this.cbRozliczona.Checked = temp.rozlicz;
            this.txtOpis.Text = temp.opis;
            try
            {
                // A date that fails to parse leaves the picker at its current value.
                this.txtDataSp.Text = temp.data.ToShortDateString();
            }
            catch
            {
            }

            // The stored type replaces whatever the caller set, so Platnosci, which runs after
            // this, queries the right register.
            this.Typ = temp.typ;
            this.cbWystawiajacy.Text = temp.wystawil;
            // Lines are read for this document key, and the loop ends when czyPoczatek reports
            // true.
            var pozycje = new cFinansePoz();
            pozycje.poz_f_id = this.m_IdDokument;
            pozycje.CzyJest();
            while (!pozycje.czyPoczatek())
            {
                var w = this.tTabela.NewRow();
                // Saved lines are shown already ticked, with their stored settlement.
                w["id2"] = true;
                w["poz_termin"] = pozycje.termin;
                w["poz_data"] = pozycje.data;
                w["nazwa"] = pozycje.nazwa;
                // The same sign rule as the header: register-1 lines are negated back to positive
                // for display.
                w["poz_kwota"] = temp.subTyp == 1 ? -pozycje.kwota : pozycje.kwota;
                w["rozliczono"] = temp.subTyp == 1 ? -pozycje.rozliczono : pozycje.rozliczono;
                // Both "id" and "dok_id" take the line's dok_id, while koszt_id keeps its own
                // value. Saving uses only dok_id and koszt_id.
                w["id"] = pozycje.dok_id;
                w["dok_id"] = pozycje.dok_id;
                w["koszt_id"] = pozycje.koszt_id;
                this.tTabela.Rows.Add(w);
                pozycje.nastepnyRekord();
            }

            this.txtKwota.Focus();
            // The grid accepts edits only while the amount is not zero, which is the same rule
            // Przelicz applies.
            if (Convert.ToDecimal(this.txtKwota.Text) != 0)
                this.Tabelka.Enabled = true;
            else
                this.Tabelka.Enabled = false;
        }
        protected void fDokumentFinansowy_Load(object sender, EventArgs e)
        {
            // The saved position is restored first. The minimum-size check then corrects a window
            // that was stored too small.
            var formManager = new ZaldeVel.Class.ObslugaFormy(this, fDokumentFinansowy.nazwaFormy);
            formManager.OdczytaniePozycji();
            this.UstawMinimalnyRozmiarOkna();

            // The three boxes start at "0" because later handlers convert their text to decimal.
            this.txtKwota.Text = "0";
            this.txtDoRoliczenia.Text = "0";
            this.txtRozliczone.Text = "0";
            var f = new cFirma();
            // The company record holds the issuer names as one comma-separated string.
            var str = f.osoba;
            try
            {
                // Example: names "X,Y,Z" with current user "Y" give the list Y, X, Z.
                var list = new ArrayList();
                // The current user comes first. The comma-separated people from the company record
                // follow, minus a repeat of that user, and the last item is added after the loop.
                if (mDanePodstawowe.pUzytkownik != "" & mDanePodstawowe.pUzytkownik != null)
                    list.Add(new ListValues(mDanePodstawowe.pUzytkownik, "0"));
                while (str.IndexOf(",") > -1)
                {
                    int pos = str.IndexOf(",");
                    if (mDanePodstawowe.pUzytkownik != str.Substring(0, pos))
                        list.Add(new ListValues(str.Substring(0, pos), "0"));
                    str = str.Substring(pos + 1);
                }
                
                list.Add(new ListValues(str, "0"));
                // Every entry's value is "0", so only the displayed name matters, and save paths
                // read cbWystawiajacy.Text.
                this.cbWystawiajacy.DataSource = (object)list;
                this.cbWystawiajacy.DisplayMember = "LongName";
                this.cbWystawiajacy.ValueMember = "ShortName";
            }
            catch
            {
            }

            // Column widths are fixed in pixels, so they are scaled to match DPI.
            float factor = mDanePodstawowe.CalculateScaleFactor(this);
            // At 1.0 the widths are left alone. At 1.5, the 200-pixel document column becomes 300.
            if (factor != 1.0f)
            {
                for (int i = 0; i < Tabelka.Columns.Count; i++)
                    Tabelka.Columns[i].Width = (int)(Tabelka.Columns[i].Width * factor);
            }
        }

        /// <summary>
        /// Makes sure a window restored with a tiny saved size still opens at a usable size, scaled
        /// for DPI.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // Example: with factor 1.5, a width of 300 or less becomes 1029, and a height of 75 or
            // less becomes 684.
            float factor = mDanePodstawowe.CalculateScaleFactor(this);

            if (this.Width <= (int)(200 * factor))
                this.Width = (int)(686 * factor);

            if (this.Height <= (int)(50 * factor))
                this.Height = (int)(456 * factor);
        }
        /// <summary>
        /// Recomputes the settled and remaining totals from the grid. typ selects how "settled" is
        /// updated: 1 clears it, 2 only sets it on an exact match, 0 sets or clears it to match,
        /// and any other value (3, from the checkbox) leaves it alone. When it is ticked, the whole
        /// amount counts as settled and the remainder shows 0.
        /// </summary>
        protected virtual void Przelicz(int typ)
        {
            // An empty amount counts as 0, which also disables the grid at the end of this method.
            decimal kwotaDokumentu;
            if (string.IsNullOrEmpty(this.txtKwota.Text))
                kwotaDokumentu = 0M;
            else
                kwotaDokumentu = Convert.ToDecimal(this.txtKwota.Text);

            // The sum is read from the grid cells, so it includes every row with a value, ticked
            // or not.
            decimal sumaRozliczen = 0;
            for (int index = 0; index <= this.Tabelka.RowCount - 1; ++index)
            {
                try
                {
                    // Blank or non-numeric cells are skipped, so a half-edited cell does not stop
                    // the totals from updating.
                    sumaRozliczen += Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value);
                }
                catch
                {
                }
            }

            // Rounding to two places lets the exact comparison with the amount succeed despite
            // extra decimal places, e.g. a sum of 99.999 becomes 100.00.
            decimal sumaRozliczenZaokraglona = Convert.ToDecimal(sumaRozliczen.ToString("0.00"));
            // Setting Checked raises CheckedChanged when the value changes, which calls
            // Przelicz(3). Mode 3 does not touch the checkbox, so the nested call only refreshes
            // the totals and goes no deeper.
            if (typ == 1)
            {
                this.cbRozliczona.Checked = false;
            }
            else if (typ == 2)
            {
                if (kwotaDokumentu == sumaRozliczenZaokraglona)
                    this.cbRozliczona.Checked = true;
            }
            else if (typ == 0)
            {
                // Example: amount 500 with rows 200 and 300 ticks the box and shows 500.00 settled
                // and 0.00 remaining.
                if (kwotaDokumentu == sumaRozliczenZaokraglona)
                {
                    this.cbRozliczona.Checked = true;
                }
                else
                    this.cbRozliczona.Checked = false;
            }
            if (this.cbRozliczona.Checked)
            {
                this.txtRozliczone.Text = kwotaDokumentu.ToString("0.00");
                this.txtDoRoliczenia.Text = 0.ToString("0.00");
            }
            else
            {
                // Example: amount 500 with rows summing to 350 shows 350.00 settled and 150.00
                // remaining. If the rows sum to 600, the remainder is -100.00, which ZapiszKlik
                // refuses to save.
                this.txtRozliczone.Text = sumaRozliczenZaokraglona.ToString("0.00");
                this.txtDoRoliczenia.Text = (kwotaDokumentu - sumaRozliczenZaokraglona).ToString("0.00");
            }

            if (kwotaDokumentu != 0M)
                this.Tabelka.Enabled = true;
            else
                this.Tabelka.Enabled = false;
        }

        /// <summary>
        /// Entry point after the caller sets idDokument. A new document (id 0) asks for a partner,
        /// lists open items and gets a number. An existing one is loaded with its partner fields
        /// locked.
        /// </summary>
        public void Odpal()
        {
            // Resetting the flag here is why ZPRO must come after Odpal.
            this.m_Faktura = 0;
            if (this.m_IdDokument == 0)
            {
                // The date is set before numbering because NowyNumerDokumemtu numbers by date.
                this.txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                // A new document gets its empty table before the partner dialog opens, so
                // Platnosci has a table to fill.
                this.NoweDane();
                try
                {
                    // Lista may be unset or already disposed; the catch opens a fresh list in
                    // either case.
                    if (this.Lista.IsDisposed)
                        this.Lista = new fListKontrahentow();
                    this.Lista.Uzyj = true;
                    this.Lista.ShowDialog((IWin32Window)this);
                    this.txtKwota.Focus();
                }
                catch
                {
                    this.Lista = new fListKontrahentow { Uzyj = true };
                    this.Lista.ShowDialog((IWin32Window)this);
                }

                // If the dialog ends with id 0, the partner fields stay empty, and Platnosci later
                // queries for partner 0.
                this.idKontrahent = this.Lista.mId_;
                if (this.idKontrahent != 0)
                {
                    this.Przepisz();
                    this.txtKwota.Focus();
                }

                try
                {
                    // Index 0 is the logged-in user when Load added one. A failure, such as an
                    // empty list, leaves the combo as it is.
                    this.cbWystawiajacy.SelectedIndex = 0;
                }
                catch
                {
                }

                // Numbering needs Typ and the date set before this call.
                this.NowyNumerDokumemtu(Convert.ToDateTime(this.txtDataSp.Text), 0);
                // Only new documents allow the sequence number to be edited. txtNr_Leave then
                // checks it for duplicates.
                this.txtNr.Enabled = true;
            }
            else
            {
                this.txtNr.Enabled = false;
                this.WpiszDokument();
            }

            // The list button appears only for new documents. Saved documents keep their partner,
            // and the three lookup boxes are disabled.
            if (this.m_IdDokument == 0)
                this.btLista.Visible = true;
            else
            {
                this.txtNazwa.Enabled = false;
                this.txtNip.Enabled = false;
                this.txtKod.Enabled = false;
            }

            // This runs for both paths. For a saved document, the partner's open items are
            // appended below the loaded lines.
            this.Platnosci();
        }
        /// <summary>
        /// Adds the partner's unpaid documents as selectable rows. A sales register (0) takes
        /// positive sales documents plus negative purchase ones; a purchase register (1) takes the
        /// reverse set.
        /// </summary>
        private void Platnosci()
        {

            // Any rejestr other than 0 or 1 matches neither block below, and no open items are
            // added.
            cTypDok typDok = new cTypDok(this.Typ);

            if (typDok.rejestr == 0)
            {
                // MySql uses if() and the other engine uses IIF with a bracketed column. Margin
                // documents (marza=1) compare brutto_cal instead of brutto.
                var sql = "";
                if (mDanePodstawowe.MySql == 1)
                    sql = "select id,termin,wyst,nrdokdos,nazwa,if(marza=1,brutto_cal,brutto) as bruttocal,zaplacono ,otrz from dok where " +
                          "   idkontr=" + this.idKontrahent + " and  brutto<>0 and zaplacony=0 and " +
                          "((if(marza=1,brutto_cal,brutto)>0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ")) or (brutto<0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + ")) )";
                else
                    sql = "select id,termin,wyst,nrdokdos,nazwa,IIF([marza]=1,brutto_cal,brutto) as bruttocal,zaplacono ,otrz from dok where " +
                          "   idkontr=" + this.idKontrahent + " and  brutto<>0 and zaplacony=0 and " +
                          "((IIF([marza]=1,brutto_cal,brutto) >0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + " )) or (brutto<0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + " )) )";



                // The query runs when the object is created, and rows are then read one at a time
                // until czyKoniec.
                var zestawRekordow = new ZestawRekordowService(sql);

                DataRow w = null;
                while (!zestawRekordow.czyKoniec())
                {
                    w = this.tTabela.NewRow();
                    // The document id goes into "id", and "dok_id" or "koszt_id" below, depending
                    // on the receipt date.
                    w["id"] = zestawRekordow.wartoscCalkowita("id");
                    // Open items start unticked with nothing settled, so a save keeps them only
                    // after the user ticks or fills them.
                    w["id2"] = false;
                    w["poz_termin"] = zestawRekordow.wartoscData("termin");
                    w["poz_data"] = zestawRekordow.wartoscData("wyst");
                    // Example: nrdokdos "A" and nazwa "B" give "A (B)". An empty nrdokdos leaves
                    // just "B".
                    w["nazwa"] = string.IsNullOrEmpty(zestawRekordow.wartoscTekstowa("nrdokdos")) ? zestawRekordow.wartoscTekstowa("nazwa") : zestawRekordow.wartoscTekstowa("nrdokdos") + " (" + zestawRekordow.wartoscTekstowa("nazwa") + ")";
                    // Shows the unpaid remainder as a positive number regardless of sign. Example:
                    // gross -300 with -100 paid gives 200.
                    w["poz_kwota"] = Math.Abs(zestawRekordow.wartoscDziesietna("bruttocal") - zestawRekordow.wartoscDziesietna("zaplacono"));
                    w["rozliczono"] = 0;
                    // A document with no valid receipt date (empty, or before 1980) is settled
                    // against the partner; otherwise it is settled against a cost.
                    if (string.IsNullOrEmpty(zestawRekordow.wartoscTekstowa("otrz")) || (zestawRekordow.wartoscData("otrz") < Convert.ToDateTime("1980-01-01")))
                    {
                        // rozliczenie z kontrahentem
                        w["dok_id"] = zestawRekordow.wartoscCalkowita("id");
                        w["koszt_id"] = 0;
                    }
                    else
                    {
                        // rozliczenie z kosztem
                        w["dok_id"] = 0;
                        w["koszt_id"] = zestawRekordow.wartoscCalkowita("id");
                    }
                    this.tTabela.Rows.Add(w);
                    zestawRekordow.nastepnyRekord();
                }   
            }
            // dokumenty zakupowe
            if (typDok.rejestr == 1)
            {
                // The purchase register mirrors the sales query: positive purchase documents plus
                // negative sales corrections.
                string sql = "";
                if (mDanePodstawowe.MySql == 1)
                    sql = "select id,termin,wyst,nrdokdos,nazwa,if(marza=1,brutto_cal,brutto) as bruttocal,zaplacono,otrz from dok where " +
                          "idkontr=" + this.idKontrahent + " and  brutto<>0 and zaplacony=0 and " +
                          "((brutto>0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + ")) or (if(marza=1,brutto_cal,brutto)<0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseTylkoKorekty + ")))";
                else
                    sql = "select id,termin,wyst,nrdokdos,nazwa,IIF([marza]=1,brutto_cal,brutto) as bruttocal,zaplacono,otrz from dok where " +
                          "idkontr=" + this.idKontrahent + " and  brutto<>0 and zaplacony=0 and " +
                          "((brutto>0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + " )) or ( IIF([marza]=1,brutto_cal,brutto)<0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseTylkoKorekty + ") ) )";

                var zestawRekordow = new ZestawRekordowService(sql);

                DataRow w = null;
                while (!zestawRekordow.czyKoniec())
                {
                    w = this.tTabela.NewRow();
                    w["id"] = zestawRekordow.wartoscCalkowita("id");
                    w["id2"] = false;
                    w["poz_termin"] = zestawRekordow.wartoscData("termin");
                    w["poz_data"] = zestawRekordow.wartoscData("wyst");
                    w["nazwa"] = string.IsNullOrEmpty(zestawRekordow.wartoscTekstowa("nrdokdos")) ? zestawRekordow.wartoscTekstowa("nazwa") : zestawRekordow.wartoscTekstowa("nrdokdos") + " (" + zestawRekordow.wartoscTekstowa("nazwa") + ")"; 
                    // The same unsigned remainder as in the sales branch.
                    w["poz_kwota"] = Math.Abs(zestawRekordow.wartoscDziesietna("bruttocal") - zestawRekordow.wartoscDziesietna("zaplacono"));
                    w["rozliczono"] = 0;
                    // Here only an empty receipt date counts; there is no 1980 cutoff.
                    if (string.IsNullOrEmpty(zestawRekordow.wartoscTekstowa("otrz")))
                    {
                        // rozliczenie z kontrahentem
                        w["dok_id"] = zestawRekordow.wartoscCalkowita("id");
                        w["koszt_id"] = 0;
                    }
                    else
                    {
                        // rozliczenie z kosztem
                        w["dok_id"] = 0;
                        w["koszt_id"] = zestawRekordow.wartoscCalkowita("id");
                    }

                    this.tTabela.Rows.Add(w);
                    zestawRekordow.nastepnyRekord();
                }   
            }
        }

        /// <summary>
        /// Closes without saving and marks the form as not saved for the caller.
        /// </summary>
        protected void btAnuluj_Click(object sender, EventArgs e)
        {
            // Cancel reports not saved, so the caller can tell the form closed without a save.
            this.Zapisane = false;
            this.Close();
        }

        /// <summary>
        /// Replaces the bound table. The column names must match the grid's DataPropertyName values
        /// and the cell names used throughout.
        /// </summary>
        protected void NoweDane()
        {
            // A new table drops every earlier row. Callers that only need to swap partners use
            // tTabela.Clear instead.
            this.tTabela = new DataTable("Customers");
            DataColumn kolumnaId =
                new DataColumn("id", Type.GetType("System.Int32"));
            // With no type given, the tick column holds text. The true and false values become
            // "True" and "False", which Convert.ToBoolean reads back.
            DataColumn kolumnaZaznaczenie =
                new DataColumn("id2");
            DataColumn kolumnaTermin =
                new DataColumn("poz_termin", Type.GetType("System.DateTime"));
            DataColumn kolumnaData =
                new DataColumn("poz_data", Type.GetType("System.DateTime"));
            DataColumn kolumnaNazwa =
                new DataColumn("nazwa");
            DataColumn kolumnaKwota =
                new DataColumn("poz_kwota", Type.GetType("System.Decimal"));
            DataColumn kolumnaRozliczono =
                new DataColumn("rozliczono", Type.GetType("System.Decimal"));
            DataColumn kolumnaDokId =
                new DataColumn("dok_id", Type.GetType("System.Int32"));
            DataColumn kolumnaKosztId =
                new DataColumn("koszt_id", Type.GetType("System.Int32"));
            

            this.tTabela.Columns.Add(kolumnaId);
            this.tTabela.Columns.Add(kolumnaZaznaczenie);
            this.tTabela.Columns.Add(kolumnaTermin);
            this.tTabela.Columns.Add(kolumnaData);
            this.tTabela.Columns.Add(kolumnaNazwa);
            this.tTabela.Columns.Add(kolumnaKwota);
            this.tTabela.Columns.Add(kolumnaRozliczono);
            this.tTabela.Columns.Add(kolumnaDokId);
            this.tTabela.Columns.Add(kolumnaKosztId);
            // Binding replaces the grid's data source, and rows added to tTabela afterwards appear
            // in the grid.
            this.Tabelka.DataSource = tTabela;
            
        }

        protected void txtDataSp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '-', '.', Backspace and three control characters get through. Enter
            // moves focus to the amount, and every other key is swallowed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b') && ((e.KeyChar != '\x0016' && e.KeyChar != '\x0001') && e.KeyChar != '\x0018'))
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    this.txtKwota.Focus();
                }
                else
                    e.Handled = true;
            }
        }

        protected void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the date box instead of being typed.
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
            this.txtDataSp.Focus();
        }

        protected void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the date box instead of being typed.
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
            this.txtDataSp.Focus();
        }

        protected void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same character filter as the date box, so NIP entry accepts digits and
            // separators only.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == '-' || e.KeyChar == '.' || e.KeyChar == '\b') || (e.KeyChar == '\x0016' || e.KeyChar == '\x0001' || e.KeyChar == '\x0018'))
                return;
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtDataSp.Focus();
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// The box is multiline, so taking Enter here means Enter moves focus to the issuer list
        /// and cannot start a new line.
        /// </summary>
        protected void txtOpis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
            this.cbWystawiajacy.Focus();
        }

        protected void btLista_Click(object sender, EventArgs e)
        {
            try
            {
                // If Lista was never created, this line throws, and the catch opens a fresh list.
                // A live list is refreshed with NoweDane before it is shown again.
                if (this.Lista.IsDisposed)
                    this.Lista = new fListKontrahentow();
                else
                    this.Lista.NoweDane();
                this.Lista.Uzyj = true;
                this.Lista.ShowDialog((IWin32Window)this);
                this.Lista.Focus();
            }
            catch
            {
                this.Lista = new fListKontrahentow { Uzyj = true };
                this.Lista.ShowDialog((IWin32Window)this);
            }

            // Whatever the dialog returns, 0 included, becomes the partner, and the open items are
            // reloaded for it.
            this.idKontrahent = this.Lista.mId_;
            if (this.idKontrahent != 0)
                this.txtDataSp.Focus();
            // The old partner's open items are cleared before the new partner's are loaded, so
            // rows never mix two partners.
            this.tTabela.Clear();
            this.Platnosci();
            // Mode 0 rechecks the settled flag against the new, empty settlement sum.
            this.Przelicz(0);
        }

        /// <summary>
        /// Fills the visible partner boxes and the hidden detail fields from the partner record for
        /// idKontrahent. It does not set mFirmaMiejscowosc.
        /// </summary>
        protected void Przepisz()
        {
            var temp = new cKontrahent();
            temp.id = this.idKontrahent;
            temp.CzyJest();
            this.txtNip.Text = temp.nip;
            this.mNIp2 = temp.nipPrefixUE;
            this.mPesel = temp.pesel;
            this.mNrDowodu = temp.nrDowodu;
            this.mRegon = temp.regon;
            this.mKrs = temp.krs;
            this.txtKod.Text = temp.indeks;
            this.txtNazwa.Text = temp.nazwa;
            this.mMiejscowosc = temp.miejscowosc;
            this.mKraj = temp.kraj;
            this.mKraj_id = temp.kraj_id;
            this.mUlica = temp.ulica;
            this.mNrDomu = temp.nrDomu;
            this.mNrLokalu = temp.nrLokalu;
            this.mKodPoczt = temp.KodPocztowy;
        }
        protected virtual void ZapiszKlik()
        {
            try
            {
                // A negative remainder means the rows settle more than the document amount, so
                // saving stops with a warning.
                if (Convert.ToDecimal(this.txtDoRoliczenia.Text) >= 0M)
                {
                    // The type is read once to check below whether this is a cash receipt that
                    // needs printing.
                    cTypDok t = new cTypDok(this.Typ);
                    string komunikat = null;
                    
                    // komunikat is always empty here, so the warning branch below never runs.
                    komunikat = "";
                    if (string.IsNullOrEmpty(komunikat))
                    {
                        // With no partner, nothing is saved and the form stays open. The button is
                        // re-enabled at the end.
                        if (this.idKontrahent != 0)
                        {
                            // An existing document is rewritten in place. A new one, or one
                            // started by ZPRO (m_Faktura = 1), is inserted instead.
                            if (m_IdDokument != 0 && m_Faktura == 0)
                            {
                                this.Zapisz();
                            }
                            else
                            {
                                this.ZapiszNowy();
                                // drukowanie potwierdzenia wpłaty zaraz po przyjęciu
                                if (t.typ_Dok == 4) // kp
                                {
                                    // The preview gets the id that ZapiszNowy just stored in idD.
                                    // The window opens only when Podglad returns true.
                                    var f = new wFinanse(idD, "KP");
                                    f.MdiParent = mDanePodstawowe._MDI;
                                    if (f.Podglad())
                                    {
                                        f.Show();
                                    }
                                }
                            }
                            // The form is closed before the calling list refreshes. mWywolanie
                            // must be set by the caller; both lists that open this form set it.
                            this.Close();
                            this.mWywolanie.Odswiez();
                        }
                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciOstrzezenie(komunikat);
                    }
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie(
                        "Niepoprawne rozliczenie dokumentów. Nie może być wartości pozostało do rozliczenia mniejszej niż 0.");
                }
            }
            catch (Exception ex)
            {
                // Any exception from either save path ends up here. The form stays open with its
                // data, so the user can correct it and try again.
                cFunkcje.OknoWiadomosciBlad("Nie można zapisać dokumentu. " + ex.Message);
            }

            // The button was disabled in btZapisz_Click to stop double saves. It is enabled again
            // here on every path, including failures.
            this.btZapisz.Enabled = true;
        }

        /// <summary>
        /// Prepares the form as a cash-in (KP) receipt. m_Faktura = 1 makes the save insert a new
        /// record.
        /// </summary>
        public void ZPRO()
        {
            // The flag makes ZapiszKlik call ZapiszNowy even when m_IdDokument is set.
            this.m_Faktura = 1;
            cTypDok typ = new cTypDok("KP");
            this.Typ = typ.id;
            // Numbering uses the date already in txtDataSp, so Odpal or the date must be set
            // first.
            NowyNumerDokumemtu(Convert.ToDateTime(txtDataSp.Text));
        }

        protected void btZapisz_Click(object sender, EventArgs e)
        {

            // Disabled before saving so a second click cannot start a second insert. ZapiszKlik
            // re-enables it.
            this.btZapisz.Enabled = false;
            this.ZapiszKlik();
        }

        /// <summary>
        /// Inserts a new finance document and its settlement lines. Partner details come from the
        /// partner record, not from the form fields.
        /// </summary>
        public void ZapiszNowy()
        {
            cFinanse finanse = null;
            cFinansePoz pozycja = new cFinansePoz();
            finanse = new cFinanse();
            // txtNr must hold an integer, or this throws and ZapiszKlik reports the error.
            finanse.nr = Convert.ToInt32(this.txtNr.Text);
            finanse.nazwa = this.txtNrDok.Text;
            finanse.idK = this.idKontrahent;
            // The partner is reloaded here, so hidden details come from the current partner
            // record. Code, NIP and name still come from the form boxes.
            var kontrahent = new cKontrahent();
            kontrahent.id = this.idKontrahent;
            kontrahent.CzyJest();
            finanse.kodK = this.txtKod.Text;
            finanse.kodPoczt = kontrahent.KodPocztowy;
            finanse.miasto = kontrahent.miejscowosc;
            finanse.kraj = kontrahent.kraj;
            finanse.krajId = kontrahent.kraj_id;
            finanse.nip = this.txtNip.Text;
            finanse.pesel = kontrahent.pesel;
            finanse.nrDowodu = kontrahent.nrDowodu;
            finanse.regon = kontrahent.regon;
            finanse.ulica = kontrahent.ulica;
            finanse.nrDomu = kontrahent.nrDomu;
            finanse.nrLokalu = kontrahent.nrLokalu;
            finanse.nipPrefixUE = kontrahent.nipPrefixUE;
            finanse.krs = kontrahent.krs;
            finanse.nazwaK = this.txtNazwa.Text;
            finanse.notatka = this.mNotatka;
            var f = new cFirma();
            // The place of issue is the company's issue place when one is set, otherwise the
            // company's town.
            if (string.IsNullOrEmpty(f.wystawienie))
                finanse.miejsce = f.miejscowosc;
            else
                finanse.miejsce = f.wystawienie;
            cTypDok typDok = new cTypDok(this.Typ);
            // Register 0 keeps these values as entered. Register 1 overwrites them below with
            // negated values, so 250 is stored as -250.
            finanse.kwota = Convert.ToDecimal(this.txtKwota.Text);
            finanse.rozliczono = Convert.ToDecimal(this.txtRozliczone.Text);
            finanse.doRozliczenia = Convert.ToDecimal(this.txtDoRoliczenia.Text);
            finanse.rozlicz = this.cbRozliczona.Checked;
            // Purchase-register documents (rejestr 1) are stored with negative amounts, while the
            // form always shows them as positive.
            if (typDok.rejestr == 1)
            {
                finanse.kwota = 0M - Convert.ToDecimal(this.txtKwota.Text);
                finanse.rozliczono = 0M - Convert.ToDecimal(this.txtRozliczone.Text);
                finanse.doRozliczenia = 0M - Convert.ToDecimal(this.txtDoRoliczenia.Text);
            }

            finanse.opis = this.txtOpis.Text;
            finanse.data = Convert.ToDateTime(this.txtDataSp.Text);
            finanse.typ = this.Typ;
            // subTyp stores the register, and WpiszDokument checks it for 1 to flip signs back.
            finanse.subTyp = typDok.rejestr;
            finanse.wystawil = this.cbWystawiajacy.Text;
            finanse.Dodaj();
            // The record is reloaded by the inserted id to get its key. idD stays 0 if the insert
            // gave none, and then no lines are written.
            finanse.CzyJest(finanse.id_insert);
            this.idD = finanse.id;
            if (this.idD != 0)
            {
                decimal num;

                // Rows of tTabela and Tabelka are matched by index, so the grid must show the
                // table's rows in the same order.
                for (int index = 0; index <= this.tTabela.Rows.Count - 1; ++index)
                {
                    try
                    {
                        // Only ticked rows with a positive settlement become lines. Rows with zero
                        // are dropped even when ticked.
                        if (Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value) > 0
                            && Convert.ToBoolean(this.Tabelka.Rows[index].Cells["id2"].Value))
                        {
                            // Interest is reset for each row, so a row paid on time does not carry
                            // the previous row's interest.
                            num = 0M;
                            // One line object is reused for all rows. Each Dodaj call writes the
                            // values set just before it.
                            pozycja.poz_f_id = this.idD;
                            pozycja.dok_id = Convert.ToInt32(this.Tabelka.Rows[index].Cells["dok_id"].Value);
                            pozycja.koszt_id = Convert.ToInt32(this.Tabelka.Rows[index].Cells["koszt_id"].Value);
                            // A row whose name, dates or ids fail to convert throws here. The
                            // catch below skips that row and the other rows are still saved.
                            pozycja.nazwa = this.Tabelka.Rows[index].Cells["nazwa"].Value.ToString();
                            pozycja.termin = Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_termin"].Value);
                            pozycja.data = Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_data"].Value);
                            if (typDok.rejestr == 1)
                            {
                                pozycja.kwota = -Convert.ToDecimal(this.Tabelka.Rows[index].Cells["poz_kwota"].Value);
                                pozycja.rozliczono =
                                    -Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value);
                            }
                            else
                            {
                                pozycja.kwota = Convert.ToDecimal(this.Tabelka.Rows[index].Cells["poz_kwota"].Value);
                                pozycja.rozliczono =
                                    Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value);
                            }

                            // Interest is computed only when the payment date is after the due
                            // date by at least one whole day once rounded. A payment on or before
                            // the due date gets 0.
                            if (Convert.ToInt32((Convert.ToDateTime(this.txtDataSp.Text) -
                                                  Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_termin"]
                                                      .Value)).TotalDays) > 0)
                            {
                                // Interest is based on the settled part of the row, not its full
                                // open amount.
                                num=cOdsetkiUstawowe.ObliczOdsetki(
                                        Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value),
                                        Convert.ToDateTime(this.txtDataSp.Text),
                                        Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_termin"].Value));
                            }

                            // For example, paid on the due date or earlier gives 0. Paid five days
                            // after gives whatever ObliczOdsetki returns for the settled amount
                            // over those days.
                            pozycja.suma_odsetek = num;
                            pozycja.Dodaj();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites an existing document. Partner details come from the fields loaded in
        /// WpiszDokument, and the number comes from mNumeracja rather than txtNr.
        /// </summary>
        public void Zapisz()
        {
            // The type is read again to choose the register sign and subTyp.
            cTypDok t = new cTypDok(this.Typ);
            var f = new cFirma();
            cFinanse finanse = new cFinanse();
            // The key of the record being rewritten. Zapisz and the line deletion below both use
            // it.
            finanse.id = this.m_IdDokument;
            // The number comes from mNumeracja, which WpiszDokument set or KolejnyNumerDokumentu
            // replaced.
            finanse.nr = Convert.ToInt32(this.mNumeracja);
            finanse.nazwa = this.txtNrDok.Text;
            finanse.idK = this.idKontrahent;
            finanse.kodK = this.txtKod.Text;
            finanse.kodPoczt = this.mKodPoczt;
            finanse.miasto = this.mMiejscowosc;
            finanse.kraj = this.mKraj;
            finanse.krajId = this.mKraj_id;
            finanse.nip = this.txtNip.Text;
            finanse.pesel = this.mPesel;
            finanse.nrDowodu = this.mNrDowodu;
            finanse.regon = this.mRegon;
            finanse.ulica = this.mUlica;
            finanse.nrDomu = this.mNrDomu;
            finanse.nrLokalu = this.mNrLokalu;
            finanse.nipPrefixUE = this.mNIp2;
            finanse.krs = this.mKrs;
            finanse.nazwaK = this.txtNazwa.Text;
            // Keeps the place of issue loaded with the document instead of recomputing it from the
            // company record.
            finanse.miejsce = this.mFirmaMiejscowosc;
            finanse.kwota = Convert.ToDecimal(this.txtKwota.Text);
            finanse.rozliczono = Convert.ToDecimal(this.txtRozliczone.Text);
            finanse.doRozliczenia = Convert.ToDecimal(this.txtDoRoliczenia.Text);
            finanse.rozlicz = this.cbRozliczona.Checked;
            finanse.notatka = this.mNotatka;
            finanse.opis = this.txtOpis.Text;
            finanse.data = Convert.ToDateTime(this.txtDataSp.Text);
            finanse.typ = this.Typ;
            finanse.subTyp = t.rejestr;
            finanse.wystawil = this.cbWystawiajacy.Text;
            if (t.rejestr == 1)
            {
                finanse.kwota = 0M - Convert.ToDecimal(this.txtKwota.Text);
                finanse.rozliczono = 0M - Convert.ToDecimal(this.txtRozliczone.Text);
                finanse.doRozliczenia = 0M - Convert.ToDecimal(this.txtDoRoliczenia.Text);
            }

            // The header is rewritten before the lines are deleted and rebuilt, so a failure
            // part-way through the loop leaves the new header with only some lines.
            finanse.Zapisz(this.m_IdDokument);
            // All old lines are deleted and then rebuilt from the grid, so a row left out here is
            // lost for good.
            cFinansePoz.Usun(this.m_IdDokument);
            // The interest total is reset for each row below.
            decimal num = 0M;
            for (int index = 0; index <= this.tTabela.Rows.Count - 1; ++index)
            {
                try
                {
                    if (Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value) > 0
                        && Convert.ToBoolean(this.Tabelka.Rows[index].Cells["id2"].Value))
                    {
                        num = 0M;
                        // Unlike ZapiszNowy, this loop creates a new line object for each row.
                        cFinansePoz pozycja = new cFinansePoz();
                        // Lines are attached to the existing key, not to a new insert id.
                        pozycja.poz_f_id = this.m_IdDokument;
                        pozycja.dok_id = Convert.ToInt32(this.Tabelka.Rows[index].Cells["dok_id"].Value);
                        pozycja.koszt_id = Convert.ToInt32(this.Tabelka.Rows[index].Cells["koszt_id"].Value);
                        pozycja.nazwa = this.Tabelka.Rows[index].Cells["nazwa"].Value.ToString();
                        pozycja.termin = Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_termin"].Value);
                        pozycja.data = Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_data"].Value);
                        if (t.rejestr == 1)
                        {
                            pozycja.kwota = -Convert.ToDecimal(this.Tabelka.Rows[index].Cells["poz_kwota"].Value);
                            pozycja.rozliczono = -Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value);
                        }
                        else
                        {
                            pozycja.kwota = Convert.ToDecimal(this.Tabelka.Rows[index].Cells["poz_kwota"].Value);
                            pozycja.rozliczono = Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value);
                        }

                        // The same one-whole-day lateness test as in ZapiszNowy.
                        if (Convert.ToInt32((Convert.ToDateTime(this.txtDataSp.Text) -
                                             Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_termin"]
                                                 .Value)).TotalDays) > 0)
                        {
                            num = cOdsetkiUstawowe.ObliczOdsetki(
                                    Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value),
                                    Convert.ToDateTime(this.txtDataSp.Text),
                                    Convert.ToDateTime(this.Tabelka.Rows[index].Cells["poz_termin"].Value));
                        }

                        pozycja.suma_odsetek = num;
                        pozycja.Dodaj();
                    }
                }
                catch
                {
                }
            }
        }
  
        /// <summary>
        /// Incremental lookup runs only on new documents, and never on Backspace, so deleting text
        /// does not pull the completion back in.
        /// </summary>
        protected void txtNip_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || this.m_IdDokument != 0)
                return;
            this.ZnajdzKontrahenta(0);
            // Each keystroke reloads the open items for whichever partner the lookup settled on,
            // or for partner 0 when nothing matched.
            this.tTabela.Clear();
            this.Platnosci();
            this.Przelicz(0);
        }

        protected void txtNazwa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || this.m_IdDokument != 0)
                return;
            // Lookup mode 2 searches by name.
            this.ZnajdzKontrahenta(2);
            this.tTabela.Clear();
            this.Platnosci();
            this.Przelicz(0);
        }

        protected void txtKod_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || this.m_IdDokument != 0)
                return;
            // Lookup mode 1 searches by code.
            this.ZnajdzKontrahenta(1);
            this.tTabela.Clear();
            this.Platnosci();
            this.Przelicz(0);
        }

        /// <summary>
        /// Completes the field from the first partner whose NIP (0), code (1) or name (2) starts
        /// with the typed text. The added part is selected so typing on overwrites it.
        /// </summary>
        protected void ZnajdzKontrahenta(int PoCzym)
        {
            string strSQL = (string)null;
            string str = (string)null;
            TextBoxPlaceholder textBoxPlaceholder = (TextBoxPlaceholder)null;
            switch (PoCzym)
            {
                case 0:
                    // The '*' wildcard belongs to the Access LIKE syntax.
                    strSQL = "select id,indeks,nazwa,nip from klienci where nip like'" + cFunkcje.KonwersjaDoSql(this.txtNip.Text) + "*' order by nip; ";
                    str = this.txtNip.Text;
                    textBoxPlaceholder = this.txtNip;
                    break;
                case 1:
                    strSQL = "select id,indeks,nazwa,nip from klienci  WHERE indeks like '" + cFunkcje.KonwersjaDoSql(this.txtKod.Text) + "*' order by indeks;";
                    str = this.txtKod.Text;
                    textBoxPlaceholder = this.txtKod;
                    break;
                case 2:
                    strSQL = "select id,indeks,nazwa,nip from klienci where nazwa like '" + cFunkcje.KonwersjaDoSql(this.txtNazwa.Text) + "*' order by nazwa; ";
                    str = this.txtNazwa.Text;
                    textBoxPlaceholder = this.txtNazwa;
                    break;
            }

            var temp = new ZestawRekordowService(strSQL);
            temp.pierwszyRekord();
            // The typed length is captured before any box is overwritten. It marks where the
            // completion starts.
            int length = textBoxPlaceholder.Text.Length;
            if (!temp.czyKoniec())
            {
                string searchValue;
                switch (PoCzym)
                {
                    case 0:
                        searchValue = temp.wartoscTekstowa("nip");
                        break;
                    case 1:
                        searchValue = temp.wartoscTekstowa("indeks");
                        break;
                    default:
                        searchValue = temp.wartoscTekstowa("nazwa");
                        break;
                }

                // Compares only the typed prefix; Substring fails if the stored value is shorter
                // than the typed text.
                if (searchValue.Substring(0, length).ToLower() == textBoxPlaceholder.Text.ToLower())
                {
                    // Example: typing "ab" that matches "Abcd" sets the box to "Abcd", puts the
                    // cursor after 2 characters and selects the last 2. The stored casing replaces
                    // the typed casing.
                    this.txtNazwa.Text = temp.wartoscTekstowa("nazwa");
                    this.txtNip.Text = temp.wartoscTekstowa("nip");
                    this.txtKod.Text = temp.wartoscTekstowa("indeks");
                    this.idKontrahent = temp.wartoscCalkowita("id");
                    textBoxPlaceholder.SelectionStart = length;
                    this.dCalosc = textBoxPlaceholder.Text.Length;
                    textBoxPlaceholder.SelectionLength = this.dCalosc - length;
                }
                else
                {
                    // On a near match, the other boxes are cleared and the typed text is put back,
                    // so the partner becomes 0.
                    this.txtNazwa.Text = "";
                    this.txtKod.Text = "";
                    this.txtNip.Text = "";
                    this.idKontrahent = 0;
                    textBoxPlaceholder.Text = str;
                    textBoxPlaceholder.SelectionStart = length;
                }
            }
            else
            {
                // When nothing matches, the description is cleared as well, and the typed text is
                // restored with the cursor at its end.
                this.txtNazwa.Text = "";
                this.txtKod.Text = "";
                this.txtNip.Text = "";
                this.txtOpis.Text = "";
                textBoxPlaceholder.Text = str;
                this.idKontrahent = 0;
                textBoxPlaceholder.SelectionStart = length;
            }
        }

        protected void cbWystawiajacy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
            // Enter in the issuer list moves focus to the save button.
            this.btZapisz.Focus();
        }

        private void txtKwota_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
            // Enter in the amount moves focus to the description.
            this.txtOpis.Focus();
        }

        /// <summary>
        /// Mode 3 keeps whatever the user just chose and only refreshes the two totals.
        /// </summary>
        private void cbRozliczona_CheckedChanged(object sender, EventArgs e)
        {
            this.Przelicz(3);
        }

        /// <summary>
        /// Any keystroke in the amount clears "settled" first, so a changed amount is never left
        /// marked as fully settled.
        /// </summary>
        private void txtKwota_KeyUp(object sender, KeyEventArgs e)
        {
            this.cbRozliczona.Checked = false;
            // Mode 0 ticks the box again at once when the new amount equals the settled sum.
            this.Przelicz(0);
        }

        /// <summary>
        /// Handling the event with an empty body keeps the grid from showing its default error
        /// dialog for bad cell values.
        /// </summary>
        private void Tabelka_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// Clamps a typed settlement before it reaches the row: the value may not exceed the row's
        /// open amount or what is left of the document amount after all other rows. Example: amount
        /// 500, other rows 350, row open 200 gives a cap of 150, so typing 180 stores 150. If
        /// nothing is left (300 of 300 used), the value becomes 0.
        /// </summary>
        private void Tabelka_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Only the settlement column is clamped. Other columns parse as usual.
            if (this.Tabelka.Columns[e.ColumnIndex].Name == "rozliczono")
            {
                if (e != null && e.Value != null)
                {
                    decimal sumaPozostalych = 0;
                    for (int index = 0; index <= this.Tabelka.RowCount - 1; ++index)
                    {
                        try
                        {
                            // The row being edited is left out of the sum, so its old value does
                            // not count against its own new value.
                            if (index != e.RowIndex)
                                sumaPozostalych += Convert.ToDecimal(this.Tabelka.Rows[index].Cells["rozliczono"].Value);
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        decimal wpisanaWartosc = Convert.ToDecimal(e.Value.ToString());
                        // The cap is measured against the typed amount, so it changes if the
                        // amount is edited after the rows are filled.
                        decimal pozostaloDoRozliczenia = Convert.ToDecimal(this.txtKwota.Text) - sumaPozostalych;
                        decimal kwotaPozycji = Convert.ToDecimal(this.Tabelka.Rows[e.RowIndex].Cells["poz_kwota"].Value);
                        if (pozostaloDoRozliczenia > 0)
                        {
                            if (pozostaloDoRozliczenia > kwotaPozycji)
                            {
                                if (wpisanaWartosc <= kwotaPozycji)
                                    e.Value = wpisanaWartosc;
                                else
                                    e.Value = kwotaPozycji;
                            }
                            else if (wpisanaWartosc <= pozostaloDoRozliczenia)
                                e.Value = wpisanaWartosc;
                            else
                                e.Value = pozostaloDoRozliczenia;
                        }
                        else
                            e.Value = 0.0;
                        // Setting this makes the grid store e.Value as given instead of parsing
                        // the text again.
                        e.ParsingApplied = true;
                    }
                    catch
                    {
                        // An unparsable entry is handed back to the grid's own parsing, and any
                        // error from that is swallowed by Tabelka_DataError.
                        e.ParsingApplied = false;
                    }
                }

                // At this point the cell still holds its old value. Tabelka_CellEndEdit recomputes
                // after the new value is committed.
                this.Przelicz(0);
            }
        }

        /// <summary>
        /// The numeric key filter is attached only to right-aligned cells. It is detached otherwise
        /// because the editing control may be reused.
        /// </summary>
        private void Tabelka_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    e.Control.KeyPress += new KeyPressEventHandler(this.CheckCell);
                else
                    e.Control.KeyPress -= new KeyPressEventHandler(this.CheckCell);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Filters keys typed into the settlement cell: digits, the separator, Backspace and three
        /// control characters.
        /// </summary>
        private void CheckCell(object sender, KeyPressEventArgs e)
        {
            mDanePodstawowe.Asc(e.KeyChar);
            if (!(this.Tabelka.Columns[this.Tabelka.CurrentCell.ColumnIndex].Name == "rozliczono"))
                return;
            // A typed '.' is turned into the configured decimal separator, so either key enters a
            // decimal point.
            if (e.KeyChar == '.')
                e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || (e.KeyChar == '.' || e.KeyChar == '\b') || (e.KeyChar == '\x0016' || e.KeyChar == '\x0001' || e.KeyChar == '\x0018'))
            {
                // A second decimal separator is refused.
                if (this.Tabelka.SelectedCells[0].EditedFormattedValue.ToString().IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                    e.Handled = true;
                // Typing into a settlement cell ticks the row, so the value is saved.
                this.Tabelka.Rows[this.Tabelka.CurrentCell.RowIndex].Cells["id2"].Value = true;
            }
            else
                e.Handled = true;
        }

        private void Tabelka_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the totals after a settlement value has been committed to the row.
        /// </summary>
        private void Tabelka_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!(this.Tabelka.Columns[e.ColumnIndex].Name == "rozliczono"))
                return;
            this.Przelicz(0);
        }

        /// <summary>
        /// Column 1 is the "id2" tick column. A click toggles the tick itself, because the column
        /// is read-only and the grid would not change it.
        /// </summary>
        private void Tabelka_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks (row -1) and clicks on other columns are ignored.
            if (e.ColumnIndex != 1 || e.RowIndex < 0)
                return;
            // Ticking an unticked row fills it with the smaller of its open amount and what is
            // still unsettled. Example: 120 left and 200 open fills 120; 300 left and 200 open
            // fills 200.
            if (!Convert.ToBoolean(this.Tabelka[1, e.RowIndex].Value))
            {
                // The remainder is read from the text box, so it reflects the last Przelicz before
                // this click.
                decimal pozostaloDoRozliczenia = Convert.ToDecimal(this.txtDoRoliczenia.Text);
                decimal kwotaPozycji = Convert.ToDecimal(this.Tabelka.Rows[e.RowIndex].Cells["poz_kwota"].Value);
                if (pozostaloDoRozliczenia > 0)
                {
                    if (pozostaloDoRozliczenia > kwotaPozycji)
                        this.Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = kwotaPozycji;
                    else
                        this.Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = pozostaloDoRozliczenia;
                }
                else
                    this.Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = 0.0;
                // Mode 2 only turns "settled" on when the totals match and never turns it off, so
                // ticking a row cannot clear a flag the user set.
                this.Przelicz(2);
                // The tick is set after Przelicz, which reads txtDoRoliczenia only before the tick
                // changes. The row counts through its "rozliczono" value, not through the tick.
                this.Tabelka[1, e.RowIndex].Value = true;
            }
            else
            {
                // Unticking clears the row's settlement, so it no longer counts in the totals and
                // is not saved.
                this.Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = 0.0;
                // Mode 1 always clears "settled" when a row is unticked, because the settled total
                // has just dropped.
                this.Przelicz(1);
                this.Tabelka[1, e.RowIndex].Value = false;
            }
        }        

        /// <summary>
        /// Stores the window position under nazwaFormy for the next Load.
        /// </summary>
        private void fDokumentFinansowy_FormClosed(object sender, FormClosedEventArgs e)
        {
            var formManager = new ZaldeVel.Class.ObslugaFormy(this, fDokumentFinansowy.nazwaFormy);
            formManager.ZapiszPozycji();
        }

        /// <summary>
        /// The typed number is applied and then checked. If it is taken, the next free number
        /// replaces it.
        /// </summary>
        private void txtNr_Leave(object sender, EventArgs e)
        {
            // Text that cannot be parsed becomes 0.
            int numer = NumerZPolaTeksowego();
            this.NowyNumerDokumemtu(Convert.ToDateTime(txtDataSp.Text), numer);
            this.SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }
        /// <summary>
        /// Asks the numbering service for a number for this type and date. Odpal and date changes
        /// pass 0, and txtNr_Leave passes the typed number. It does not update mNumeracja.
        /// </summary>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            var obj = new KolejnyNumerDokumentu(this.Typ, dataWystawienia);
            obj.NowyNumerDokumentu(nowyNr);
            // The full formatted number goes to the read-only box, and the sequence part goes to
            // txtNr.
            txtNrDok.Text = obj.NumerDokumentu;
            txtNr.Text = obj.NumerBierzacy;
        }

        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            int numer = this.NumerZPolaTeksowego();
            var temp = new cFinanse();

            // A nonzero id means another document already uses the formatted number. The user is
            // warned, and the next number is assigned from the typed one.
            if (temp.CzyJestIdPoNumerze(this.txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + this.txtNrDok.Text + " już istnieje. Podaj inny numer.");
                this.KolejnyNumerDokumentu(numer);
            }
        }

        /// <summary>
        /// Uses the finance numbering class. Unlike NowyNumerDokumemtu, it also updates mNumeracja,
        /// which Zapisz stores.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            var obj = new KolejnyNumerFinanse(this.Typ, Convert.ToDateTime(this.txtDataSp.Text));
            obj.KolejnyNumer(numerDokumentu);
            this.txtNrDok.Text = obj.NumerDokumentu;
            this.txtNr.Text = obj.NumerBierzacy;
            this.mNumeracja = obj.NumerBierzacy;
        }

        /// <summary>
        /// Returns the number in txtNr. Empty or non-numeric text gives 0.
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int numer = 0;
            try
            {
                numer = Convert.ToInt32(this.txtNr.Text);
            }
            catch
            {

            }

            return numer;
        }

        /// <summary>
        /// Only new documents are renumbered on a date change, because numbering depends on the
        /// date. An unreadable date falls back to today.
        /// </summary>
        private void txtDataSp_Leave(object sender, EventArgs e)
        {
            if (this.m_IdDokument == 0)
            {
                DateTime dataWystawienia;
                try
                {
                    dataWystawienia = Convert.ToDateTime(this.txtDataSp.Text);
                }
                catch
                {
                    this.txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                    dataWystawienia = Convert.ToDateTime(this.txtDataSp.Text);
                }

                // Renumbers with 0, which replaces any number typed earlier for this new document.
                this.NowyNumerDokumemtu(dataWystawienia, 0);
            }
        }

        private void btNotatka_Click(object sender, EventArgs e)
        {
            var wNotatka = new fNotatka();
            wNotatka.Notatka = this.mNotatka;
            wNotatka.Tytul = this.txtNrDok.Text;
            // The icon is refreshed from the current note before the dialog opens.
            if (this.mNotatka != "")
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka");

            wNotatka.ShowDialog();
            // Only a saved note dialog replaces the note. Cancelling keeps the old text and icon.
            if (wNotatka.Zapisane)
            {
                this.mNotatka = wNotatka.Notatka;
                if (this.mNotatka != "")
                    this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                else
                    this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }

        }

        /// <summary>
        /// Shows the pressed version of the note icon while the mouse button is down, matching
        /// whether a note exists.
        /// </summary>
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.mNotatka != "")
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
            else
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka2");
        }

        /// <summary>
        /// Restores the normal icon when the button is released.
        /// </summary>
        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.mNotatka != "")
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else
                this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
        }

        /// <summary>
        /// Enables the grid after the amount is edited, using the same nonzero rule as Przelicz.
        /// </summary>
        private void txtKwota_Leave(object sender, EventArgs e)
        {

            if (Convert.ToDecimal(this.txtKwota.Text) != 0)
                this.Tabelka.Enabled = true;
            else
                this.Tabelka.Enabled = false;
        }

        /// <summary>
        /// Rechecks the nonzero-amount rule on every cell click.
        /// </summary>
        private void Tabelka_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Convert.ToDecimal(this.txtKwota.Text) != 0)
                this.Tabelka.Enabled = true;
            else
                this.Tabelka.Enabled = false;
        }
        
    }
}
