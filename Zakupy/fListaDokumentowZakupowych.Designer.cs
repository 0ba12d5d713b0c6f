using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZaldeVel.Zakupy
{
    partial class fListaDokumentowZakupowych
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

        // Metoda InitializeComponent zawiera kod generowany przez Projektanta formularzy systemu Windows
        // Nie modyfikuj zawartości tej metody za pomocą edytora kodu.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaDokumentowZakupowych));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btKorekta = new System.Windows.Forms.Button();
            this.btMinMax = new System.Windows.Forms.Button();
            this.btReload = new System.Windows.Forms.Button();
            this.ContextMenu3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFakturaZakupu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukuj = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPodglad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujDokument = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuZakupyZaOkres = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKosztyZaOkres = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNierozliczoneDokumenty = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRejestry = new System.Windows.Forms.ToolStripMenuItem();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            this.mnuKontekstowe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPodglad2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOplac = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuZakupNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasekSprawdzVAT = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSprawdzPodatnikaVAT = new System.Windows.Forms.ToolStripMenuItem();
            this.spliter = new System.Windows.Forms.SplitContainer();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.cbTypyDokomentow = new System.Windows.Forms.ComboBox();
            this.cbOkresy = new System.Windows.Forms.ComboBox();
            this.cbNieRozliczone = new System.Windows.Forms.CheckBox();
            this.panelSumowania = new System.Windows.Forms.Panel();
            this.txtWartoscB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtWartosc = new System.Windows.Forms.TextBox();
            this.txtDoRozliczenia = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumerDokDos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzykorekta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKorekta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSkorygowany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPozostalo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwakor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuDokumenty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuZakupNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu3.SuspendLayout();
            this.mnuDrukuj.SuspendLayout();
            this.mnuKontekstowe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            this.panelSumowania.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.menuDokumenty.SuspendLayout();
            this.SuspendLayout();
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("btDrukuj.Image")));
            this.btDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDrukuj.Location = new System.Drawing.Point(3, 207);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(120, 45);
            this.btDrukuj.TabIndex = 16;
            this.btDrukuj.Text = "Wydruk (F12)";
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
            this.btEdycja.TabIndex = 13;
            this.btEdycja.Text = "Edytuj (F4)";
            this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj dokument");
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
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy dokument");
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
            this.btUsun.Location = new System.Drawing.Point(3, 156);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(120, 45);
            this.btUsun.TabIndex = 15;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany dokument");
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
            // 
            // btKorekta
            // 
            this.btKorekta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btKorekta.Image = ((System.Drawing.Image)(resources.GetObject("btKorekta.Image")));
            this.btKorekta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btKorekta.Location = new System.Drawing.Point(3, 105);
            this.btKorekta.Name = "btKorekta";
            this.btKorekta.Size = new System.Drawing.Size(120, 45);
            this.btKorekta.TabIndex = 14;
            this.btKorekta.Text = "Korekta (F5)";
            this.btKorekta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btKorekta, "Koryguj wybrany dokument");
            this.btKorekta.Click += new System.EventHandler(this.btKorekta_Click);
            this.btKorekta.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btKorekta_MouseDown);
            this.btKorekta.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btKorekta_MouseUp);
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
            // btReload
            // 
            this.btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
            this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btReload.Location = new System.Drawing.Point(701, 10);
            this.btReload.Name = "btReload";
            this.btReload.Size = new System.Drawing.Size(22, 23);
            this.btReload.TabIndex = 36;
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
            // 
            // ContextMenu3
            // 
            this.ContextMenu3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFakturaZakupu});
            this.ContextMenu3.Name = "ContextMenu3";
            this.ContextMenu3.Size = new System.Drawing.Size(155, 26);
            // 
            // mnuFakturaZakupu
            // 
            this.mnuFakturaZakupu.Name = "mnuFakturaZakupu";
            this.mnuFakturaZakupu.Size = new System.Drawing.Size(154, 22);
            this.mnuFakturaZakupu.Text = "Faktura zakupu";
            this.mnuFakturaZakupu.Click += new System.EventHandler(this.mnuFakturaZakupu_Click);
            // 
            // mnuDrukuj
            // 
            this.mnuDrukuj.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPodglad,
            this.mnuDrukujDokument,
            this.menuItem11,
            this.mnuZakupyZaOkres,
            this.mnuKosztyZaOkres,
            this.MenuItem4,
            this.mnuNierozliczoneDokumenty,
            this.MenuItem6,
            this.mnuRejestry});
            this.mnuDrukuj.Name = "mnuDrukuj";
            this.mnuDrukuj.Size = new System.Drawing.Size(210, 154);
            // 
            // mnuPodglad
            // 
            this.mnuPodglad.Name = "mnuPodglad";
            this.mnuPodglad.Size = new System.Drawing.Size(209, 22);
            this.mnuPodglad.Text = "Podgląd wydruku";
            this.mnuPodglad.Click += new System.EventHandler(this.mnuPodglad_Click);
            // 
            // mnuDrukujDokument
            // 
            this.mnuDrukujDokument.Name = "mnuDrukujDokument";
            this.mnuDrukujDokument.Size = new System.Drawing.Size(209, 22);
            this.mnuDrukujDokument.Text = "Drukuj dokument";
            this.mnuDrukujDokument.Click += new System.EventHandler(this.mnuDrukujDokument_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Name = "menuItem11";
            this.menuItem11.Size = new System.Drawing.Size(206, 6);
            // 
            // mnuZakupyZaOkres
            // 
            this.mnuZakupyZaOkres.Name = "mnuZakupyZaOkres";
            this.mnuZakupyZaOkres.Size = new System.Drawing.Size(209, 22);
            this.mnuZakupyZaOkres.Text = "Zakupy towarów za okres";
            this.mnuZakupyZaOkres.Click += new System.EventHandler(this.mnuZakupyZaOkres3_Click);
            // 
            // mnuKosztyZaOkres
            // 
            this.mnuKosztyZaOkres.Name = "mnuKosztyZaOkres";
            this.mnuKosztyZaOkres.Size = new System.Drawing.Size(209, 22);
            this.mnuKosztyZaOkres.Text = "Koszty za okres";
            this.mnuKosztyZaOkres.Click += new System.EventHandler(this.mnuKosztyZaOkres_Click);
            // 
            // MenuItem4
            // 
            this.MenuItem4.Name = "MenuItem4";
            this.MenuItem4.Size = new System.Drawing.Size(206, 6);
            // 
            // mnuNierozliczoneDokumenty
            // 
            this.mnuNierozliczoneDokumenty.Name = "mnuNierozliczoneDokumenty";
            this.mnuNierozliczoneDokumenty.Size = new System.Drawing.Size(209, 22);
            this.mnuNierozliczoneDokumenty.Text = "Nierozliczone dokumenty";
            this.mnuNierozliczoneDokumenty.Click += new System.EventHandler(this.mnuNierozliczoneDokumenty_Click);
            // 
            // MenuItem6
            // 
            this.MenuItem6.Name = "MenuItem6";
            this.MenuItem6.Size = new System.Drawing.Size(206, 6);
            // 
            // mnuRejestry
            // 
            this.mnuRejestry.Name = "mnuRejestry";
            this.mnuRejestry.Size = new System.Drawing.Size(209, 22);
            this.mnuRejestry.Text = "Rejestr VAT zakupów";
            this.mnuRejestry.Click += new System.EventHandler(this.mnuRejestry_Click);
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
            // mnuKontekstowe
            // 
            this.mnuKontekstowe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPodglad2,
            this.menuItem1,
            this.mnuOplac,
            this.mnuNotatka,
            this.menuItem2,
            this.mnuZakupNaPodstawie,
            this.mnuPasekSprawdzVAT,
            this.mnuSprawdzPodatnikaVAT});
            this.mnuKontekstowe.Name = "mnuKontekstowe";
            this.mnuKontekstowe.Size = new System.Drawing.Size(197, 132);
            // 
            // mnuPodglad2
            // 
            this.mnuPodglad2.Name = "mnuPodglad2";
            this.mnuPodglad2.Size = new System.Drawing.Size(196, 22);
            this.mnuPodglad2.Text = "Podgląd wydruku";
            this.mnuPodglad2.Click += new System.EventHandler(this.mnuPodglad2_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuOplac
            // 
            this.mnuOplac.Name = "mnuOplac";
            this.mnuOplac.Size = new System.Drawing.Size(196, 22);
            this.mnuOplac.Text = "Opłać";
            this.mnuOplac.Click += new System.EventHandler(this.mnuOplac_Click);
            // 
            // mnuNotatka
            // 
            this.mnuNotatka.Name = "mnuNotatka";
            this.mnuNotatka.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNotatka.Size = new System.Drawing.Size(196, 22);
            this.mnuNotatka.Text = "Notatka";
            this.mnuNotatka.Click += new System.EventHandler(this.mnuNotatka_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuZakupNaPodstawie
            // 
            this.mnuZakupNaPodstawie.Name = "mnuZakupNaPodstawie";
            this.mnuZakupNaPodstawie.Size = new System.Drawing.Size(196, 22);
            this.mnuZakupNaPodstawie.Text = "Zakup na podstawie";
            this.mnuZakupNaPodstawie.Click += new System.EventHandler(this.mnuZakupNaPodstawie_Click);
            // 
            // mnuPasekSprawdzVAT
            // 
            this.mnuPasekSprawdzVAT.Name = "mnuPasekSprawdzVAT";
            this.mnuPasekSprawdzVAT.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuSprawdzPodatnikaVAT
            // 
            this.mnuSprawdzPodatnikaVAT.Name = "mnuSprawdzPodatnikaVAT";
            this.mnuSprawdzPodatnikaVAT.Size = new System.Drawing.Size(196, 22);
            this.mnuSprawdzPodatnikaVAT.Text = "Sprawdź podatnika VAT";
            this.mnuSprawdzPodatnikaVAT.Click += new System.EventHandler(this.mnuSprawdzPodatnikaVAT_Click);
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
            this.spliter.Panel2.Controls.Add(this.cbTypyDokomentow);
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.cbOkresy);
            this.spliter.Panel2.Controls.Add(this.cbNieRozliczone);
            this.spliter.Panel2.Controls.Add(this.panelSumowania);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Size = new System.Drawing.Size(886, 461);
            this.spliter.SplitterDistance = 126;
            this.spliter.SplitterWidth = 1;
            this.spliter.TabIndex = 25;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btDrukuj);
            this.panelPrzyciski.Controls.Add(this.btKorekta);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btMinMax);
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
            this.panelPrzyciski.TabIndex = 23;
            // 
            // cbTypyDokomentow
            // 
            this.cbTypyDokomentow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypyDokomentow.FormattingEnabled = true;
            this.cbTypyDokomentow.Location = new System.Drawing.Point(372, 11);
            this.cbTypyDokomentow.Name = "cbTypyDokomentow";
            this.cbTypyDokomentow.Size = new System.Drawing.Size(161, 21);
            this.cbTypyDokomentow.TabIndex = 33;
            this.cbTypyDokomentow.SelectedIndexChanged += new System.EventHandler(this.cbTypyDokomentow_SelectedIndexChanged);
            // 
            // cbOkresy
            // 
            this.cbOkresy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOkresy.FormattingEnabled = true;
            this.cbOkresy.Location = new System.Drawing.Point(539, 11);
            this.cbOkresy.Name = "cbOkresy";
            this.cbOkresy.Size = new System.Drawing.Size(156, 21);
            this.cbOkresy.TabIndex = 35;
            this.cbOkresy.SelectedIndexChanged += new System.EventHandler(this.cbOkresy_SelectedIndexChanged);
            // 
            // cbNieRozliczone
            // 
            this.cbNieRozliczone.AutoSize = true;
            this.cbNieRozliczone.Location = new System.Drawing.Point(274, 14);
            this.cbNieRozliczone.Name = "cbNieRozliczone";
            this.cbNieRozliczone.Size = new System.Drawing.Size(89, 17);
            this.cbNieRozliczone.TabIndex = 34;
            this.cbNieRozliczone.Text = "Nierozliczone";
            this.cbNieRozliczone.UseVisualStyleBackColor = true;
            this.cbNieRozliczone.CheckedChanged += new System.EventHandler(this.cbNieRozliczone_CheckedChanged);
            // 
            // panelSumowania
            // 
            this.panelSumowania.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSumowania.Controls.Add(this.txtWartoscB);
            this.panelSumowania.Controls.Add(this.label5);
            this.panelSumowania.Controls.Add(this.txtWartosc);
            this.panelSumowania.Controls.Add(this.txtDoRozliczenia);
            this.panelSumowania.Controls.Add(this.label2);
            this.panelSumowania.Controls.Add(this.label3);
            this.panelSumowania.Controls.Add(this.label4);
            this.panelSumowania.Location = new System.Drawing.Point(2, 417);
            this.panelSumowania.Name = "panelSumowania";
            this.panelSumowania.Size = new System.Drawing.Size(769, 44);
            this.panelSumowania.TabIndex = 33;
            // 
            // txtWartoscB
            // 
            this.txtWartoscB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtWartoscB.BackColor = System.Drawing.SystemColors.Control;
            this.txtWartoscB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWartoscB.Location = new System.Drawing.Point(183, 23);
            this.txtWartoscB.Name = "txtWartoscB";
            this.txtWartoscB.ReadOnly = true;
            this.txtWartoscB.Size = new System.Drawing.Size(103, 13);
            this.txtWartoscB.TabIndex = 32;
            this.txtWartoscB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(245, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Brutto";
            // 
            // txtWartosc
            // 
            this.txtWartosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtWartosc.BackColor = System.Drawing.SystemColors.Control;
            this.txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWartosc.Location = new System.Drawing.Point(74, 23);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.ReadOnly = true;
            this.txtWartosc.Size = new System.Drawing.Size(103, 13);
            this.txtWartosc.TabIndex = 29;
            this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDoRozliczenia
            // 
            this.txtDoRozliczenia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDoRozliczenia.BackColor = System.Drawing.SystemColors.Control;
            this.txtDoRozliczenia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDoRozliczenia.Location = new System.Drawing.Point(292, 23);
            this.txtDoRozliczenia.Name = "txtDoRozliczenia";
            this.txtDoRozliczenia.ReadOnly = true;
            this.txtDoRozliczenia.Size = new System.Drawing.Size(103, 13);
            this.txtDoRozliczenia.TabIndex = 30;
            this.txtDoRozliczenia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(9, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Razem";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(139, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Netto";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(326, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Do zapłaty";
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
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colNumerDokDos,
            this.colCzykorekta,
            this.colCzyNota,
            this.colData,
            this.colTermin,
            this.colKontrahent,
            this.colNip,
            this.colNetto,
            this.colBrutto,
            this.colKorekta,
            this.colSkorygowany,
            this.colPozostalo,
            this.colOpis,
            this.coltyp,
            this.colNazwakor,
            this.colCzyNotatka});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.Grid.Location = new System.Drawing.Point(8, 38);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowCellErrors = false;
            this.Grid.ShowEditingIcon = false;
            this.Grid.ShowRowErrors = false;
            this.Grid.Size = new System.Drawing.Size(745, 373);
            this.Grid.TabIndex = 0;
            this.Grid.VirtualMode = true;
            this.Grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellContentClick);
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseUp);
            this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
            this.Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.Grid_CellToolTipTextNeeded);
            this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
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
            // 
            // colNumerDokDos
            // 
            this.colNumerDokDos.DataPropertyName = "nrdokdos";
            this.colNumerDokDos.HeaderText = "Nr dok. zak.";
            this.colNumerDokDos.Name = "colNumerDokDos";
            this.colNumerDokDos.ReadOnly = true;
            // 
            // colCzykorekta
            // 
            this.colCzykorekta.DataPropertyName = "czykorekta";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.colCzykorekta.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCzykorekta.HeaderText = "";
            this.colCzykorekta.Name = "colCzykorekta";
            this.colCzykorekta.ReadOnly = true;
            this.colCzykorekta.Width = 20;
            // 
            // colCzyNota
            // 
            this.colCzyNota.DataPropertyName = "czynota";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            this.colCzyNota.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCzyNota.HeaderText = "";
            this.colCzyNota.Name = "colCzyNota";
            this.colCzyNota.ReadOnly = true;
            this.colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCzyNota.Width = 20;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data wyst.";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 70;
            // 
            // colTermin
            // 
            this.colTermin.DataPropertyName = "termin";
            this.colTermin.HeaderText = "Termin pł.";
            this.colTermin.Name = "colTermin";
            this.colTermin.ReadOnly = true;
            this.colTermin.Width = 70;
            // 
            // colKontrahent
            // 
            this.colKontrahent.DataPropertyName = "kontrahent";
            this.colKontrahent.HeaderText = "Kontrahent";
            this.colKontrahent.Name = "colKontrahent";
            this.colKontrahent.ReadOnly = true;
            this.colKontrahent.Width = 200;
            // 
            // colNip
            // 
            this.colNip.DataPropertyName = "nip";
            this.colNip.HeaderText = "NIP";
            this.colNip.Name = "colNip";
            this.colNip.ReadOnly = true;
            this.colNip.Width = 80;
            // 
            // colNetto
            // 
            this.colNetto.DataPropertyName = "netto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.colNetto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colNetto.HeaderText = "Netto";
            this.colNetto.Name = "colNetto";
            this.colNetto.ReadOnly = true;
            this.colNetto.Width = 80;
            // 
            // colBrutto
            // 
            this.colBrutto.DataPropertyName = "brutto";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.colBrutto.DefaultCellStyle = dataGridViewCellStyle5;
            this.colBrutto.HeaderText = "Brutto";
            this.colBrutto.Name = "colBrutto";
            this.colBrutto.ReadOnly = true;
            this.colBrutto.Width = 80;
            // 
            // colKorekta
            // 
            this.colKorekta.DataPropertyName = "korekta";
            this.colKorekta.HeaderText = "Korekta";
            this.colKorekta.Name = "colKorekta";
            this.colKorekta.ReadOnly = true;
            this.colKorekta.Visible = false;
            // 
            // colSkorygowany
            // 
            this.colSkorygowany.DataPropertyName = "skorygowany";
            this.colSkorygowany.HeaderText = "Skorygowany";
            this.colSkorygowany.Name = "colSkorygowany";
            this.colSkorygowany.ReadOnly = true;
            this.colSkorygowany.Visible = false;
            // 
            // colPozostalo
            // 
            this.colPozostalo.DataPropertyName = "pozostalo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.colPozostalo.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPozostalo.HeaderText = "Do zapłaty";
            this.colPozostalo.Name = "colPozostalo";
            this.colPozostalo.ReadOnly = true;
            this.colPozostalo.Width = 80;
            // 
            // colOpis
            // 
            this.colOpis.DataPropertyName = "opis";
            this.colOpis.HeaderText = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.ReadOnly = true;
            // 
            // coltyp
            // 
            this.coltyp.DataPropertyName = "typ";
            this.coltyp.HeaderText = "col";
            this.coltyp.Name = "coltyp";
            this.coltyp.ReadOnly = true;
            this.coltyp.Visible = false;
            this.coltyp.Width = 5;
            // 
            // colNazwakor
            // 
            this.colNazwakor.DataPropertyName = "nazwakor";
            this.colNazwakor.HeaderText = "nazwakor";
            this.colNazwakor.MinimumWidth = 2;
            this.colNazwakor.Name = "colNazwakor";
            this.colNazwakor.ReadOnly = true;
            this.colNazwakor.Visible = false;
            this.colNazwakor.Width = 5;
            // 
            // colCzyNotatka
            // 
            this.colCzyNotatka.DataPropertyName = "czynotatka";
            this.colCzyNotatka.HeaderText = "";
            this.colCzyNotatka.Name = "colCzyNotatka";
            this.colCzyNotatka.ReadOnly = true;
            this.colCzyNotatka.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuDokumenty
            // 
            this.menuDokumenty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuZakupNaPodstawie});
            this.menuDokumenty.Name = "menuDokumenty";
            this.menuDokumenty.Size = new System.Drawing.Size(181, 26);
            // 
            // menuZakupNaPodstawie
            // 
            this.menuZakupNaPodstawie.Name = "menuZakupNaPodstawie";
            this.menuZakupNaPodstawie.Size = new System.Drawing.Size(180, 22);
            this.menuZakupNaPodstawie.Text = "Zakup na podstawie";
            this.menuZakupNaPodstawie.Click += new System.EventHandler(this.menuZakupNaPodstawie_Click);
            // 
            // fListaDokumentowZakupowych
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(886, 461);
            this.Controls.Add(this.spliter);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaDokumentowZakupowych";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lista dokumentów zakupowych";
            this.Activated += new System.EventHandler(this.fListaDokumentowZakupowych_Activated);
            this.Closed += (s, e) => this.fListaDokumentowZakupowych_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fListaDokumentowZakupowych_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListaDokumentowZakupowych_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaDokumentowZakupowych_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaDokumentowZakupowych_KeyPress);
            this.ContextMenu3.ResumeLayout(false);
            this.mnuDrukuj.ResumeLayout(false);
            this.mnuKontekstowe.ResumeLayout(false);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            this.panelSumowania.ResumeLayout(false);
            this.panelSumowania.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.menuDokumenty.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private ContextMenuStrip mnuKontekstowe;
        private ToolStripMenuItem mnuOplac;
        private Button btDrukuj;
        private Button btEdycja;
        private Button btDodaj;
        private Button btUsun;
        private ToolStripSeparator MenuItem6;
        private ToolStripMenuItem mnuRejestry;
        private Button btKorekta;
        private System.Windows.Forms.Timer czas;
        private ContextMenuStrip ContextMenu3;
        private ToolStripMenuItem mnuFakturaZakupu;
        private Label Label1;
        private TextBox lbSzukaj;
        private ToolStripMenuItem mnuNierozliczoneDokumenty;
        private ToolStripSeparator MenuItem4;
        private ToolStripMenuItem mnuZakupyZaOkres;
        private ContextMenuStrip mnuDrukuj;
        private ToolTip ToolTip1;
        private SplitContainer spliter;
        private Panel panelPrzyciski;
        private Button btMinMax;
        private DataGridView Grid;
        private Panel panelSumowania;
        private TextBox txtWartoscB;
        private Label label5;
        private TextBox txtWartosc;
        private TextBox txtDoRozliczenia;
        private Label label2;
        private Label label3;
        private Label label4;
        private CheckBox cbNieRozliczone;
        private ComboBox cbOkresy;
        private Button btReload;
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem mnuNotatka;
        private ComboBox cbTypyDokomentow;
        private ToolStripMenuItem mnuKosztyZaOkres;
        private ToolStripMenuItem mnuPodglad;
        private ToolStripMenuItem mnuDrukujDokument;
        private ToolStripSeparator menuItem11;
        private ContextMenuStrip menuDokumenty;
        private ToolStripMenuItem menuZakupNaPodstawie;
        private ToolStripSeparator menuItem2;
        private ToolStripMenuItem mnuZakupNaPodstawie;
        private ToolStripMenuItem mnuPodglad2;
        private ToolStripSeparator menuItem1;
        private ToolStripSeparator mnuPasekSprawdzVAT;
        private ToolStripMenuItem mnuSprawdzPodatnikaVAT;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colNumerDokDos;
        private DataGridViewTextBoxColumn colCzykorekta;
        private DataGridViewImageColumn colCzyNota;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colTermin;
        private DataGridViewTextBoxColumn colKontrahent;
        private DataGridViewTextBoxColumn colNip;
        private DataGridViewTextBoxColumn colNetto;
        private DataGridViewTextBoxColumn colBrutto;
        private DataGridViewTextBoxColumn colKorekta;
        private DataGridViewTextBoxColumn colSkorygowany;
        private DataGridViewTextBoxColumn colPozostalo;
        private DataGridViewTextBoxColumn colOpis;
        private DataGridViewTextBoxColumn coltyp;
        private DataGridViewTextBoxColumn colNazwakor;
        private DataGridViewTextBoxColumn colCzyNotatka;
    }
}
