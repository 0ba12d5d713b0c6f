/*
 * Edits one commission entry that ties a document id to a salesperson id, with value, cost,
 * percent and the payout derived from them. A caller builds the form with a salesperson id, then
 * either sets ID to load a stored entry through cDokHand or calls odpal to fill the boxes from a
 * document and pick a salesperson in a list dialog. Key handlers filter typed characters and move
 * focus on Enter, and the percent and cost boxes recompute the payout as they change. Saving
 * copies every box into the shared cDokHand object, updates or adds, then closes, and Zapisane
 * tells the caller which way it ended.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Handlowcy
{
	internal class fDokHand : Form
	{
		private IContainer components;
		internal Button btAnuluj;
		internal Button btZapisz;
		/// <summary>
		/// Holds the commission percent, not an amount; the amount derived from it is shown in the
		/// disabled txtWyplata box.
		/// </summary>
		internal TextBoxPlaceholder txtProwizja;
		internal Label Label8;
		internal TextBoxPlaceholder txtDataZp;
		internal TextBoxPlaceholder txtDataSP;
		internal TextBoxPlaceholder txtDok;
		internal Label Label1;
		internal Label Label2;
		internal Label Label3;
		internal TextBoxPlaceholder txtWartosc;
		internal Label Label5;
		internal TextBoxPlaceholder txtWyplata;
		internal Label Label6;
		internal TextBoxPlaceholder txtKoszt;
		internal Label Label7;
		internal Label Label4;
		internal TextBoxPlaceholder txtRozliczenie;
		internal MonthCalendar kalendarz1;
		internal Button Button1;
		internal MonthCalendar kalendarz2;
		internal Button Button2;
		/// <summary>
		/// One record object serves both load and save, so after ID is set its fields still hold
		/// the loaded entry until btZapisz_Click overwrites them.
		/// </summary>
		private cDokHand DokHand;
		/// <summary>
		/// Stays 0 for a new entry; btZapisz_Click checks it to choose between Zapisz and Dodaj.
		/// </summary>
		private int m_Id;
		private bool mZapisane;
		/// <summary>
		/// Document id, taken from the loaded entry or passed to odpal, and copied into DokHand on
		/// save.
		/// </summary>
		private int midDok;
		/// <summary>
		/// Salesperson id from the constructor, replaced in odpal by the pick from the list dialog.
		/// </summary>
		private int mIdHand;
		private readonly string nazwaFormy = "dokH";
		public bool Zapisane
		{
			get
			{
				return mZapisane;
			}
			set
			{
				mZapisane = value;
			}
		}
		public int IdDok
		{
			get
			{
				return midDok;
			}
		}
		/// <summary>
		/// These read-only values parse the box text on every read, so they throw FormatException
		/// when a box is empty or not a number or date in the current culture.
		/// </summary>
		public decimal Wartosc
		{
			get
			{
				return Convert.ToDecimal(txtWartosc.Text);
			}
		}
		public DateTime DataSP
		{
			get
			{
				return Convert.ToDateTime(txtDataSP.Text);
			}
		}
		public DateTime DataZP
		{
			get
			{
				return Convert.ToDateTime(txtDataZp.Text);
			}
		}
		public DateTime DataRoz
		{
			get
			{
				return Convert.ToDateTime(txtRozliczenie.Text);
			}
		}
		public decimal Procent
		{
			get
			{
				return Convert.ToDecimal(txtProwizja.Text);
			}
		}
		public decimal Koszt
		{
			get
			{
				return Convert.ToDecimal(txtKoszt.Text);
			}
		}
		/// <summary>
		/// Reads the same box as Procent, so both return the same number.
		/// </summary>
		public decimal Prowizja
		{
			get
			{
				return Convert.ToDecimal(txtProwizja.Text);
			}
		}
		public int IdHand
		{
			get
			{
				return mIdHand;
			}
		}
		public string Nazwa
		{
			get
			{
				return txtDok.Text;
			}
		}
		public int ID
		{
			get
			{
				return m_Id;
			}
			set
			{
                // Zero means a new entry and leaves the boxes as they are. Any other value loads
                // that entry and fills every box from it.
                m_Id = Convert.ToInt32(value);
				if (value != 0)
				{
					// Loading fills the boxes and midDok but leaves mIdHand as the constructor or
					// odpal set it.
					DokHand.id = value;
					DokHand.CzyJest();
					txtDok.Text = DokHand.nazwa;
					midDok = DokHand.idDok;
					txtWartosc.Text = DokHand.wartosc.ToString();
					// Dates are written with the current culture's short pattern, and
					// Convert.ToDateTime reads them back with that same culture on save.
					txtDataSP.Text = DokHand.dataSP.ToShortDateString();
					// Dates on or before 1980-01-01, or whose short form reads 1899-12-30, are the
					// "no date" markers written on save, so they show as an empty box. The string
					// test only matches when the culture's short date pattern is year-month-day;
					// the 1980 bound covers other cultures.
					if (DokHand.dataZP.ToShortDateString() != "1899-12-30" && DokHand.dataZP > Convert.ToDateTime("1980-01-01"))
					{
						txtDataZp.Text = DokHand.dataZP.ToShortDateString();
					}
					else
					{
						txtDataZp.Text = "";
					}
					if (DokHand.dataRoz.ToShortDateString() != "1899-12-30" && DokHand.dataRoz > Convert.ToDateTime("1980-01-01"))
					{
						txtRozliczenie.Text = DokHand.dataRoz.ToShortDateString();
					}
					else
					{
						txtRozliczenie.Text = "";
					}
					txtProwizja.Text = DokHand.procent.ToString();
					txtKoszt.Text = DokHand.koszt.ToString();
					// Payout is percent × (value − cost) / 100, to two decimals. For example, 5 ×
					// (1000 − 200) / 100 gives 40.00.
					txtWyplata.Text = (Convert.ToDecimal(txtProwizja.Text) * (Convert.ToDecimal(txtWartosc.Text) - Convert.ToDecimal(txtKoszt.Text)) / 100).ToString("0.00");
				}
			}
		}
		internal fDokHand(int idHand)
		{
			mIdHand = idHand;
			InitializeComponent();
			DokHand = new cDokHand();
			// The form starts as a new entry. ID must be set after construction to edit an
			// existing one, because the setter needs DokHand.
			ID = 0;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds every control, wires its events and adds it to the form. Both calendars start
		/// hidden, and the document number, sale date and payout boxes are disabled, so only code
		/// fills them.
		/// </summary>
		private void InitializeComponent()
		{
			new ComponentResourceManager(typeof(fDokHand));
			btAnuluj = new Button();
			btZapisz = new Button();
			txtProwizja = new TextBoxPlaceholder();
			Label8 = new Label();
			txtDataZp = new TextBoxPlaceholder();
			txtDataSP = new TextBoxPlaceholder();
			txtDok = new TextBoxPlaceholder();
			Label1 = new Label();
			Label2 = new Label();
			Label3 = new Label();
			txtWartosc = new TextBoxPlaceholder();
			Label5 = new Label();
			txtWyplata = new TextBoxPlaceholder();
			Label6 = new Label();
			txtKoszt = new TextBoxPlaceholder();
			Label7 = new Label();
			Label4 = new Label();
			txtRozliczenie = new TextBoxPlaceholder();
			kalendarz1 = new MonthCalendar();
			Button1 = new Button();
			kalendarz2 = new MonthCalendar();
			Button2 = new Button();
			SuspendLayout();
			btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btAnuluj.Location = new Point(393, 147);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new Size(75, 23);
			btAnuluj.TabIndex = 16;
			btAnuluj.Text = "Anuluj";
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			btZapisz.AccessibleDescription = "";
			btZapisz.AccessibleName = "";
			btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btZapisz.Location = new Point(312, 147);
			btZapisz.Name = "btZapisz";
			btZapisz.Size = new Size(75, 23);
			btZapisz.TabIndex = 15;
			btZapisz.Tag = "";
			btZapisz.Text = "Zapisz";
			btZapisz.Click += new EventHandler(btZapisz_Click);
			txtProwizja.BorderStyle = BorderStyle.Fixed3D;
			txtProwizja.Location = new Point(370, 12);
			txtProwizja.Mask = "0.00";
			txtProwizja.MaxLength = 32767;
			txtProwizja.Mulitiline = false;
			txtProwizja.Name = "txtProwizja";
			txtProwizja.SelectionLength = 0;
			txtProwizja.SelectionStart = 0;
			txtProwizja.Size = new Size(98, 20);
			txtProwizja.TabIndex = 4;
			txtProwizja.Placeholder = "";
			txtProwizja.TextAlign = HorizontalAlignment.Right;
			txtProwizja.KeyPress += new KeyPressEventHandler(txtProwizja_KeyPress);
			txtProwizja.KeyUp += new KeyEventHandler(txtProwizja_KeyUp);
			txtProwizja.Leave += new EventHandler(txtProwizja_Leave);
			Label8.Location = new Point(252, 14);
			Label8.Name = "Label8";
			Label8.Size = new Size(112, 16);
			Label8.TabIndex = 7;
			Label8.Text = "Prowizja";
			Label8.TextAlign = ContentAlignment.MiddleRight;
			txtDataZp.BorderStyle = BorderStyle.Fixed3D;
			txtDataZp.Location = new Point(110, 64);
			txtDataZp.Mask = "";
			txtDataZp.MaxLength = 15;
			txtDataZp.Mulitiline = false;
			txtDataZp.Name = "txtDataZp";
			txtDataZp.SelectionLength = 0;
			txtDataZp.SelectionStart = 0;
			txtDataZp.Size = new Size(96, 20);
			txtDataZp.TabIndex = 2;
			txtDataZp.Placeholder = "";
			txtDataZp.TextAlign = HorizontalAlignment.Left;
			txtDataZp.KeyPress += new KeyPressEventHandler(txtDataZp_KeyPress);
			txtDataSP.BorderStyle = BorderStyle.Fixed3D;
			txtDataSP.Enabled = false;
			txtDataSP.Location = new Point(110, 38);
			txtDataSP.Mask = "";
			txtDataSP.MaxLength = 15;
			txtDataSP.Mulitiline = false;
			txtDataSP.Name = "txtDataSP";
			txtDataSP.SelectionLength = 0;
			txtDataSP.SelectionStart = 0;
			txtDataSP.Size = new Size(108, 20);
			txtDataSP.TabIndex = 1;
			txtDataSP.Placeholder = "";
			txtDataSP.TextAlign = HorizontalAlignment.Left;
			txtDataSP.KeyPress += new KeyPressEventHandler(txtDataSP_KeyPress);
			txtDok.BorderStyle = BorderStyle.Fixed3D;
			txtDok.Enabled = false;
			txtDok.Location = new Point(110, 12);
			txtDok.Mask = "";
			txtDok.MaxLength = 30;
			txtDok.Mulitiline = false;
			txtDok.Name = "txtDok";
			txtDok.SelectionLength = 0;
			txtDok.SelectionStart = 0;
			txtDok.Size = new Size(108, 20);
			txtDok.TabIndex = 0;
			txtDok.Placeholder = "nr dokumentu";
			txtDok.TextAlign = HorizontalAlignment.Left;
			txtDok.KeyPress += new KeyPressEventHandler(txtDok_KeyPress);
			Label1.Location = new Point(-8, 39);
			Label1.Name = "Label1";
			Label1.Size = new Size(112, 16);
			Label1.TabIndex = 0;
			Label1.Text = "Data sprzedaży";
			Label1.TextAlign = ContentAlignment.MiddleRight;
			Label2.Location = new Point(-8, 14);
			Label2.Name = "Label2";
			Label2.Size = new Size(112, 16);
			Label2.TabIndex = 17;
			Label2.Text = "Nr dok";
			Label2.TextAlign = ContentAlignment.MiddleRight;
			Label3.Location = new Point(20, 66);
			Label3.Name = "Label3";
			Label3.Size = new Size(84, 16);
			Label3.TabIndex = 4;
			Label3.Text = "Data zapłaty";
			Label3.TextAlign = ContentAlignment.MiddleRight;
			txtWartosc.Location = new Point(370, 64);
			txtWartosc.Mask = "0.00";
			txtWartosc.MaxLength = 32767;
			txtWartosc.Mulitiline = false;
			txtWartosc.Name = "txtWartosc";
			txtWartosc.SelectionLength = 0;
			txtWartosc.SelectionStart = 0;
			txtWartosc.Size = new Size(98, 20);
			txtWartosc.TabIndex = 5;
			txtWartosc.Placeholder = "";
			txtWartosc.TextAlign = HorizontalAlignment.Right;
			Label5.Location = new Point(250, 66);
			Label5.Name = "Label5";
			Label5.Size = new Size(114, 16);
			Label5.TabIndex = 9;
			Label5.Text = "Wartość";
			Label5.TextAlign = ContentAlignment.MiddleRight;
			txtWyplata.Enabled = false;
			txtWyplata.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
			txtWyplata.FontPlaceholder = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Italic, GraphicsUnit.Point, 238);
			txtWyplata.Location = new Point(370, 116);
			txtWyplata.Mask = "0.00";
			txtWyplata.MaxLength = 32767;
			txtWyplata.Mulitiline = false;
			txtWyplata.Name = "txtWyplata";
			txtWyplata.SelectionLength = 0;
			txtWyplata.SelectionStart = 0;
			txtWyplata.Size = new Size(98, 20);
			txtWyplata.TabIndex = 7;
			txtWyplata.Placeholder = "";
			txtWyplata.TextAlign = HorizontalAlignment.Right;
			Label6.Location = new Point(250, 120);
			Label6.Name = "Label6";
			Label6.Size = new Size(114, 16);
			Label6.TabIndex = 13;
			Label6.Text = "zapłacono";
			Label6.TextAlign = ContentAlignment.MiddleRight;
			txtKoszt.BorderStyle = BorderStyle.Fixed3D;
			txtKoszt.Location = new Point(370, 90);
			txtKoszt.Mask = "0.00";
			txtKoszt.MaxLength = 32767;
			txtKoszt.Mulitiline = false;
			txtKoszt.Name = "txtKoszt";
			txtKoszt.SelectionLength = 0;
			txtKoszt.SelectionStart = 0;
			txtKoszt.Size = new Size(98, 20);
			txtKoszt.TabIndex = 6;
			txtKoszt.Placeholder = "";
			txtKoszt.TextAlign = HorizontalAlignment.Right;
			txtKoszt.KeyPress += new KeyPressEventHandler(txtKoszt_KeyPress);
			txtKoszt.KeyUp += new KeyEventHandler(txtKoszt_KeyUp);
			txtKoszt.Leave += new EventHandler(txtKoszt_Leave);
			Label7.Location = new Point(250, 92);
			Label7.Name = "Label7";
			Label7.Size = new Size(114, 16);
			Label7.TabIndex = 11;
			Label7.Text = "Koszt";
			Label7.TextAlign = ContentAlignment.MiddleRight;
			Label4.Location = new Point(8, 92);
			Label4.Name = "Label4";
			Label4.Size = new Size(96, 16);
			Label4.TabIndex = 19;
			Label4.Text = "Data rozliczenia";
			Label4.TextAlign = ContentAlignment.MiddleRight;
			txtRozliczenie.BorderStyle = BorderStyle.Fixed3D;
			txtRozliczenie.Location = new Point(110, 90);
			txtRozliczenie.Mask = "";
			txtRozliczenie.MaxLength = 15;
			txtRozliczenie.Mulitiline = false;
			txtRozliczenie.Name = "txtRozliczenie";
			txtRozliczenie.SelectionLength = 0;
			txtRozliczenie.SelectionStart = 0;
			txtRozliczenie.Size = new Size(96, 20);
			txtRozliczenie.TabIndex = 3;
			txtRozliczenie.Placeholder = "";
			txtRozliczenie.TextAlign = HorizontalAlignment.Left;
			txtRozliczenie.KeyPress += new KeyPressEventHandler(txtRozliczenie_KeyPress);
			kalendarz1.Location = new Point(218, 11);
			kalendarz1.Name = "kalendarz1";
			kalendarz1.TabIndex = 20;
			kalendarz1.Visible = false;
			kalendarz1.DateSelected += new DateRangeEventHandler(kalendarz1_DateSelected);
			Button1.Location = new Point(207, 63);
			Button1.Name = "Button1";
			Button1.Size = new Size(12, 22);
			Button1.TabIndex = 21;
			Button1.Text = ">";
			Button1.Click += new EventHandler(Button1_Click);
			kalendarz2.Location = new Point(218, 12);
			kalendarz2.Name = "kalendarz2";
			kalendarz2.TabIndex = 22;
			kalendarz2.Visible = false;
			kalendarz2.DateSelected += new DateRangeEventHandler(kalendarz2_DateSelected);
			Button2.Location = new Point(207, 89);
			Button2.Name = "Button2";
			Button2.Size = new Size(12, 22);
			Button2.TabIndex = 23;
			Button2.Text = ">";
			Button2.Click += new EventHandler(Button2_Click);
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(480, 182);
			Controls.Add(Button2);
			Controls.Add(kalendarz2);
			Controls.Add(Button1);
			Controls.Add(kalendarz1);
			Controls.Add(Label4);
			Controls.Add(txtRozliczenie);
			Controls.Add(txtWyplata);
			Controls.Add(Label6);
			Controls.Add(txtKoszt);
			Controls.Add(Label7);
			Controls.Add(txtWartosc);
			Controls.Add(Label5);
			Controls.Add(Label3);
			Controls.Add(Label2);
			Controls.Add(Label1);
			Controls.Add(txtProwizja);
			Controls.Add(Label8);
			Controls.Add(txtDataZp);
			Controls.Add(txtDataSP);
			Controls.Add(txtDok);
			Controls.Add(btAnuluj);
			Controls.Add(btZapisz);
			Icon = Properties.Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fDokHand";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Prowizja";
			FormClosed += new FormClosedEventHandler(fDokHand_FormClosed);
			Load += new EventHandler(fDokHand_Load);
			ResumeLayout(false);
		}
		private void fDokHand_Load(object sender, EventArgs e)
		{
			// The window position is restored from, and saved to, the key "dokH" when the form
			// closes.
			ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
			obslugaFormy.OdczytaniePozycji();
		}
		private void btAnuluj_Click(object sender, EventArgs e)
		{
			// Callers read Zapisane after the form closes to tell whether anything was saved.
			Zapisane = false;
            Close();
		}
		private void btZapisz_Click(object sender, EventArgs e)
		{
			// The button stays disabled until the save finishes, so a second click cannot save the
			// entry twice.
			btZapisz.Enabled = false;
			try
			{
			DokHand.idDok = IdDok;
			DokHand.id = ID;
			DokHand.wartosc = Convert.ToDecimal(txtWartosc.Text);
			// An empty date box is stored as a marker date instead of nothing: DateTime's minimum
			// value when mDanePodstawowe.MySql is 1, otherwise a fixed early date. The ID setter
			// turns either marker back into an empty box.
			if (!string.IsNullOrEmpty(txtRozliczenie.Text))
			{
				DokHand.dataRoz = Convert.ToDateTime(txtRozliczenie.Text);
			}
			else if (mDanePodstawowe.MySql == 1)
			{
				DokHand.dataRoz = new DateTime(1, 1, 1);
			}
			else
			{
				DokHand.dataRoz = Convert.ToDateTime("1899-12-30");
			}
			// The sale date has no empty-box fallback, so an empty box ends in the FormatException
			// handler.
			DokHand.dataSP = Convert.ToDateTime(txtDataSP.Text);
			// Same marker rule as the settlement date above.
			if (!string.IsNullOrEmpty(txtDataZp.Text))
			{
				DokHand.dataZP = Convert.ToDateTime(txtDataZp.Text);
			}
			else if (mDanePodstawowe.MySql == 1)
			{
				DokHand.dataZP = new DateTime(1, 1, 1);
			}
			else
			{
				DokHand.dataZP = Convert.ToDateTime("1899-12-30");
			}
			DokHand.procent = Convert.ToDecimal(txtProwizja.Text);
			DokHand.idHand = IdHand;
			// An empty cost is written back into the box as 0 before it is parsed, so a blank
			// field saves as zero cost.
			if (string.IsNullOrEmpty(txtKoszt.Text))
			{
				txtKoszt.Text = "0";
			}
			DokHand.koszt = Convert.ToDecimal(txtKoszt.Text);
			// A nonzero ID updates the existing entry; zero adds a new one. Both paths close the
			// form afterwards.
			if (ID != 0)
			{
				DokHand.Zapisz(ID);
				Zapisane = true;
				Close();
			}
			else
			{
				DokHand.Dodaj();
				Zapisane = true;
				Close();
			}
			}
			catch (FormatException)
			{
				// Reached when any box fails to parse; the fields set before the failure stay in
				// DokHand, and the form stays open so the user can correct the input and save
				// again.
				cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawna wartość, data lub procent prowizji.");
			}
			btZapisz.Enabled = true;
		}
		/// <summary>
		/// Enter is consumed and moves focus to the sale date box; every other key is left to the
		/// box.
		/// </summary>
		private void txtDok_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtDataSP.Focus();
			}
		}
		private void txtDataSP_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018' && e.KeyChar == '\r')
			{
				e.Handled = true;
				txtDataZp.Focus();
			}
		}
		/// <summary>
		/// Only digits, '-', '.', Backspace and the editing control characters reach the box; Enter
		/// is consumed and jumps to the settlement date box, and anything else is dropped.
		/// </summary>
		private void txtDataZp_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
			{
				if (e.KeyChar == '\r')
				{
					e.Handled = true;
					txtRozliczenie.Focus();
					return;
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// A typed '.' is first replaced with mDanePodstawowe.Przecinek, so both keys enter the
		/// same separator and the duplicate-separator check below catches either.
		/// </summary>
		private void txtProwizja_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
				e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == '\u0016' || e.KeyChar == '\u0001' || e.KeyChar == '\u0018')
			{
				// A second decimal separator is rejected, so the text still parses as a single
				// number.
				if (txtProwizja.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
				{
					e.Handled = true;
					return;
				}
			}
			else
			{
				// Enter moves focus to the cost box. Every other key outside the allowed set is
				// swallowed.
				if (e.KeyChar == '\r')
				{
					e.Handled = true;
					txtKoszt.Focus();
					return;
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// Same filter as the commission box, checked against the cost box's own text.
		/// </summary>
		private void txtKoszt_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
				e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == '\u0016' || e.KeyChar == '\u0001' || e.KeyChar == '\u0018')
			{
				if (txtKoszt.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
				{
					e.Handled = true;
					return;
				}
			}
			else
			{
				// Enter moves focus to the save button.
				if (e.KeyChar == '\r')
				{
					e.Handled = true;
					btZapisz.Focus();
					return;
				}
				e.Handled = true;
			}
		}
		private void txtProwizja_KeyUp(object sender, KeyEventArgs e)
		{
			new cSlownik(0);
			// Half-typed text makes parsing throw. The payout then keeps its last value until the
			// input parses again.
			try
			{
				txtWyplata.Text = (Convert.ToDecimal(txtProwizja.Text) * (Convert.ToDecimal(txtWartosc.Text) - Convert.ToDecimal(txtKoszt.Text)) / 100).ToString("0.00");
			}
			catch
			{
			}
		}
		/// <summary>
		/// Leaving the box runs the same recomputation, which covers text that changed without a
		/// key release in this box, such as a paste from the context menu.
		/// </summary>
		private void txtProwizja_Leave(object sender, EventArgs e)
		{
			new cSlownik(0);
			try
			{
				txtWyplata.Text = (Convert.ToDecimal(txtProwizja.Text) * (Convert.ToDecimal(txtWartosc.Text) - Convert.ToDecimal(txtKoszt.Text)) / 100).ToString("0.00");
			}
			catch
			{
			}
		}
		/// <summary>
		/// Cost changes feed the same payout formula; for example percent 5, value 1000 and cost
		/// 300 give 5 × 700 / 100 = 35.00.
		/// </summary>
		private void txtKoszt_KeyUp(object sender, KeyEventArgs e)
		{
			new cSlownik(0);
			try
			{
				txtWyplata.Text = (Convert.ToDecimal(txtProwizja.Text) * (Convert.ToDecimal(txtWartosc.Text) - Convert.ToDecimal(txtKoszt.Text)) / 100).ToString("0.00");
			}
			catch
			{
			}
		}
		private void txtKoszt_Leave(object sender, EventArgs e)
		{
			new cSlownik(0);
			try
			{
				txtWyplata.Text = (Convert.ToDecimal(txtProwizja.Text) * (Convert.ToDecimal(txtWartosc.Text) - Convert.ToDecimal(txtKoszt.Text)) / 100).ToString("0.00");
			}
			catch
			{
			}
		}
		private void txtRozliczenie_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
			{
				// Enter moves focus to the commission box. Other keys outside digits, '-', '.',
				// and the editing control characters are dropped.
				if (e.KeyChar == '\r')
				{
					e.Handled = true;
					txtProwizja.Focus();
					return;
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// Starts an entry from the document with id id_dok: name, sale date and net value come
		/// from cDok, and the settlement date is cleared. ID is not touched, so if it is still 0 a
		/// later save adds a new row.
		/// </summary>
		public void odpal(int id_dok)
		{
			midDok = id_dok;
			cDok cDok = new cDok();
			cDok.CzyJestDokumentPoId(midDok);
			txtDok.Text = cDok.nazwa;
			txtDataSP.Text = cDok.sprz.ToShortDateString();
			txtRozliczenie.Text = "";
			txtWartosc.Text = cDok.netto.ToString();
			fListaHandlowcow fListaHandlowcow = null;
			try
			{
				if (fListaHandlowcow.IsDisposed)
				{
					fListaHandlowcow = null;
					fListaHandlowcow = new fListaHandlowcow();
				}
				fListaHandlowcow.Uzyj = true;
				fListaHandlowcow.ShowDialog(this);
				fListaHandlowcow.Focus();
			}
			catch
			{
				fListaHandlowcow = new fListaHandlowcow();
				fListaHandlowcow.Uzyj = true;
				fListaHandlowcow.ShowDialog(this);
			}
			// The salesperson id is whatever the list dialog holds after it closes. Its commission
			// percent becomes the default for this entry.
			mIdHand = fListaHandlowcow.mId_;
			cHandlowiec cHandlowiec = new cHandlowiec();
			cHandlowiec.id = mIdHand;
			cHandlowiec.CzyJest();
			txtProwizja.Text = Convert.ToDecimal(cHandlowiec.procent).ToString();
			// Cost is not part of this payout, so it equals percent × value / 100. For example, 5
			// × 1000 / 100 gives 50.00. Editing the cost or percent later recomputes it with the
			// cost.
			txtWyplata.Text = (Convert.ToDecimal(txtProwizja.Text) * Convert.ToDecimal(txtWartosc.Text) / 100).ToString("0.00");
		}
		/// <summary>
		/// Shows the payment-date calendar; it stays visible until a day is picked in it.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			kalendarz1.Visible = true;
		}
		/// <summary>
		/// Only the first day of the picked range is used, and the calendar hides after a pick.
		/// </summary>
		private void kalendarz1_DateSelected(object sender, DateRangeEventArgs e)
		{
			txtDataZp.Text = e.Start.ToShortDateString();
			kalendarz1.Visible = false;
		}
		/// <summary>
		/// Same as Button1 for the settlement date. The two calendars sit at nearly the same spot,
		/// so opening both makes them overlap.
		/// </summary>
		private void Button2_Click(object sender, EventArgs e)
		{
			kalendarz2.Visible = true;
		}
		private void kalendarz2_DateSelected(object sender, DateRangeEventArgs e)
		{
			txtRozliczenie.Text = e.Start.ToShortDateString();
			kalendarz2.Visible = false;
		}
		/// <summary>
		/// Runs on every close, whether saved or cancelled, and stores the position under the same
		/// key the Load handler read it from.
		/// </summary>
		private void fDokHand_FormClosed(object sender, FormClosedEventArgs e)
		{
			ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
			obslugaFormy.ZapiszPozycji();
		}
	}
}
