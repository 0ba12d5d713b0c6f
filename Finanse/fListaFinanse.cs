/*
 * Lists finance documents in an MDI child window. NoweDane loads the rows for the period picked in
 * cbOkresy into ds_dane and binds them to Grid. Szukaj then sets a text filter and an optional 'to
 * settle' filter on the table's default view, and Sumowanie totals the rows left visible. Keys
 * typed on the form build a search string shared with lbSzukaj, and timer1 polls every ten seconds
 * for newer changes, reloading and reselecting the row by id. Buttons, F-keys and menus open
 * editors, prints and reports, gated by LAN, p_ADMIN and p_FINANSE bits; window, column, panel and
 * period settings persist through mParametry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using ZaldeVel.Class.Okresy;

namespace ZaldeVel.Finanse
{
	internal class fListaFinanse : Form
	{

		#region "  Standard Init "
		/// <summary>
		/// Periods are loaded before NoweDane because the query's date range comes from
		/// cbOkresy.SelectedValue. czyMoznaSzukaj is set only at the end, so the
		/// SelectedIndexChanged events raised while the combo box fills neither save the period nor
		/// reload the data again. KeyPreview lets the form-level key handlers see keys typed while
		/// Grid has focus.
		/// </summary>
		internal fListaFinanse()
		{
			InitializeComponent();
			WczytanieOkresowDoComboBox();
			NoweDane();
			StylTabeli();
			czyMoznaSzukaj = true;
			KeyPreview = true;
		}
		#endregion

		#region "  Designer "
		private IContainer components;
		internal ContextMenuStrip cmenuWplata;
		internal ToolStripMenuItem WpłataToolStripMenuItem;
		internal ToolStripMenuItem WypłataToolStripMenuItem;
		internal ContextMenuStrip cMenuWyplata;
		internal ToolStripMenuItem mnuWyBank;
		internal ToolStripMenuItem menuWyKasa;
		internal Button btDodajWyplata;
		internal ToolStripSeparator MenuItem5;
		internal ToolStripMenuItem mnuRaportKasowy;
		internal ToolStripMenuItem mnuPlatnosciZaOkres;
		internal ToolStripMenuItem mnuPlatnosciKasa;
		internal ToolStripMenuItem mnuPlatnosciBank;
		internal Button btDrukuj;
		internal Button btEdycja;
		internal Button btDodaj;
		internal Button btUsun;
		internal ToolStripMenuItem mnuDrukuj;
		/// <summary>
		/// Ten-second timer restarted by every form-level key press; when it fires, the typed
		/// search may be cleared.
		/// </summary>
		internal Timer czas;
		internal ToolStripMenuItem mnuDrukujOK;
		internal ToolStripMenuItem mnuDukujKopia;
		internal ToolStripMenuItem mnuDrukujDuplikat;
		internal Label Label1;
		internal TextBox lbSzukaj;
		internal ToolStripMenuItem mnuPodglad;
		internal ContextMenuStrip mnuWydruk;
		internal ToolTip ToolTip1;
		private SplitContainer spliter;
		private Panel panelPrzyciski;
		private Button btMinMax;
		private CheckBox cbDoRozliczenia;
		private DataGridView Grid;
		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn colNazwa;
		private DataGridViewTextBoxColumn colData;
		private DataGridViewTextBoxColumn colKwota;
		private DataGridViewTextBoxColumn colDoRozliczenia;
		private DataGridViewTextBoxColumn colKontrahent;
		private DataGridViewTextBoxColumn colOpis;
		private TextBox txtDoRozliczenia;
		private TextBox txtWartosc;
		private Label label4;
		private Label label3;
		private Label label2;
		private Panel panelSumowania;
		private Button btReload;
		/// <summary>
		/// Ten-second poll timer started by Szukaj; its tick compares the newest change time with
		/// aktualnyCzas.
		/// </summary>
		private Timer timer1;
		internal ContextMenuStrip menuKontent;
		private ToolStripMenuItem mnuNotatka;
		private ComboBox cbOkresy;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a fixed 126-wide left panel of buttons beside the search box, 'to settle' check
		/// box, period combo, reload button, grid and totals panel. Grid is read-only with single
		/// full-row selection, and its columns bind by DataPropertyName to the aliases in the
		/// NoweDane query.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(fListaFinanse));
			DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
			DataGridViewCellStyle stylKwota = new DataGridViewCellStyle();
			DataGridViewCellStyle stylDoRozliczenia = new DataGridViewCellStyle();
			btDrukuj = new Button();
			btEdycja = new Button();
			btDodaj = new Button();
			btUsun = new Button();
			ToolTip1 = new ToolTip(components);
			btDodajWyplata = new Button();
			btMinMax = new Button();
			btReload = new Button();
			mnuWydruk = new ContextMenuStrip(components);
			mnuPodglad = new ToolStripMenuItem();
			mnuDrukuj = new ToolStripMenuItem();
			mnuDrukujOK = new ToolStripMenuItem();
			mnuDukujKopia = new ToolStripMenuItem();
			mnuDrukujDuplikat = new ToolStripMenuItem();
			MenuItem5 = new ToolStripSeparator();
			mnuRaportKasowy = new ToolStripMenuItem();
			mnuPlatnosciZaOkres = new ToolStripMenuItem();
			mnuPlatnosciKasa = new ToolStripMenuItem();
			mnuPlatnosciBank = new ToolStripMenuItem();
			czas = new Timer(components);
			Label1 = new Label();
			lbSzukaj = new TextBox();
			cmenuWplata = new ContextMenuStrip(components);
			WpłataToolStripMenuItem = new ToolStripMenuItem();
			WypłataToolStripMenuItem = new ToolStripMenuItem();
			cMenuWyplata = new ContextMenuStrip(components);
			mnuWyBank = new ToolStripMenuItem();
			menuWyKasa = new ToolStripMenuItem();
			spliter = new SplitContainer();
			panelPrzyciski = new Panel();
			cbOkresy = new ComboBox();
			panelSumowania = new Panel();
			txtWartosc = new TextBox();
			txtDoRozliczenia = new TextBox();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			cbDoRozliczenia = new CheckBox();
			Grid = new DataGridView();
			colId = new DataGridViewTextBoxColumn();
			colNazwa = new DataGridViewTextBoxColumn();
			colData = new DataGridViewTextBoxColumn();
			colKwota = new DataGridViewTextBoxColumn();
			colDoRozliczenia = new DataGridViewTextBoxColumn();
			colKontrahent = new DataGridViewTextBoxColumn();
			colOpis = new DataGridViewTextBoxColumn();
			timer1 = new Timer(components);
			menuKontent = new ContextMenuStrip(components);
			mnuNotatka = new ToolStripMenuItem();
			mnuWydruk.SuspendLayout();
			cmenuWplata.SuspendLayout();
			cMenuWyplata.SuspendLayout();
			((ISupportInitialize)spliter).BeginInit();
			spliter.Panel1.SuspendLayout();
			spliter.Panel2.SuspendLayout();
			spliter.SuspendLayout();
			panelPrzyciski.SuspendLayout();
			panelSumowania.SuspendLayout();
			((ISupportInitialize)Grid).BeginInit();
			menuKontent.SuspendLayout();
			SuspendLayout();
			// 
			// btDrukuj
			// 
			btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btDrukuj.Image = (Image)resources.GetObject("btDrukuj.Image");
			btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
			btDrukuj.Location = new Point(3, 207);
			btDrukuj.Name = "btDrukuj";
			btDrukuj.Size = new Size(120, 45);
			btDrukuj.TabIndex = 15;
			btDrukuj.Text = "Wydruki (F12)";
			btDrukuj.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
			btDrukuj.Click += new EventHandler(btDrukuj_Click);
			btDrukuj.MouseDown += new MouseEventHandler(btDrukuj_MouseDown);
			btDrukuj.MouseUp += new MouseEventHandler(btDrukuj_MouseUp);
			// 
			// btEdycja
			// 
			btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
			btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
			btEdycja.Location = new Point(3, 105);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new Size(120, 45);
			btEdycja.TabIndex = 14;
			btEdycja.Text = "Edytuj (F4)";
			btEdycja.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btEdycja, "Edytuj dokument");
			btEdycja.Click += new EventHandler(btEdycja_Click);
			btEdycja.MouseDown += new MouseEventHandler(btEdycja_MouseDown);
			btEdycja.MouseUp += new MouseEventHandler(btEdycja_MouseUp);
			// 
			// btDodaj
			// 
			btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
			btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
			btDodaj.Location = new Point(3, 3);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new Size(120, 45);
			btDodaj.TabIndex = 12;
			btDodaj.Text = "Wpłata (F2)";
			btDodaj.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDodaj, "Dodaj wpłatę");
			btDodaj.Click += new EventHandler(btDodaj_Click);
			btDodaj.MouseDown += new MouseEventHandler(btDodaj_MouseDown);
			btDodaj.MouseUp += new MouseEventHandler(btDodaj_MouseUp);
			// 
			// btUsun
			// 
			btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btUsun.Image = (Image)resources.GetObject("btUsun.Image");
			btUsun.ImageAlign = ContentAlignment.MiddleLeft;
			btUsun.Location = new Point(3, 156);
			btUsun.Name = "btUsun";
			btUsun.Size = new Size(120, 45);
			btUsun.TabIndex = 13;
			btUsun.Text = "Usuń (F8)";
			btUsun.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btUsun, "Usuń wybrany dokument");
			btUsun.Click += new EventHandler(btUsun_Click);
			btUsun.MouseDown += new MouseEventHandler(btUsun_MouseDown);
			btUsun.MouseUp += new MouseEventHandler(btUsun_MouseUp);
			// 
			// btDodajWyplata
			// 
			btDodajWyplata.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btDodajWyplata.Image = (Image)resources.GetObject("btDodajWyplata.Image");
			btDodajWyplata.ImageAlign = ContentAlignment.MiddleLeft;
			btDodajWyplata.Location = new Point(3, 54);
			btDodajWyplata.Name = "btDodajWyplata";
			btDodajWyplata.Size = new Size(120, 45);
			btDodajWyplata.TabIndex = 27;
			btDodajWyplata.Text = "Wypłata (F3)";
			btDodajWyplata.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDodajWyplata, "Dodaj wypłatę");
			btDodajWyplata.Click += new EventHandler(btDodajWyplata_Click);
			// 
			// btMinMax
			// 
			btMinMax.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btMinMax.BackgroundImage = (Image)resources.GetObject("btMinMax.BackgroundImage");
			btMinMax.BackgroundImageLayout = ImageLayout.Stretch;
			btMinMax.Location = new Point(96, 435);
			btMinMax.Name = "btMinMax";
			btMinMax.Size = new Size(27, 23);
			btMinMax.TabIndex = 22;
			ToolTip1.SetToolTip(btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
			btMinMax.UseVisualStyleBackColor = true;
			btMinMax.Click += new EventHandler(btMinMax_Click);
			// 
			// btReload
			// 
			btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
			btReload.BackgroundImageLayout = ImageLayout.Stretch;
			btReload.Location = new Point(534, 11);
			btReload.Name = "btReload";
			btReload.Size = new Size(22, 23);
			btReload.TabIndex = 34;
			ToolTip1.SetToolTip(btReload, "Odśwież dane");
			btReload.UseVisualStyleBackColor = true;
			btReload.Click += new EventHandler(btReload_Click);
			// 
			// mnuWydruk
			// 
			mnuWydruk.Items.AddRange(new ToolStripItem[] { mnuPodglad, mnuDrukuj, mnuDrukujOK, mnuDukujKopia, mnuDrukujDuplikat, MenuItem5, mnuRaportKasowy, mnuPlatnosciZaOkres, mnuPlatnosciKasa, mnuPlatnosciBank });
			mnuWydruk.Name = "mnuWydruk";
			mnuWydruk.Size = new Size(253, 208);
			// 
			// mnuPodglad
			// 
			mnuPodglad.Name = "mnuPodglad";
			mnuPodglad.Size = new Size(252, 22);
			mnuPodglad.Text = "Podgląd dokument";
			mnuPodglad.Click += new EventHandler(mnuPodglad_Click);
			// 
			// mnuDrukuj
			// 
			mnuDrukuj.Name = "mnuDrukuj";
			mnuDrukuj.Size = new Size(252, 22);
			mnuDrukuj.Text = "Drukuj dokument";
			mnuDrukuj.Click += new EventHandler(mnuDrukuj_Click);
			// 
			// mnuDrukujOK
			// 
			mnuDrukujOK.Name = "mnuDrukujOK";
			mnuDrukujOK.Size = new Size(252, 22);
			mnuDrukujOK.Text = "Drukuj dokument (Orginał/Kopia)";
			mnuDrukujOK.Visible = false;
			mnuDrukujOK.Click += new EventHandler(mnuDrukujOK_Click);
			// 
			// mnuDukujKopia
			// 
			mnuDukujKopia.Name = "mnuDukujKopia";
			mnuDukujKopia.Size = new Size(252, 22);
			mnuDukujKopia.Text = "Drukuj dokument (Kopia)";
			mnuDukujKopia.Visible = false;
			mnuDukujKopia.Click += new EventHandler(mnuDukujKopia_Click);
			// 
			// mnuDrukujDuplikat
			// 
			mnuDrukujDuplikat.Name = "mnuDrukujDuplikat";
			mnuDrukujDuplikat.Size = new Size(252, 22);
			mnuDrukujDuplikat.Text = "Drukuj dokument (Duplikat)";
			mnuDrukujDuplikat.Visible = false;
			mnuDrukujDuplikat.Click += new EventHandler(mnuDrukujDuplikat_Click);
			// 
			// MenuItem5
			// 
			MenuItem5.Name = "MenuItem5";
			MenuItem5.Size = new Size(249, 6);
			// 
			// mnuRaportKasowy
			// 
			mnuRaportKasowy.Name = "mnuRaportKasowy";
			mnuRaportKasowy.Size = new Size(252, 22);
			mnuRaportKasowy.Text = "Raport kasowy / bankowy";
			mnuRaportKasowy.Click += new EventHandler(mnuRaportKasowy_Click);
			// 
			// mnuPlatnosciZaOkres
			// 
			mnuPlatnosciZaOkres.Name = "mnuPlatnosciZaOkres";
			mnuPlatnosciZaOkres.Size = new Size(252, 22);
			mnuPlatnosciZaOkres.Text = "Płatności za okres";
			mnuPlatnosciZaOkres.Click += new EventHandler(mnuPlatnosciZaOkres_Click);
			// 
			// mnuPlatnosciKasa
			// 
			mnuPlatnosciKasa.Name = "mnuPlatnosciKasa";
			mnuPlatnosciKasa.Size = new Size(252, 22);
			mnuPlatnosciKasa.Text = "Płatności za okres Kasa";
			mnuPlatnosciKasa.Click += new EventHandler(mnuPlatnosciKasa_Click);
			// 
			// mnuPlatnosciBank
			// 
			mnuPlatnosciBank.Name = "mnuPlatnosciBank";
			mnuPlatnosciBank.Size = new Size(252, 22);
			mnuPlatnosciBank.Text = "Płatności za okres Bank";
			mnuPlatnosciBank.Click += new EventHandler(mnuPlatnosciBank_Click);
			// 
			// czas
			// 
			czas.Interval = 10000;
			czas.Tick += new EventHandler(czas_Tick);
			// 
			// Label1
			// 
			Label1.Location = new Point(5, 15);
			Label1.Name = "Label1";
			Label1.Size = new Size(44, 16);
			Label1.TabIndex = 24;
			Label1.Text = "Szukaj";
			// 
			// lbSzukaj
			// 
			lbSzukaj.Location = new Point(55, 12);
			lbSzukaj.Name = "lbSzukaj";
			lbSzukaj.Size = new Size(213, 20);
			lbSzukaj.TabIndex = 23;
			lbSzukaj.Enter += new EventHandler(lbSzukaj_Enter);
			lbSzukaj.KeyDown += new KeyEventHandler(lbSzukaj_KeyDown);
			lbSzukaj.KeyUp += new KeyEventHandler(lbSzukaj_KeyUp);
			lbSzukaj.Leave += new EventHandler(lbSzukaj_Leave);
			// 
			// cmenuWplata
			// 
			cmenuWplata.Items.AddRange(new ToolStripItem[] { WpłataToolStripMenuItem, WypłataToolStripMenuItem });
			cmenuWplata.Name = "cmenuWplata";
			cmenuWplata.Size = new Size(101, 48);
			// 
			// WpłataToolStripMenuItem
			// 
			WpłataToolStripMenuItem.Name = "WpłataToolStripMenuItem";
			WpłataToolStripMenuItem.Size = new Size(100, 22);
			WpłataToolStripMenuItem.Text = "Bank";
			WpłataToolStripMenuItem.Click += new EventHandler(WpłataToolStripMenuItem_Click);
			// 
			// WypłataToolStripMenuItem
			// 
			WypłataToolStripMenuItem.Name = "WypłataToolStripMenuItem";
			WypłataToolStripMenuItem.Size = new Size(100, 22);
			WypłataToolStripMenuItem.Text = "Kasa";
			WypłataToolStripMenuItem.Click += new EventHandler(WypłataToolStripMenuItem_Click);
			// 
			// cMenuWyplata
			// 
			cMenuWyplata.Items.AddRange(new ToolStripItem[] { mnuWyBank, menuWyKasa });
			cMenuWyplata.Name = "cMenuWyplata";
			cMenuWyplata.Size = new Size(101, 48);
			// 
			// mnuWyBank
			// 
			mnuWyBank.Name = "mnuWyBank";
			mnuWyBank.Size = new Size(100, 22);
			mnuWyBank.Text = "Bank";
			mnuWyBank.Click += new EventHandler(mnuWyBank_Click);
			// 
			// menuWyKasa
			// 
			menuWyKasa.Name = "menuWyKasa";
			menuWyKasa.Size = new Size(100, 22);
			menuWyKasa.Text = "Kasa";
			menuWyKasa.Click += new EventHandler(menuWyKasa_Click);
			// 
			// spliter
			// 
			spliter.Dock = DockStyle.Fill;
			spliter.FixedPanel = FixedPanel.Panel1;
			spliter.IsSplitterFixed = true;
			spliter.Location = new Point(0, 0);
			spliter.Name = "spliter";
			spliter.Panel1.Controls.Add(panelPrzyciski);
			spliter.Panel2.Controls.Add(cbOkresy);
			spliter.Panel2.Controls.Add(btReload);
			spliter.Panel2.Controls.Add(panelSumowania);
			spliter.Panel2.Controls.Add(cbDoRozliczenia);
			spliter.Panel2.Controls.Add(Grid);
			spliter.Panel2.Controls.Add(lbSzukaj);
			spliter.Panel2.Controls.Add(Label1);
			spliter.Size = new Size(734, 461);
			spliter.SplitterDistance = 126;
			spliter.SplitterWidth = 1;
			spliter.TabIndex = 28;
			// 
			// panelPrzyciski
			// 
			panelPrzyciski.Controls.Add(btMinMax);
			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Controls.Add(btDrukuj);
			panelPrzyciski.Controls.Add(btDodajWyplata);
			panelPrzyciski.Controls.Add(btUsun);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Dock = DockStyle.Fill;
			panelPrzyciski.Location = new Point(0, 0);
			panelPrzyciski.Name = "panelPrzyciski";
			panelPrzyciski.Size = new Size(126, 461);
			panelPrzyciski.TabIndex = 23;
			// 
			// cbOkresy
			// 
			cbOkresy.DropDownStyle = ComboBoxStyle.DropDownList;
			cbOkresy.FormattingEnabled = true;
			cbOkresy.Location = new Point(372, 11);
			cbOkresy.Name = "cbOkresy";
			cbOkresy.Size = new Size(156, 21);
			cbOkresy.TabIndex = 35;
			cbOkresy.SelectedIndexChanged += new EventHandler(cbOkresy_SelectedIndexChanged);
			// 
			// panelSumowania
			// 
			panelSumowania.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panelSumowania.Controls.Add(txtWartosc);
			panelSumowania.Controls.Add(txtDoRozliczenia);
			panelSumowania.Controls.Add(label2);
			panelSumowania.Controls.Add(label3);
			panelSumowania.Controls.Add(label4);
			panelSumowania.Location = new Point(2, 417);
			panelSumowania.Name = "panelSumowania";
			panelSumowania.Size = new Size(602, 44);
			panelSumowania.TabIndex = 31;
			// 
			// txtWartosc
			// 
			txtWartosc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			txtWartosc.BackColor = SystemColors.Control;
			txtWartosc.BorderStyle = BorderStyle.None;
			txtWartosc.Location = new Point(74, 23);
			txtWartosc.Name = "txtWartosc";
			txtWartosc.ReadOnly = true;
			txtWartosc.Size = new Size(103, 13);
			txtWartosc.TabIndex = 29;
			txtWartosc.TextAlign = HorizontalAlignment.Right;
			// 
			// txtDoRozliczenia
			// 
			txtDoRozliczenia.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			txtDoRozliczenia.BackColor = SystemColors.Control;
			txtDoRozliczenia.BorderStyle = BorderStyle.None;
			txtDoRozliczenia.Location = new Point(183, 23);
			txtDoRozliczenia.Name = "txtDoRozliczenia";
			txtDoRozliczenia.ReadOnly = true;
			txtDoRozliczenia.Size = new Size(103, 13);
			txtDoRozliczenia.TabIndex = 30;
			txtDoRozliczenia.TextAlign = HorizontalAlignment.Right;
			// 
			// label2
			// 
			label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label2.AutoSize = true;
			label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			label2.Location = new Point(9, 23);
			label2.Name = "label2";
			label2.Size = new Size(45, 13);
			label2.TabIndex = 26;
			label2.Text = "Razem";
			// 
			// label3
			// 
			label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			label3.Location = new Point(123, 4);
			label3.Name = "label3";
			label3.Size = new Size(54, 13);
			label3.TabIndex = 27;
			label3.Text = "Wartość";
			// 
			// label4
			// 
			label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			label4.Location = new Point(199, 4);
			label4.Name = "label4";
			label4.Size = new Size(87, 13);
			label4.TabIndex = 28;
			label4.Text = "Do rozliczenia";
			// 
			// cbDoRozliczenia
			// 
			cbDoRozliczenia.AutoSize = true;
			cbDoRozliczenia.Location = new Point(274, 14);
			cbDoRozliczenia.Name = "cbDoRozliczenia";
			cbDoRozliczenia.Size = new Size(92, 17);
			cbDoRozliczenia.TabIndex = 25;
			cbDoRozliczenia.Text = "Do rozliczenia";
			cbDoRozliczenia.UseVisualStyleBackColor = true;
			cbDoRozliczenia.CheckedChanged += new EventHandler(cbDoRozliczenia_CheckedChanged);
			// 
			// Grid
			// 
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.BorderStyle = BorderStyle.None;
			Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
			stylNaglowka.BackColor = SystemColors.Control;
			stylNaglowka.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			stylNaglowka.ForeColor = SystemColors.WindowText;
			stylNaglowka.SelectionBackColor = SystemColors.Highlight;
			stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
			stylNaglowka.WrapMode = DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = stylNaglowka;
			Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colNazwa, colData, colKwota, colDoRozliczenia, colKontrahent, colOpis });
			Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
			Grid.GridColor = SystemColors.ControlLight;
			Grid.Location = new Point(8, 38);
			Grid.MultiSelect = false;
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			Grid.RowHeadersVisible = false;
			Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.Size = new Size(587, 376);
			Grid.TabIndex = 11;
			Grid.CellPainting += new DataGridViewCellPaintingEventHandler(Grid_CellPainting);
			Grid.Scroll += new ScrollEventHandler(Grid_Scroll);
			Grid.Sorted += new EventHandler(Grid_Sorted);
			Grid.DoubleClick += new EventHandler(Grid_DoubleClick);
			Grid.KeyUp += new KeyEventHandler(Grid_KeyUp);
			Grid.MouseDown += new MouseEventHandler(Grid_MouseDown);
			Grid.MouseUp += new MouseEventHandler(Grid_MouseUp);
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
			// colNazwa
			// 
			colNazwa.DataPropertyName = "nazwa";
			colNazwa.HeaderText = "Numer";
			colNazwa.Name = "colNazwa";
			colNazwa.ReadOnly = true;
			// 
			// colData
			// 
			colData.DataPropertyName = "data";
			colData.HeaderText = "Data";
			colData.Name = "colData";
			colData.ReadOnly = true;
			colData.Width = 80;
			// 
			// colKwota
			// 
			colKwota.DataPropertyName = "kwota";
			stylKwota.Alignment = DataGridViewContentAlignment.MiddleRight;
			stylKwota.Format = "N2";
			stylKwota.NullValue = "0";
			colKwota.DefaultCellStyle = stylKwota;
			colKwota.HeaderText = "Wartość";
			colKwota.Name = "colKwota";
			colKwota.ReadOnly = true;
			// 
			// colDoRozliczenia
			// 
			colDoRozliczenia.DataPropertyName = "dorozliczenia";
			stylDoRozliczenia.Alignment = DataGridViewContentAlignment.MiddleRight;
			stylDoRozliczenia.Format = "N2";
			stylDoRozliczenia.NullValue = "0";
			colDoRozliczenia.DefaultCellStyle = stylDoRozliczenia;
			colDoRozliczenia.HeaderText = "Do rozliczenia";
			colDoRozliczenia.Name = "colDoRozliczenia";
			colDoRozliczenia.ReadOnly = true;
			// 
			// colKontrahent
			// 
			colKontrahent.DataPropertyName = "kontrahent";
			colKontrahent.HeaderText = "Kontrahent";
			colKontrahent.Name = "colKontrahent";
			colKontrahent.ReadOnly = true;
			colKontrahent.Width = 250;
			// 
			// colOpis
			// 
			colOpis.DataPropertyName = "opis";
			colOpis.HeaderText = "Opis";
			colOpis.Name = "colOpis";
			colOpis.ReadOnly = true;
			// 
			// timer1
			// 
			timer1.Interval = 10000;
			timer1.Tick += new EventHandler(timer1_Tick);
			// 
			// menuKontent
			// 
			menuKontent.Items.AddRange(new ToolStripItem[] { mnuNotatka });
			menuKontent.Name = "menuKontent";
			menuKontent.Size = new Size(160, 26);
			// 
			// mnuNotatka
			// 
			mnuNotatka.Name = "mnuNotatka";
			mnuNotatka.ShortcutKeys = Keys.N | Keys.Control;
			mnuNotatka.Size = new Size(159, 22);
			mnuNotatka.Text = "Notatka";
			mnuNotatka.Click += new EventHandler(mnuNotatka_Click);
			// 
			// fListaFinanse
			// 
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(734, 461);
			Controls.Add(spliter);
			Icon = Resources.a2;
			Name = "fListaFinanse";
			Text = "Lista dokumentów finansowych";
			Activated += new EventHandler(fListaFinanse_Activated);
			Closed += (s, e) => fListaFinanse_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
			Load += new EventHandler(fListaFinanse_Load);
			Paint += new PaintEventHandler(fListaFinanse_Paint);
			KeyDown += new KeyEventHandler(fListaFinanse_KeyDown);
			KeyPress += new KeyPressEventHandler(fListaFinanse_KeyPress);
			mnuWydruk.ResumeLayout(false);
			cmenuWplata.ResumeLayout(false);
			cMenuWyplata.ResumeLayout(false);
			spliter.Panel1.ResumeLayout(false);
			spliter.Panel2.ResumeLayout(false);
			spliter.Panel2.PerformLayout();
			((ISupportInitialize)spliter).EndInit();
			spliter.ResumeLayout(false);
			panelPrzyciski.ResumeLayout(false);
			panelSumowania.ResumeLayout(false);
			panelSumowania.PerformLayout();
			((ISupportInitialize)Grid).EndInit();
			menuKontent.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion


		#region "  Estra Code "
		/// <summary>
		/// True while lbSzukaj has focus, so the form-level KeyPress does not also append the same
		/// character to mSzukana.
		/// </summary>
		private bool sz = false;
		/// <summary>
		/// Table behind Grid; its DefaultView.RowFilter decides which rows Grid shows and Sumowanie
		/// totals.
		/// </summary>
		private DataTable ds_dane;
		/// <summary>
		/// Time of the last load; timer1_Tick reloads only when a change is stamped later than
		/// this.
		/// </summary>
		private DateTime aktualnyCzas;
		private bool czyMoznaSzukaj;
		/// <summary>
		/// Id of the row last reached by mouse or key, reselected by Grid_Sorted after a column
		/// sort.
		/// </summary>
		private int zaznaczonyIdPrzedSortowaniem;

		/// <summary>
		/// Prefix of the parameter keys this form stores: FI_columns, minmaxFI and okresyFI, plus
		/// the window position.
		/// </summary>
		private static string nazwaFormy = "FI";

		/// <summary>
		/// Reloads all rows for the chosen period while keeping the current row. The selected id is
		/// read first, staying zero when there is no current row, since the catch covers a null
		/// CurrentRow. The table is then replaced and filtered, and the row with that id is made
		/// current and scrolled to. Example: with document 57 selected, the loop finds the row
		/// whose colId is 57 even if it moved from index 3 to 0.
		/// </summary>
		private void NoweDane()
		{
			// Taken before the query, so a change saved while the query runs still counts as newer
			// in timer1_Tick and causes another reload.
			aktualnyCzas = DateTime.Now;
			Cursor.Current = Cursors.WaitCursor;
			int r = 0;
			try
			{

				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					r = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
			}
			catch
			{
			}
			// Odczyt
			string d = "";
			cOkresy ee = new cOkresy("data");
			// The returned fragment is appended right after 'where 1=1', which keeps the statement
			// valid when the fragment is empty.
			d = ee.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));

			// The left join keeps documents whose idkontr matches no client, with a null
			// kontrahent. Rows come newest first, then by number descending within one date.
			ds_dane = mDanePodstawowe.mDB.rs_datatabel("select finanse.id,finanse.nazwa,finanse.data,finanse.kwota,finanse.dorozliczenia,klienci.nazwa as kontrahent,finanse.opis from finanse left join klienci on klienci.id=finanse.idkontr where 1=1 " + d + " order by data desc, finanse.nr desc ");
			Grid.DataSource = ds_dane;
			// Filtering runs before reselection, so the search for r sees only rows passing the
			// current filter; a filtered-out document is not reselected.
			Szukaj();
			if (r > 0)
			{
				int ile = Grid.RowCount;
				for (int i =0, loopTo = ile - 1; i <= loopTo; i++)
				{
					if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == r)
					{
						// Clears the selection that binding left on the first row before selecting
						// the found one.
						Grid.Rows[0].Selected = false;
						Grid.Rows[i].Selected = true;
						Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
						try
						{
							// Setting the first displayed row can throw in some grid states; the
							// failure is ignored so the selection made above still stands.
							Grid.FirstDisplayedScrollingRowIndex = i;
						}
						catch
						{
						}
						break;
					}
				}
			}
			DataGridViewExtensions.EnableDoubleBuffering(Grid);
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region "  Main Buttons "
		private void btDrukuj_Click(object sender, EventArgs e)
		{
			// The offset places the menu 20 pixels left of the button's left edge and 42 pixels
			// down, just under the 45-pixel-high button.
			Point pa = new Point(-20, 42);
			mnuWydruk.Show((Control)sender, pa);
		}

		private void btDodaj_Click(object sender, EventArgs e)
		{
			Point pa = new Point(-20, 42);
			cmenuWplata.Show((Control)sender, pa);
		}

		/// <summary>
		/// Opens a new document editor for a type given by its short code; cTypDok turns the code
		/// into the id passed as Typ. Callers pass BP, BW, KP or KW. Wywolanie hands this list to
		/// the editor, and Odpal runs after Show and Focus.
		/// </summary>
		private void DodajC(string skrot)
		{
			cTypDok ee = new cTypDok(skrot);
			int Typ = ee.id;

			fDokumentFinansowy f = new fDokumentFinansowy
			{
				Wywolanie = this,
				MdiParent = mDanePodstawowe._MDI,
				Typ = Typ
			};
			f.Show();
			f.Focus();
			f.Odpal();
		}

		private void btUsun_Click(object sender, EventArgs e)
		{
			UsunC();
		}

		/// <summary>
		/// Deletes the current document after a yes/no prompt that shows its number. CzyJest is
		/// called with the id before Usun, and the list reloads only when Usun returns true, so a
		/// failed delete leaves the grid unchanged. A zero id or an empty grid returns at once.
		/// </summary>
		private void UsunC()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value + "'?") == DialogResult.Yes)
			{
				var k = new cFinanse();
				k.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
				if (k.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
					NoweDane();
			}
		}

		/// <summary>
		/// Public entry for reloading the list from outside this form.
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
		/// Opens the editor by document id instead of by type; here Odpal runs before Focus, the
		/// reverse of DodajC.
		/// </summary>
		private void EdytujC()
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;

			var d = new cDok();
			d.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

			fDokumentFinansowy f = new fDokumentFinansowy
			{
				Wywolanie = this,
				MdiParent = mDanePodstawowe._MDI,
				idDokument = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)
			};
			f.Show();
			f.Odpal();
			f.Focus();
		}

		private void mnuPodglad_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			// Every preview and print path builds wFinanse from the row id and "KP"; when Podglad
			// returns false the window is not shown.
			wFinanse w = new wFinanse(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "KP");
			w.MdiParent = mDanePodstawowe._MDI;
			if (w.Podglad())
				w.Show();
		}

		private void mnuDrukuj_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wFinanse w = new wFinanse(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "KP") { MdiParent = mDanePodstawowe._MDI };
			w.Drukuj();
		}
		#endregion

		#region "  Searching "
		private string mSzukana = "";
		private string mSzukana2 = "";

		/// <summary>
		/// Rebuilds the filter from the lbSzukaj text, not from mSzukana, optionally keeping only
		/// rows with a nonzero dorozliczenia. Single quotes are doubled so a quote in the text
		/// stays inside the filter literal. Example: text ab with the box checked gives (opis like
		/// '%ab%' or nazwa like '%ab%' or kontrahent like '%ab%')  and dorozliczenia&lt;&gt;0. A
		/// filter error is swallowed and the previous filter stays. Totals are then recounted and
		/// timer1 started.
		/// </summary>
		private void Szukaj()
		{
			mSzukana2 = mSzukana;
			string dorozliczenia = "";
			if (cbDoRozliczenia.Checked)
				dorozliczenia = " and dorozliczenia<>0";
			// Wyszukiwanie
			try
			{
				string szukana = lbSzukaj.Text.Replace("'", "''");
				ds_dane.DefaultView.RowFilter = "(opis like '%" + szukana + "%' or nazwa like '%" + szukana + "%' or kontrahent like '%" + szukana + "%') " + dorozliczenia;
			}
			catch
			{
			}
			// Okazało się, że jak usunąłem coś listy a nie było żadnego wyniku, to program się wykładał. Podstawiłem try.
			Sumowanie();
			timer1.Start();
		}
		#endregion

		#region "  Summing the Values "
		/// <summary>
		/// Totals kwota and dorozliczenia over the rows Grid shows, which after binding are those
		/// passing the RowFilter. A value that fails to convert, such as a database null, throws,
		/// and the catch skips the rest of that row. A null kwota therefore also drops that row's
		/// dorozliczenia from the total. Example: rows of 100.00 and -40.50 show 59.50 in
		/// txtWartosc.
		/// </summary>
		private void Sumowanie()
		{
			decimal wartoscOstateczna = 0m;
			decimal doRozliczeniaOstateczna = 0m;
			for (int i = 0, loopTo = Grid.Rows.Count - 1; i <= loopTo; i++)
			{
				try
				{
					wartoscOstateczna += Convert.ToDecimal(Grid.Rows[i].Cells["colKwota"].Value);
					doRozliczeniaOstateczna += Convert.ToDecimal(Grid.Rows[i].Cells["colDoRozliczenia"].Value);
				}
				catch
				{
				}
			}
			// Wypisanie
			txtWartosc.Text = wartoscOstateczna.ToString("N2");
			txtDoRozliczenia.Text = doRozliczeniaOstateczna.ToString("N2");
		}
		#endregion

		#region "  Grid Interactions "
		/// <summary>
		/// Same rule as F4: a non-admin in LAN mode needs bit 4 of p_FINANSE to edit; every other
		/// user can always edit.
		/// </summary>
		private void Grid_DoubleClick(object sender, EventArgs e)
		{
			// Edytuj
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_FINANSE & 4) == 4)
					EdytujC();
			}
			else
			{
				EdytujC();
			}
		}
		#endregion

		#region "  Basic Form Functions "
		/// <summary>
		/// Restores the window, enforces a minimum size, then collapses or expands the button panel
		/// from the stored minmaxFI value. For non-admins in LAN mode everything is first disabled,
		/// then re-enabled per p_FINANSE bit: 2 adding, 4 editing, 8 deleting, 16 reports and the
		/// totals panel. Example: p_FINANSE = 6 (2+4) enables adding and editing but leaves delete,
		/// reports and totals off.
		/// </summary>
		private void fListaFinanse_Load(object sender, EventArgs e)
		{
			// Okno
			ObslugaFormy okno = new ObslugaFormy(this, nazwaFormy);
			okno.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();

            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
			// Prawa
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				btEdycja.Enabled = false;
				btUsun.Enabled = false;
				btDodaj.Enabled = false;
				mnuRaportKasowy.Enabled = false;
				mnuPlatnosciZaOkres.Enabled = false;
				mnuPlatnosciKasa.Enabled = false;
				mnuPlatnosciBank.Enabled = false;
				panelSumowania.Visible = false;
				btDodajWyplata.Enabled = false;
				// Ustaw
				if ((mDanePodstawowe.p_FINANSE & 2) == 2)
				{
					btDodaj.Enabled = true;
					btDodajWyplata.Enabled = true;
				}
				if ((mDanePodstawowe.p_FINANSE & 4) == 4)
				{
					btEdycja.Enabled = true;
				}
				if ((mDanePodstawowe.p_FINANSE & 8) == 8)
				{
					btUsun.Enabled = true;
				}
				if ((mDanePodstawowe.p_FINANSE & 16) == 16)
				{
					mnuRaportKasowy.Enabled = true;
					mnuPlatnosciZaOkres.Enabled = true;
					mnuPlatnosciKasa.Enabled = true;
					mnuPlatnosciBank.Enabled = true;
					panelSumowania.Visible = true;
				}
			}
		}

        /// <summary>
        /// A stored width of 200 or less, or a height of 50 or less, in scaled units is replaced by
        /// 600 or 500, also scaled. Example: at scale 1.5 the width limit is 300, so a width of 250
        /// becomes 900.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            if (this.Width <= (int)(200f * scaleFactor))
            {
                this.Width = (int)(600f * scaleFactor);
            }

            if (this.Height <= (int)(50f * scaleFactor))
            {
                this.Height = (int)(500f * scaleFactor);
            }
        }

        /// <summary>
        /// Applies the widths saved on close in FI_columns, a string such as
        /// colNazwa:120;colData:80. An entry with an unknown column or a non-numeric width throws
        /// and is skipped alone, so the other entries still apply.
        /// </summary>
        private void StylTabeli()
		{
			if (mDanePodstawowe.KolowanieTabeli)
				Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			Grid.Columns[0].Visible = false;
			string wartosc = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (wartosc != "")
			{
				var listaKolumn = wartosc.Split(Convert.ToChar(";"));
				foreach (string row in listaKolumn)
				{
					var info = row.Split(Convert.ToChar(":"));
					try
					{
						Grid.Columns[info[0]].Width = Convert.ToInt32(info[1]);
					}
					catch
					{
					}
				}
			}

		}


		/// <summary>
		/// Fires once: it clears the typed search and refilters unless PamietajWyszukiwanie is set,
		/// then disables itself until the next key press restarts it.
		/// </summary>
		private void czas_Tick(object sender, EventArgs e)
		{
			if (!(mDanePodstawowe.PamietajWyszukiwanie))
			{
				mSzukana = "";
				lbSzukaj.Text = "";
				Szukaj();
			}
			czas.Enabled = false;
		}

		private void mnuDrukujOK_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wFinanse w = new wFinanse(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "KP") { MdiParent = mDanePodstawowe._MDI };
			w.DrukujOryginalKopie();
		}

		private void mnuDukujKopia_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wFinanse w = new wFinanse(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "KP") { MdiParent = mDanePodstawowe._MDI };
			w.DrukujKopie();
		}

		private void mnuDrukujDuplikat_Click(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			wFinanse w = new wFinanse(Convert.ToInt32(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "KP") { MdiParent = mDanePodstawowe._MDI };
			w.DrukujDuplikat();
		}
		#endregion

		#region "  Keys, chars "
		/// <summary>
		/// F2 adds a bank deposit (BP) and F3 a bank withdrawal (BW), both needing bit 2. F4 edits
		/// with bit 4 and F8 deletes with bit 8. F12 opens the print menu under btDrukuj. The bits
		/// apply only to non-admins in LAN mode. Handled is set before any check, so the key is
		/// consumed even when the action is refused.
		/// </summary>
		private void fListaFinanse_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F2:
					{
						e.Handled = true;
						if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
						{
							if ((mDanePodstawowe.p_FINANSE & 2) == 2)
								DodajC("BP");
						}
						else
						{
							DodajC("BP");
						}

						break;
					}
				case Keys.F3:
					{
						e.Handled = true;
						if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
						{
							if ((mDanePodstawowe.p_FINANSE & 2) == 2)
								DodajC("BW");
						}
						else
						{
							DodajC("BW");
						}

						break;
					}
				case Keys.F4:
					{
						e.Handled = true;
						// F4
						if (ds_dane.Rows.Count < 1)
							return;
						if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
						{
							if ((mDanePodstawowe.p_FINANSE & 4) == 4)
								EdytujC();
						}
						else
						{
							EdytujC();
						}

						break;
					}
				case Keys.F5:
					{
						break;
					}
				case Keys.F6:
					{
						break;
					}
				case Keys.F7:
					{
						break;
					}
				case Keys.F8:
					{
						e.Handled = true;
						// Del
						if (ds_dane.Rows.Count < 1)
							return;
						if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
						{
							if ((mDanePodstawowe.p_FINANSE & 8) == 8)
								UsunC();
						}
						else
						{
							UsunC();
						}

						break;
					}
				case Keys.F12:
					{
						e.Handled = true;
						// F12
						var w = new Point(-20, 42);
						mnuWydruk.Show(btDrukuj, w);
						break;
					}
			}
			// Dodaj notatkę
			if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
			{
				e.Handled = true;
				OtworzNotatke();
			}
		}


		/// <summary>
		/// Type-to-search while focus is outside lbSzukaj. Each printable key is appended to
		/// mSzukana, copied into lbSzukaj and filtered. Both '.' and Backspace remove the last
		/// character, while Esc and Enter change nothing. Other control characters are marked
		/// handled and dropped. Example: typing a, b, then '.' leaves a.
		/// </summary>
		private void fListaFinanse_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Turning the timer off and on restarts the full ten-second countdown, so the search
			// is cleared ten seconds after the last key.
			czas.Enabled = false;
			czas.Enabled = true;
			if (sz == false)
			{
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
				// BackSpace
				if (e.KeyChar == Convert.ToChar(8))
				{
					if (mSzukana.Length > 0)
					{
						mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
					}
					lbSzukaj.Text = mSzukana;
					Szukaj();
					return;
				}
				// Esc
				if (e.KeyChar == Convert.ToChar(27))
				{
					return;
				}
				// Enter
				if (e.KeyChar == Convert.ToChar(13))
				{
				}
				else
				{
					if (char.IsControl(e.KeyChar))
					{
						if (e.KeyChar == 'S')
						{
						}
						else
						{
							e.Handled = true;
							return;
						}
					}

					mSzukana += e.KeyChar.ToString();
					lbSzukaj.Text = mSzukana;
					Szukaj();
				}
			}
		}

		private void lbSzukaj_Leave(object sender, EventArgs e)
		{
			sz = false;
		}

		/// <summary>
		/// While the box has focus its own KeyUp handles typing, so the form-level KeyPress stays
		/// out.
		/// </summary>
		private void lbSzukaj_Enter(object sender, EventArgs e)
		{
			sz = true;
		}

		/// <summary>
		/// Copies the box text into mSzukana so later form-level typing continues from it; Enter
		/// leaves both unchanged.
		/// </summary>
		private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				mSzukana = lbSzukaj.Text;
				Szukaj();
			}
		}
		#endregion

		#region "  Mouse "
		/// <summary>
		/// Shows a pressed image while the button is held; the matching MouseUp restores the normal
		/// one.
		/// </summary>
		private void btDodaj_MouseDown(object sender, MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
		}

		private void btDodaj_MouseUp(object sender, MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj");
		}

		private void Button1_MouseUp(object sender, MouseEventArgs e)
		{
			btDodajWyplata.Image = cFunkcje.Icona("icon_wiecej");
		}

		private void Button1_MouseDown(object sender, MouseEventArgs e)
		{
			btDodajWyplata.Image = cFunkcje.Icona("icon_wiecej2");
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
		#endregion

		#region "  Wypłata "
		/// <summary>
		/// Opens the withdrawal menu, where Bank adds a BW document and Kasa a KW document.
		/// </summary>
		private void btDodajWyplata_Click(object sender, EventArgs e)
		{
			Point pa = new Point(-20, 42);
			cMenuWyplata.Show((Control)sender, pa);
		}

		/// <summary>
		/// Despite its name, this item is labelled Kasa in the deposit menu and adds a KP document.
		/// </summary>
		private void WypłataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DodajC("KP");
		}

		/// <summary>
		/// Labelled Bank in the deposit menu; adds a BP document, the same as F2.
		/// </summary>
		private void WpłataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DodajC("BP");
		}

		private void mnuWyBank_Click(object sender, EventArgs e)
		{
			DodajC("BW");
		}

		private void menuWyKasa_Click(object sender, EventArgs e)
		{
			DodajC("KW");
		}
		#endregion

		#region "  Filtry "
		private void mnuPlatnosciZaOkres_Click(object sender, EventArgs e)
		{
			fwPlatnosci w = new fwPlatnosci(0);
			w.MdiParent = mDanePodstawowe._MDI;
			w.Show();
		}

		private void mnuPlatnosciKasa_Click(object sender, EventArgs e)
		{
			fwPlatnosci w = new fwPlatnosci(4);
			w.MdiParent = mDanePodstawowe._MDI;
			w.Show();
		}

		private void mnuPlatnosciBank_Click(object sender, EventArgs e)
		{
			fwPlatnosci w = new fwPlatnosci(5);
			w.MdiParent = mDanePodstawowe._MDI;
			w.Show();
		}

		private void mnuRaportKasowy_Click(object sender, EventArgs e)
		{
			fwRaportKasowy w = new fwRaportKasowy();
			w.MdiParent = mDanePodstawowe._MDI;
			w.Show();
		}
		#endregion

		/// <summary>
		/// Saves the window position and the six visible column widths as name:width pairs joined
		/// by ';', the format StylTabeli reads back. It also saves whether the button panel is
		/// collapsed, then refreshes the parameter cache. The handler never reads e, so the null
		/// passed from Closed is harmless. Example: at scale 1.25 the collapsed limit is 67, so an
		/// expanded panel of 157 saves 0.
		/// </summary>
		private void fListaFinanse_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Zapisanie formy
			ObslugaFormy okno = new ObslugaFormy(this, nazwaFormy);
			okno.ZapiszPozycji();

			// Zapisanie szerokości kolumn
			var list = new List<string>();
			list.Add("colNazwa:" + Grid.Columns["colNazwa"].Width);
			list.Add("colData:" + Grid.Columns["colData"].Width);
			list.Add("colKwota:" + Grid.Columns["colKwota"].Width);
			list.Add("colDoRozliczenia:" + Grid.Columns["colDoRozliczenia"].Width);
			list.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width);
			list.Add("colOpis:" + Grid.Columns["colOpis"].Width);
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", list.ToArray()), mDanePodstawowe.idUzytkownik);

			int panelWidth = 54;
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			if (scaleFactor != 1f)
			{
				panelWidth = (int)(54f * scaleFactor);
			}

			// Zapisanie ustawień zminimalizowanego/nie
			if (panelPrzyciski.Width > panelWidth)
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
			else
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
			// Odświeżenie listy
			mDanePodstawowe.mParametry.Odswiez();
		}

		/// <summary>
		/// A min of 1 hides the button captions and narrows the panel to 54 scaled pixels; any
		/// other value restores the captions and the 126-pixel width. The caption texts repeat the
		/// designer values, so both places must change together.
		/// </summary>
		private void MinMax(int min = 0)
		{
			if (min == 1)
			{
				btDodaj.Text = "";
				btDodajWyplata.Text = "";
				btEdycja.Text = "";
				btUsun.Text = "";
				btDrukuj.Text = "";
				float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
				spliter.SplitterDistance = (int)(54f * scaleFactor);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
			}
			else
			{
				btDodaj.Text = "Wpłata (F2)";
				btDodajWyplata.Text = "Wypłata (F3)";
				btEdycja.Text = "Edytuj (F4)";
				btUsun.Text = "Usuń (F8)";
				btDrukuj.Text = "Wydruki (F12)";
				float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
				spliter.SplitterDistance = (int)(126f * scaleFactor);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
			}
		}

		/// <summary>
		/// Collapses a panel wider than the collapsed width and expands any other. Comparing widths
		/// instead of keeping a flag matches the test the close handler uses when it saves the
		/// state.
		/// </summary>
		private void btMinMax_Click(object sender, EventArgs e)
		{
			int panelWidth = 54;
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			if (scaleFactor != 1f)
			{
				panelWidth = (int)(54f * scaleFactor);
			}

			if (panelPrzyciski.Width > panelWidth)
				MinMax(1);
			else
				MinMax(0);
		}

		private void btMinMax_MouseDown(object sender, MouseEventArgs e)
		{
			int panelWidth = 54;
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			if (scaleFactor != 1f)
			{
				panelWidth = (int)(54f * scaleFactor);
			}

			if (panelPrzyciski.Width > panelWidth)
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
			else
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
		}

		private void btMinMax_MouseUp(object sender, MouseEventArgs e)
		{
			int panelWidth = 54;
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			if (scaleFactor != 1f)
			{
				panelWidth = (int)(54f * scaleFactor);
			}

			if (panelPrzyciski.Width > panelWidth)
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
			else
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
		}

		/// <summary>
		/// Column index 4 is colDoRozliczenia in the designer column order; a nonzero open amount
		/// is drawn red and bold. Reordering the columns changes which cells this styles. Values
		/// that fail to convert, such as nulls, are left unstyled.
		/// </summary>
		private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (e.ColumnIndex == 4)
				{
					try
					{
						if (Convert.ToDecimal(e.Value) != 0m)
						{
							e.CellStyle.ForeColor = Color.Red;
							var stName = new Font(e.CellStyle.Font.FontFamily, e.CellStyle.Font.Size, FontStyle.Bold);
							e.CellStyle.Font = stName;
						}
					}
					catch
					{
					}
				}
			}
		}

		private void cbDoRozliczenia_CheckedChanged(object sender, EventArgs e)
		{
			Szukaj();
		}

		private void btReload_Click(object sender, EventArgs e)
		{
			NoweDane();
		}

		/// <summary>
		/// Acts only when MySql or LAN is 1 and no archiving runs. It reads the latest change time
		/// for finance documents and reloads when that time is later than aktualnyCzas. The timer
		/// stays stopped during the check and any reload, so ticks cannot overlap. A missing or
		/// unparsable date is ignored.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Stop();
			if (mDanePodstawowe.MySql == 1 | mDanePodstawowe.LAN == 1)
			{
				if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
				{
					DateTime lastDate;
					DataTable ds_lastDate = cFinanse.OstatniaAktualizacja();
					try
					{
						if (ds_lastDate.Rows.Count > 0)
						{
							lastDate = Convert.ToDateTime(ds_lastDate.Rows[0].ItemArray[0].ToString());
							if (aktualnyCzas < lastDate)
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
		/// Right-click opens the note menu only when PRO is 1 and rows exist. Every other click
		/// restarts timer1, pushing the next automatic reload ten seconds away. The exception is
		/// PRO with an empty grid, which returns before the restart.
		/// </summary>
		private void Grid_MouseDown(object sender, MouseEventArgs e)
		{
			if (mDanePodstawowe.PRO == 1)
			{
				if (Grid.Rows.Count < 1)
					return;
				if (e.Button == MouseButtons.Right)
				{
					var p = new Point(e.X, e.Y);
					menuKontent.Show((Control)sender, p);
				}
			}
			timer1.Stop();
			timer1.Start();
		}

		/// <summary>
		/// Scrolling also postpones the next poll by restarting timer1.
		/// </summary>
		private void Grid_Scroll(object sender, ScrollEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		private void fListaFinanse_Activated(object sender, EventArgs e)
		{
			Grid.Focus();
		}

		/// <summary>
		/// Down arrow moves focus from the search box to the grid, so later keys go to grid
		/// navigation and the form-level search.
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
		/// Loads the document by id, edits its note in a modal dialog, and writes the note back
		/// only when the dialog reports Zapisane. The id is read again from the current row after
		/// the dialog closes.
		/// </summary>
		private void OtworzNotatke()
		{
			if (Grid.Rows.Count < 1)
				return;

			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
				return;
			var f = new cFinanse();
			f.CzyJest(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));

			var n = new fNotatka();
			n.Notatka = f.notatka;
			n.Tytul = f.nazwa;
			n.ShowDialog();
			if (n.Zapisane)

				f.ZapiszNotatke(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), n.Notatka);

		}

		private void mnuNotatka_Click(object sender, EventArgs e)
		{
			OtworzNotatke();
		}

		/// <summary>
		/// Resizes Grid and the totals panel to the right-hand panel on every paint and keeps the
		/// totals panel a fixed margin above the bottom. At scale 1 the fixed margins are 21 and 15
		/// pixels, and the grid height is left to its anchors. With scaling the margins scale too
		/// and the grid height is recomputed. Example: a 734-wide spliter with the splitter at 126
		/// gives a grid 734 - 126 - 21 = 587 wide.
		/// </summary>
		private void fListaFinanse_Paint(object sender, PaintEventArgs e)
		{
			
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
			if (scaleFactor != 1f)
			{
				Size s = new Size();
				s.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(15f * scaleFactor);
				s.Height = panelSumowania.Size.Height;
				panelSumowania.Size = s;

				s.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21f * scaleFactor);
				s.Height = spliter.Size.Height - (int)(50f*scaleFactor) - panelSumowania.Size.Height;
				Grid.Size = s;

				panelSumowania.Top = spliter.Size.Height - panelSumowania.Height - (int)(10f * scaleFactor);
			}
			else
			{
				Size s = Grid.Size;
				s.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
				Grid.Size = s;

				s = panelSumowania.Size;
				s.Width = spliter.Size.Width - spliter.SplitterDistance - 15;
				panelSumowania.Size = s;

				panelSumowania.Top = spliter.Size.Height - panelSumowania.Height - 10;
			}
		}

		/// <summary>
		/// Ignored until the constructor finishes, because binding and selecting in
		/// WczytanieOkresowDoComboBox raise this event. After that, each change is stored and the
		/// data reloaded.
		/// </summary>
		private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!(czyMoznaSzukaj))
				return;
			ZapiszOkresyDoParametrow();
			NoweDane();
		}

		private void ZapiszOkresyDoParametrow()
		{
			mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
			mDanePodstawowe.mParametry.Odswiez();
		}

		/// <summary>
		/// Selects the stored period when the saved integer is above zero, setting it back as a
		/// string; otherwise the first entry is selected.
		/// </summary>
		private void WczytanieOkresowDoComboBox()
		{
			cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
			cbOkresy.DisplayMember = "LongName";
			cbOkresy.ValueMember = "ShortName";
			if (mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
				cbOkresy.SelectedValue = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik).ToString();
			else
				cbOkresy.SelectedIndex = 0;
		}

		/// <summary>
		/// Finds the row with the id remembered by the last mouse-up or key-up and makes it
		/// current. Column 1 is used because the id column is hidden and cannot hold the current
		/// cell. When no row matches, the current cell stays where the sort left it.
		/// </summary>
		private void Grid_Sorted(object sender, EventArgs e)
		{
			foreach (DataGridViewRow rw in Grid.Rows)
			{
				if (Convert.ToInt32(rw.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
				{
					Grid.CurrentCell = rw.Cells[1];
					return;
				}
			}
		}

		/// <summary>
		/// Records the current row id for Grid_Sorted; a zero id leaves the previous value.
		/// </summary>
		private void Grid_MouseUp(object sender, MouseEventArgs e)
		{
			if (Grid.CurrentRow == null)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
		}

		private void Grid_KeyUp(object sender, KeyEventArgs e)
		{
			if (Grid.CurrentRow == null)
				return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
		}
	}
}
