/*
 * Shows a searchable, sortable list of documents whose typ is in the finance set, and starts the
 * add, edit, delete, print and note actions on the selected row. NoweDane loads the rows into
 * ds_dane, binds them to Grid and reapplies the text filter through Szukaj, which builds a
 * RowFilter from lbSzukaj. Typing anywhere in the window grows mSzukana through fListKP_KeyPress,
 * and the czas timer clears the phrase 10 s after the last key unless PamietajWyszukiwanie is set.
 * In MySQL or LAN mode, timer1 polls the newest aktualizacja stamp and reloads when it is newer
 * than aktualnyCzas. Column widths, window position and the collapsed or expanded button panel are
 * saved on close under keys built from nazwaFormy, and they are restored in the constructor and in
 * Load.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Data;
using FastReport;
using FastReport.Export.Pdf;
using System.Collections.Generic;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Drawing;
using ZaldeVel.Class;

namespace ZaldeVel.Finanse
{
#pragma warning disable CS0108 // Element składowy ukrywa dziedziczony element składowy; brak wymaganego nowego słowa kluczowego
    /// <summary>
    /// Most actions read the id from the hidden colId cell of the current row, and they do nothing
    /// when the grid is empty or that id is 0.
    /// </summary>
    class fListKP : System.Windows.Forms.Form
#pragma warning restore CS0108 // Element składowy ukrywa dziedziczony element składowy; brak wymaganego nowego słowa kluczowego
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button btDrukuj;
        internal System.Windows.Forms.Button btEdycja;
        internal System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.DataGridView Grid;
        internal System.Windows.Forms.Button btUsun;
        internal System.Windows.Forms.ToolStripMenuItem mnuDrukuj;
        internal System.Windows.Forms.Timer czas;
        internal System.Windows.Forms.ToolStripMenuItem mnuDrukujOK;
        internal System.Windows.Forms.ToolStripMenuItem mnuDrukujKopia;
        internal System.Windows.Forms.ToolStripMenuItem mnuDrukujDuplikat;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox lbSzukaj;
        internal System.Windows.Forms.ToolStripMenuItem mnuPodglad;
        internal System.Windows.Forms.ContextMenuStrip mnuWydruki;
        internal System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.SplitContainer spliter;
        private System.Windows.Forms.Panel panelPrzyciski;
        private System.Windows.Forms.Button btMinMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrutto;
        private System.Windows.Forms.Button btReload;
        private System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.ContextMenuStrip menuKontent;
        private System.Windows.Forms.ToolStripMenuItem mnuNotatka;

        /// <summary>
        /// True while lbSzukaj has focus. It is set by the box's Enter and Leave handlers, and
        /// fListKP_KeyPress reads it so that a character typed into the box is not also appended to
        /// mSzukana.
        /// </summary>
        private bool sz;
        
        /// <summary>
        /// Phrase built from keys typed while the box is unfocused. It is copied into
        /// lbSzukaj.Text, and Szukaj filters on that box text.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";

        /// <summary>
        /// Replaced on every reload. The grid shows its DefaultView, so the RowFilter set in Szukaj
        /// has to be applied again after each replacement.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Local time taken at the start of the last reload. timer1_Tick compares it with the
        /// newest aktualizacja stamp among the finance documents.
        /// </summary>
        private DateTime aktualnyCzas;

        /// <summary>
        /// Loads and binds the data before the form is shown, then StylTabeli restores shading and
        /// saved widths. KeyPreview lets fListKP_KeyDown and fListKP_KeyPress see keys aimed at the
        /// grid and the other controls.
        /// </summary>
        internal fListKP()
        {
            InitializeComponent();
            NoweDane();
            StylTabeli();
            KeyPreview = true;
        }

        /// <summary>
        /// The designer container owns the tooltip, both timers and both context menus, because
        /// they were created with it. It is disposed before the base form disposes its controls.
        /// </summary>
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
        /// The grid is read-only with single full-row selection, and its six columns take values
        /// through DataPropertyName from the query aliases id, nazwa, data, kontrahent, nip and
        /// brutto. Both timers use a 10 s interval. The left splitter panel is fixed, so the button
        /// strip keeps its width when the window resizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListKP));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.btEdycja = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btUsun = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btMinMax = new System.Windows.Forms.Button();
            this.btReload = new System.Windows.Forms.Button();
            this.mnuWydruki = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPodglad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujOK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujKopia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujDuplikat = new System.Windows.Forms.ToolStripMenuItem();
            this.czas = new System.Windows.Forms.Timer(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.lbSzukaj = new System.Windows.Forms.TextBox();
            this.spliter = new System.Windows.Forms.SplitContainer();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuKontent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNotatka = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.mnuWydruki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            this.menuKontent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btDrukuj
            // 
            this.btDrukuj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.btEdycja.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btEdycja.Image = ((System.Drawing.Image)(resources.GetObject("btEdycja.Image")));
            this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEdycja.Location = new System.Drawing.Point(3, 54);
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
            this.btDodaj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
            this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDodaj.Location = new System.Drawing.Point(3, 3);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(120, 45);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy dokument");
            this.btDodaj.Visible = false;
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseDown);
            this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btDodaj_MouseUp);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.colData,
            this.colKontrahent,
            this.colNip,
            this.colBrutto});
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
            this.Grid.Size = new System.Drawing.Size(449, 411);
            this.Grid.TabIndex = 11;
            this.Grid.VirtualMode = true;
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
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Numer";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data wyst.";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            // 
            // colKontrahent
            // 
            this.colKontrahent.DataPropertyName = "kontrahent";
            this.colKontrahent.HeaderText = "Kontrahent";
            this.colKontrahent.Name = "colKontrahent";
            this.colKontrahent.ReadOnly = true;
            this.colKontrahent.Width = 250;
            // 
            // colNip
            // 
            this.colNip.DataPropertyName = "nip";
            this.colNip.HeaderText = "Nip";
            this.colNip.Name = "colNip";
            this.colNip.ReadOnly = true;
            // 
            // colBrutto
            // 
            this.colBrutto.DataPropertyName = "brutto";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.colBrutto.DefaultCellStyle = dataGridViewCellStyle2;
            this.colBrutto.HeaderText = "Kwota";
            this.colBrutto.Name = "colBrutto";
            this.colBrutto.ReadOnly = true;
            // 
            // btUsun
            // 
            this.btUsun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
            this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUsun.Location = new System.Drawing.Point(3, 105);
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
            // btMinMax
            // 
            this.btMinMax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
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
            this.btReload.Location = new System.Drawing.Point(274, 10);
            this.btReload.Name = "btReload";
            this.btReload.Size = new System.Drawing.Size(22, 23);
            this.btReload.TabIndex = 34;
            this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
            // 
            // mnuWydruki
            // 
            this.mnuWydruki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPodglad,
            this.mnuDrukuj,
            this.mnuDrukujOK,
            this.mnuDrukujKopia,
            this.mnuDrukujDuplikat});
            this.mnuWydruki.Name = "mnuWydruki";
            this.mnuWydruki.Size = new System.Drawing.Size(268, 114);
            // 
            // mnuPodglad
            // 
            this.mnuPodglad.Name = "mnuPodglad";
            this.mnuPodglad.Size = new System.Drawing.Size(267, 22);
            this.mnuPodglad.Text = "Podgląd dokument";
            this.mnuPodglad.Click += new System.EventHandler(this.mnuPodglad_Click);
            // 
            // mnuDrukuj
            // 
            this.mnuDrukuj.Name = "mnuDrukuj";
            this.mnuDrukuj.Size = new System.Drawing.Size(267, 22);
            this.mnuDrukuj.Text = "Drukuj dokument (Oryginał + Kopia)";
            this.mnuDrukuj.Click += new System.EventHandler(this.mnuDrukuj_Click);
            // 
            // mnuDrukujOK
            // 
            this.mnuDrukujOK.Name = "mnuDrukujOK";
            this.mnuDrukujOK.Size = new System.Drawing.Size(267, 22);
            this.mnuDrukujOK.Text = "Drukuj dokument (Orginał/Kopia)";
            this.mnuDrukujOK.Click += new System.EventHandler(this.mnuDrukujOK_Click);
            // 
            // mnuDrukujKopia
            // 
            this.mnuDrukujKopia.Name = "mnuDrukujKopia";
            this.mnuDrukujKopia.Size = new System.Drawing.Size(267, 22);
            this.mnuDrukujKopia.Text = "Drukuj dokument (Kopia)";
            this.mnuDrukujKopia.Click += new System.EventHandler(this.mnuDrukujKopia_Click);
            // 
            // mnuDrukujDuplikat
            // 
            this.mnuDrukujDuplikat.Name = "mnuDrukujDuplikat";
            this.mnuDrukujDuplikat.Size = new System.Drawing.Size(267, 22);
            this.mnuDrukujDuplikat.Text = "Drukuj dokument (Duplikat)";
            this.mnuDrukujDuplikat.Click += new System.EventHandler(this.mnuDrukujDuplikat_Click);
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
            this.spliter.Panel2.Controls.Add(this.btReload);
            this.spliter.Panel2.Controls.Add(this.lbSzukaj);
            this.spliter.Panel2.Controls.Add(this.Label1);
            this.spliter.Panel2.Controls.Add(this.Grid);
            this.spliter.Size = new System.Drawing.Size(590, 461);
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
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuKontent
            // 
            this.menuKontent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNotatka});
            this.menuKontent.Name = "menuKontent";
            this.menuKontent.Size = new System.Drawing.Size(160, 26);
            // 
            // mnuNotatka
            // 
            this.mnuNotatka.Name = "mnuNotatka";
            this.mnuNotatka.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            this.mnuNotatka.Size = new System.Drawing.Size(159, 22);
            this.mnuNotatka.Text = "Notatka";
            this.mnuNotatka.Click += new System.EventHandler(this.mnuNotatka_Click);
            // 
            // fListKP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(590, 461);
            this.Controls.Add(this.spliter);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fListKP";
            this.Text = "Lista dokumentów KP";
            this.Activated += new System.EventHandler(this.fListKP_Activated);
            this.Closed += (s, e) => this.fListKP_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fListKP_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fListKP_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fListKP_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListKP_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.mnuWydruki.ResumeLayout(false);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            this.menuKontent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        //---------------------
        #region Nowe Dane

        private void NoweDane()
        {
            // Taken before the query runs. A document stamped after this moment still counts as
            // newer on the next poll, even if the query already picked it up.
            aktualnyCzas = DateTime.Now;
            // Reloads the whole list and tries to keep the selected document. The id is read
            // before DataSource is replaced, because CurrentRow refers to the old rows afterwards.
            // When there is no current row, the exception is swallowed and r stays 0, so nothing
            // is reselected.
            Cursor.Current = Cursors.WaitCursor;
            int r = 0;
            try
            {
                if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
                {
                    r = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
                }
            }
            catch
            {
            }

            // Newest first: sorted by sale date and then number, both descending. The filter is
            // reapplied right after binding, because the new DataTable starts with an empty
            // RowFilter.
            ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nazwa,sprz as data,nazwak as kontrahent,nip,brutto from dok where typ in (" + cTypDokZapytanieSelect.Finansowe + ") order by sprz desc, nr desc ", 0);
            // The aliases in the SQL, such as data and kontrahent, have to match the columns'
            // DataPropertyName values for the values to appear in the designer columns.
            Grid.DataSource = ds_dane;
            // Szukaj filters on lbSzukaj.Text, so the phrase in the box survives a reload. It also
            // starts timer1, so polling begins after the first load in the constructor.
            Szukaj();
            // The search runs over the filtered rows only. If the earlier document is now filtered
            // out or deleted, the selection stays where binding put it.
            if (r > 0)
            {
                int i = Grid.RowCount;

                for (int a = 0; a < i; a++)
                {
                    if (System.Convert.ToInt32(Grid.Rows[a].Cells["colId"].Value) == r)
                    {
                        // Binding leaves row 0 selected, so it is cleared and only the found row
                        // is highlighted. Index 0 exists here because the loop has found at least
                        // one row.
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[a].Selected = true;
                        // Setting CurrentCell also moves the current row, so later actions that
                        // read Grid.CurrentRow act on this document. colNazwa is used because
                        // colId is hidden.
                        Grid.CurrentCell = Grid.Rows[a].Cells["colNazwa"];
                        try
                        {
                            // Setting the first displayed row can throw while the grid is not yet
                            // laid out, for example when called from the constructor. Scrolling is
                            // optional, so the error is ignored.
                            Grid.FirstDisplayedScrollingRowIndex = a;
                        }
                        catch
                        {
                        }
                        break;
       
                    }
                }
            }
            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);

            Cursor.Current = Cursors.Default;
        }
        #endregion
        //-----------------------
        #region Nowy Wydruk
        private void btDrukuj_Click(object sender, System.EventArgs e)
        {
            // The offset is in the button's own client coordinates: 20 px left of its left edge
            // and 42 px down, near the bottom of the 45 px high button.
            Point menuDisplayPosition = new Point(-20, 42);
            
            mnuWydruki.Show(((Control)sender), menuDisplayPosition);
        }


        #endregion
        //-----------------------
        #region Dodaj
        private void btDodaj_Click(object sender, System.EventArgs e)
        {
            DodajC();
        }

        private void DodajC()
        {

            // Resolves the numeric type id for the KP code. The editor receives it as Typ and gets
            // no idDokument, which is what separates adding from the edit paths.
            cTypDok typdok = new cTypDok("KP");
            int idTypDok = typdok.id;
            // Wywolanie gives the editor a reference to this list, and MdiParent places the editor
            // inside the main MDI window.
            ZaldeVel.Finanse.fDokumentKp f = new ZaldeVel.Finanse.fDokumentKp() { Wywolanie = this, MdiParent = mDanePodstawowe._MDI, Typ = idTypDok };
            // The editor opens without blocking, so this method returns at once and does not
            // reload the list itself.
            f.Show();
            f.Focus();
            f.Odpal();
        }

        #endregion
        //----------------------
        #region Usun

        private void btUsun_Click(object sender, System.EventArgs e)
        {
            UsunC();

        }

            private void UsunC()
            {
            // The same guards appear before every action: stop on an empty grid, and stop on a row
            // whose id is 0.
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            // The document number comes from the grid, so the prompt shows what the user sees. The
            // list is reloaded only when Usun reports success.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value?.ToString() + "'?") == DialogResult.Yes)
            {

                cDok DOK;
                DOK = new cDok();
                // Loads the document record into DOK by its id, and Usun is then called on the
                // same object with that id.
                DOK.CzyJestDokumentPoId(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
                if (DOK.Usun(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)))
                {
                    // The reload tries to reselect the deleted id, finds no matching row, and
                    // leaves the selection where binding put it.
                    NoweDane();
                }
            }
        }
#endregion
    //------------------------
    #region Odswiez
        //! odswiezenie danych listy
        internal void Odswiez()
        {
            // Internal, so other classes in the assembly can refresh this list. It does the same
            // full reload as btReload.
            NoweDane();
        }
        #endregion
        //--------------------
        #region Edytuj

        private void btEdycja_Click(object sender, System.EventArgs e)
        {
            EdytujC();
        }

        private void EdytujC()
        {
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            cDok DOK = new cDok();
            DOK.CzyJestDokumentPoId(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            // Unlike DodajC, the editor gets idDokument taken from the current row and no Typ.
            ZaldeVel.Finanse.fDokumentKp f = new ZaldeVel.Finanse.fDokumentKp() { Wywolanie = this, MdiParent = mDanePodstawowe._MDI, idDokument = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) };
            f.Show();
            f.Odpal();
            f.Focus();
        }

        #endregion
        //--------------------
        #region Wydruki
        private void mnuPodglad_Click(object sender, System.EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            // wKP is built for one document id with the "KP" code. The preview window is shown
            // only when Podglad returns true.
            ZaldeVel.Finanse.wKP f = new ZaldeVel.Finanse.wKP(System.Convert.ToInt32(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "KP");
            f.MdiParent = mDanePodstawowe._MDI;
            
            if (f.Podglad())
            {
                f.Show();
            }

        }

        private void mnuDrukuj_Click(object sender, System.EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            ZaldeVel.Finanse.wKP f = new ZaldeVel.Finanse.wKP(System.Convert.ToInt32(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)), "KP");
            f.MdiParent = mDanePodstawowe._MDI;
            // Drukuj prints directly. The wKP form gets an MDI parent but is not shown here.
            f.Drukuj();
        }

        #endregion

        //---------------------
        #region SZUKAJ

        private void Szukaj()
        {
            // mSzukana2 keeps the phrase as it was when this filter was last applied.
            mSzukana2 = mSzukana;

            #region "Mechanizm Filtrowania po przez zmianę źródła danych tabeli "

            try
            {
                // The filter matches the phrase anywhere in the nip, number or contractor name. An
                // empty phrase gives "like '%%'", which shows every row with non-null values. Any
                // filter error is ignored and the previous filter stays.
                string fraza = EscapeFiltr(lbSzukaj.Text);
                // Example: box text 10% gives fraza 10[%], so the filter becomes nip like
                // '%10[%]%' or nazwa like '%10[%]%' or kontrahent like '%10[%]%', which matches a
                // literal percent sign in any of the three columns.
                ds_dane.DefaultView.RowFilter = "nip like '%" + fraza + "%' or nazwa like '%" + fraza + "%' or kontrahent like '%" + fraza + "%'";
            }
            catch
            {
            }

            // Searching, scrolling and
            // clicking restart timer1, so the poll waits 10 s after the last user activity.
            timer1.Start();
            #endregion

        }

        /// <summary>
        /// Escapes text for a DataView RowFilter LIKE pattern. The wildcards '*' and '%' and the
        /// brackets '[' and ']' are wrapped in brackets so they match literally, and a single quote
        /// is doubled so it does not end the string literal. Example: "50%'a" becomes "50[%]''a".
        /// Null input gives "".
        /// </summary>
        private static string EscapeFiltr(string tekst)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in tekst ?? "")
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') { sb.Append('[').Append(ch).Append(']'); }
                else if (ch == '\'') { sb.Append("''"); }
                else { sb.Append(ch); }
            }
            return sb.ToString();
        }
        #endregion
        //---------------------
        #region Zdarzenia
        private void Grid_DoubleClick(object sender, System.EventArgs e)
        {
            // Opens the current row in the editor the same way EdytujC does, except that Focus is
            // called before Odpal.
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            cDok DOK = new cDok();
            DOK.CzyJestDokumentPoId(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            ZaldeVel.Finanse.fDokumentKp f = new ZaldeVel.Finanse.fDokumentKp() { Wywolanie = this, MdiParent = mDanePodstawowe._MDI, idDokument = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) };
            f.Show();
            f.Focus();
            f.Odpal();
        }

        private void fListKP_Load(object sender, System.EventArgs e)
        {
            // Restores the saved window position and size under the nazwaFormy key before the
            // minimum size is enforced.
            ObslugaFormy OF = new ObslugaFormy(this, nazwaFormy);
            OF.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            // Reads the saved panel state, 1 for collapsed and 0 for expanded as written in
            // fListKP_FormClosed, and applies it through MinMax. Any value other than 1 expands
            // the panel.
            MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));

            // The Add button is shown only when PROPLUS is 0 or the finance module is off. F2
            // still calls DodajC even while the button is hidden.
            if ((mDanePodstawowe.PROPLUS == 0) || (mDanePodstawowe.WlaczFinanse == false))
            {
                btDodaj.Visible = true;
            }

        }

        /// <summary>
        /// Ustawia minimalny rozmiar okna na podstawie skali DPI
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            // Replaces a window restored too small, for example from saved layout, with 600x500
            // scaled by DPI.
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            
            // Minimalna szerokość okna
            if (this.Width <= (int)(200 * skala))
                this.Width = (int)(600 * skala);
            
            // Minimalna wysokość okna
            if (this.Height <= (int)(50 * skala))
                this.Height = (int)(500 * skala);
        }

        private void StylTabeli()
        {
            // Alternate rows are shaded only when the KolowanieTabeli option is on. Column 0 is
            // colId, which stays hidden.
            if (mDanePodstawowe.KolowanieTabeli == true) { Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro; }
            Grid.Columns[0].Visible = false;

            // Restores the column widths saved at close, for example "colNazwa:100;colData:80".
            // Malformed pairs or unknown column names fail inside the try and are skipped one by
            // one.
            string str = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (str != "")
            {
                foreach (string g in str.Split(new char[] { ';' }))
                {
                    string[] c = g.Split(new char[] { ':' });

                    try
                    {
                        // Example: "colData:80" sets that column to 80 px. "colNip:abc" fails in
                        // Convert.ToInt32, and a pair without ':' fails on c[1], so only those
                        // entries are skipped.
                        Grid.Columns[c[0]].Width = Convert.ToInt32(c[1]);
                    }
                    catch
                    {
                    }
                }
            }

            

        }
        #endregion

        //---------zmienne statyczne----------
        static string nazwaFormy = "KP";

        /// <summary>
        /// Runs once, 10 s after the last keystroke, and then disables itself.
        /// </summary>
        private void czas_Tick(object sender, EventArgs e)
        {
            // With PamietajWyszukiwanie off, the phrase, the box and the filter are all cleared,
            // so every row shows again. With it on, only the timer stops.
            if (mDanePodstawowe.PamietajWyszukiwanie == false)
            {
                mSzukana = "";
                lbSzukaj.Text = "";
                Szukaj();
            }
            czas.Enabled = false;
        }

        /// <summary>
        /// Each print item builds a new wKP for the current id and calls one print variant. Only
        /// the preview shows the form.
        /// </summary>
        private void mnuDrukujOK_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            ZaldeVel.Finanse.wKP f = new ZaldeVel.Finanse.wKP(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");
            f.MdiParent = mDanePodstawowe._MDI;
            f.DrukujOryginalKopie();
        }

        private void mnuDrukujKopia_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            ZaldeVel.Finanse.wKP f = new ZaldeVel.Finanse.wKP(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");
            f.MdiParent = mDanePodstawowe._MDI;
            f.DrukujKopie();
        }

        private void mnuDrukujDuplikat_Click(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            ZaldeVel.Finanse.wKP f = new ZaldeVel.Finanse.wKP(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), "KP");
            f.MdiParent = mDanePodstawowe._MDI;
            f.DrukujDuplikat();
        }

        private void fListKP_KeyDown(object sender, KeyEventArgs e)
        {            
            // F2 reaches DodajC whether or not btDodaj is visible. F4 and F8 check for rows here,
            // and EdytujC and UsunC check again. Returning early from the switch also skips the
            // Ctrl+N test below.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = true;
                    DodajC();
                    break;

                case Keys.F4:
                    e.Handled = true;
                    if (Grid.Rows.Count < 1) { return; }
                    EdytujC();
                    break;
                case Keys.F8:
                    e.Handled = true;
                    if (Grid.Rows.Count < 1) { return; }
                    UsunC();
                    break;
                case Keys.F12:
                    e.Handled = true;
                    System.Drawing.Point menuDisplayPosition = new Point(-20, 42);
                    // F12 opens the print menu at the same offset as a click on btDrukuj, anchored
                    // to that button whichever control has focus.
                    mnuWydruki.Show(((Control)btDrukuj), menuDisplayPosition);
                    break;
            }
            
            // Obsługa Ctrl+N - dodaj notatkę
            if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                // mnuNotatka also lists Ctrl+N as its shortcut key, and both paths lead to
                // OtworzNotatke.
                OtworzNotatke();
            }
        }

        /// <summary>
        /// Type-to-search from anywhere in the window, possible because KeyPreview is set in the
        /// constructor. When the search box itself has focus (sz is true), its KeyUp handler does
        /// the work and this one does nothing besides restarting the czas timer.
        /// </summary>
        private void fListKP_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Turning the timer off and on again restarts its 10 s countdown. When it fires,
            // czas_Tick clears the search unless PamietajWyszukiwanie is set.
            czas.Enabled = false;
            czas.Enabled = true;


            if (sz == false)
            {
                // Both '.' and Backspace (8) remove the last typed character. On an empty phrase
                // they leave it empty and only rerun the filter.
                if (e.KeyChar == '.')
                {
                    // Example: "abc" becomes "ab", which is written back to the box and filtered
                    // at once.
                    if (mSzukana.Length > 0) { mSzukana = mSzukana.Substring(0, mSzukana.Length - 1); }
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                    return;
                }
                else if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0) { mSzukana = mSzukana.Substring(0, mSzukana.Length - 1); }
                    lbSzukaj.Text = mSzukana;

                    Szukaj();
                    return;
                }
                else if (e.KeyChar == 27)
                {
                    // Esc and Enter leave the phrase unchanged and do not rerun the filter.
                    return;
                }
                else if (e.KeyChar == 13)
                {
                    return;
                }
                else
                {
                    // The 'S' test never changes the result, because 'S' is not a control
                    // character. Any control character other than Backspace, Esc and Enter is
                    // swallowed and not added to the phrase.
                    if (char.IsControl(e.KeyChar) && e.KeyChar != (char)'S') 
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Example: phrase "ko" plus the key 'w' gives "kow", which is shown in the
                        // box and applied as the filter straight away.
                        mSzukana = mSzukana + (char)e.KeyChar;
                        lbSzukaj.Text = mSzukana;

                        Szukaj();

                    }
                }
            }

        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            sz = true;
        }

        /// <summary>
        /// Enter is skipped so that confirming does not rerun the filter. Every other key copies
        /// the box text into mSzukana, which keeps the keyboard search in step with manual edits.
        /// </summary>
        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode != Keys.Return)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }

        }

        private void btDodaj_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed-look icon while the button is held, and MouseUp restores the
            // normal one. The same pair is repeated for the edit, delete and print buttons.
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

        private void fListKP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window position under nazwaFormy first, then the column widths and the
            // panel state, all through the parameter store.
            ZaldeVel.Class.ObslugaFormy OF = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);

            OF.ZapiszPozycji();
            List<string> param = new List<string>();
            // Stored as "colName:width" pairs joined by ';', which is the format StylTabeli
            // parses. The hidden id column is not saved.
            param.Add("colNazwa:" + Grid.Columns["colNazwa"].Width.ToString());
            param.Add("colData:" + Grid.Columns["colData"].Width.ToString());
            param.Add("colKontrahent:" + Grid.Columns["colKontrahent"].Width.ToString());
            param.Add("colNip:" + Grid.Columns["colNip"].Width.ToString());
            param.Add("colBrutto:" + Grid.Columns["colBrutto"].Width.ToString());
            // Example: widths 100, 80, 250, 100 and 100 are saved as
            // "colNazwa:100;colData:80;colKontrahent:250;colNip:100;colBrutto:100" under the key
            // "KP_columns".
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", param.ToArray()), mDanePodstawowe.idUzytkownik);

            // Przelicz oryginalny rozmiar 54 na aktualny rozmiar z DPI
            int originalWidth = 54; // Oryginalny MinMax0
            // The collapsed panel width of 54 is scaled by DPI, like the 54 used in MinMax(1). A
            // wider panel is saved as expanded (0), otherwise as collapsed (1), and fListKP_Load
            // reads this value back.
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1.0f)
            {
                originalWidth = (int)(54 * skala);
            }

            // Example: at scale 1.25 the threshold is 67. An expanded panel of about 157 px saves
            // 0, and a collapsed one of 67 px saves 1.
            if (panelPrzyciski.Width > originalWidth)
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
        /// 1 collapses the button panel to 54 px scaled by DPI and removes the button captions. Any
        /// other value shows the captions at 126 px. 126 is the designer SplitterDistance.
        /// </summary>
        private void MinMax(int min = 0)
        {
            if (min == 1)
            {
                btDodaj.Text = "";
                btEdycja.Text = "";
                btUsun.Text = "";
                btDrukuj.Text = "";
                float skala = mDanePodstawowe.CalculateScaleFactor(this);
                // Example: at scale 1.5 the collapsed panel is 81 px wide and the expanded one 189
                // px. The button images stay, so only the icons remain visible when collapsed.
                spliter.SplitterDistance = (int)(54 * skala);
                // The button shows icon_max while the panel is collapsed and icon_min while it is
                // expanded, which names what the next click does.
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
            }
            else
            {
                btDodaj.Text = "Dodaj (F2)";
                btEdycja.Text = "Edytuj (F4)";
                btUsun.Text = "Usuń (F8)";
                btDrukuj.Text = "Wydruki (F12)";
                float skala = mDanePodstawowe.CalculateScaleFactor(this);
                spliter.SplitterDistance = (int)(126 * skala);
                btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
            }


        }

        private void btMinMax_Click(object sender, EventArgs e)
        {
            // Przelicz oryginalny rozmiar 54 na aktualny rozmiar z DPI
            int originalWidth = 54; // Oryginalny MinMax0
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1.0f)
            {
                originalWidth = (int)(54 * skala);
            }
            
            // The panel width is compared against the scaled collapsed width. This decides both
            // the toggle direction and which pressed or released icon the MouseDown and MouseUp
            // handlers show.
            if (panelPrzyciski.Width > originalWidth)
            {
                MinMax(1);
            }
            else
            {
                MinMax(0);
            }

        }

        private void btMinMax_MouseDown(object sender, MouseEventArgs e)
        {
            // Przelicz oryginalny rozmiar 54 na aktualny rozmiar z DPI
            int originalWidth = 54; // Oryginalny MinMax0
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1.0f)
            {
                originalWidth = (int)(54 * skala);
            }
            
            // Picks the pressed variant of the icon that belongs to the current state, so holding
            // the button only changes the icon's look.
            if (panelPrzyciski.Width > originalWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
            }
        }

        private void btMinMax_MouseUp(object sender, MouseEventArgs e)
        {
            // Przelicz oryginalny rozmiar 54 na aktualny rozmiar z DPI
            int originalWidth = 54; // Oryginalny MinMax0
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1.0f)
            {
                originalWidth = (int)(54 * skala);
            }
            
            // Picks the released icon for the panel width at this moment. This is the same choice
            // MinMax makes for that state, so the icon matches the panel once the toggle is done.
            if (panelPrzyciski.Width > originalWidth)
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
            }
            else
            {
                ((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
            }
        }
        private void btReload_Click(object sender, EventArgs e)
        {
            // Manual reload. Because NoweDane calls Szukaj, it also restarts the poll countdown.
            NoweDane();
        }


        /// <summary>
        /// Polls every 10 s (timer1 interval) only in MySQL or LAN mode and skips while archiving
        /// runs. It reloads the list only when some finance document has an "aktualizacja" newer
        /// than the moment of the last search, so local work alone does not trigger a reload. The
        /// timer is stopped first so a slow query cannot overlap the next tick, and it is restarted
        /// at the end even when the check fails.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Stop();
            if ((mDanePodstawowe.MySql == 1) || (mDanePodstawowe.LAN == 1))
            {
                if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
                {
                    // Asks only for the newest aktualizacja among the finance documents, so a tick
                    // with no change costs one small query instead of a full reload.
                    DataTable dtTemp = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from dok where typ in (" + cTypDokZapytanieSelect.Finansowe + ")  ", 0);
                    try
                    {
                        if (dtTemp.Rows.Count > 0)
                        {


                            // A null max (no finance documents) turns into an empty string here,
                            // Convert.ToDateTime throws, and the empty catch below leaves the list
                            // as it is.
                            DateTime dataTemp = System.Convert.ToDateTime(dtTemp.Rows[0].ItemArray[0].ToString());
                            // Example: a document stamped 5 s after the last reload makes
                            // aktualnyCzas smaller than dataTemp. The list reloads, and
                            // aktualnyCzas moves to the time of that reload.
                            if (aktualnyCzas < dataTemp)
                            {

                                NoweDane();

                            }

                        }
                    }
                    catch { }



                }
            }
            timer1.Start();
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            // The note context menu is offered only in the PRO edition and only when the list has
            // rows. The click also restarts the refresh countdown.
            if (mDanePodstawowe.PRO == 1)
            {
                if (Grid.Rows.Count < 1) { return; }
                if (e.Button == MouseButtons.Right)
                {
                    // e.X and e.Y are relative to the grid, which is the sender, so the menu opens
                    // at the mouse pointer.
                    System.Drawing.Point menuDisplayPosition = new Point(e.X, e.Y);
                    this.menuKontent.Show(((Control)sender), menuDisplayPosition);
                }
            }

            timer1.Stop();
            timer1.Start();

        }

        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        private void fListKP_Activated(object sender, EventArgs e)
        {
            // Each time the window becomes active, focus goes back to the grid instead of the
            // search box.
            Grid.Focus();
        }

        /// <summary>
        /// Otwiera formularz notatki dla wybranego dokumentu
        /// </summary>
        private void OtworzNotatke()
        {
            if (Grid.Rows.Count < 1) { return; }
            if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) { return; }
            
            cDok DOK = new cDok();
            // Loads the document so that its current note and its name can fill the dialog.
            DOK.CzyJestDokumentPoId(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value));
            
            fNotatka notatkaForma = new fNotatka();
            // The dialog edits a copy of the note text, and the title shows the document name.
            notatkaForma.Notatka = DOK.notatka;
            notatkaForma.Tytul = DOK.nazwa;
            notatkaForma.ShowDialog();
            
            // The note is written back only when the dialog reports it was saved. The id is read
            // from the grid again after the modal dialog closes.
            if (notatkaForma.Zapisane)
            {
                DOK.ZapiszNotatke(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value), notatkaForma.Notatka);
            }
        }

        /// <summary>
        /// Obsługuje kliknięcie w menu kontekstowe - notatka
        /// </summary>
        private void mnuNotatka_Click(object sender, EventArgs e)
        {
            OtworzNotatke();
        }

        /// <summary>
        /// Resizes the grid on every paint because it depends on the splitter position. When DPI
        /// scaling is active, the 21 px side margin and the 50 px top area for the search row are
        /// scaled and the height is set too. At scale 1.0 only the width is set and the anchors
        /// handle the height.
        /// </summary>
        private void fListKP_Paint(object sender, PaintEventArgs e)
        {
            float skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala != 1.0f)
            {
                Size size = new Size();
                int marginesx = 21;
                // Example: splitter width 885, distance 189 and scale 1.5 give a grid width of 885
                // - 189 - 31 = 665 and a height of 691 - 75 = 616 for a splitter height of 691.
                size.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(marginesx * skala);
                int marginesy = 50;
                size.Height = spliter.Size.Height - (int)(marginesy * skala);
                Grid.Size = size;
                return;
            }
            Size g = Grid.Size;
            int margines2x = 21;
            // Example at scale 1.0: 590 - 126 - 21 = 443, so the grid shrinks from its designer
            // width of 449.
            g.Width = spliter.Size.Width - spliter.SplitterDistance - margines2x;
            Grid.Size = g;

            

        }

        /// <summary>
        /// Sorting moves the current cell. This puts it back on the document the user last clicked
        /// or moved to with a key. The id is recorded in Grid_MouseUp and Grid_KeyUp, because the
        /// current row can no longer be read once the sort has run.
        /// </summary>
        private void Grid_Sorted(object sender, EventArgs e)
        {
            // When the recorded id is 0 or matches no row, nothing changes and the current cell
            // stays where the sort left it.
            foreach (DataGridViewRow w in Grid.Rows)
            {
                // Column 1 (colNazwa) is used because column 0 holds the id and is hidden, and a
                // hidden cell cannot be current.
                if (Convert.ToInt32(w.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
                {
                    Grid.CurrentCell = w.Cells[1];
                    return;
                }
            }

        }

        /// <summary>
        /// Id of the row last clicked or reached with the keyboard. It is 0 until one of the two
        /// handlers below records a nonzero id.
        /// </summary>
        private int zaznaczonyIdPrzedSortowaniem;
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid.CurrentRow == null) { return; }
            // Only nonzero ids are kept, so a row whose id is 0 never replaces the last document
            // that was chosen.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Grid.CurrentRow == null) { return; }
            // Arrow and paging keys move the current row, and the id is recorded when the key is
            // released, the same way as for clicks.
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
            {
                zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            }
        }
    }
}
