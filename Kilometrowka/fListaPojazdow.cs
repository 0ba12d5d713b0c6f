/*
 * Lists vehicles from samochod in a read-only grid filtered by registration number. It opens
 * fPojazd to add or edit a vehicle and reloads the list whenever the dialog reports a save. On a
 * network install, non-admin users get the add and edit actions only through bits of
 * p_KLIMETROWKA. Window position is restored on load and saved on close under the key LSA.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
	/// <summary>
	/// Lista pojazdów ewidencji przebiegu (tabela samochod) z wyszukiwaniem po numerze
	/// rejestracyjnym; dodaje i edytuje pojazdy w fPojazd.
	/// </summary>
	internal class fListaPojazdow : Form
	{
		private System.ComponentModel.IContainer components;
		internal Button btDodaj;
		internal Button btEdycja;
		internal Label Label1;
		internal TextBox lbSzukaj;
		private Panel panelPrzyciski;
		private DataGridView Grid;
		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn colNrRej;
		private DataGridViewTextBoxColumn colMarka;
		private DataGridViewTextBoxColumn colWlasciciel;
		private DataGridViewTextBoxColumn colPojemnosc;
		private DataGridViewTextBoxColumn colStawka;

		private DataTable ds_dane;
		private fPojazd mPojazd;
		private readonly string nazwaFormy = "LSA";

		internal fListaPojazdow()
		{
			InitializeComponent();
			NoweDane();
			if (mDanePodstawowe.KolowanieTabeli) Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
			// KeyPreview lets the form handle F2 and F4 even when the grid has focus.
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
			DataGridViewCellStyle styleLiczba = new DataGridViewCellStyle();
			btDodaj = new Button();
			btEdycja = new Button();
			Label1 = new Label();
			lbSzukaj = new TextBox();
			panelPrzyciski = new Panel();
			Grid = new DataGridView();
			colId = new DataGridViewTextBoxColumn();
			colNrRej = new DataGridViewTextBoxColumn();
			colMarka = new DataGridViewTextBoxColumn();
			colWlasciciel = new DataGridViewTextBoxColumn();
			colPojemnosc = new DataGridViewTextBoxColumn();
			colStawka = new DataGridViewTextBoxColumn();
			panelPrzyciski.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
			SuspendLayout();

			btDodaj.Image = cFunkcje.Icona("icon_dodaj");
			btDodaj.ImageAlign = ContentAlignment.MiddleLeft;
			btDodaj.Location = new Point(3, 3);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new Size(120, 45);
			btDodaj.TabIndex = 0;
			btDodaj.Text = "Dodaj (F2)";
			btDodaj.TextAlign = ContentAlignment.MiddleRight;
			btDodaj.Click += new EventHandler(btDodaj_Click);

			btEdycja.Image = cFunkcje.Icona("icon_edytuj");
			btEdycja.ImageAlign = ContentAlignment.MiddleLeft;
			btEdycja.Location = new Point(3, 54);
			btEdycja.Name = "btEdycja";
			btEdycja.Size = new Size(120, 45);
			btEdycja.TabIndex = 1;
			btEdycja.Text = "Edytuj (F4)";
			btEdycja.TextAlign = ContentAlignment.MiddleRight;
			btEdycja.Click += new EventHandler(btEdycja_Click);

			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Dock = DockStyle.Left;
			panelPrzyciski.Name = "panelPrzyciski";
			panelPrzyciski.Size = new Size(126, 461);
			panelPrzyciski.TabIndex = 0;

			Label1.Location = new Point(134, 15);
			Label1.Name = "Label1";
			Label1.Size = new Size(44, 16);
			Label1.Text = "Szukaj";

			lbSzukaj.Location = new Point(181, 12);
			lbSzukaj.Name = "lbSzukaj";
			lbSzukaj.Size = new Size(213, 20);
			lbSzukaj.TabIndex = 1;
			lbSzukaj.TextChanged += new EventHandler(lbSzukaj_TextChanged);

			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Grid.AutoGenerateColumns = false;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.BorderStyle = BorderStyle.None;
			Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colNrRej, colMarka, colWlasciciel, colPojemnosc, colStawka });
			Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
			Grid.Location = new Point(137, 38);
			Grid.MultiSelect = false;
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowHeadersVisible = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.Size = new Size(535, 411);
			Grid.TabIndex = 2;
			Grid.DoubleClick += new EventHandler(Grid_DoubleClick);

			colId.DataPropertyName = "id";
			colId.Name = "colId";
			colId.Visible = false;

			colNrRej.DataPropertyName = "nrrej";
			colNrRej.HeaderText = "Nr rejestracyjny";
			colNrRej.Name = "colNrRej";
			colNrRej.Width = 120;

			colMarka.DataPropertyName = "marka";
			colMarka.HeaderText = "Marka";
			colMarka.Name = "colMarka";
			colMarka.Width = 120;

			colWlasciciel.DataPropertyName = "nazwa";
			colWlasciciel.HeaderText = "Właściciel";
			colWlasciciel.Name = "colWlasciciel";
			colWlasciciel.Width = 150;

			colPojemnosc.DataPropertyName = "pojemnosc";
			styleLiczba.Alignment = DataGridViewContentAlignment.MiddleRight;
			colPojemnosc.DefaultCellStyle = styleLiczba;
			colPojemnosc.HeaderText = "Pojemność";
			colPojemnosc.Name = "colPojemnosc";
			colPojemnosc.Width = 70;

			colStawka.DataPropertyName = "wartosc";
			colStawka.DefaultCellStyle = styleLiczba;
			colStawka.HeaderText = "Stawka za km";
			colStawka.Name = "colStawka";
			colStawka.Width = 70;

			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(684, 461);
			Controls.Add(Grid);
			Controls.Add(lbSzukaj);
			Controls.Add(Label1);
			Controls.Add(panelPrzyciski);
			Icon = ZaldeVel.Properties.Resources.a2;
			Name = "fListaPojazdow";
			Text = "Lista pojazdów";
			FormClosed += new FormClosedEventHandler(fListaPojazdow_FormClosed);
			Load += new EventHandler(fListaPojazdow_Load);
			KeyDown += new KeyEventHandler(fListaPojazdow_KeyDown);
			panelPrzyciski.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		public void NoweDane()
		{
			ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,nrrej,marka,nazwa,pojemnosc,wartosc from samochod order by nrrej ");
			Grid.DataSource = ds_dane;
			// Reapplying the filter keeps the current search text in effect after a reload.
			Szukaj();
		}

		void Szukaj()
		{
			// Apostrophes are doubled so the search text stays a literal inside the filter.
			try { ds_dane.DefaultView.RowFilter = "nrrej like '%" + lbSzukaj.Text.Replace("'", "''") + "%' "; } catch { }
		}

		void lbSzukaj_TextChanged(object sender, EventArgs e) { Szukaj(); }

		void btDodaj_Click(object sender, EventArgs e) { DodajC(); }

		void DodajC()
		{
			mPojazd = new fPojazd();
			mPojazd.ShowDialog(this);
			if (mPojazd.Zapisane) NoweDane();
		}

		void btEdycja_Click(object sender, EventArgs e) { EdytujC(); }

		void EdytujC()
		{
			if (Grid.CurrentRow == null) return;
			// The id comes from the hidden colId column of the current row; 0 is taken as no
			// vehicle.
			int id = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			if (id == 0) return;
			mPojazd = new fPojazd();
			// ID is handed to fPojazd before ShowDialog, unlike DodajC, which leaves it unset.
			mPojazd.ID = id;
			mPojazd.ShowDialog(this);
			if (mPojazd.Zapisane) NoweDane();
		}

		void Grid_DoubleClick(object sender, EventArgs e)
		{
			// On a network install, non-admins need bit 4 of p_KLIMETROWKA to edit.
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1) { if ((mDanePodstawowe.p_KLIMETROWKA & 4) == 4) EdytujC(); }
			else EdytujC();
		}

		void fListaPojazdow_Load(object sender, EventArgs e)
		{
			new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
			// Example: p_KLIMETROWKA = 6 enables both buttons, while 2 enables only Dodaj. Local
			// installs and admins keep both buttons enabled.
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				// Bits of p_KLIMETROWKA: 2 add, 4 edit.
				btDodaj.Enabled = (mDanePodstawowe.p_KLIMETROWKA & 2) == 2;
				btEdycja.Enabled = (mDanePodstawowe.p_KLIMETROWKA & 4) == 4;
			}
		}

		void fListaPojazdow_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// The key is marked handled even when the button is disabled, so a disabled action
				// simply does nothing.
				case Keys.F2: e.Handled = true; if (btDodaj.Enabled) DodajC(); break;
				case Keys.F4: e.Handled = true; if (btEdycja.Enabled) EdytujC(); break;
			}
		}

		void fListaPojazdow_FormClosed(object sender, FormClosedEventArgs e)
		{
			new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
		}
	}
}
