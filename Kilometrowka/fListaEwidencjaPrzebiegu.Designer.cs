using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
	internal class fListaEwidencjaPrzebiegu : Form
	{
		internal fListaEwidencjaPrzebiegu()
		{
			InitializeComponent();
			NoweDane();
			StylTabeli();
			KeyPreview = true;
		}
		private fEwidencjaPrzebiegu mKilometry;
		private int m_Id;
		public bool Uzyj
		{
			get
			{
				return mUzyj;
			}

			set
			{
				mUzyj = value;
			}
		}

		private bool mUzyj = false;

		public int mId_
		{
			get
			{
				return m_Id;
			}

			set
			{
				m_Id = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaEwidencjaPrzebiegu));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			btDrukuj = new Button();
			btEdycja = new Button();
			btDodaj = new Button();
			btUsun = new Button();
			ToolTip1 = new ToolTip(components);
			btMinMax = new Button();
			btReload = new Button();
			czas = new Timer(components);
			Label1 = new Label();
			lbSzukaj = new TextBox();
			spliter = new SplitContainer();
			panelPrzyciski = new Panel();
			Grid = new DataGridView();
			colId = new DataGridViewTextBoxColumn();
			colIdSam = new DataGridViewTextBoxColumn();
			colDzien = new DataGridViewTextBoxColumn();
			colNrRej = new DataGridViewTextBoxColumn();
			colTrasa = new DataGridViewTextBoxColumn();
			colCel = new DataGridViewTextBoxColumn();
			colKm = new DataGridViewTextBoxColumn();
			colStanLicznika = new DataGridViewTextBoxColumn();
			colWartosc = new DataGridViewTextBoxColumn();
			timer1 = new Timer(components);
			((System.ComponentModel.ISupportInitialize)(spliter)).BeginInit();
			spliter.Panel1.SuspendLayout();
			spliter.Panel2.SuspendLayout();
			spliter.SuspendLayout();
			panelPrzyciski.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(Grid)).BeginInit();
			SuspendLayout();
			// 
			// btDrukuj
			// 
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
			btDrukuj.Click += new EventHandler(btDrukuj_Click);
			btDrukuj.MouseDown += new MouseEventHandler(btDrukuj_MouseDown);
			btDrukuj.MouseUp += new MouseEventHandler(btDrukuj_MouseUp);
			// 
			// btEdycja
			// 
			btEdycja.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btEdycja.Image = (Image)resources.GetObject("btEdycja.Image");
			btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
			btEdycja.Location = new Point(3, 54);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new Size(120, 45);
			btEdycja.TabIndex = 14;
			btEdycja.Text = "Edytuj (F4)";
			btEdycja.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btEdycja, "Edytuj");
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
			btDodaj.Text = "Dodaj (F2)";
			btDodaj.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btDodaj, "Dodaj");
			btDodaj.Click += new EventHandler(btDodaj_Click);
			btDodaj.MouseDown += new MouseEventHandler(btDodaj_MouseDown);
			btDodaj.MouseUp += new MouseEventHandler(btDodaj_MouseUp);
			// 
			// btUsun
			// 
			btUsun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btUsun.Image = (Image)resources.GetObject("btUsun.Image");
			btUsun.ImageAlign = ContentAlignment.MiddleLeft;
			btUsun.Location = new Point(3, 105);
			btUsun.Name = "btUsun";
			btUsun.Size = new Size(120, 45);
			btUsun.TabIndex = 13;
			btUsun.Text = "Usuń (F8)";
			btUsun.TextAlign = ContentAlignment.MiddleRight;
			ToolTip1.SetToolTip(btUsun, "Usuń wybraną pozycje");
			btUsun.Click += new EventHandler(btUsun_Click);
			btUsun.MouseDown += new MouseEventHandler(btUsun_MouseDown);
			btUsun.MouseUp += new MouseEventHandler(btUsun_MouseUp);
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
			btMinMax.MouseDown += new MouseEventHandler(btMinMax_MouseDown);
			btMinMax.MouseUp += new MouseEventHandler(btMinMax_MouseUp);
			// 
			// btReload
			// 
			btReload.BackgroundImage = (Image)resources.GetObject("btReload.BackgroundImage");
			btReload.BackgroundImageLayout = ImageLayout.Stretch;
			btReload.Location = new Point(274, 10);
			btReload.Name = "btReload";
			btReload.Size = new Size(22, 23);
			btReload.TabIndex = 34;
			ToolTip1.SetToolTip(btReload, "Odśwież dane");
			btReload.UseVisualStyleBackColor = true;
			btReload.Click += new EventHandler(btReload_Click);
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
			// spliter
			// 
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
			// 
			// panelPrzyciski
			// 
			panelPrzyciski.Controls.Add(btDrukuj);
			panelPrzyciski.Controls.Add(btMinMax);
			panelPrzyciski.Controls.Add(btUsun);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Dock = DockStyle.Fill;
			panelPrzyciski.Location = new Point(0, 0);
			panelPrzyciski.Name = "panelPrzyciski";
			panelPrzyciski.Size = new Size(126, 461);
			panelPrzyciski.TabIndex = 23;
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
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.Columns.AddRange(new DataGridViewColumn[] {
				colId,
				colIdSam,
				colDzien,
				colNrRej,
				colTrasa,
				colCel,
				colKm,
				colStanLicznika,
				colWartosc});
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
			Grid.Size = new Size(543, 411);
			Grid.TabIndex = 25;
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
			// colIdSam
			// 
			colIdSam.DataPropertyName = "idsam";
			colIdSam.HeaderText = "idsam";
			colIdSam.Name = "colIdSam";
			colIdSam.ReadOnly = true;
			colIdSam.Visible = false;
			// 
			// colDzien
			// 
			colDzien.DataPropertyName = "dzien";
			colDzien.HeaderText = "Data";
			colDzien.Name = "colDzien";
			colDzien.ReadOnly = true;
			colDzien.Width = 80;
			// 
			// colNrRej
			// 
			colNrRej.DataPropertyName = "nrrej";
			colNrRej.HeaderText = "Pojazd";
			colNrRej.Name = "colNrRej";
			colNrRej.ReadOnly = true;
			colNrRej.Width = 80;
			// 
			// colTrasa
			// 
			colTrasa.DataPropertyName = "trasa";
			colTrasa.HeaderText = "Trasa";
			colTrasa.Name = "colTrasa";
			colTrasa.ReadOnly = true;
			colTrasa.Width = 120;
			// 
			// colCel
			// 
			colCel.DataPropertyName = "cel";
			colCel.HeaderText = "Cel";
			colCel.Name = "colCel";
			colCel.ReadOnly = true;
			// 
			// colKm
			// 
			colKm.DataPropertyName = "km";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
			colKm.DefaultCellStyle = dataGridViewCellStyle2;
			colKm.HeaderText = "Ilość km";
			colKm.Name = "colKm";
			colKm.ReadOnly = true;
			colKm.Width = 80;
			// 
			// colStanLicznika
			// 
			colStanLicznika.DataPropertyName = "stanlicznika";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
			colStanLicznika.DefaultCellStyle = dataGridViewCellStyle3;
			colStanLicznika.HeaderText = "Stan licznika";
			colStanLicznika.Name = "colStanLicznika";
			colStanLicznika.ReadOnly = true;
			// 
			// colWartosc
			// 
			colWartosc.DataPropertyName = "wartosc";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "N2";
			colWartosc.DefaultCellStyle = dataGridViewCellStyle4;
			colWartosc.HeaderText = "Wartość";
			colWartosc.Name = "colWartosc";
			colWartosc.ReadOnly = true;
			// 
			// timer1
			// 
			timer1.Interval = 10000;
			timer1.Tick += new EventHandler(timer1_Tick);
			// 
			// fListaEwidencjaPrzebiegu
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(684, 461);
			Controls.Add(spliter);
			Icon = ZaldeVel.Properties.Resources.a2;
			Name = "fListaEwidencjaPrzebiegu";
			Text = "Ewidencja przebiegu";
			Activated += new EventHandler(fListaEwidencjaPrzebiegu_Activated);
			Closed += (s, e) => fListaKilometry_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
			Load += new EventHandler(fListaKilometry_Load);
			Paint += new PaintEventHandler(fListaEwidencjaPrzebiegu_Paint);
			KeyDown += new KeyEventHandler(fListaKilometry_KeyDown);
			KeyPress += new KeyPressEventHandler(fListaKilometry_KeyPress);
			spliter.Panel1.ResumeLayout(false);
			spliter.Panel2.ResumeLayout(false);
			spliter.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(spliter)).EndInit();
			spliter.ResumeLayout(false);
			panelPrzyciski.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(Grid)).EndInit();
			ResumeLayout(false);
		}

		internal global::System.Windows.Forms.Button btDrukuj;
		internal global::System.Windows.Forms.Button btEdycja;
		internal global::System.Windows.Forms.Button btDodaj;
		internal global::System.Windows.Forms.Button btUsun;
		internal global::System.Windows.Forms.ToolTip ToolTip1;
		private Button btMinMax;
		private Button btReload;
		internal global::System.Windows.Forms.Timer czas;
		internal global::System.Windows.Forms.Label Label1;
		internal global::System.Windows.Forms.TextBox lbSzukaj;
		private SplitContainer spliter;
		private Panel panelPrzyciski;
		private DataGridView Grid;
		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn colIdSam;
		private DataGridViewTextBoxColumn colDzien;
		private DataGridViewTextBoxColumn colNrRej;
		private DataGridViewTextBoxColumn colTrasa;
		private DataGridViewTextBoxColumn colCel;
		private DataGridViewTextBoxColumn colKm;
		private DataGridViewTextBoxColumn colStanLicznika;
		private DataGridViewTextBoxColumn colWartosc;
		private DataTable ds_dane;
		private string mSzukana = "";
		private string mSzukana2 = "";
		private string nazwaFormy = "LKL";

		public void NoweDane()
		{
			aktualnyCzas = DateTime.Now;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			ds_dane = mDanePodstawowe.mDB.rs_datatabel("select kilometry.id,kilometry.idsam,kilometry.dzien,samochod.nrrej,kilometry.trasa,kilometry.cel,kilometry.km,kilometry.stanlicznika,kilometry.wartosc from kilometry LEFT join samochod on samochod.id=kilometry.idsam order by kilometry.dzien desc");
			int aktualnyId = 0;
			try
			{
				if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
				{
					aktualnyId = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
			}
			catch
			{
			}


			Grid.DataSource = ds_dane;
			Szukaj();

			if (aktualnyId > 0)
			{
				int i = 0;
				int ile = Grid.RowCount;
				for (i = 0; i <= ile - 1; i++)
				{
					if (System.Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == aktualnyId)
					{
						Grid.Rows[0].Selected = false;
						Grid.Rows[i].Selected = true;
						Grid.CurrentCell = Grid.Rows[i].Cells["colDzien"];
						try
						{
							Grid.FirstDisplayedScrollingRowIndex = i;
						}
						catch
						{
						}

						break;
					}
				}
			}

			Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void btDrukuj_Click(object sender, System.EventArgs e)
		{
			try
			{
				fwKilometry q = new fwKilometry(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
				q.MdiParent = mDanePodstawowe._MDI;
				q.Show();
			}
			catch
			{
				
			}
		}

		private void btDodaj_Click(object sender, System.EventArgs e)
		{
			DodajC();
		}

		private void DodajC()
		{
			try
			{
				if (mKilometry.IsDisposed)
				{
					mKilometry = null;
					mKilometry = new fEwidencjaPrzebiegu();
				}
				mKilometry = new fEwidencjaPrzebiegu();
				mKilometry.ShowDialog(this);
			}
			catch
			{
				mKilometry = new fEwidencjaPrzebiegu();
				mKilometry.ShowDialog(this);
			}

			NoweDane();

			if (mKilometry.Zapisane == true)
			{
				NoweDane();
			}
		}

		private void btUsun_Click(object sender, System.EventArgs e)
		{
			UsunC();
		}

		private void UsunC()
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}

			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}

			if ((cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć wpis " + Grid.Rows[Grid.CurrentRow.Index].Cells["colDzien"].Value + " - " + Grid.Rows[Grid.CurrentRow.Index].Cells["colTrasa"].Value + "?") == System.Windows.Forms.DialogResult.Yes))
			{
				if (new cEwidencjaPrzebiegu().Usun(System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value)) == true)
				{
					NoweDane();
				}
			}
		}

		public void Odswiez()
		{
			NoweDane();
		}

		private void btEdycja_Click(object sender, System.EventArgs e)
		{
			EdytujC();
		}

		private void EdytujC()
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}

			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}

			try
			{
				if (mKilometry.IsDisposed)
				{
					mKilometry = null;
					mKilometry = new fEwidencjaPrzebiegu();

				}
				else
				{
					mKilometry.ID = 0;
				}

				if (mKilometry.ID == 0)
				{
					mKilometry.ID = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mKilometry.ShowDialog(this);
			}
			catch
			{
				mKilometry = new fEwidencjaPrzebiegu();
				if (mKilometry.ID == 0)
				{
					mKilometry.ID = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				}
				mKilometry.ShowDialog(this);
			}

			if (mKilometry.Zapisane == true)
			{
				NoweDane();
			}
		}

		private DateTime aktualnyCzas;

		private bool Sz = false;



		private void Szukaj()
		{
			mSzukana2 = mSzukana;
			try
			{
				ds_dane.DefaultView.RowFilter = " cel" + " like '%" + lbSzukaj.Text.Replace("'", "''") + "%'";

			}
			catch (Exception ex)
			{
			}
			timer1.Start();
		}

		private void Grid_DoubleClick(object sender, System.EventArgs e)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}

			if (System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
			{
				return;
			}

			if (Uzyj == true)
			{
				mId_ = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
				Close();
			}
			else
			{
				if ((mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1))
				{
                    if (((mDanePodstawowe.p_KLIMETROWKA & 4)) == 4)
						EdytujC();
				}
				else
				{
					EdytujC();

				}
			}

		}

		private void fListaKilometry_Load(System.Object sender, System.EventArgs e)
		{
			ObslugaFormy mForma = new ObslugaFormy(this, nazwaFormy);
			mForma.OdczytaniePozycji();

			UstawMinimalnyRozmiarOkna();

			MinMax(mDanePodstawowe.mParametry.CzyJestCalkowita("minmax" + nazwaFormy, mDanePodstawowe.idUzytkownik));
			if ((mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1))
			{
				btEdycja.Enabled = false;
				btUsun.Enabled = false;
				btDodaj.Enabled = false;
				btDrukuj.Enabled = false;

                if (((mDanePodstawowe.p_KLIMETROWKA & 2)) == 2)
                {
					btDodaj.Enabled = true;
                }

                if (((mDanePodstawowe.p_KLIMETROWKA & 4)) == 4)
                {
					btEdycja.Enabled = true;
                }

                if (((mDanePodstawowe.p_KLIMETROWKA & 8)) == 8)
                {
					btUsun.Enabled = true;
                }

                if (((mDanePodstawowe.p_KLIMETROWKA & 16)) == 16)
                {
					btDrukuj.Enabled = true;
                }
			}

		}

		private void UstawMinimalnyRozmiarOkna()
		{
			// Pobierz współczynnik skalowania DPI
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			int zmniejszonaSzerokosc = (int)(200f * scaleFactor);
			int minimalnaSzerokosc = (int)(700f * scaleFactor);
			int minimalnaWysokosc = (int)(500f * scaleFactor);
			int zmniejszonaWysokosc = (int)(50f * scaleFactor);

			// Sprawdź czy szerokość jest mniejsza lub równa zmniejszonej wartości DPI
			if (this.Width <= zmniejszonaSzerokosc)
			{
				// Ustaw minimalną szerokość na wartość z skalowaniem DPI
				this.Width = minimalnaSzerokosc;
			}

			// Sprawdź czy wysokość jest mniejsza lub równa zmniejszonej wartości DPI
			if (this.Height <= zmniejszonaWysokosc)
			{
				// Ustaw minimalną wysokość na wartość z skalowaniem DPI
				this.Height = minimalnaWysokosc;
			}
		}

		private void StylTabeli()
		{
			if (mDanePodstawowe.KolowanieTabeli == true)
			{
				Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			}

			Grid.Columns[0].Visible = false;
			Grid.Columns[1].Visible = false;

			string mCz = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
			if (mCz != "")
			{
				List<string> mSzer = mCz.Split(';').ToList();
				foreach (string linia in mSzer)
				{
					string[] mWart = linia.Split(':');
					try
					{
						Grid.Columns[mWart[0]].Width = System.Convert.ToInt32(mWart[1]);
					}
					catch
					{
					}
				}
			}
		}

		private void czas_Tick(System.Object sender, System.EventArgs e)
		{
			if (mDanePodstawowe.PamietajWyszukiwanie == false)
			{
				mSzukana = "";
				lbSzukaj.Text = "";
				Szukaj();
			}

			czas.Enabled = false;
		}

		private void fListaKilometry_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.F2:

					{
						e.Handled = true;
						if ((mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1))
						{
							
							if ((mDanePodstawowe.p_KLIMETROWKA & 2) == 2)
								DodajC();
                        }
                        else
                        {
							DodajC();

						}
						break;
					}

				case System.Windows.Forms.Keys.F4:
					{
						e.Handled = true;
						if (Grid.Rows.Count < 1)
						{
							return;
						}

						if (ds_dane.Rows.Count < 1)
						{
							return;
						}

						if ((mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1))
						{
							if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4)
								EdytujC();
						}
						else
						{
							EdytujC();
						}

						break;
					}

				case System.Windows.Forms.Keys.F8:
					{
						e.Handled = true;
						if (Grid.Rows.Count < 1)
						{
							return;
						}

						if ((mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1))
						{
							if ((mDanePodstawowe.p_KLIMETROWKA & 8) == 8)
								UsunC();
						}
						else
						{
							UsunC();
						}
						break;
					}

				case System.Windows.Forms.Keys.F12:
					{
						e.Handled = true;
						if (Grid.CurrentRow == null)
						{
							return;
						}
						if ((mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1) && (mDanePodstawowe.p_KLIMETROWKA & 16) != 16)
						{
							return;
						}
						fwKilometry q = new fwKilometry(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value.ToString());
						q.MdiParent = mDanePodstawowe._MDI;
						q.Show();
						break;
					}

			}
		}

		private void fListaKilometry_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			czas.Enabled = false;
			czas.Enabled = true;
			if (Sz == false)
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
				if (e.KeyChar == Convert.ToChar(27))
				{
					return;
				}
				if (e.KeyChar == Convert.ToChar(13))
				{
					return;
				}
				if ((char.IsControl(e.KeyChar) && e.KeyChar != 'S'))
				{
					e.Handled = true;
					return;
				}
				mSzukana = mSzukana + e.KeyChar.ToString();
				lbSzukaj.Text = mSzukana;
				Szukaj();
			}
		}

		private void lbSzukaj_Leave(System.Object sender, System.EventArgs e)
		{
			Sz = false;
		}

		private void lbSzukaj_Enter(System.Object sender, System.EventArgs e)
		{
			Sz = true;
		}

		private void lbSzukaj_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode != System.Windows.Forms.Keys.Return)
			{
				mSzukana = lbSzukaj.Text;
				Szukaj();
			}
		}

		private void btDodaj_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj2");
		}

		private void btDodaj_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btDodaj.Image = cFunkcje.Icona("icon_dodaj");
		}

		private void btEdycja_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj2");
		}

		private void btEdycja_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btEdycja.Image = cFunkcje.Icona("icon_edytuj");
		}

		private void btUsun_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun2");
		}

		private void btUsun_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btUsun.Image = cFunkcje.Icona("icon_usun");
		}

		private void btDrukuj_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btDrukuj.Image = cFunkcje.Icona("icon_drukuj2");
		}

		private void btDrukuj_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btDrukuj.Image = cFunkcje.Icona("icon_drukuj");
		}

		private void fListaKilometry_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			ObslugaFormy mForma = new ObslugaFormy(this, nazwaFormy);
			mForma.ZapiszPozycji();

			List<string> mNowe = new List<string>();
			mNowe.Add("colDzien:" + Grid.Columns["colDzien"].Width);
			mNowe.Add("colTrasa:" + Grid.Columns["colTrasa"].Width);
			mNowe.Add("colCel:" + Grid.Columns["colCel"].Width);
			mNowe.Add("colKm:" + Grid.Columns["colKm"].Width);
			mNowe.Add("colStanLicznika:" + Grid.Columns["colStanLicznika"].Width);
			mNowe.Add("colWartosc:" + Grid.Columns["colWartosc"].Width);
			mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", mNowe.ToArray()), mDanePodstawowe.idUzytkownik);

			var defaultValue = 54;
			// Pobierz współczynnik skalowania DPI
			var scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			// Oblicz skalowaną szerokość
			if (scaleFactor != 1.0f)
			{
				defaultValue = (int)(54f * scaleFactor);
			}

			if (panelPrzyciski.Width > defaultValue)
			{
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 0, mDanePodstawowe.idUzytkownik);
			}
			else
			{
				mDanePodstawowe.mParametry.Zapisz("minmax" + nazwaFormy, 1, mDanePodstawowe.idUzytkownik);
			}

			mDanePodstawowe.mParametry.Odswiez();
		}
		private void MinMax(int min = 0)
		{
			if (min == 1)
			{
				btDodaj.Text = "";
				btEdycja.Text = "";
				btUsun.Text = "";
				btDrukuj.Text = "";

				// Pobierz współczynnik skalowania DPI i oblicz skalowaną odległość
				float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
				int skalowanaOdleglosc = (int)(54f * scaleFactor);

				spliter.SplitterDistance = skalowanaOdleglosc;
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_max");
			}
			else
			{
				btDodaj.Text = "Dodaj (F2)";
				btEdycja.Text = "Edytuj (F4)";
				btUsun.Text = "Usuń (F8)";
				btDrukuj.Text = "Wydruki (F12)";

				// Pobierz współczynnik skalowania DPI i oblicz skalowaną odległość
				float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
				int skalowanaOdleglosc = (int)(126f * scaleFactor); // 126f to oryginalna wartość

				spliter.SplitterDistance = skalowanaOdleglosc;
				btMinMax.BackgroundImage = cFunkcje.Icona("icon_min");
			}
		}



		private void btMinMax_Click(object sender, System.EventArgs e)
		{
			var defaultValue = 54;
			// Pobierz współczynnik skalowania DPI
			var scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			// Oblicz skalowaną szerokość
			if (scaleFactor != 1.0f)
			{
				defaultValue = (int)(54f * scaleFactor);
			}

			if (panelPrzyciski.Width > defaultValue)
			{
				MinMax(1);
			}
			else
			{
				MinMax();
			}
		}

		private void btMinMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			var defaultValue = 54;
			// Pobierz współczynnik skalowania DPI
			var scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			// Oblicz skalowaną szerokość
			if (scaleFactor != 1.0f)
			{
				defaultValue = (int)(54f * scaleFactor);
			}

			if (panelPrzyciski.Width > defaultValue)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min2");
			}
			else
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max2");
			}
		}

		private void btMinMax_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			var defaultValue = 54;
			// Pobierz współczynnik skalowania DPI
			var scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			// Oblicz skalowaną szerokość
			if (scaleFactor != 1.0f)
			{
				defaultValue = (int)(54f * scaleFactor);
			}

			if (panelPrzyciski.Width > defaultValue)
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_min");
			}
			else
			{
				((Button)sender).BackgroundImage = cFunkcje.Icona("icon_max");
			}
		}

		private void btReload_Click(object sender, System.EventArgs e)
		{
			NoweDane();
		}
		private Timer timer1;
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Stop();
			if ((mDanePodstawowe.MySql == 1 || mDanePodstawowe.LAN == 1))
			{
				if (mDanePodstawowe.czyWykonywanaArchiwizacja == false)
				{
					DateTime dataNajnowszegoRekordu;
					DataTable ds2;

					if (mDanePodstawowe.MySql == 1)
					{
						ds2 = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from kilometry limit 1 ");
					}
					else
					{
						ds2 = mDanePodstawowe.mDB.rs_datatabel("select max(aktualizacja) as data from kilometry  ");
					}



					try
					{
						if (ds2.Rows.Count > 0)
						{
							dataNajnowszegoRekordu = Convert.ToDateTime(ds2.Rows[0].ItemArray[0].ToString());
							if (aktualnyCzas < dataNajnowszegoRekordu)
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

		private void Grid_MouseDown(object sender, MouseEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		private void Grid_Scroll(object sender, ScrollEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		private void fListaEwidencjaPrzebiegu_Activated(object sender, EventArgs e)
		{
			Grid.Focus();
		}

		private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				Grid.Focus();
			}
		}

		private void fListaEwidencjaPrzebiegu_Paint(object sender, PaintEventArgs e)
		{
			// Pobierz współczynnik skalowania DPI
			float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

			// Jeśli współczynnik skalowania jest inny niż 1.0 (skalowanie jest aktywne)
			if (scaleFactor != 1.0f)
			{
				// Skalowany rozmiar
				var scaledSize = new System.Drawing.Size();
				scaledSize.Width = spliter.Size.Width - spliter.SplitterDistance - (int)(21f * scaleFactor);
				scaledSize.Height = spliter.Size.Height - (int)(50f * scaleFactor);

				// Ustaw rozmiar dla Grid
				Grid.Size = scaledSize;
			}
			else
			{
				// Jeśli skalowanie nie jest aktywne, użyj niezmienionej wartości
				var size = Grid.Size;
				size.Width = spliter.Size.Width - spliter.SplitterDistance - 21;
				Grid.Size = size;
			}
		}

		private int zaznaczonyIdPrzedSortowaniem = 0;
		private void Grid_Sorted(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in Grid.Rows)
			{
				if (Convert.ToInt32(row.Cells["colId"].Value) == zaznaczonyIdPrzedSortowaniem)
				{
					Grid.CurrentCell = row.Cells[2];
					return;
				}
			}
		}

		private void Grid_KeyUp(object sender, KeyEventArgs e)
		{
			if (Grid.CurrentRow == null)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
			{
				zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
		}

		private void Grid_MouseUp(object sender, MouseEventArgs e)
		{
			if (Grid.CurrentRow == null)
			{
				return;
			}
			if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) != 0)
			{
				zaznaczonyIdPrzedSortowaniem = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			}
		}
	}
}
