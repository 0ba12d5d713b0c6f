/*
 * Shows the routes from the trasy table (id, description, destination, km) in a read-only grid
 * bound to a DataTable, and filters it by description as the user types. Keys typed while the
 * search box lacks focus build mSzukana, and text typed in the box is copied back into mSzukana.
 * Either way Szukaj turns the box text into a RowFilter and keeps timer1 running. timer1 polls the
 * table's newest aktualizacja and calls NoweDane when it is newer than the last load. Adding,
 * editing and deleting go through fTrasy or cTrasy and then reload. Window position, column widths
 * and the collapsed state of the button strip are restored on load and saved per user on close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
	internal class fListaTrasy : Form
	{
		private System.ComponentModel.IContainer components;
		internal Button btDrukuj;
		internal Button btEdycja;
		internal Button btDodaj;
		internal Button btUsun;
		internal Timer czas;
		internal Button btUzyj;
		internal Label Label1;
		internal TextBox lbSzukaj;
		private SplitContainer spliter;
		private Panel panelPrzyciski;
		private Button btMinMax;
		private DataGridView Grid;
		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn colOpis;
		private DataGridViewTextBoxColumn colCel;
		private DataGridViewTextBoxColumn colKm;
		private Button btReload;
		private Timer timer1;
		internal ToolTip ToolTip1;

		/// <summary>
		/// Reloaded by NoweDane. Its DefaultView carries the search filter, so each new table needs
		/// Szukaj to apply the filter again.
		/// </summary>
		private DataTable ds_dane;
		/// <summary>
		/// Dialog for adding and editing. It is null before first use, so the IsDisposed checks
		/// throw and the catch blocks create it.
		/// </summary>
		private fTrasy mTrasy;
		/// <summary>
		/// Id picked by UzyjC or a double click in selection mode, read back through mId_ after the
		/// window closes.
		/// </summary>
		private int m_Id;
		/// <summary>
		/// When true, a double click picks the route and closes the window instead of editing it.
		/// </summary>
		private bool mUzyj;
		private DateTime aktualnyCzas;
		/// <summary>
		/// True while the search box has focus, so form-level KeyPress leaves the typing to the
		/// box.
		/// </summary>
		private bool Sz;
		/// <summary>
		/// Id of the row last clicked or reached by keys; Grid_Sorted selects it again after a
		/// sort.
		/// </summary>
		private int zaznaczonyIdPrzedSortowaniem;
		/// <summary>
		/// Search text built from keys typed while the box is unfocused, mirrored into lbSzukaj.
		/// </summary>
		private string mSzukana = "";
		private string mSzukana2 = "";
		/// <summary>
		/// Prefix of the saved settings keys, such as "LTR_columns" and "minmaxLTR".
		/// </summary>
		private string nazwaFormy = "LTR";

		/// <summary>
		/// InitializeComponent must come first because NoweDane binds the grid. StylTabeli then
		/// applies saved widths. KeyPreview lets the form handle F keys and type-to-search before
		/// the focused control.
		/// </summary>
		internal fListaTrasy()
		{
			InitializeComponent();
			NoweDane();
			StylTabeli();
			KeyPreview = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaTrasy));
			DataGridViewCellStyle styleNaglowek = new DataGridViewCellStyle();
			DataGridViewCellStyle styleKm = new DataGridViewCellStyle();
			btDrukuj = new Button();
			btEdycja = new Button();
			btDodaj = new Button();
			btUsun = new Button();
			ToolTip1 = new ToolTip(components);
			btMinMax = new Button();
			btReload = new Button();
			czas = new Timer(components);
			btUzyj = new Button();
			Label1 = new Label();
			lbSzukaj = new TextBox();
			spliter = new SplitContainer();
			panelPrzyciski = new Panel();
			Grid = new DataGridView();
			colId = new DataGridViewTextBoxColumn();
			colOpis = new DataGridViewTextBoxColumn();
			colCel = new DataGridViewTextBoxColumn();
			colKm = new DataGridViewTextBoxColumn();
			timer1 = new Timer(components);
			((System.ComponentModel.ISupportInitialize)spliter).BeginInit();
			spliter.Panel1.SuspendLayout();
			spliter.Panel2.SuspendLayout();
			spliter.SuspendLayout();
			panelPrzyciski.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
			SuspendLayout();

			btDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btDrukuj.Image = (Image)resources.GetObject("btDrukuj.Image");
			btDrukuj.ImageAlign = ContentAlignment.MiddleLeft;
			btDrukuj.Location = new Point(3, 156);
			btDrukuj.Name = "btDrukuj";
			btDrukuj.Size = new Size(120, 45);
			btDrukuj.TabIndex = 15;
			btDrukuj.Text = "Wydruki (F12)";
			btDrukuj.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDrukuj, "Wyduki zestawień");
			btDrukuj.Visible = false;

			btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
			btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
			btEdycja.Location = new Point(3, 54);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new Size(120, 45);
			btEdycja.TabIndex = 14;
			btEdycja.Text = "Edytuj (F4)";
			btEdycja.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btEdycja, "Edytuj trasę");
			btEdycja.Click += new EventHandler(btEdycja_Click);
			btEdycja.MouseDown += new MouseEventHandler(btEdycja_MouseDown);
			btEdycja.MouseUp += new MouseEventHandler(btEdycja_MouseUp);

			btDodaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btDodaj.Image = (Image)resources.GetObject("btDodaj.Image");
			btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
			btDodaj.Location = new Point(3, 3);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new Size(120, 45);
			btDodaj.TabIndex = 12;
			btDodaj.Text = "Dodaj (F2)";
			btDodaj.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDodaj, "Dodaj trasę");
			btDodaj.Click += new EventHandler(btDodaj_Click);
			btDodaj.MouseDown += new MouseEventHandler(btDodaj_MouseDown);
			btDodaj.MouseUp += new MouseEventHandler(btDodaj_MouseUp);

			btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btUsun.Image = (Image)resources.GetObject("btUsun.Image");
			btUsun.ImageAlign = ContentAlignment.MiddleLeft;
			btUsun.Location = new Point(3, 105);
			btUsun.Name = "btUsun";
			btUsun.Size = new Size(120, 45);
			btUsun.TabIndex = 13;
			btUsun.Text = "Usuń (F8)";
			btUsun.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btUsun, "Usuń wybraną trase");
			btUsun.Click += new EventHandler(btUsun_Click);
			btUsun.MouseDown += new MouseEventHandler(btUsun_MouseDown);
			btUsun.MouseUp += new MouseEventHandler(btUsun_MouseUp);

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
			btMinMax.MouseDown += new MouseEventHandler(btMinMax_MouseDown);
			btMinMax.MouseUp += new MouseEventHandler(btMinMax_MouseUp);

			btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
			btReload.BackgroundImageLayout = ImageLayout.Stretch;
			btReload.Location = new Point(274, 10);
			btReload.Name = "btReload";
			btReload.Size = new Size(22, 23);
			btReload.TabIndex = 34;
			ToolTip1.SetToolTip(btReload, "Odśwież dane");
			btReload.UseVisualStyleBackColor = true;
			btReload.Click += new EventHandler(btReload_Click);

			czas.Interval = 10000;
			czas.Tick += new EventHandler(czas_Tick);

			btUzyj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btUzyj.Image = (Image)resources.GetObject("btUzyj.Image");
			btUzyj.ImageAlign = ContentAlignment.MiddleLeft;
			btUzyj.Location = new Point(3, 384);
			btUzyj.Name = "btUzyj";
			btUzyj.Size = new Size(120, 45);
			btUzyj.TabIndex = 19;
			btUzyj.Text = "Użyj (F3)";
			btUzyj.TextAlign = ContentAlignment.MiddleRight;
			btUzyj.Visible = false;
			btUzyj.Click += new EventHandler(btUzyj_Click);
			btUzyj.MouseDown += new MouseEventHandler(btUzyj_MouseDown);
			btUzyj.MouseUp += new MouseEventHandler(btUzyj_MouseUp);

			Label1.Location = new Point(8, 15);
			Label1.Name = "Label1";
			Label1.Size = new Size(44, 16);
			Label1.TabIndex = 24;
			Label1.Text = "Szukaj";

			lbSzukaj.Location = new Point(55, 12);
			lbSzukaj.Name = "lbSzukaj";
			lbSzukaj.Size = new Size(213, 20);
			lbSzukaj.TabIndex = 23;
			lbSzukaj.Enter += new EventHandler(lbSzukaj_Enter);
			lbSzukaj.KeyDown += new KeyEventHandler(lbSzukaj_KeyDown);
			lbSzukaj.KeyUp += new KeyEventHandler(lbSzukaj_KeyUp);
			lbSzukaj.Leave += new EventHandler(lbSzukaj_Leave);

			spliter.Dock = DockStyle.Fill;
			spliter.FixedPanel = FixedPanel.Panel1;
			spliter.IsSplitterFixed = true;
			spliter.Location = new Point(0, 0);
			spliter.Name = "spliter";
			spliter.Panel1.Controls.Add(panelPrzyciski);
			spliter.Panel2.Controls.Add(btReload);
			spliter.Panel2.Controls.Add(Grid);
			spliter.Panel2.Controls.Add(Label1);
			spliter.Panel2.Controls.Add(lbSzukaj);
			spliter.Size = new Size(684, 461);
			spliter.SplitterDistance = 126;
			spliter.SplitterWidth = 1;
			spliter.TabIndex = 25;

			panelPrzyciski.Controls.Add(btUzyj);
			panelPrzyciski.Controls.Add(btMinMax);
			panelPrzyciski.Controls.Add(btDrukuj);
			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Controls.Add(btUsun);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Dock = DockStyle.Fill;
			panelPrzyciski.Location = new Point(0, 0);
			panelPrzyciski.Name = "panelPrzyciski";
			panelPrzyciski.Size = new Size(126, 461);
			panelPrzyciski.TabIndex = 23;

			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.BorderStyle = BorderStyle.None;
			Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			styleNaglowek.Alignment = DataGridViewContentAlignment.MiddleLeft;
			styleNaglowek.BackColor = SystemColors.Control;
			styleNaglowek.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			styleNaglowek.ForeColor = SystemColors.WindowText;
			styleNaglowek.SelectionBackColor = SystemColors.Highlight;
			styleNaglowek.SelectionForeColor = SystemColors.HighlightText;
			styleNaglowek.WrapMode = DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = styleNaglowek;
			Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colOpis, colCel, colKm });
			Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
			Grid.GridColor = SystemColors.ControlLight;
			Grid.Location = new Point(11, 38);
			Grid.MultiSelect = false;
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			Grid.RowHeadersVisible = false;
			Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.Size = new Size(540, 411);
			Grid.TabIndex = 26;
			Grid.Scroll += new ScrollEventHandler(Grid_Scroll);
			Grid.Sorted += new EventHandler(Grid_Sorted);
			Grid.DoubleClick += new EventHandler(Tabelka_DoubleClick);
			Grid.KeyUp += new KeyEventHandler(Grid_KeyUp);
			Grid.MouseDown += new MouseEventHandler(Grid_MouseDown);
			Grid.MouseUp += new MouseEventHandler(Grid_MouseUp);

			colId.DataPropertyName = "id";
			colId.HeaderText = "id";
			colId.MinimumWidth = 2;
			colId.Name = "colId";
			colId.ReadOnly = true;
			colId.Visible = false;
			colId.Width = 2;

			colOpis.DataPropertyName = "opis";
			colOpis.HeaderText = "Trasa";
			colOpis.Name = "colOpis";
			colOpis.ReadOnly = true;
			colOpis.Width = 300;

			colCel.DataPropertyName = "cel";
			colCel.HeaderText = "Cel";
			colCel.Name = "colCel";
			colCel.ReadOnly = true;

			colKm.DataPropertyName = "km";
			styleKm.Alignment = DataGridViewContentAlignment.MiddleRight;
			colKm.DefaultCellStyle = styleKm;
			colKm.HeaderText = "Ilość km";
			colKm.Name = "colKm";
			colKm.ReadOnly = true;
			colKm.Width = 80;

			timer1.Interval = 10000;
			timer1.Tick += new EventHandler(timer1_Tick);

			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(684, 461);
			Controls.Add(spliter);
			Icon = ZaldeVel.Properties.Resources.a2;
			Name = "fListaTrasy";
			Text = "Lista zdefiniowanych tras";
			Activated += new EventHandler(fListaTrasy_Activated);
			Closed += (s, e) => fListaTrasy_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
			Load += new EventHandler(fListaTrasy_Load);
			Paint += new PaintEventHandler(fListaTrasy_Paint);
			KeyDown += new KeyEventHandler(fListaTrasy_KeyDown);
			KeyPress += new KeyPressEventHandler(fListaTrasy_KeyPress);
			spliter.Panel1.ResumeLayout(false);
			spliter.Panel2.ResumeLayout(false);
			spliter.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)spliter).EndInit();
			spliter.ResumeLayout(false);
			panelPrzyciski.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Grid).EndInit();
			ResumeLayout(false);
		}

		public bool Uzyj
		{
			get { return mUzyj; }
			set { mUzyj = value; }
		}

		public int mId_
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		// ══════════════════════════════════════════════════════════
		//  DANE
		// ══════════════════════════════════════════════════════════

		public void NoweDane()
		{
			Cursor.Current = Cursors.WaitCursor;
			// Marks when this data was last loaded. timer1_Tick compares the table's newest
			// aktualizacja with this time to decide whether to reload.
			aktualnyCzas = DateTime.Now;
			ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,opis,cel,km from trasy order by opis ");
			// The selected id is read before rebinding so that the selection survives the reload.
			// With no current row the read throws and lastId stays 0.
			int lastId = 0;
			try
			{
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
					lastId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
			catch { }
			Grid.DataSource = ds_dane;
			// Applies the current search box text as a filter on the new table.
			Szukaj();
			if (lastId > 0)
			{
				// Scans the filtered rows for the old id. For example, if route 17 now sits in row
				// 5, row 0 is deselected, row 5 is selected, and the grid scrolls so row 5 is at
				// the top.
				int ile = Grid.RowCount;
				for (int i = 0; i < ile; i++)
				{
					if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == lastId)
					{
						Grid.Rows[0].Selected = false;
						Grid.Rows[i].Selected = true;
						Grid.CurrentCell = Grid.Rows[i].Cells["colCel"];
						try { Grid.FirstDisplayedScrollingRowIndex = i; } catch { }
						break;
					}
				}
			}
			DataGridViewExtensions.EnableDoubleBuffering(Grid);
			Cursor.Current = Cursors.Default;
		}

		// ══════════════════════════════════════════════════════════
		//  PRZYCISKI
		// ══════════════════════════════════════════════════════════

		void btDodaj_Click(object sender, EventArgs e) { DodajC(); }

		void DodajC()
		{
			// Both branches create a fresh fTrasy, so a new route is never opened on a previously
			// edited one. The grid reloads whatever the dialog result.
			try { if (mTrasy.IsDisposed) { mTrasy = null; mTrasy = new fTrasy(); } else { mTrasy = new fTrasy(); } mTrasy.ShowDialog(this); }
			catch { mTrasy = new fTrasy(); mTrasy.ShowDialog(this); }
			NoweDane();
		}

		void btUsun_Click(object sender, EventArgs e) { UsunC(); }

		void UsunC()
		{
			// Nothing happens on an empty grid or a row whose id is 0.
			if (Grid.Rows.Count < 1) return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
			if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć trasę '" +
				Grid.Rows[Grid.CurrentRow.Index].Cells["colOpis"].Value + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colCel"].Value + "'?") == DialogResult.Yes)
			{
				cTrasy tr = new cTrasy();
				// Reloads only when cTrasy.Usun reports success.
				if (tr.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value))) NoweDane();
			}
		}

		/// <summary>
		/// Public way for other code to reload the list.
		/// </summary>
		public void Odswiez() { NoweDane(); }

		void btEdycja_Click(object sender, EventArgs e) { EdytujC(); }

		void EdytujC()
		{
			if (Grid.Rows.Count < 1) return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
			try
			{
				// A reused dialog gets ID reset to 0 so that the next line always loads the
				// currently selected route.
				if (mTrasy.IsDisposed) { mTrasy = null; mTrasy = new fTrasy(); }
				else mTrasy.ID = 0;
				if (mTrasy.ID == 0) mTrasy.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				mTrasy.ShowDialog(this);
			}
			catch { mTrasy = new fTrasy(); if (mTrasy.ID == 0) mTrasy.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value); mTrasy.ShowDialog(this); }
			// Reloads only if the dialog reports that it saved.
			if (mTrasy.Zapisane) NoweDane();
		}

		void btUzyj_Click(object sender, EventArgs e) { UzyjC(); }

		void UzyjC()
		{
			if (Grid.Rows.Count < 1) return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
			// Does not check Uzyj, so F3 and the Użyj button pick the route and close in any mode.
			mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			Close();
		}

		/// <summary>
		/// Mouse down shows the pressed icon, whose name ends in 2; mouse up restores the normal
		/// one.
		/// </summary>
		void btDodaj_MouseDown(object sender, MouseEventArgs e) { btDodaj.Image = cFunkcje.Icona("icon_dodaj2"); }
		void btDodaj_MouseUp(object sender, MouseEventArgs e) { btDodaj.Image = cFunkcje.Icona("icon_dodaj"); }
		void btEdycja_MouseDown(object sender, MouseEventArgs e) { btEdycja.Image = cFunkcje.Icona("icon_edytuj2"); }
		void btEdycja_MouseUp(object sender, MouseEventArgs e) { btEdycja.Image = cFunkcje.Icona("icon_edytuj"); }
		void btUsun_MouseDown(object sender, MouseEventArgs e) { btUsun.Image = cFunkcje.Icona("icon_usun2"); }
		void btUsun_MouseUp(object sender, MouseEventArgs e) { btUsun.Image = cFunkcje.Icona("icon_usun"); }
		void btDrukuj_MouseDown(object sender, MouseEventArgs e) { btDrukuj.Image = cFunkcje.Icona("icon_drukuj2"); }
		void btDrukuj_MouseUp(object sender, MouseEventArgs e) { btDrukuj.Image = cFunkcje.Icona("icon_drukuj"); }
		void btUzyj_MouseDown(object sender, MouseEventArgs e) { btUzyj.Image = cFunkcje.Icona("icon_uzyj2"); }
		void btUzyj_MouseUp(object sender, MouseEventArgs e) { btUzyj.Image = cFunkcje.Icona("icon_uzyj"); }

		// ══════════════════════════════════════════════════════════
		//  SZUKANIE
		// ══════════════════════════════════════════════════════════

		void Szukaj()
		{
			mSzukana2 = mSzukana;
			// Quotes are doubled so the text stays inside the LIKE literal. For example, a'b gives
			// opis like '%a''b%'. Empty text gives '%%', which shows every row that has a
			// description.
			try { ds_dane.DefaultView.RowFilter = "opis like '%" + lbSzukaj.Text.Replace("'", "''") + "%' "; } catch { }
			timer1.Start();
		}

		// ══════════════════════════════════════════════════════════
		//  EVENTY
		// ══════════════════════════════════════════════════════════

		void Tabelka_DoubleClick(object sender, EventArgs e)
		{
			if (Grid.Rows.Count < 1) return;
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0) return;
			// In selection mode this picks the route and closes. Otherwise it edits, but a
			// non-admin LAN user needs the bit worth 4 in p_KLIMETROWKA.
			if (Uzyj) { mId_ = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value); Close(); return; }
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1) { if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4) EdytujC(); }
			else EdytujC();
		}

		void fListaTrasy_Load(object sender, EventArgs e)
		{
			// Position is restored first, then the size minimum, then the strip state saved at
			// close (1 means collapsed).
			new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
			UstawMinimalnyRozmiarOkna();
			MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				// Non-admin LAN users start with these four buttons disabled, and each permission
				// bit re-enables one: 2 add, 4 edit, 8 delete, 16 print. A value of 6 enables only
				// Dodaj and Edytuj.
				btEdycja.Enabled = false; btUsun.Enabled = false; btDodaj.Enabled = false; btDrukuj.Enabled = false;
				if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2) btDodaj.Enabled = true;
				if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4) btEdycja.Enabled = true;
				if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8) btUsun.Enabled = true;
				if ((mDanePodstawowe.p_KLIMETROWKA & 16) == 16) btDrukuj.Enabled = true;
			}
		}

		void UstawMinimalnyRozmiarOkna()
		{
			float sf = mDanePodstawowe.CalculateScaleFactor(this);
			// Replaces a saved size that is too small. At scale 1.25, a width of 250 or less
			// becomes 875.
			if (Width <= (int)(200f * sf)) Width = (int)(700f * sf);
			if (Height <= (int)(50f * sf)) Height = (int)(500f * sf);
		}

		void StylTabeli()
		{
			if (mDanePodstawowe.KolowanieTabeli) Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			// The saved value looks like "colOpis:300;colCel:100;colKm:80", as written on close.
			// Entries naming an unknown column or holding a non-number are skipped by the catch.
			string t = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (t != "")
			{
				foreach (string cw in t.Split(';'))
				{
					string[] d = cw.Split(':');
					try { Grid.Columns[d[0]].Width = Convert.ToInt32(d[1]); } catch { }
				}
			}
		}

		/// <summary>
		/// czas is restarted by every form key press. Ten seconds after the last key it clears the
		/// search unless PamietajWyszukiwanie is set, then disables itself.
		/// </summary>
		void czas_Tick(object sender, EventArgs e) { if (!mDanePodstawowe.PamietajWyszukiwanie) { mSzukana = ""; lbSzukaj.Text = ""; Szukaj(); } czas.Enabled = false; }

		void lbSzukaj_Enter(object sender, EventArgs e) { Sz = true; }
		void lbSzukaj_Leave(object sender, EventArgs e) { Sz = false; }

		/// <summary>
		/// Down arrow moves from the search box into the grid, and the key is swallowed.
		/// </summary>
		void lbSzukaj_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Down) { e.Handled = true; Grid.Focus(); } }

		// ══════════════════════════════════════════════════════════
		//  KEY DOWN / UP
		// ══════════════════════════════════════════════════════════

		void fListaTrasy_KeyDown(object sender, KeyEventArgs e)
		{
			// F2, F4 and F8 apply the same permission bits as the buttons; F3 has no check. The
			// Rows.Count test counts unfiltered rows, so EdytujC and UsunC still guard an empty
			// filtered grid themselves.
			switch (e.KeyCode)
			{
				case Keys.F2: e.Handled = true; if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1) { if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2) DodajC(); } else DodajC(); break;
				case Keys.F3: e.Handled = true; UzyjC(); break;
				case Keys.F4: e.Handled = true; if (ds_dane.Rows.Count < 1) return; if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1) { if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4) EdytujC(); } else EdytujC(); break;
				case Keys.F8: e.Handled = true; if (ds_dane.Rows.Count < 1) return; if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1) { if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8) UsunC(); } else UsunC(); break;
			}
		}

		void fListaTrasy_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Turning Enabled off and on restarts czas's 10 s countdown on each key.
			czas.Enabled = false; czas.Enabled = true;
			if (!Sz)
			{
				// '.' and backspace (8) drop the last character, Esc and Enter are ignored, other
				// control characters are swallowed, and anything else is appended. For example,
				// typing "wa" and then '.' leaves "w".
				if (e.KeyChar == '.') { if (mSzukana.Length > 0) mSzukana = mSzukana.Substring(0, mSzukana.Length - 1); lbSzukaj.Text = mSzukana; Szukaj(); }
				else if (e.KeyChar == 8) { if (mSzukana.Length > 0) mSzukana = mSzukana.Substring(0, mSzukana.Length - 1); lbSzukaj.Text = mSzukana; Szukaj(); }
				else if (e.KeyChar == 27) return;
				else if (e.KeyChar != '\r') { if (char.IsControl(e.KeyChar) && e.KeyChar != 'S') { e.Handled = true; return; } mSzukana += e.KeyChar.ToString(); lbSzukaj.Text = mSzukana; Szukaj(); }
			}
		}

		/// <summary>
		/// Copies the box text into mSzukana so that later typing on the form continues from it.
		/// </summary>
		void lbSzukaj_KeyUp(object sender, KeyEventArgs e) { if (e.KeyCode != Keys.Return) { mSzukana = lbSzukaj.Text; Szukaj(); } }

		// ══════════════════════════════════════════════════════════
		//  ZAMYKANIE
		// ══════════════════════════════════════════════════════════

		void fListaTrasy_FormClosed(object sender, FormClosedEventArgs e)
		{
			new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
			System.Collections.Generic.List<string> kols = new System.Collections.Generic.List<string>();
			// colId's width is not saved; StylTabeli reads these three names back.
			kols.Add("colOpis:" + Grid.Columns["colOpis"].Width.ToString());
			kols.Add("colCel:" + Grid.Columns["colCel"].Width.ToString());
			kols.Add("colKm:" + Grid.Columns["colKm"].Width.ToString());
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kols.ToArray()), mDanePodstawowe.idUzytkownik);
			float sf = mDanePodstawowe.CalculateScaleFactor(this);
			int mX = sf != 1f ? (int)(54f * sf) : 54;
			// Stores 1 (collapsed) when the button panel is no wider than 54 px scaled. At scale
			// 1.5 the limit is 81, so a 189 px panel stores 0.
			mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, panelPrzyciski.Width > mX ? 0 : 1, mDanePodstawowe.idUzytkownik);
			mDanePodstawowe.mParametry.Odswiez();
		}

		// ══════════════════════════════════════════════════════════
		//  MIN/MAX PASEK
		// ══════════════════════════════════════════════════════════

		void MinMax(int min = 0)
		{
			// Collapsing clears the captions so only the icons show, and narrows the panel to 54
			// px scaled. Expanding restores the captions at 126 px scaled.
			if (min == 1)
			{
				btDodaj.Text = ""; btEdycja.Text = ""; btUsun.Text = ""; btUzyj.Text = ""; btDrukuj.Text = "";
				float sf = mDanePodstawowe.CalculateScaleFactor(this);
				spliter.SplitterDistance = (int)(54f * sf);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
			}
			else
			{
				btDodaj.Text = "Dodaj (F2)"; btEdycja.Text = "Edytuj (F4)"; btUsun.Text = "Usuń (F8)"; btDrukuj.Text = "Wydruki (F12)";
				float sf = mDanePodstawowe.CalculateScaleFactor(this);
				spliter.SplitterDistance = (int)(126f * sf);
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
			}
		}

		void btMinMax_Click(object sender, EventArgs e)
		{
			float sf = mDanePodstawowe.CalculateScaleFactor(this);
			int mX = sf != 1f ? (int)(54f * sf) : 54;
			// A panel wider than the limit is expanded, so a click collapses it, and the other way
			// round.
			MinMax(panelPrzyciski.Width > mX ? 1 : 0);
		}

		void btMinMax_MouseDown(object sender, MouseEventArgs e)
		{
			float sf = mDanePodstawowe.CalculateScaleFactor(this);
			int mX = sf != 1f ? (int)(54f * sf) : 54;
			((Button)sender).BackgroundImage = panelPrzyciski.Width > mX ? cFunkcje.Icona("icon_min2") : cFunkcje.Icona("icon_max2");
		}

		void btMinMax_MouseUp(object sender, MouseEventArgs e)
		{
			float sf = mDanePodstawowe.CalculateScaleFactor(this);
			int mX = sf != 1f ? (int)(54f * sf) : 54;
			((Button)sender).BackgroundImage = panelPrzyciski.Width > mX ? cFunkcje.Icona("icon_min") : cFunkcje.Icona("icon_max");
		}

		// ══════════════════════════════════════════════════════════
		//  INNE EVENTY
		// ══════════════════════════════════════════════════════════

		void btReload_Click(object sender, EventArgs e) { NoweDane(); }

		void timer1_Tick(object sender, EventArgs e)
		{
			// Stopped during the check so that a slow query cannot overlap the next tick. It runs
			// only with MySql or LAN, where other users can change the data.
			timer1.Stop();
			if (mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1)
			{
				if (!mDanePodstawowe.czyWykonywanaArchiwizacja)
				{
					DateTime dt; DataTable dsa;
					if (mDanePodstawowe.MySql == 1) dsa = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from trasy limit 1 ");
					else dsa = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from trasy  ");
					// Reloads only when some route changed after the last load. A NULL or
					// unparsable date (for example, on an empty table) is swallowed.
					try { if (dsa.Rows.Count > 0) { dt = Convert.ToDateTime(dsa.Rows[0].ItemArray[0].ToString()); if (aktualnyCzas < dt) NoweDane(); } } catch { }
				}
			}
			timer1.Start();
		}

		/// <summary>
		/// Clicking or scrolling restarts the 10 s interval, which postpones a reload while the
		/// user works with the grid.
		/// </summary>
		void Grid_MouseDown(object sender, MouseEventArgs e) { timer1.Stop(); timer1.Start(); }
		void Grid_Scroll(object sender, ScrollEventArgs e) { timer1.Stop(); timer1.Start(); }

		/// <summary>
		/// Focusing the grid instead of the box keeps Sz false, so typing goes to type-to-search.
		/// </summary>
		void fListaTrasy_Activated(object sender, EventArgs e) { Grid.Focus(); }

		void fListaTrasy_Paint(object sender, PaintEventArgs e)
		{
			float sf = mDanePodstawowe.CalculateScaleFactor(this);
			if (sf != 1f)
			{
				// Fits the grid to the right panel. At scale 1 the width is 684 − 126 − 21 = 537
				// and the height is left unchanged.
				Grid.Size = new Size(spliter.Size.Width - spliter.SplitterDistance - (int)(21f * sf), spliter.Size.Height - (int)(50f * sf));
			}
			else
			{
				Size sx = Grid.Size;
				sx.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
				Grid.Size = sx;
			}
		}

		void Grid_Sorted(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in Grid.Rows)
			{
				// Cell 1 is used because the hidden colId column is at index 0. If the row was
				// filtered out, the current cell stays where the sort left it.
				if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
				{
					Grid.CurrentCell = row.Cells[1];
					return;
				}
			}
		}

		/// <summary>
		/// Key and mouse releases record the id that Grid_Sorted will look for.
		/// </summary>
		void Grid_KeyUp(object sender, KeyEventArgs e) { if (Grid.CurrentRow == null) return; if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0) zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value); }

		void Grid_MouseUp(object sender, MouseEventArgs e) { if (Grid.CurrentRow == null) return; if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0) zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value); }
	}
}
