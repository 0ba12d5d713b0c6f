/*
 * Factory helpers create named menu items, separators, read-only columns and side buttons with
 * their handlers attached. InitializeComponent builds the buttons panel, filters, both grids and
 * three context menus from them, then lays them into the splitter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Kontrolki listy dokumentów sprzedaży: przyciski po lewej (spliter.Panel1), filtry, tabela
    /// dokumentów i tabela sum po prawej, menu nowych dokumentów (menuDokumenty, z podmenu "Na
    /// podstawie"), wydruków (menuWydruki) i kontekstowe tabeli (mnuKontekstowe).
    /// </summary>
    internal partial class fListaDokumentow
    {
        private ToolStripMenuItem menuZPrzelewem;

        private static ToolStripMenuItem Pozycja(string nazwa, string tekst, EventHandler klik, bool widoczna = true)
        {
            ToolStripMenuItem pozycja = new ToolStripMenuItem { Name = nazwa, Text = tekst, Visible = widoczna };
            // A null handler is for items that only open a submenu, such as menuItem1 and
            // mnuWezwanieDoZaplaty, or that have no action.
            if (klik != null)
            {
                pozycja.Click += klik;
            }
            return pozycja;
        }

        private static ToolStripSeparator Pasek(string nazwa, bool widoczny = true)
        {
            return new ToolStripSeparator { Name = nazwa, Visible = widoczny };
        }

        private static T Kolumna<T>(string nazwa, string pole, string naglowek, int szerokosc, bool widoczna = true, string format = null) where T : DataGridViewColumn, new()
        {
            // MinimumWidth is set before Width because a Width below the minimum throws; this lets
            // colId have a width of 2.
            T kolumna = new T { Name = nazwa, DataPropertyName = pole, HeaderText = naglowek, MinimumWidth = 2, Width = szerokosc, Visible = widoczna, ReadOnly = true };
            if (format != null)
            {
                // Any format also right-aligns the column; colData and colTermin are set back to
                // the left afterwards.
                kolumna.DefaultCellStyle.Format = format;
                kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            if (kolumna is DataGridViewImageColumn)
            {
                // Image columns are not sortable by default; Automatic lets a header click sort
                // the icon columns.
                kolumna.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            return kolumna;
        }

        private Button Przycisk(string nazwa, string tekst, int y, string podpowiedz, EventHandler klik, MouseEventHandler wcisniety, MouseEventHandler puszczony)
        {
            // Callers place the buttons 51 px apart (45 px high plus a 6 px gap). The right anchor
            // makes the width follow the panel.
            Button przycisk = new Button
            {
                Name = nazwa, Text = tekst, Location = new Point(3, y), Size = new Size(120, 45),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight
            };
            // ToolTip1 must already exist; InitializeComponent creates it before any button.
            ToolTip1.SetToolTip(przycisk, podpowiedz);
            przycisk.Click += klik;
            przycisk.MouseDown += wcisniety;
            przycisk.MouseUp += puszczony;
            return przycisk;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.czas = new Timer(this.components) { Interval = 10000 };
            this.timer1 = new Timer(this.components) { Interval = 10000 };
            this.DataView1 = new DataView();
            this.saveFileDialog = new SaveFileDialog { Filter = "Plik XML (*.xml)|*.xml" };
            this.spliter = new SplitContainer();
            this.panelPrzyciski = new Panel();
            this.panelSumowania = new Panel();
            this.Grid = new DataGridView();
            this.gridRazem = new DataGridView();
            ((ISupportInitialize)this.spliter).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            this.panelSumowania.SuspendLayout();
            ((ISupportInitialize)this.Grid).BeginInit();
            ((ISupportInitialize)this.gridRazem).BeginInit();
            this.SuspendLayout();
            this.czas.Tick += new EventHandler(this.czas_Tick);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            // 
            // przyciski
            // 
            this.btDodaj = Przycisk("btDodaj", "Dodaj (F2)", 3, "Dodaj nowy dokument", this.btDodaj_Click, this.btDodaj_MouseDown, this.btDodaj_MouseUp);
            this.btWiecej = Przycisk("btWiecej", "Więcej (F3)", 54, "Inne rodzaje dokumentów", this.btWiecej_Click, this.Button1_MouseDown, this.Button1_MouseUp);
            this.btEdycja = Przycisk("btEdycja", "Edytuj (F4)", 105, "Edytuj dokument", this.btEdycja_Click, this.btEdycja_MouseDown, this.btEdycja_MouseUp);
            this.btUsun = Przycisk("btUsun", "Usuń (F8)", 156, "Usuń wybrany dokument", this.btUsun_Click, this.btUsun_MouseDown, this.btUsun_MouseUp);
            this.btKorekta = Przycisk("btKorekta", "Korekta (F5)", 207, "Koryguj wybrany dokument", this.btKorekta_Click, this.btKorekta_MouseDown, this.btKorekta_MouseUp);
            this.btDrukuj = Przycisk("btDrukuj", "Wydruki (F12)", 258, "Wydruki dokumentów i zestawień", this.btDrukuj_Click, this.btDrukuj_MouseDown, this.btDrukuj_MouseUp);
            this.btWyslijDoKsef = Przycisk("btWyslijDoKsef", "Wyślij (F11)", 309, "Wyślij dokument do KSeF", this.btWyslijDoKsef_Click, this.btWyslijDoKsef_MouseDown, this.btWyslijDoKsef_MouseUp);
            this.btMinMax = new Button
            {
                Name = "btMinMax", Location = new Point(96, 535), Size = new Size(27, 23),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, BackgroundImageLayout = ImageLayout.Stretch, UseVisualStyleBackColor = true
            };
            this.btMinMax.Click += new EventHandler(this.btMinMax_Click);
            this.btMinMax.MouseDown += new MouseEventHandler(this.btMinMax_MouseDown);
            this.btMinMax.MouseUp += new MouseEventHandler(this.btMinMax_MouseUp);
            this.panelPrzyciski.Controls.AddRange(new Control[] { this.btDodaj, this.btWiecej, this.btEdycja, this.btUsun, this.btKorekta, this.btDrukuj, this.btWyslijDoKsef, this.btMinMax });
            this.panelPrzyciski.Dock = DockStyle.Fill;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new Size(126, 561);

            // 
            // filtry
            // 
            this.Label1 = new Label { Name = "Label1", Text = "Szukaj", Location = new Point(5, 15), Size = new Size(44, 16) };
            this.lblSzukaj = new TextBox { Name = "lblSzukaj", Location = new Point(55, 12), Size = new Size(213, 20) };
            this.lblSzukaj.Enter += new EventHandler(this.lbSzukaj_Enter);
            this.lblSzukaj.Leave += new EventHandler(this.lbSzukaj_Leave);
            this.lblSzukaj.KeyDown += new KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lblSzukaj.KeyUp += new KeyEventHandler(this.lbSzukaj_KeyUp);
            this.cbNieRozliczone = new CheckBox { Name = "cbNieRozliczone", Text = "Nierozliczone", AutoSize = true, Location = new Point(274, 14), UseVisualStyleBackColor = true };
            this.cbNieRozliczone.CheckedChanged += new EventHandler(this.cbNieRozliczone_CheckedChanged);
            this.cbTypyDokomentow = new ComboBox { Name = "cbTypyDokomentow", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(372, 11), Size = new Size(161, 21) };
            this.cbTypyDokomentow.SelectedIndexChanged += new EventHandler(this.cbTypyDokomentow_SelectedIndexChanged);
            this.cbOkresy = new ComboBox { Name = "cbOkresy", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(539, 11), Size = new Size(156, 21) };
            this.cbOkresy.SelectedIndexChanged += new EventHandler(this.cbOkresy_SelectedIndexChanged);
            this.btReload = new Button { Name = "btReload", Location = new Point(701, 10), Size = new Size(22, 23), BackgroundImage = cFunkcje.Icona("icon_small_reload"), BackgroundImageLayout = ImageLayout.Stretch, UseVisualStyleBackColor = true };
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież listę");
            this.btReload.Click += new EventHandler(this.btReload_Click);
            this.btSprawdzWKSeF = new Button { Name = "btSprawdzWKSeF", Location = new Point(729, 10), Size = new Size(22, 23), BackgroundImageLayout = ImageLayout.Stretch, UseVisualStyleBackColor = true };
            this.ToolTip1.SetToolTip(this.btSprawdzWKSeF, "Sprawdź status dokumentów w KSeF");
            this.btSprawdzWKSeF.Click += new EventHandler(this.btSprawdzWKSeF_Click);

            // 
            // Grid
            // 
            this.colId = Kolumna<DataGridViewTextBoxColumn>("colId", "id", "id", 2, false);
            this.colNazwa = Kolumna<DataGridViewTextBoxColumn>("colNazwa", "nazwa", "Numer", 110);
            this.colCzyKSeF = Kolumna<DataGridViewTextBoxColumn>("colCzyKSeF", "czyksef", "KSeF", 20, false);
            this.colOpisKSeF = Kolumna<DataGridViewTextBoxColumn>("colOpisKSeF", "opisksef", "Status KSeF", 120, false);
            this.colCzykorekta = Kolumna<DataGridViewTextBoxColumn>("colCzykorekta", "czykorekta", "", 25);
            this.colCzyDok = Kolumna<DataGridViewImageColumn>("colCzyDok", "czydok", "", 20);
            this.colCzyDruk = Kolumna<DataGridViewImageColumn>("colCzyDruk", "czydruk", "", 20);
            this.colCzyEmail = Kolumna<DataGridViewImageColumn>("colCzyEmail", "czyemail", "", 20);
            this.colCzyNota = Kolumna<DataGridViewImageColumn>("colCzyNota", "czynota", "", 20);
            this.colData = Kolumna<DataGridViewTextBoxColumn>("colData", "data", "Data wyst.", 70, true, "d");
            this.colData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colTermin = Kolumna<DataGridViewTextBoxColumn>("colTermin", "termin", "Termin pł.", 70, true, "d");
            this.colTermin.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colIndeks = Kolumna<DataGridViewTextBoxColumn>("colIndeks", "indeks", "Kod", 60);
            this.colKontrahent = Kolumna<DataGridViewTextBoxColumn>("colKontrahent", "kontrahent", "Kontrahent", 200);
            this.colNip = Kolumna<DataGridViewTextBoxColumn>("colNip", "nip", "NIP", 90);
            this.colNetto = Kolumna<DataGridViewTextBoxColumn>("colNetto", "netto_d", "Netto", 80, true, "N2");
            this.colBrutto = Kolumna<DataGridViewTextBoxColumn>("colBrutto", "brutto_d", "Brutto", 80, true, "N2");
            this.colWaluta = Kolumna<DataGridViewTextBoxColumn>("colWaluta", "waluta_d", "Waluta", 45);
            this.colPozostalo = Kolumna<DataGridViewTextBoxColumn>("colPozostalo", "pozostalo", "Do zapłaty", 80, true, "N2");
            this.colKorekta = Kolumna<DataGridViewTextBoxColumn>("colKorekta", "korekta", "Korekta", 50, false);
            this.colSkorygowany = Kolumna<DataGridViewTextBoxColumn>("colSkorygowany", "skorygowany", "Skorygowany", 50, false);
            this.colPesel = Kolumna<DataGridViewTextBoxColumn>("colPesel", "pesel", "PESEL", 80, false);
            this.colTyp = Kolumna<DataGridViewTextBoxColumn>("colTyp", "typ", "Typ", 30, false);
            this.colSkrot = Kolumna<DataGridViewTextBoxColumn>("colSkrot", "skrot", "Skrót", 40, false);
            this.colCzyDoKSeF = Kolumna<DataGridViewTextBoxColumn>("colCzyDoKSeF", "czydoksef", "Do KSeF", 30, false);
            this.colDataDruk = Kolumna<DataGridViewTextBoxColumn>("colDataDruk", "datadruk", "Wydrukowany", 100, false);
            this.colDataEmail = Kolumna<DataGridViewTextBoxColumn>("colDataEmail", "dataemail", "Wysłany", 100, false);
            this.colIsKoncowa = Kolumna<DataGridViewTextBoxColumn>("colIsKoncowa", "iskoncowa", "Końcowa", 30, false);
            this.netto_r = Kolumna<DataGridViewTextBoxColumn>("netto_r", "netto_r", "Netto PLN", 80, false);
            this.brutto_r = Kolumna<DataGridViewTextBoxColumn>("brutto_r", "brutto_r", "Brutto PLN", 80, false);
            this.vat_r = Kolumna<DataGridViewTextBoxColumn>("vat_r", "vat_r", "VAT PLN", 80, false);
            this.nrfiskalny = Kolumna<DataGridViewTextBoxColumn>("nrfiskalny", "nrfiskalny", "Nr fiskalny", 60, false);
            this.coldataDok = Kolumna<DataGridViewTextBoxColumn>("coldataDok", "datadok", "Powiązane", 30, false);
            this.colNrKsef = Kolumna<DataGridViewTextBoxColumn>("colNrKsef", "nrksef", "Nr KSeF", 120, false);
            this.colDataWysylkiKSeF = Kolumna<DataGridViewTextBoxColumn>("colDataWysylkiKSeF", "datawysylkiksef", "Wysłany do KSeF", 100, false);
            this.colDrataPotwierdzeniaKSeF = Kolumna<DataGridViewTextBoxColumn>("colDrataPotwierdzeniaKSeF", "datapotwierdzeniaksef", "Potwierdzony w KSeF", 100, false);
            this.colReferenceNumberKSeF = Kolumna<DataGridViewTextBoxColumn>("colReferenceNumberKSeF", "referencenumberksef", "Nr referencyjny KSeF", 120, false);
            this.colCzyNotatka = Kolumna<DataGridViewTextBoxColumn>("colCzyNotatka", "czynotatka", "Notatka", 20, false);
            this.colIdZam = Kolumna<DataGridViewTextBoxColumn>("colIdZam", "idzam", "Zamówienie", 30, false);
            this.Grid.AutoGenerateColumns = false;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] {
                this.colId, this.colNazwa, this.colCzyKSeF, this.colOpisKSeF, this.colCzykorekta, this.colCzyDok, this.colCzyDruk, this.colCzyEmail, this.colCzyNota,
                this.colData, this.colTermin, this.colIndeks, this.colKontrahent, this.colNip, this.colNetto, this.colBrutto, this.colWaluta, this.colPozostalo,
                this.colKorekta, this.colSkorygowany, this.colPesel, this.colTyp, this.colSkrot, this.colCzyDoKSeF, this.colDataDruk, this.colDataEmail, this.colIsKoncowa,
                this.netto_r, this.brutto_r, this.vat_r, this.nrfiskalny, this.coldataDok, this.colNrKsef, this.colDataWysylkiKSeF, this.colDrataPotwierdzeniaKSeF,
                this.colReferenceNumberKSeF, this.colCzyNotatka, this.colIdZam });
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = SystemColors.ControlLight;
            this.Grid.Location = new Point(8, 38);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowCellErrors = false;
            this.Grid.ShowEditingIcon = false;
            this.Grid.ShowRowErrors = false;
            this.Grid.Size = new Size(845, 420);
            this.Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellMouseUp += new DataGridViewCellMouseEventHandler(this.Grid_CellMouseUp);
            this.Grid.CellPainting += new DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
            this.Grid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.Grid_CellToolTipTextNeeded);
            this.Grid.Scroll += new ScrollEventHandler(this.Grid_Scroll);
            this.Grid.SelectionChanged += new EventHandler(this.Grid_SelectionChanged);
            this.Grid.Sorted += new EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyUp += new KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new MouseEventHandler(this.Grid_MouseDown);

            // 
            // gridRazem (sumy: razem, PLN i każda waluta)
            // 
            this.rcolRazem = Kolumna<DataGridViewTextBoxColumn>("rcolRazem", "razem", "", 80);
            this.rcolNetto = Kolumna<DataGridViewTextBoxColumn>("rcolNetto", "netto", "Netto", 110);
            this.rcolVat = Kolumna<DataGridViewTextBoxColumn>("rcolVat", "vat", "VAT", 110);
            this.rcolBrutto = Kolumna<DataGridViewTextBoxColumn>("rcolBrutto", "brutto", "Brutto", 110);
            this.rcolDozaplaty = Kolumna<DataGridViewTextBoxColumn>("rcolDozaplaty", "dozaplaty", "Do zapłaty", 110);
            foreach (DataGridViewColumn kolumna in new DataGridViewColumn[] { this.rcolNetto, this.rcolVat, this.rcolBrutto, this.rcolDozaplaty })
            {
                kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            this.gridRazem.AutoGenerateColumns = false;
            this.gridRazem.Columns.AddRange(new DataGridViewColumn[] { this.rcolRazem, this.rcolNetto, this.rcolVat, this.rcolBrutto, this.rcolDozaplaty });
            this.gridRazem.AllowUserToAddRows = false;
            this.gridRazem.AllowUserToDeleteRows = false;
            this.gridRazem.AllowUserToResizeRows = false;
            this.gridRazem.BackgroundColor = SystemColors.Control;
            this.gridRazem.BorderStyle = BorderStyle.None;
            this.gridRazem.Dock = DockStyle.Fill;
            this.gridRazem.Name = "gridRazem";
            this.gridRazem.ReadOnly = true;
            this.gridRazem.RowHeadersVisible = false;
            this.gridRazem.ScrollBars = ScrollBars.Vertical;
            this.panelSumowania.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelSumowania.Controls.Add(this.gridRazem);
            this.panelSumowania.Location = new Point(2, 462);
            this.panelSumowania.Name = "panelSumowania";
            this.panelSumowania.Size = new Size(851, 96);

            // 
            // menuDokumenty (Więcej, F3): nowe dokumenty i dokumenty na podstawie wybranego
            // 
            this.mnuFaktura = Pozycja("mnuFaktura", "Faktura VAT", this.mnuFaktura_Click);
            this.mnuParagon = Pozycja("mnuParagon", "Paragon", this.mnuParagon_Click);
            this.menuRachunekUproszczony = Pozycja("menuRachunekUproszczony", "Rachunek uproszczony", this.menuRachunekUproszczony_Click);
            this.menuMarza = Pozycja("menuMarza", "Faktura VAT marża", this.menuMarza_Click);
            this.mnuFakturaZaliczkowa = Pozycja("mnuFakturaZaliczkowa", "Faktura zaliczkowa", this.mnuFakturaZaliczkowa_Click);
            this.mnuFaktKoncowa = Pozycja("mnuFaktKoncowa", "Faktura końcowa", this.mnuFaktKoncowa_Click);
            this.MenuItem19 = Pasek("MenuItem19");
            this.mnuWDT = Pozycja("mnuWDT", "Faktura WDT", this.mnuWDT_Click);
            this.mnuFVW = Pozycja("mnuFVW", "Faktura w walucie", this.mnuFVW_Click);
            this.mnuFVWOSS = Pozycja("mnuFVWOSS", "Faktura w walucie OSS", this.mnuFVWOSS_Click);
            this.menuItem8 = Pasek("menuItem8");
            this.mnuProforma = Pozycja("mnuProforma", "Proforma", this.mnuProforma_Click);
            this.mnuProfromawWalucie = Pozycja("mnuProfromawWalucie", "Proforma w walucie", this.mnuProfromawWalucie_Click);
            this.mnuProformaRachunek = Pozycja("mnuProformaRachunek", "Proforma bez VAT", this.mnuProformaRachunek_Click);
            this.menuItem5 = Pasek("menuItem5");
            this.menuRachunek = Pozycja("menuRachunek", "Faktura bez VAT", this.menuRachunek_Click);
            this.mnuRachunekwWalucie = Pozycja("mnuRachunekwWalucie", "Faktura bez VAT w walucie", this.mnuRachunekwWalucie_Click);
            this.MenuItem20 = Pasek("MenuItem20");
            this.mnuZamowienie = Pozycja("mnuZamowienie", "Zamówienie", this.mnuZamowienie_Click);
            this.MenuItem21 = Pasek("MenuItem21");
            this.menuFakturaVatNaPodstawie = Pozycja("menuFakturaVatNaPodstawie", "Faktura VAT na podstawie", this.menuFakturaVatNaPodstawie_Click);
            this.mnuParagonNaPodstawie = Pozycja("mnuParagonNaPodstawie", "Paragon na podstawie", this.mnuParagonNaPodstawie_Click);
            this.menuRUPnaPodstawie = Pozycja("menuRUPnaPodstawie", "Rachunek uproszczony na podstawie", this.menuRUPnaPodstawie_Click);
            this.menuFMnaPodstawie = Pozycja("menuFMnaPodstawie", "Faktura VAT marża na podstawie", this.menuFMnaPodstawie_Click);
            this.menuWDTnaPodstawie = Pozycja("menuWDTnaPodstawie", "Faktura WDT na podstawie", this.menuWDTnaPodstawie_Click);
            this.menuFVWnaPodstawie = Pozycja("menuFVWnaPodstawie", "Faktura w walucie na podstawie", this.menuFVWnaPodstawie_Click);
            this.mnuFVWOSSnaPodstawie = Pozycja("mnuFVWOSSnaPodstawie", "Faktura w walucie OSS na podstawie", this.mnuFVWOSSnaPodstawie_Click);
            this.menuProformaNaPodstawie = Pozycja("menuProformaNaPodstawie", "Proforma na podstawie", this.menuProformaNaPodstawie_Click);
            this.mnuProWalnapodstawie = Pozycja("mnuProWalnapodstawie", "Proforma w walucie na podstawie", this.mnuProWalnapodstawie_Click);
            this.mnuProformaRachuneknapodstawie = Pozycja("mnuProformaRachuneknapodstawie", "Proforma bez VAT na podstawie", this.mnuProformaRachuneknapodstawie_Click);
            this.menuRachuneknapodstawie = Pozycja("menuRachuneknapodstawie", "Faktura bez VAT na podstawie", this.menuRachuneknapodstawie_Click);
            this.mnuRachunekwWalucienapostawie = Pozycja("mnuRachunekwWalucienapostawie", "Faktura bez VAT w walucie na podstawie", this.mnuRachunekwWalucienapostawie_Click);
            this.mnuZamowienienaPostawie = Pozycja("mnuZamowienienaPostawie", "Zamówienie na podstawie", this.mnuZamowienienaPostawie_Click);
            this.mnuWZ_ofe = Pasek("mnuWZ_ofe", false);
            this.mnuWznapostawie2 = Pozycja("mnuWznapostawie2", "WZ na podstawie", this.mnuWznapostawie2_Click, false);
            this.mnuOfertanapodstawie = Pozycja("mnuOfertanapodstawie", "Oferta na podstawie", this.mnuOfertanapodstawie_Click, false);
            this.mnuCMR = Pozycja("mnuCMR", "CMR na podstawie", this.mnuCMR_Click, false);
            this.mnuPotwierdzenieWywozuNaPodstawie = Pozycja("mnuPotwierdzenieWywozuNaPodstawie", "Potwierdzenie wywozu na podstawie", this.mnuPotwierdzenieWywozuNaPodstawie_Click, false);
            this.menuItem1 = Pozycja("menuItem1", "Na podstawie wybranego", null);
            this.menuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuFakturaVatNaPodstawie, this.mnuParagonNaPodstawie, this.menuRUPnaPodstawie, this.menuFMnaPodstawie, this.menuWDTnaPodstawie,
                this.menuFVWnaPodstawie, this.mnuFVWOSSnaPodstawie, this.menuProformaNaPodstawie, this.mnuProWalnapodstawie, this.mnuProformaRachuneknapodstawie,
                this.menuRachuneknapodstawie, this.mnuRachunekwWalucienapostawie, this.mnuZamowienienaPostawie, this.mnuWZ_ofe, this.mnuWznapostawie2,
                this.mnuOfertanapodstawie, this.mnuCMR, this.mnuPotwierdzenieWywozuNaPodstawie });
            this.menuDokumenty = new ContextMenuStrip(this.components) { Name = "menuDokumenty" };
            this.menuDokumenty.Items.AddRange(new ToolStripItem[] {
                this.mnuFaktura, this.mnuParagon, this.menuRachunekUproszczony, this.menuMarza, this.mnuFakturaZaliczkowa, this.mnuFaktKoncowa, this.MenuItem19,
                this.mnuWDT, this.mnuFVW, this.mnuFVWOSS, this.menuItem8, this.mnuProforma, this.mnuProfromawWalucie, this.mnuProformaRachunek, this.menuItem5,
                this.menuRachunek, this.mnuRachunekwWalucie, this.MenuItem20, this.mnuZamowienie, this.MenuItem21, this.menuItem1 });

            // 
            // menuWydruki (Wydruki, F12): wydruki dokumentu i zestawienia
            // 
            this.mnuPodglad = Pozycja("mnuPodglad", "Podgląd wydruku", this.mnuPodglad_Click);
            this.menuZPrzelewem = Pozycja("menuZPrzelewem", "Podgląd wydruku z poleceniem przelewu", this.menuZPrzelewem_Click);
            this.mnuDrukujDokument = Pozycja("mnuDrukujDokument", "Drukuj dokument", this.mnuDrukujDokument_Click);
            this.mnuDrukowanieSeryjne = Pozycja("mnuDrukowanieSeryjne", "Drukowanie seryjne", this.mnuDrukSer_Click);
            this.mnuDrukujOK = Pozycja("mnuDrukujOK", "Drukuj dokument (Oryginał/Kopia)", this.mnuDrukujOK_Click);
            this.menuKopia = Pozycja("menuKopia", "Drukuj dokument (Kopia)", this.menuKopia_Click, false);
            this.mnuDrukujDuplikat = Pozycja("mnuDrukujDuplikat", "Drukuj duplikat", this.mnuDrukujDuplikat_Click);
            this.mnuDoPdf = Pozycja("mnuDoPdf", "Zapisz dokument (pdf)", this.mnuDoPdf_Click);
            this.mnuWyslij = Pozycja("mnuWyslij", "Wyślij dokument przez e-mail", this.mnuWyslij_Click);
            this.MenuItem11 = Pasek("MenuItem11");
            this.mnuNadruknakoperte = Pozycja("mnuNadruknakoperte", "Nadruk na kopertę", this.mnuNadruknakoperte_Click);
            this.mnuKopertySer = Pozycja("mnuKopertySer", "Nadruk na koperty seryjny", this.mnuKopertySer_Click);
            this.mnuNadanie = Pozycja("mnuNadanie", "Wydruk potwierdzenia nadania", this.mnuNadanie_Click);
            this.mnuEtykieta = Pozycja("mnuEtykieta", "Wydruk etykiety adresowej", this.mnuEtykieta_Click);
            this.mnuWydrukNaPaczki = Pozycja("mnuWydrukNaPaczki", "Nadruk na paczkę z pobraniem", this.mnuWydrukNaPaczki_Click);
            this.MenuItem2 = Pasek("MenuItem2");
            this.mnuSprzedazZaOkres = Pozycja("mnuSprzedazZaOkres", "Sprzedaż za okres", this.mnuSprzedazZaOkres_Click);
            this.mnuZestawienieParagonow = Pozycja("mnuZestawienieParagonow", "Zestawienie paragonów", this.mnuZestawienieParagonow_Click);
            this.menuZestawieniProform = Pozycja("menuZestawieniProform", "Zestawienie proform", this.menuZestawieniProform_Click);
            this.MenuItem4 = Pasek("MenuItem4");
            this.mnuNierozliczoneDokumenty = Pozycja("mnuNierozliczoneDokumenty", "Nierozliczone dokumenty", this.mnuNierozliczoneDokumenty_Click);
            this.menuNieProformy = Pozycja("menuNieProformy", "Nierozliczone proformy", this.menuNieProformy_Click);
            this.mnuPonaglenie = Pozycja("mnuPonaglenie", "Ponaglenie zapłaty", this.mnuPonaglenie_Click);
            this.mnuWezwanie = Pozycja("mnuWezwanie", "Wezwanie do zapłaty", this.mnuWezwanie_Click);
            this.mnuNotaOdsetkowa = Pozycja("mnuNotaOdsetkowa", "Nota odsetkowa", this.mnuNotaOdsetkowa_Click);
            this.mnuWezwanieDoZaplaty = Pozycja("mnuWezwanieDoZaplaty", "Wezwania do zapłaty", null);
            this.mnuWezwanieDoZaplaty.DropDownItems.AddRange(new ToolStripItem[] { this.mnuPonaglenie, this.mnuWezwanie, this.mnuNotaOdsetkowa });
            this.MenuItem6 = Pasek("MenuItem6");
            this.mnuRejestry = Pozycja("mnuRejestry", "Rejestr VAT sprzedaży", this.mnuRejestry_Click);
            this.mnuRejestParagonow = Pozycja("mnuRejestParagonow", "Rejestr paragonów", this.mnuRejestParagonow_Click);
            this.mnuRejestrOss = Pozycja("mnuRejestrOss", "Rejestr sprzedaży OSS", this.mnuRejestrOss_Click);
            this.menuWydruki = new ContextMenuStrip(this.components) { Name = "menuWydruki" };
            this.menuWydruki.Items.AddRange(new ToolStripItem[] {
                this.mnuPodglad, this.menuZPrzelewem, this.mnuDrukujDokument, this.mnuDrukowanieSeryjne, this.mnuDrukujOK, this.menuKopia, this.mnuDrukujDuplikat,
                this.mnuDoPdf, this.mnuWyslij, this.MenuItem11, this.mnuNadruknakoperte, this.mnuKopertySer, this.mnuNadanie, this.mnuEtykieta, this.mnuWydrukNaPaczki,
                this.MenuItem2, this.mnuSprzedazZaOkres, this.mnuZestawienieParagonow, this.menuZestawieniProform, this.MenuItem4, this.mnuNierozliczoneDokumenty,
                this.menuNieProformy, this.mnuWezwanieDoZaplaty, this.MenuItem6, this.mnuRejestry, this.mnuRejestParagonow, this.mnuRejestrOss });

            // 
            // mnuKontekstowe (prawy przycisk na tabeli): wybrany dokument
            // 
            this.mnuKonPodgladwydruku = Pozycja("mnuKonPodgladwydruku", "Podgląd wydruku", this.mnuKonPodgladwydruku_Click);
            this.mnuKonDrukuj = Pozycja("mnuKonDrukuj", "Drukuj dokument", this.mnuDrukujDokument_Click);
            this.mnuKonWyslij = Pozycja("mnuKonWyslij", "Wyślij dokument przez e-mail", this.mnuWyslij_Click);
            this.mnuPasek = Pasek("mnuPasek", false);
            this.mnuOplac = Pozycja("mnuOplac", "Opłać", this.mnuOplac_Click);
            // Wpłaty przez kasę i bank prowadzi okno Opłać (z modułem finansów fRozlicz); te pozycje nie mają działania.
            this.mnuWplataKasa = Pozycja("mnuWplataKasa", "Wpłata przez kasę", this.mnuWplataKasa_Click, false);
            this.mnuWplataBank = Pozycja("mnuWplataBank", "Wpłata przez bank", null, false);
            this.mnuFaktZaliczkowa = Pozycja("mnuFaktZaliczkowa", "Faktura zaliczkowa do zamówienia", this.mnuFaktZaliczkowa_Click, false);
            this.mnuFakturaKoncowa = Pozycja("mnuFakturaKoncowa", "Faktura końcowa do zamówienia", this.mnuFakturaKoncowa_Click, false);
            this.mnuFiskalizuj = Pozycja("mnuFiskalizuj", "Fiskalizuj", this.mnuFiskalizuj_Click, false);
            this.mnuNotatka = Pozycja("mnuNotatka", "Notatka (Ctrl+N)", this.mnuNotatka_Click);
            this.mnuGwarancja = Pozycja("mnuGwarancja", "Karta gwarancyjna", this.mnuGwarancja_Click);
            this.mnuProwizje = Pozycja("mnuProwizje", "Prowizje handlowców", this.mnuProwizje_Click, false);
            this.mnuWzPasek = Pasek("mnuWzPasek", false);
            this.mnuWZnapostawie = Pozycja("mnuWZnapostawie", "WZ na podstawie", this.mnuWZnapostawie_Click, false);
            this.menuItem3 = Pasek("menuItem3");
            this.mnuPasekKSeF = Pasek("mnuPasekKSeF");
            this.mnuWyslijDoKSeF = Pozycja("mnuWyslijDoKSeF", "Wyślij do KSeF (F11)", this.mnuWyslijDoKsef_Click, false);
            this.mnueFaktura = Pozycja("mnueFaktura", "Zapisz e-fakturę (XML)", this.mnueFaktura_Click, false);
            this.mnuEfakturaWproawdzNrKsef = Pozycja("mnuEfakturaWproawdzNrKsef", "Wprowadź numer KSeF", this.mnuWproawdzNrKsef_Click, false);
            this.mnueFakturaWlacz = Pozycja("mnueFakturaWlacz", "Włącz e-fakturę", null, false);
            this.mnuPasekSprawdzVat = Pasek("mnuPasekSprawdzVat", false);
            this.mnuSprawdzPodatnikaVIES = Pozycja("mnuSprawdzPodatnikaVIES", "Sprawdź podatnika w VIES", this.mnuSprawdzPodatnikaVIES_Click, false);
            this.mnuKontekstowe = new ContextMenuStrip(this.components) { Name = "mnuKontekstowe" };
            this.mnuKontekstowe.Items.AddRange(new ToolStripItem[] {
                this.mnuKonPodgladwydruku, this.mnuKonDrukuj, this.mnuKonWyslij, this.mnuPasek, this.mnuOplac, this.mnuWplataKasa, this.mnuWplataBank,
                this.mnuFaktZaliczkowa, this.mnuFakturaKoncowa, this.mnuFiskalizuj, this.menuItem3, this.mnuNotatka, this.mnuGwarancja, this.mnuProwizje,
                this.mnuWzPasek, this.mnuWZnapostawie, this.mnuPasekKSeF, this.mnuWyslijDoKSeF, this.mnueFaktura, this.mnuEfakturaWproawdzNrKsef, this.mnueFakturaWlacz,
                this.mnuPasekSprawdzVat, this.mnuSprawdzPodatnikaVIES });

            // 
            // spliter
            // 
            this.spliter.Dock = DockStyle.Fill;
            this.spliter.FixedPanel = FixedPanel.Panel1;
            this.spliter.IsSplitterFixed = true;
            this.spliter.Name = "spliter";
            this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
            this.spliter.Panel2.Controls.AddRange(new Control[] { this.Label1, this.lblSzukaj, this.cbNieRozliczone, this.cbTypyDokomentow, this.cbOkresy, this.btReload, this.btSprawdzWKSeF, this.Grid, this.panelSumowania });
            this.spliter.Size = new Size(984, 561);
            this.spliter.SplitterDistance = 126;
            this.spliter.SplitterWidth = 1;

            // 
            // fListaDokumentow
            // 
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.spliter);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaDokumentow";
            this.Text = "Lista dokumentów sprzedaży";
            this.Activated += new EventHandler(this.fListaDokumentow_Activated);
            this.Closed += (s, e) => this.fListaDokumentow_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new EventHandler(this.fListaDokumentow_Load);
            this.KeyDown += new KeyEventHandler(this.fListaDokumentow_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.fListaDokumentow_KeyPress);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((ISupportInitialize)this.spliter).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            this.panelSumowania.ResumeLayout(false);
            ((ISupportInitialize)this.Grid).EndInit();
            ((ISupportInitialize)this.gridRazem).EndInit();
            this.ResumeLayout(false);
        }
    }
}
