using System.Windows.Forms;

namespace ZaldeVel.CMR
{
    partial class fListaCMR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaCMR));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.menuKontekstowe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuKonPodgladwydruku = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
            this.btUsun = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btWiecej = new System.Windows.Forms.Button();
            this.menuDokumenty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCMR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCMRNaPodstawie = new System.Windows.Forms.ToolStripMenuItem();
            this.btMinMax = new System.Windows.Forms.Button();
            this.btReload = new System.Windows.Forms.Button();
            this.menuWydruki = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPodglad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujDokument = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDoPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.DataView1 = new System.Data.DataView();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.spliter = new System.Windows.Forms.SplitContainer();
            this.cbOkresy = new System.Windows.Forms.ComboBox();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyDok = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyDruk = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCzyNota = new System.Windows.Forms.DataGridViewImageColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKraj_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa_16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNrRej = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataDruk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldataDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCzyNotatka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuKontekstowe.SuspendLayout();
            this.menuDokumenty.SuspendLayout();
            this.menuWydruki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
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
            this.btEdycja.Location = new System.Drawing.Point(3, 105);
            this.btEdycja.Name = "btEdycja";
            this.btEdycja.Size = new System.Drawing.Size(120, 45);
            this.btEdycja.TabIndex = 14;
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
            this.btDodaj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btDodaj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // menuKontekstowe
            // 
            this.menuKontekstowe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKonPodgladwydruku,
            this.mnuNotatka});
            this.menuKontekstowe.Name = "menuKontekstowe";
            this.menuKontekstowe.Size = new System.Drawing.Size(209, 48);
            // 
            // mnuKonPodgladwydruku
            // 
            this.mnuKonPodgladwydruku.Name = "mnuKonPodgladwydruku";
            this.mnuKonPodgladwydruku.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuKonPodgladwydruku.Size = new System.Drawing.Size(208, 22);
            this.mnuKonPodgladwydruku.Text = "Podgląd wydruku";
            this.mnuKonPodgladwydruku.Click += new System.EventHandler(this.mnuKonPodgladwydruku_Click);
            // 
            // mnuNotatka
            // 
            this.mnuNotatka.Name = "mnuNotatka";
            this.mnuNotatka.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNotatka.Size = new System.Drawing.Size(208, 22);
            this.mnuNotatka.Text = "Notatka";
            this.mnuNotatka.Click += new System.EventHandler(this.mnuNotatka_Click);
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
            this.btUsun.TabIndex = 13;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany dokument");
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseDown);
            this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btUsun_MouseUp);
            // 
            // btWiecej
            // 
            this.btWiecej.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btWiecej.ContextMenuStrip = this.menuDokumenty;
            this.btWiecej.Image = ((System.Drawing.Image)(resources.GetObject("btWiecej.Image")));
            this.btWiecej.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btWiecej.Location = new System.Drawing.Point(3, 54);
            this.btWiecej.Name = "btWiecej";
            this.btWiecej.Size = new System.Drawing.Size(120, 45);
            this.btWiecej.TabIndex = 18;
            this.btWiecej.Text = "Więcej (F3)";
            this.btWiecej.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btWiecej, "Dodaj inne dokumenty");
            this.btWiecej.Click += new System.EventHandler(this.btWiecej_Click);
            this.btWiecej.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseDown);
            this.btWiecej.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseUp);
            // 
            // menuDokumenty
            // 
            this.menuDokumenty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCMR,
            this.mnuCMRNaPodstawie});
            this.menuDokumenty.Name = "menuDokumenty";
            this.menuDokumenty.Size = new System.Drawing.Size(174, 48);
            // 
            // mnuCMR
            // 
            this.mnuCMR.Name = "mnuCMR";
            this.mnuCMR.Size = new System.Drawing.Size(173, 22);
            this.mnuCMR.Text = "CMR";
            this.mnuCMR.Click += new System.EventHandler(this.mnuCMR_Click);
            // 
            // mnuCMRNaPodstawie
            // 
            this.mnuCMRNaPodstawie.Name = "mnuCMRNaPodstawie";
            this.mnuCMRNaPodstawie.Size = new System.Drawing.Size(173, 22);
            this.mnuCMRNaPodstawie.Text = "CMR na podstawie";
            this.mnuCMRNaPodstawie.Click += new System.EventHandler(this.mnuCMRNaPodstawie_Click);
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
            this.btReload.Location = new System.Drawing.Point(436, 10);
            this.btReload.Name = "btReload";
            this.btReload.Size = new System.Drawing.Size(22, 23);
            this.btReload.TabIndex = 33;
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
            // 
            // menuWydruki
            // 
            this.menuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPodglad,
            this.mnuDrukujDokument,
            this.mnuDoPdf});
            this.menuWydruki.Name = "menuWydruki";
            this.menuWydruki.Size = new System.Drawing.Size(209, 70);
            // 
            // mnuPodglad
            // 
            this.mnuPodglad.Name = "mnuPodglad";
            this.mnuPodglad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuPodglad.Size = new System.Drawing.Size(208, 22);
            this.mnuPodglad.Text = "Podgląd wydruku";
            this.mnuPodglad.Click += new System.EventHandler(this.mnuPodglad_Click);
            // 
            // mnuDrukujDokument
            // 
            this.mnuDrukujDokument.Name = "mnuDrukujDokument";
            this.mnuDrukujDokument.Size = new System.Drawing.Size(208, 22);
            this.mnuDrukujDokument.Text = "Drukuj dokument";
            this.mnuDrukujDokument.Click += new System.EventHandler(this.mnuDrukujDokument_Click);
            // 
            // mnuDoPdf
            // 
            this.mnuDoPdf.Enabled = false;
            this.mnuDoPdf.Name = "mnuDoPdf";
            this.mnuDoPdf.Size = new System.Drawing.Size(208, 22);
            this.mnuDoPdf.Text = "Zapisz dokument (pdf)";
            this.mnuDoPdf.Click += new System.EventHandler(this.mnuDoPdf_Click);
            // 
            // czas
            // 
            this.czas.Interval = 10000;
            this.czas.Tick += new System.EventHandler(this.czas_Tick);
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new System.Drawing.Point(55, 12);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new System.Drawing.Size(213, 20);
            this.lbSzukaj.TabIndex = 19;
            this.lbSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(5, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(44, 16);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "Szukaj";
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btMinMax);
            this.panelPrzyciski.Controls.Add(this.btDrukuj);
            this.panelPrzyciski.Controls.Add(this.btUsun);
            this.panelPrzyciski.Controls.Add(this.btEdycja);
            this.panelPrzyciski.Controls.Add(this.btDodaj);
            this.panelPrzyciski.Controls.Add(this.btWiecej);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
            this.panelPrzyciski.TabIndex = 23;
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
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.cbOkresy);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Size = new System.Drawing.Size(877, 461);
            this.spliter.SplitterDistance = 126;
            this.spliter.SplitterWidth = 1;
            this.spliter.TabIndex = 24;
            // 
            // cbOkresy
            // 
            this.cbOkresy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOkresy.FormattingEnabled = true;
            this.cbOkresy.Location = new System.Drawing.Point(274, 11);
            this.cbOkresy.Name = "cbOkresy";
            this.cbOkresy.Size = new System.Drawing.Size(156, 21);
            this.cbOkresy.TabIndex = 30;
            this.cbOkresy.SelectedIndexChanged += new System.EventHandler(this.cbOkresy_SelectedIndexChanged);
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
            this.colCzyDok,
            this.colCzyDruk,
            this.colCzyNota,
            this.colData,
            this.colNazwa_2,
            this.colKraj_2,
            this.colNazwa_16,
            this.colNrRej,
            this.colTyp,
            this.colDataDruk,
            this.colDataEmail,
            this.coldataDok,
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
            this.Grid.Size = new System.Drawing.Size(733, 411);
            this.Grid.TabIndex = 0;
            this.Grid.VirtualMode = true;
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
            this.Grid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.Grid_CellToolTipTextNeeded);
            this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Grid_Scroll);
            this.Grid.Sorted += new System.EventHandler(this.Grid_Sorted);
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            this.Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaCMR_KeyDown);
            this.Grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaCMR_KeyPress);
            this.Grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyUp);
            this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseDown);
            this.Grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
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
            // colCzyDok
            // 
            this.colCzyDok.DataPropertyName = "czydok";
            this.colCzyDok.HeaderText = "";
            this.colCzyDok.Name = "colCzyDok";
            this.colCzyDok.ReadOnly = true;
            this.colCzyDok.ToolTipText = "Informacja o wygnerowych dokumentach na podstawie ";
            this.colCzyDok.Width = 20;
            // 
            // colCzyDruk
            // 
            this.colCzyDruk.DataPropertyName = "czydruk";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "null";
            this.colCzyDruk.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCzyDruk.HeaderText = "";
            this.colCzyDruk.Name = "colCzyDruk";
            this.colCzyDruk.ReadOnly = true;
            this.colCzyDruk.ToolTipText = "Data wydruku";
            this.colCzyDruk.Width = 20;
            // 
            // colCzyNota
            // 
            this.colCzyNota.DataPropertyName = "czynota";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            this.colCzyNota.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCzyNota.HeaderText = "";
            this.colCzyNota.Name = "colCzyNota";
            this.colCzyNota.ReadOnly = true;
            this.colCzyNota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCzyNota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCzyNota.ToolTipText = "Notaka do dokumentu";
            this.colCzyNota.Width = 20;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 70;
            // 
            // colNazwa_2
            // 
            this.colNazwa_2.DataPropertyName = "nazwa_2";
            this.colNazwa_2.HeaderText = "Odbiorca";
            this.colNazwa_2.Name = "colNazwa_2";
            this.colNazwa_2.ReadOnly = true;
            this.colNazwa_2.Width = 200;
            // 
            // colKraj_2
            // 
            this.colKraj_2.DataPropertyName = "kraj_2";
            this.colKraj_2.HeaderText = "Kraj";
            this.colKraj_2.Name = "colKraj_2";
            this.colKraj_2.ReadOnly = true;
            this.colKraj_2.Width = 80;
            // 
            // colNazwa_16
            // 
            this.colNazwa_16.DataPropertyName = "nazwa_16";
            this.colNazwa_16.HeaderText = "Przewoźnik";
            this.colNazwa_16.Name = "colNazwa_16";
            this.colNazwa_16.ReadOnly = true;
            this.colNazwa_16.Visible = false;
            // 
            // colNrRej
            // 
            this.colNrRej.DataPropertyName = "nrrej_16";
            this.colNrRej.HeaderText = "Nr rej.";
            this.colNrRej.Name = "colNrRej";
            this.colNrRej.ReadOnly = true;
            // 
            // colTyp
            // 
            this.colTyp.DataPropertyName = "typ";
            this.colTyp.HeaderText = "typ";
            this.colTyp.Name = "colTyp";
            this.colTyp.ReadOnly = true;
            this.colTyp.Visible = false;
            // 
            // colDataDruk
            // 
            this.colDataDruk.DataPropertyName = "datadruk";
            this.colDataDruk.HeaderText = "datadruk";
            this.colDataDruk.MinimumWidth = 2;
            this.colDataDruk.Name = "colDataDruk";
            this.colDataDruk.ReadOnly = true;
            this.colDataDruk.Visible = false;
            this.colDataDruk.Width = 2;
            // 
            // colDataEmail
            // 
            this.colDataEmail.DataPropertyName = "dataemail";
            this.colDataEmail.HeaderText = "dataemail";
            this.colDataEmail.MinimumWidth = 2;
            this.colDataEmail.Name = "colDataEmail";
            this.colDataEmail.ReadOnly = true;
            this.colDataEmail.Visible = false;
            this.colDataEmail.Width = 2;
            // 
            // coldataDok
            // 
            this.coldataDok.DataPropertyName = "datadok";
            this.coldataDok.HeaderText = "datadok";
            this.coldataDok.MinimumWidth = 2;
            this.coldataDok.Name = "coldataDok";
            this.coldataDok.ReadOnly = true;
            this.coldataDok.Visible = false;
            this.coldataDok.Width = 2;
            // 
            // colCzyNotatka
            // 
            this.colCzyNotatka.DataPropertyName = "czynotatka";
            this.colCzyNotatka.HeaderText = "czynotatka";
            this.colCzyNotatka.Name = "colCzyNotatka";
            this.colCzyNotatka.ReadOnly = true;
            this.colCzyNotatka.Visible = false;
            // 
            // fListaCMR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(877, 461);
            this.Controls.Add(this.spliter);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fListaCMR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lista CMR";
            this.Activated += new System.EventHandler(this.fListaCMR_Activated);
            this.Closed += (s, e) => this.fListaCMR_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fListaCMR_Load);
            this.Click += new System.EventHandler(this.btDrukuj_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListaCMR_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListaCMR_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListaCMR_KeyPress);
            this.menuKontekstowe.ResumeLayout(false);
            this.menuDokumenty.ResumeLayout(false);
            this.menuWydruki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button btDrukuj;
        internal System.Windows.Forms.Button btEdycja;
        internal System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.Button btUsun;

        internal ContextMenuStrip menuKontekstowe;

        internal System.Windows.Forms.Timer czas;
        internal System.Windows.Forms.Button btWiecej;
        internal ContextMenuStrip menuDokumenty;
        internal System.Windows.Forms.TextBox lbSzukaj;
        internal System.Windows.Forms.Label Label1;
        internal System.Data.DataView DataView1;

        internal ContextMenuStrip menuWydruki;
        internal ToolStripMenuItem mnuPodglad;
        internal ToolStripMenuItem mnuDrukujDokument;
        internal ToolStripMenuItem mnuDoPdf;
        internal ToolTip ToolTip1;
        private Panel panelPrzyciski;
        private SplitContainer spliter;
        private DataGridView Grid;
        private Button btMinMax;
        private ComboBox cbOkresy;
        private Button btReload;
        private ToolStripMenuItem mnuKonPodgladwydruku;
        private Timer timer1;
        private ToolStripMenuItem mnuCMR;
        private ToolStripMenuItem mnuCMRNaPodstawie;
        private ToolStripMenuItem mnuNotatka;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewImageColumn colCzyDok;
        private DataGridViewImageColumn colCzyDruk;
        private DataGridViewImageColumn colCzyNota;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colNazwa_2;
        private DataGridViewTextBoxColumn colKraj_2;
        private DataGridViewTextBoxColumn colNazwa_16;
        private DataGridViewTextBoxColumn colNrRej;
        private DataGridViewTextBoxColumn colTyp;
        private DataGridViewTextBoxColumn colDataDruk;
        private DataGridViewTextBoxColumn colDataEmail;
        private DataGridViewTextBoxColumn coldataDok;
        private DataGridViewTextBoxColumn colCzyNotatka;
    }
}
