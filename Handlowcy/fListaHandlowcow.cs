/*
 * Lists the rows of the handlowiec table, filtered as the user types. The form opens fHandlowiec
 * to add or edit a row, and reloads from the database only when that dialog reports Zapisane. In
 * choose mode (Uzyj), a double click, F3 or the Użyj button stores the current id in mId_ and
 * closes the form. The window position is read on Load and saved on close under the key LHA. In
 * LAN mode, users who are not administrators get the add and edit buttons according to permission
 * bits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Handlowcy
{
	/// <summary>
	/// Lista handlowców (tabela handlowiec); dodaje i edytuje handlowców w fHandlowiec. Gdy Uzyj
	/// jest ustawione, wybór wiersza zapisuje jego id w mId_ i zamyka okno.
	/// </summary>
	internal class fListaHandlowcow : Form
	{
		private System.ComponentModel.IContainer components;
		internal Button btDodaj;
		internal Button btEdycja;
		internal Button btUzyj;
		internal Label Label1;
		internal TextBox lbSzukaj;
		private Panel panelPrzyciski;
		private DataGridView Grid;
		private DataGridViewTextBoxColumn colId;
		private DataGridViewTextBoxColumn colSkrot;
		private DataGridViewTextBoxColumn colNazwa;
		private DataGridViewTextBoxColumn colProcent;

		/// <summary>
		/// This table is the grid's source. Its DefaultView carries the search filter, so a reload
		/// must apply the filter again.
		/// </summary>
		private DataTable ds_dane;
		private fHandlowiec mHandlowiec;
		private int m_Id;
		private bool mUzyj;
		private readonly string nazwaFormy = "LHA";

		internal fListaHandlowcow()
		{
			InitializeComponent();
			NoweDane();
			if (mDanePodstawowe.KolowanieTabeli) Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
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
			btUzyj = new Button();
			Label1 = new Label();
			lbSzukaj = new TextBox();
			panelPrzyciski = new Panel();
			Grid = new DataGridView();
			colId = new DataGridViewTextBoxColumn();
			colSkrot = new DataGridViewTextBoxColumn();
			colNazwa = new DataGridViewTextBoxColumn();
			colProcent = new DataGridViewTextBoxColumn();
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

			btUzyj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btUzyj.Image = cFunkcje.Icona("icon_uzyj");
			btUzyj.ImageAlign = ContentAlignment.MiddleLeft;
			btUzyj.Location = new Point(3, 384);
			btUzyj.Name = "btUzyj";
			btUzyj.Size = new Size(120, 45);
			btUzyj.TabIndex = 2;
			btUzyj.Text = "Użyj (F3)";
			btUzyj.TextAlign = ContentAlignment.MiddleRight;
			btUzyj.Visible = false;
			btUzyj.Click += new EventHandler(btUzyj_Click);

			panelPrzyciski.Controls.Add(btDodaj);
			panelPrzyciski.Controls.Add(btEdycja);
			panelPrzyciski.Controls.Add(btUzyj);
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
			Grid.Columns.AddRange(new DataGridViewColumn[] { colId, colSkrot, colNazwa, colProcent });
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

			colSkrot.DataPropertyName = "skrot";
			colSkrot.HeaderText = "Skrót";
			colSkrot.Name = "colSkrot";
			colSkrot.Width = 60;

			colNazwa.DataPropertyName = "nazwa";
			colNazwa.HeaderText = "Nazwa";
			colNazwa.Name = "colNazwa";
			colNazwa.Width = 300;

			colProcent.DataPropertyName = "procent";
			styleLiczba.Alignment = DataGridViewContentAlignment.MiddleRight;
			colProcent.DefaultCellStyle = styleLiczba;
			colProcent.HeaderText = "Prowizja %";
			colProcent.Name = "colProcent";
			colProcent.Width = 80;

			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(684, 461);
			Controls.Add(Grid);
			Controls.Add(lbSzukaj);
			Controls.Add(Label1);
			Controls.Add(panelPrzyciski);
			Icon = ZaldeVel.Properties.Resources.a2;
			Name = "fListaHandlowcow";
			Text = "Lista handlowców";
			FormClosed += new FormClosedEventHandler(fListaHandlowcow_FormClosed);
			Load += new EventHandler(fListaHandlowcow_Load);
			KeyDown += new KeyEventHandler(fListaHandlowcow_KeyDown);
			panelPrzyciski.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		public bool Uzyj
		{
			get { return mUzyj; }
			// The button is shown only in choose mode, so setting this property before ShowDialog
			// also controls whether F3 and a double click pick a row.
			set { mUzyj = value; btUzyj.Visible = value; }
		}

		/// <summary>
		/// This stays 0 unless UzyjC picks a row, so a caller can treat 0 as "nothing chosen".
		/// </summary>
		public int mId_
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public void NoweDane()
		{
			ds_dane = mDanePodstawowe.mDB.rs_datatabel("select id,skrot,nazwa,procent from handlowiec order by nazwa ");
			Grid.DataSource = ds_dane;
			// The fresh table has no filter yet, so the current search text is applied again.
			Szukaj();
		}

		/// <summary>
		/// A LIKE pattern may have wildcards only at its ends. Typing % or * in the box therefore
		/// throws, the catch swallows the error, and the previous filter stays in place.
		/// </summary>
		void Szukaj()
		{
			// Apostrophes are doubled so the search text stays a literal inside the filter.
			try { ds_dane.DefaultView.RowFilter = "nazwa like '%" + lbSzukaj.Text.Replace("'", "''") + "%' or skrot like '%" + lbSzukaj.Text.Replace("'", "''") + "%'"; } catch { }
		}

		void lbSzukaj_TextChanged(object sender, EventArgs e) { Szukaj(); }

		void btDodaj_Click(object sender, EventArgs e) { DodajC(); }

		void DodajC()
		{
			mHandlowiec = new fHandlowiec();
			mHandlowiec.ShowDialog(this);
			if (mHandlowiec.Zapisane) NoweDane();
		}

		void btEdycja_Click(object sender, EventArgs e) { EdytujC(); }

		int AktualnyId()
		{
			// The id comes from the hidden colId cell, and 0 stands for "no current row".
			return Grid.CurrentRow == null ? 0 : Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
		}

		void EdytujC()
		{
			if (AktualnyId() == 0) return;
			mHandlowiec = new fHandlowiec();
			mHandlowiec.ID = AktualnyId();
			mHandlowiec.ShowDialog(this);
			if (mHandlowiec.Zapisane) NoweDane();
		}

		void btUzyj_Click(object sender, EventArgs e) { UzyjC(); }

		void UzyjC()
		{
			if (AktualnyId() == 0) return;
			mId_ = AktualnyId();
			Close();
		}

		void Grid_DoubleClick(object sender, EventArgs e)
		{
			// In choose mode a double click picks the row instead of editing it.
			if (Uzyj) { UzyjC(); return; }
			if (btEdycja.Enabled) EdytujC();
		}

		void fListaHandlowcow_Load(object sender, EventArgs e)
		{
			new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
			// When this check is false, both buttons stay enabled. For example, p_HANDLOWCY = 2
			// allows adding only, and 6 allows both adding and editing.
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				// Bits of p_HANDLOWCY: 2 add, 4 edit.
				btDodaj.Enabled = (mDanePodstawowe.p_HANDLOWCY & 2) == 2;
				btEdycja.Enabled = (mDanePodstawowe.p_HANDLOWCY & 4) == 4;
			}
		}

		void fListaHandlowcow_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F2: e.Handled = true; if (btDodaj.Enabled) DodajC(); break;
				case Keys.F3: e.Handled = true; if (Uzyj) UzyjC(); break;
				case Keys.F4: e.Handled = true; if (btEdycja.Enabled) EdytujC(); break;
			}
		}

		void fListaHandlowcow_FormClosed(object sender, FormClosedEventArgs e)
		{
			new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
		}
	}
}
