using ZaldeVel.Properties;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZaldeVel.Przelewy;

internal partial class fListaPrzelwow : Form
{
	internal Button btWydruki;

	internal ToolTip ToolTip1;

	internal Button btEdycja;

	internal Button btDodaj;

	internal Button btUsun;

	private SplitContainer spliter;

	private Panel panelPrzyciski;

	private Button btMinMax;

	internal Label Label1;

	internal TextBox lbSzukaj;

	internal System.Windows.Forms.Timer czas;

	private DataGridView Grid;

	private DataGridViewTextBoxColumn colId;

	private DataGridViewTextBoxColumn colData;

	private DataGridViewTextBoxColumn colNazwa;

	private DataGridViewTextBoxColumn colRachunek;

	private DataGridViewTextBoxColumn colDeklaracja;

	private DataGridViewTextBoxColumn colNr;

	private DataGridViewTextBoxColumn colKwota;

	private DataGridViewTextBoxColumn colRodzaj;

	private DataGridViewTextBoxColumn colSymbol;

	private DataGridViewTextBoxColumn colOkres;

	private DataGridViewTextBoxColumn colIdentyfikator;

	private DataGridViewTextBoxColumn colTytulem;

	private Button btReload;

	private System.Windows.Forms.Timer timer1;

	private IContainer components;

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(fListaPrzelwow));
		this.btWydruki = new System.Windows.Forms.Button();
		this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.btEdycja = new System.Windows.Forms.Button();
		this.btDodaj = new System.Windows.Forms.Button();
		this.btUsun = new System.Windows.Forms.Button();
		this.btMinMax = new System.Windows.Forms.Button();
		this.btReload = new System.Windows.Forms.Button();
		this.spliter = new System.Windows.Forms.SplitContainer();
		this.panelPrzyciski = new System.Windows.Forms.Panel();
		this.Grid = new System.Windows.Forms.DataGridView();
		this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colRachunek = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colDeklaracja = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colKwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colRodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colOkres = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colIdentyfikator = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colTytulem = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Label1 = new System.Windows.Forms.Label();
		this.lbSzukaj = new System.Windows.Forms.TextBox();
		this.czas = new System.Windows.Forms.Timer(this.components);
		this.timer1 = new System.Windows.Forms.Timer(this.components);
		((System.ComponentModel.ISupportInitialize)this.spliter).BeginInit();
		this.spliter.Panel1.SuspendLayout();
		this.spliter.Panel2.SuspendLayout();
		this.spliter.SuspendLayout();
		this.panelPrzyciski.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
		this.SuspendLayout();
		this.btWydruki.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.btWydruki.Image = cFunkcje.Icona("icon_drukuj");
		this.btWydruki.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btWydruki.Location = new System.Drawing.Point(3, 156);
		this.btWydruki.Name = "btWydruki";
		this.btWydruki.Size = new System.Drawing.Size(120, 45);
		this.btWydruki.TabIndex = 12;
		this.btWydruki.Text = "Wydruki (F12)";
		this.btWydruki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btWydruki.Click += new System.EventHandler(btWydruki_Click);
		this.btWydruki.MouseDown += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseDown);
		this.btWydruki.MouseUp += new System.Windows.Forms.MouseEventHandler(btDrukuj_MouseUp);
		this.ToolTip1.ShowAlways = true;
		this.btEdycja.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.btEdycja.Image = cFunkcje.Icona("icon_edytuj");
		this.btEdycja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btEdycja.Location = new System.Drawing.Point(3, 54);
		this.btEdycja.Name = "btEdycja";
		this.btEdycja.Size = new System.Drawing.Size(120, 45);
		this.btEdycja.TabIndex = 10;
		this.btEdycja.Text = "Edytuj (F4)";
		this.btEdycja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj przelew");
		this.btEdycja.Click += new System.EventHandler(btEdycja_Click);
		this.btEdycja.MouseDown += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseDown);
		this.btEdycja.MouseUp += new System.Windows.Forms.MouseEventHandler(btEdycja_MouseUp);
		this.btDodaj.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.btDodaj.Image = cFunkcje.Icona("icon_dodaj");
		this.btDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btDodaj.Location = new System.Drawing.Point(3, 3);
		this.btDodaj.Name = "btDodaj";
		this.btDodaj.Size = new System.Drawing.Size(120, 45);
		this.btDodaj.TabIndex = 9;
		this.btDodaj.Text = "Dodaj (F2)";
		this.btDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy przelew");
		this.btDodaj.Click += new System.EventHandler(btDodaj_Click);
		this.btDodaj.MouseDown += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseDown);
		this.btDodaj.MouseUp += new System.Windows.Forms.MouseEventHandler(btDodaj_MouseUp);
		this.btUsun.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.btUsun.Image = cFunkcje.Icona("icon_usun");
		this.btUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btUsun.Location = new System.Drawing.Point(3, 105);
		this.btUsun.Name = "btUsun";
		this.btUsun.Size = new System.Drawing.Size(120, 45);
		this.btUsun.TabIndex = 11;
		this.btUsun.Text = "Usuń (F8)";
		this.btUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany przelew");
		this.btUsun.Click += new System.EventHandler(btUsun_Click);
		this.btUsun.MouseDown += new System.Windows.Forms.MouseEventHandler(btUsun_MouseDown);
		this.btUsun.MouseUp += new System.Windows.Forms.MouseEventHandler(btUsun_MouseUp);
		this.btMinMax.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
		this.btMinMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.btMinMax.Location = new System.Drawing.Point(96, 435);
		this.btMinMax.Name = "btMinMax";
		this.btMinMax.Size = new System.Drawing.Size(27, 23);
		this.btMinMax.TabIndex = 22;
		this.ToolTip1.SetToolTip(this.btMinMax, "Zmniejsz lub powiększ pasek przycisków.");
		this.btMinMax.UseVisualStyleBackColor = true;
		this.btMinMax.Click += new System.EventHandler(btMinMax_Click);
		this.btMinMax.MouseDown += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseDown);
		this.btMinMax.MouseUp += new System.Windows.Forms.MouseEventHandler(btMinMax_MouseUp);
		this.btReload.BackgroundImage = cFunkcje.Icona("icon_small_reload");
		this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.btReload.Location = new System.Drawing.Point(274, 11);
		this.btReload.Name = "btReload";
		this.btReload.Size = new System.Drawing.Size(22, 23);
		this.btReload.TabIndex = 34;
		this.ToolTip1.SetToolTip(this.btReload, "Odśwież dane");
		this.btReload.UseVisualStyleBackColor = true;
		this.btReload.Click += new System.EventHandler(btReload_Click);
		this.spliter.Dock = System.Windows.Forms.DockStyle.Fill;
		this.spliter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.spliter.IsSplitterFixed = true;
		this.spliter.Location = new System.Drawing.Point(0, 0);
		this.spliter.Name = "spliter";
		this.spliter.Panel1.Controls.Add(this.panelPrzyciski);
		this.spliter.Panel2.Controls.Add(this.btReload);
		this.spliter.Panel2.Controls.Add(this.Grid);
		this.spliter.Panel2.Controls.Add(this.Label1);
		this.spliter.Panel2.Controls.Add(this.lbSzukaj);
		this.spliter.Size = new System.Drawing.Size(704, 461);
		this.spliter.SplitterDistance = 126;
		this.spliter.SplitterWidth = 1;
		this.spliter.TabIndex = 25;
		this.panelPrzyciski.Controls.Add(this.btWydruki);
		this.panelPrzyciski.Controls.Add(this.btUsun);
		this.panelPrzyciski.Controls.Add(this.btDodaj);
		this.panelPrzyciski.Controls.Add(this.btMinMax);
		this.panelPrzyciski.Controls.Add(this.btEdycja);
		this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelPrzyciski.Location = new System.Drawing.Point(0, 0);
		this.panelPrzyciski.Name = "panelPrzyciski";
		this.panelPrzyciski.Size = new System.Drawing.Size(126, 461);
		this.panelPrzyciski.TabIndex = 23;
		this.Grid.AllowUserToAddRows = false;
		this.Grid.AllowUserToDeleteRows = false;
		this.Grid.AllowUserToResizeRows = false;
		this.Grid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
		this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
		this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.Grid.Columns.AddRange(this.colId, this.colData, this.colNazwa, this.colRachunek, this.colDeklaracja, this.colNr, this.colKwota, this.colRodzaj, this.colSymbol, this.colOkres, this.colIdentyfikator, this.colTytulem);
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
		this.Grid.Size = new System.Drawing.Size(560, 411);
		this.Grid.TabIndex = 28;
		this.Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(Grid_Scroll);
		this.Grid.DoubleClick += new System.EventHandler(Grid_DoubleClick);
		this.Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(Grid_MouseDown);
		this.colId.DataPropertyName = "id";
		this.colId.HeaderText = "id";
		this.colId.MinimumWidth = 2;
		this.colId.Name = "colId";
		this.colId.ReadOnly = true;
		this.colId.Visible = false;
		this.colId.Width = 2;
		this.colData.DataPropertyName = "data";
		this.colData.HeaderText = "Data";
		this.colData.Name = "colData";
		this.colData.ReadOnly = true;
		this.colData.Width = 80;
		this.colNazwa.DataPropertyName = "nazwa";
		this.colNazwa.HeaderText = "Nazwa";
		this.colNazwa.Name = "colNazwa";
		this.colNazwa.ReadOnly = true;
		this.colNazwa.Width = 200;
		this.colRachunek.DataPropertyName = "rachunek";
		this.colRachunek.HeaderText = "Nr rachunku odbiorcy";
		this.colRachunek.Name = "colRachunek";
		this.colRachunek.ReadOnly = true;
		this.colRachunek.Width = 150;
		this.colDeklaracja.DataPropertyName = "deklaracja";
		this.colDeklaracja.HeaderText = "Deklaracja";
		this.colDeklaracja.Name = "colDeklaracja";
		this.colDeklaracja.ReadOnly = true;
		this.colDeklaracja.Width = 60;
		this.colNr.DataPropertyName = "nr";
		this.colNr.HeaderText = "NR";
		this.colNr.Name = "colNr";
		this.colNr.ReadOnly = true;
		this.colNr.Width = 30;
		this.colKwota.DataPropertyName = "kwota";
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle2.Format = "N2";
		this.colKwota.DefaultCellStyle = dataGridViewCellStyle2;
		this.colKwota.HeaderText = "Kwota";
		this.colKwota.Name = "colKwota";
		this.colKwota.ReadOnly = true;
		this.colKwota.Width = 80;
		this.colRodzaj.DataPropertyName = "przelew2";
		this.colRodzaj.HeaderText = "Rodzaj";
		this.colRodzaj.Name = "colRodzaj";
		this.colRodzaj.ReadOnly = true;
		this.colRodzaj.Width = 60;
		this.colSymbol.DataPropertyName = "symbol";
		this.colSymbol.HeaderText = "Symbol";
		this.colSymbol.Name = "colSymbol";
		this.colSymbol.ReadOnly = true;
		this.colSymbol.Width = 60;
		this.colOkres.DataPropertyName = "okres";
		this.colOkres.HeaderText = "Okres";
		this.colOkres.Name = "colOkres";
		this.colOkres.ReadOnly = true;
		this.colOkres.Width = 50;
		this.colIdentyfikator.DataPropertyName = "identyfikator";
		this.colIdentyfikator.HeaderText = "Identyfikator";
		this.colIdentyfikator.Name = "colIdentyfikator";
		this.colIdentyfikator.ReadOnly = true;
		this.colTytulem.DataPropertyName = "tytulem";
		this.colTytulem.HeaderText = "Tytułem";
		this.colTytulem.Name = "colTytulem";
		this.colTytulem.ReadOnly = true;
		this.Label1.Location = new System.Drawing.Point(5, 15);
		this.Label1.Name = "Label1";
		this.Label1.Size = new System.Drawing.Size(44, 16);
		this.Label1.TabIndex = 27;
		this.Label1.Text = "Szukaj";
		this.lbSzukaj.Location = new System.Drawing.Point(55, 12);
		this.lbSzukaj.Name = "lbSzukaj";
		this.lbSzukaj.Size = new System.Drawing.Size(213, 20);
		this.lbSzukaj.TabIndex = 26;
		this.lbSzukaj.Enter += new System.EventHandler(lbSzukaj_Enter);
		this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyDown);
		this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(lbSzukaj_KeyUp);
		this.lbSzukaj.Leave += new System.EventHandler(lbSzukaj_Leave);
		this.czas.Interval = 10000;
		this.czas.Tick += new System.EventHandler(czas_Tick);
		this.timer1.Interval = 10000;
		this.timer1.Tick += new System.EventHandler(timer1_Tick);
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		base.ClientSize = new System.Drawing.Size(704, 461);
		base.Controls.Add(this.spliter);
		base.Icon = Resources.a2;
		base.Name = "fListaPrzelwow";
		base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "Przelwy / wplaty";
		base.Activated += new System.EventHandler(fListaPrzelwow_Activated);
		base.Closed += (s, e) => fListaPrzelwow_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
		base.Load += new System.EventHandler(fListaPrzelwow_Load);
		base.Paint += new System.Windows.Forms.PaintEventHandler(fListaPrzelwow_Paint);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(fListaPrzelwow_KeyDown);
		base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(fListaPrzelwow_KeyPress);
		this.spliter.Panel1.ResumeLayout(false);
		this.spliter.Panel2.ResumeLayout(false);
		this.spliter.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.spliter).EndInit();
		this.spliter.ResumeLayout(false);
		this.panelPrzyciski.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
		this.ResumeLayout(false);
	}
}
