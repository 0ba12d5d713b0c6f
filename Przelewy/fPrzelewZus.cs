/*
 * Shows a social-insurance payment order form, fills it with defaults or from a stored order, and
 * writes the edited values back through one cPrzelew instance. The constructor sets defaults, and
 * both the ID setter and the Load handler copy a stored order into the controls when the id is
 * nonzero. btDrukuj_Click checks the year, number and amount, then copies every control into
 * mPrzelew. It then either updates the order or inserts it and opens a print preview for the new
 * row. Combo handlers keep dependent fields in step and fire whenever an assignment changes the
 * selection, so the code that fills the form sets each combo before the fields its handler
 * overwrites. Key handlers filter typed characters and move focus on Enter, and the window
 * position is read on Load and stored on close under one key.
 */
using ZaldeVel.Class;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Przelewy
{
	/// <summary>
	/// Dialog for a social-insurance payment order, used both for new orders and for editing one
	/// selected through ID.
	/// </summary>
	internal class fPrzelewZus : Form
	{
		#region Pola do kontrolek
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.Button btAnuluj;
		internal System.Windows.Forms.Button btDrukuj;
		internal System.Windows.Forms.Label Label10;
		internal TextBoxPlaceholder txtData;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label9;
		internal TextBoxPlaceholder txtNrOdbiorca;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.ComboBox cbRodzaj;
		internal TextBoxPlaceholder txtKwota;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label5;
		internal TextBoxPlaceholder txtNrZleceniodawca;
		internal System.Windows.Forms.Label Label6;
		internal TextBoxPlaceholder txtZleceniodawca;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.Button btFirma;
		internal TextBoxPlaceholder txtNIP;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label15;
		internal TextBoxPlaceholder txtZobowiazanie;
		internal System.Windows.Forms.ComboBox cbIdentyfikator;
		internal System.Windows.Forms.ComboBox cbKonto;
		internal System.Windows.Forms.TextBox txtOkres;
		internal System.Windows.Forms.Label Label13;
		internal System.Windows.Forms.ComboBox cbMiesiac;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.TextBox txtRok;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.Label Label14;
		internal TextBoxPlaceholder txtIdentyfikator;
		internal System.Windows.Forms.ComboBox cbTypWplaty;
		internal System.Windows.Forms.Label Label16;

		#endregion

		#region Pola wewnętrzne

		/// <summary>
		/// Id of the order being edited. Zero means a new order, and this choice decides between
		/// Zapisz and Dodaj when saving.
		/// </summary>
		private int m_Id;
		private bool mZapisane;
		/// <summary>
		/// The single order object shared by loading (CzyJest, then its fields are read) and saving
		/// (its fields are written, then Zapisz or Dodaj).
		/// </summary>
		private cPrzelew mPrzelew;
		/// <summary>
		/// Filled from mPrzelew.id_insert after Dodaj and passed to the print preview. It stays 0
		/// for edits and cancels.
		/// </summary>
		private int mId_insert;
		private readonly string nazwaFormy = "PrzS";

		#endregion

		#region Konstruktory
		internal fPrzelewZus()
		{
			// Created before any control exists, so it is ready when the ID setter is used right
			// after construction.
			mPrzelew = new cPrzelew(2);

			// Must run before the selections below, because it wires the SelectedIndexChanged
			// handlers those assignments are meant to trigger.
			InitializeComponent();

			// The combo starts with no selection, so choosing index 0 fires
			// cbRodzaj_SelectedIndexChanged and enables the payer account box.
			cbRodzaj.SelectedIndex = 0;
			// Fires cbKonto_SelectedIndexChanged, which fills txtNrOdbiorca with the account for
			// the first fund.
			cbKonto.SelectedIndex = 0;
			cbIdentyfikator.SelectedIndex = 0;
			// Preselects the previous month. In January, (1 + 10) % 12 = 11, which is December. In
			// March, 13 % 12 = 1, which is February.
			cbMiesiac.SelectedIndex = (DateTime.Now.Month + 10) % 12;
			// Moving from no selection to index 0 fires cbTypWplaty_SelectedIndexChanged. That
			// handler enables year, month and number, clears txtZobowiazanie and reselects
			// cbMiesiac to the current month.
			cbTypWplaty.SelectedIndex = 0;
			txtData.Text = DateTime.Now.Date.ToShortDateString();
			txtData.Focus();
			txtRok.Text = Convert.ToString(DateTime.Now.Year);
			txtOkres.Text = "1";
		}

		#endregion

		#region Projektant

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places every control and wires its event handlers. txtNIP is bound to
		/// txtTytulem_KeyPress, and txtIdentyfikator and cbIdentyfikator get no key handler.
		/// </summary>
		private void InitializeComponent()
		{
			btAnuluj = new System.Windows.Forms.Button();
			btDrukuj = new System.Windows.Forms.Button();
			Label10 = new System.Windows.Forms.Label();
			txtData = new TextBoxPlaceholder();
			Label1 = new System.Windows.Forms.Label();
			Label9 = new System.Windows.Forms.Label();
			txtNrOdbiorca = new TextBoxPlaceholder();
			Label2 = new System.Windows.Forms.Label();
			cbRodzaj = new System.Windows.Forms.ComboBox();
			txtKwota = new TextBoxPlaceholder();
			Label3 = new System.Windows.Forms.Label();
			Label4 = new System.Windows.Forms.Label();
			Label5 = new System.Windows.Forms.Label();
			txtNrZleceniodawca = new TextBoxPlaceholder();
			Label6 = new System.Windows.Forms.Label();
			txtZleceniodawca = new TextBoxPlaceholder();
			Label7 = new System.Windows.Forms.Label();
			txtNIP = new TextBoxPlaceholder();
			btFirma = new System.Windows.Forms.Button();
			cbIdentyfikator = new System.Windows.Forms.ComboBox();
			Label8 = new System.Windows.Forms.Label();
			Label15 = new System.Windows.Forms.Label();
			txtZobowiazanie = new TextBoxPlaceholder();
			cbKonto = new System.Windows.Forms.ComboBox();
			txtOkres = new System.Windows.Forms.TextBox();
			Label13 = new System.Windows.Forms.Label();
			cbMiesiac = new System.Windows.Forms.ComboBox();
			Label12 = new System.Windows.Forms.Label();
			txtRok = new System.Windows.Forms.TextBox();
			Label11 = new System.Windows.Forms.Label();
			Label14 = new System.Windows.Forms.Label();
			txtIdentyfikator = new TextBoxPlaceholder();
			cbTypWplaty = new System.Windows.Forms.ComboBox();
			Label16 = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// btAnuluj
			// 
			btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btAnuluj.Location = new Point(425, 409);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new Size(75, 23);
			btAnuluj.TabIndex = 33;
			btAnuluj.Text = "&Anuluj";
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			// 
			// btDrukuj
			// 
			btDrukuj.AccessibleDescription = "";
			btDrukuj.AccessibleName = "";
			btDrukuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btDrukuj.Location = new Point(344, 409);
			btDrukuj.Name = "btDrukuj";
			btDrukuj.Size = new Size(75, 23);
			btDrukuj.TabIndex = 32;
			btDrukuj.Tag = "";
			btDrukuj.Text = "&Zapisz";
			btDrukuj.Click += new EventHandler(btDrukuj_Click);
			// 
			// Label10
			// 
			Label10.Location = new Point(93, 12);
			Label10.Name = "Label10";
			Label10.Size = new Size(82, 18);
			Label10.TabIndex = 0;
			Label10.Text = "&Data przelewu";
			Label10.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtData
			// 
			txtData.BorderStyle = BorderStyle.Fixed3D;
			txtData.Location = new Point(181, 10);
			txtData.Mask = null;
			txtData.MaxLength = 10;
			txtData.Mulitiline = false;
			txtData.Name = "txtData";
			txtData.SelectionLength = 0;
			txtData.SelectionStart = 0;
			txtData.Size = new Size(106, 20);
			txtData.TabIndex = 1;
			txtData.Placeholder = "";
			txtData.TextAlign = HorizontalAlignment.Left;
			txtData.KeyPress += new KeyPressEventHandler(txtData_KeyPress);
			txtData.Leave += new EventHandler(txtData_Leave);
			// 
			// Label1
			// 
			Label1.Location = new Point(47, 35);
			Label1.Name = "Label1";
			Label1.Size = new Size(128, 22);
			Label1.TabIndex = 2;
			Label1.Text = "&Typ należności";
			Label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label9
			// 
			Label9.Location = new Point(65, 62);
			Label9.Name = "Label9";
			Label9.Size = new Size(110, 18);
			Label9.TabIndex = 4;
			Label9.Text = "Nr rachunku Zus";
			Label9.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtNrOdbiorca
			// 
			txtNrOdbiorca.BorderStyle = BorderStyle.Fixed3D;
			txtNrOdbiorca.Enabled = false;
			txtNrOdbiorca.Location = new Point(181, 62);
			txtNrOdbiorca.Mask = null;
			txtNrOdbiorca.MaxLength = 50;
			txtNrOdbiorca.Mulitiline = false;
			txtNrOdbiorca.Name = "txtNrOdbiorca";
			txtNrOdbiorca.SelectionLength = 0;
			txtNrOdbiorca.SelectionStart = 0;
			txtNrOdbiorca.Size = new Size(204, 20);
			txtNrOdbiorca.TabIndex = 5;
			txtNrOdbiorca.Placeholder = "Numer konta bankowego organu podatkowego";
			txtNrOdbiorca.TextAlign = HorizontalAlignment.Left;
			txtNrOdbiorca.KeyPress += new KeyPressEventHandler(txtNrOdbiorca_KeyPress);
			// 
			// Label2
			// 
			Label2.Location = new Point(93, 91);
			Label2.Name = "Label2";
			Label2.Size = new Size(82, 18);
			Label2.TabIndex = 6;
			Label2.Text = "&Rodzaj";
			Label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cbRodzaj
			// 
			cbRodzaj.Cursor = Cursors.Arrow;
			cbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
			cbRodzaj.Items.AddRange(new object[] { "Przelew", "Wpłata" });
			cbRodzaj.Location = new Point(181, 88);
			cbRodzaj.Name = "cbRodzaj";
			cbRodzaj.Size = new Size(121, 21);
			cbRodzaj.TabIndex = 7;
			cbRodzaj.SelectedIndexChanged += new EventHandler(cbRodzaj_SelectedIndexChanged);
			// 
			// txtKwota
			// 
			txtKwota.BorderStyle = BorderStyle.Fixed3D;
			txtKwota.Location = new Point(179, 114);
			txtKwota.Mask = "0.00";
			txtKwota.MaxLength = 12;
			txtKwota.Mulitiline = false;
			txtKwota.Name = "txtKwota";
			txtKwota.SelectionLength = 0;
			txtKwota.SelectionStart = 0;
			txtKwota.Size = new Size(123, 20);
			txtKwota.TabIndex = 9;
			txtKwota.Placeholder = "";
			txtKwota.TextAlign = HorizontalAlignment.Right;
			txtKwota.KeyPress += new KeyPressEventHandler(txtKwota_KeyPress);
			// 
			// Label3
			// 
			Label3.Location = new Point(103, 114);
			Label3.Name = "Label3";
			Label3.Size = new Size(70, 18);
			Label3.TabIndex = 8;
			Label3.Text = "&Kwota";
			Label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label4
			// 
			Label4.Location = new Point(307, 116);
			Label4.Name = "Label4";
			Label4.Size = new Size(28, 18);
			Label4.TabIndex = 10;
			Label4.Text = "zł";
			Label4.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// Label5
			// 
			Label5.Location = new Point(67, 166);
			Label5.Name = "Label5";
			Label5.Size = new Size(106, 18);
			Label5.TabIndex = 14;
			Label5.Text = "&nr konta bankowego";
			Label5.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtNrZleceniodawca
			// 
			txtNrZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
			txtNrZleceniodawca.Location = new Point(179, 166);
			txtNrZleceniodawca.Mask = null;
			txtNrZleceniodawca.MaxLength = 50;
			txtNrZleceniodawca.Mulitiline = false;
			txtNrZleceniodawca.Name = "txtNrZleceniodawca";
			txtNrZleceniodawca.SelectionLength = 0;
			txtNrZleceniodawca.SelectionStart = 0;
			txtNrZleceniodawca.Size = new Size(206, 20);
			txtNrZleceniodawca.TabIndex = 15;
			txtNrZleceniodawca.Placeholder = "Numer konta bankowego Zleceniodawcy";
			txtNrZleceniodawca.TextAlign = HorizontalAlignment.Left;
			txtNrZleceniodawca.KeyPress += new KeyPressEventHandler(txtNrZleceniodawca_KeyPress);
			// 
			// Label6
			// 
			Label6.Location = new Point(91, 139);
			Label6.Name = "Label6";
			Label6.Size = new Size(82, 18);
			Label6.TabIndex = 12;
			Label6.Text = "&Zleceniodawca";
			Label6.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtZleceniodawca
			// 
			txtZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
			txtZleceniodawca.Location = new Point(179, 140);
			txtZleceniodawca.Mask = null;
			txtZleceniodawca.MaxLength = 255;
			txtZleceniodawca.Mulitiline = false;
			txtZleceniodawca.Name = "txtZleceniodawca";
			txtZleceniodawca.SelectionLength = 0;
			txtZleceniodawca.SelectionStart = 0;
			txtZleceniodawca.Size = new Size(206, 20);
			txtZleceniodawca.TabIndex = 13;
			txtZleceniodawca.Tag = "";
			txtZleceniodawca.Placeholder = "Nazwa skrócona lub imie i nazwisko zpłatnika";
			txtZleceniodawca.TextAlign = HorizontalAlignment.Left;
			txtZleceniodawca.KeyPress += new KeyPressEventHandler(txtZleceniodawca_KeyPress);
			// 
			// Label7
			// 
			Label7.Location = new Point(129, 192);
			Label7.Name = "Label7";
			Label7.Size = new Size(44, 18);
			Label7.TabIndex = 16;
			Label7.Text = "&NIP";
			Label7.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtNIP
			// 
			txtNIP.BorderStyle = BorderStyle.Fixed3D;
			txtNIP.Location = new Point(179, 192);
			txtNIP.Mask = null;
			txtNIP.MaxLength = 13;
			txtNIP.Mulitiline = false;
			txtNIP.Name = "txtNIP";
			txtNIP.SelectionLength = 0;
			txtNIP.SelectionStart = 0;
			txtNIP.Size = new Size(206, 20);
			txtNIP.TabIndex = 17;
			txtNIP.Placeholder = "NIP lub identyfikator uzupełniający";
			txtNIP.TextAlign = HorizontalAlignment.Left;
			txtNIP.KeyPress += new KeyPressEventHandler(txtTytulem_KeyPress);
			// 
			// btFirma
			// 
			btFirma.Location = new Point(395, 139);
			btFirma.Name = "btFirma";
			btFirma.Size = new Size(110, 23);
			btFirma.TabIndex = 11;
			btFirma.Text = "Wstaw dane Firmy";
			btFirma.Click += new EventHandler(btFirma_Click);
			// 
			// cbIdentyfikator
			// 
			cbIdentyfikator.Cursor = Cursors.Arrow;
			cbIdentyfikator.DropDownStyle = ComboBoxStyle.DropDownList;
			cbIdentyfikator.Items.AddRange(new object[] { "R - REGON", "P - PESEL", "1 - Dowód osobisty", "2 - Paszport", "N - NIP" });
			cbIdentyfikator.Location = new Point(179, 218);
			cbIdentyfikator.Name = "cbIdentyfikator";
			cbIdentyfikator.Size = new Size(123, 21);
			cbIdentyfikator.TabIndex = 19;
			// 
			// Label8
			// 
			Label8.Location = new Point(-7, 214);
			Label8.Name = "Label8";
			Label8.Size = new Size(180, 26);
			Label8.TabIndex = 18;
			Label8.Text = "&Typ identyfikatora uzupelniającego";
			Label8.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label15
			// 
			Label15.Location = new Point(-3, 374);
			Label15.Name = "Label15";
			Label15.Size = new Size(174, 18);
			Label15.TabIndex = 30;
			Label15.Text = "&Numer";
			Label15.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtZobowiazanie
			// 
			txtZobowiazanie.BorderStyle = BorderStyle.Fixed3D;
			txtZobowiazanie.Location = new Point(177, 374);
			txtZobowiazanie.Mask = null;
			txtZobowiazanie.MaxLength = 50;
			txtZobowiazanie.Mulitiline = false;
			txtZobowiazanie.Name = "txtZobowiazanie";
			txtZobowiazanie.SelectionLength = 0;
			txtZobowiazanie.SelectionStart = 0;
			txtZobowiazanie.Size = new Size(208, 20);
			txtZobowiazanie.TabIndex = 31;
			txtZobowiazanie.Placeholder = "Numer decyzji/ umowy/ tytułu wykonawczego";
			txtZobowiazanie.TextAlign = HorizontalAlignment.Left;
			txtZobowiazanie.KeyPress += new KeyPressEventHandler(txtZobowiazanie_KeyPress);
			// 
			// cbKonto
			// 
			cbKonto.Cursor = Cursors.Arrow;
			cbKonto.DropDownStyle = ComboBoxStyle.DropDownList;
			cbKonto.Items.AddRange(new object[] { "Ubezpieczenie społeczne", "Ubezpieczenie zdrowotne", "FP i FGŚP" });
			cbKonto.Location = new Point(181, 36);
			cbKonto.Name = "cbKonto";
			cbKonto.Size = new Size(204, 21);
			cbKonto.TabIndex = 3;
			cbKonto.SelectedIndexChanged += new EventHandler(cbKonto_SelectedIndexChanged);
			// 
			// txtOkres
			// 
			txtOkres.Location = new Point(179, 348);
			txtOkres.MaxLength = 2;
			txtOkres.Name = "txtOkres";
			txtOkres.Size = new Size(26, 20);
			txtOkres.TabIndex = 29;
			txtOkres.KeyPress += new KeyPressEventHandler(txtOkres_KeyPress);
			// 
			// Label13
			// 
			Label13.Location = new Point(109, 348);
			Label13.Name = "Label13";
			Label13.Size = new Size(64, 18);
			Label13.TabIndex = 28;
			Label13.Text = "&nr deklaracji";
			Label13.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cbMiesiac
			// 
			cbMiesiac.Cursor = Cursors.Arrow;
			cbMiesiac.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMiesiac.Items.AddRange(new object[] { "Styczeń", "Luty", "Marzec", "Kwiecień", "Maj", "Czerwiec", "Lipiec", "Sierpień", "Wrzesień", "Październik", "Listoprad", "Grudzień" });
			cbMiesiac.Location = new Point(179, 322);
			cbMiesiac.Name = "cbMiesiac";
			cbMiesiac.Size = new Size(123, 21);
			cbMiesiac.TabIndex = 27;
			// 
			// Label12
			// 
			Label12.Location = new Point(67, 322);
			Label12.Name = "Label12";
			Label12.Size = new Size(106, 18);
			Label12.TabIndex = 26;
			Label12.Text = "&Miesiąc deklaracji";
			Label12.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtRok
			// 
			txtRok.Location = new Point(179, 296);
			txtRok.MaxLength = 4;
			txtRok.Name = "txtRok";
			txtRok.Size = new Size(42, 20);
			txtRok.TabIndex = 25;
			txtRok.KeyPress += new KeyPressEventHandler(txtRok_KeyPress);
			// 
			// Label11
			// 
			Label11.Location = new Point(129, 296);
			Label11.Name = "Label11";
			Label11.Size = new Size(44, 18);
			Label11.TabIndex = 24;
			Label11.Text = "&Rok";
			Label11.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Label14
			// 
			Label14.Location = new Point(5, 240);
			Label14.Name = "Label14";
			Label14.Size = new Size(168, 26);
			Label14.TabIndex = 20;
			Label14.Text = "&Identyfikator uzupełniający";
			Label14.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtIdentyfikator
			// 
			txtIdentyfikator.BorderStyle = BorderStyle.Fixed3D;
			txtIdentyfikator.Location = new Point(179, 244);
			txtIdentyfikator.Mask = null;
			txtIdentyfikator.MaxLength = 20;
			txtIdentyfikator.Mulitiline = false;
			txtIdentyfikator.Name = "txtIdentyfikator";
			txtIdentyfikator.SelectionLength = 0;
			txtIdentyfikator.SelectionStart = 0;
			txtIdentyfikator.Size = new Size(206, 20);
			txtIdentyfikator.TabIndex = 21;
			txtIdentyfikator.Placeholder = "Identyfikator zobowiązania";
			txtIdentyfikator.TextAlign = HorizontalAlignment.Left;
			// 
			// cbTypWplaty
			// 
			cbTypWplaty.Cursor = Cursors.Arrow;
			cbTypWplaty.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTypWplaty.Items.AddRange(new object[] { "S - wpłata dotyczy składki za 1 m-c", "M - wpłata dotyczy składki za okres dłuższy niż 1 m-c", "U - Wpłata w ramach układu ratalnego", "T - zgoda ZUS na odroczeniu terminu płatności", "D - opłata dodatkowa wymierzona przez ZUS", "E - wpłata dotyczy kosztów egzekuzyjcnych", "A- dodatkowa opłata za błędy płatnika" });
			cbTypWplaty.Location = new Point(179, 270);
			cbTypWplaty.Name = "cbTypWplaty";
			cbTypWplaty.Size = new Size(206, 21);
			cbTypWplaty.TabIndex = 23;
			cbTypWplaty.SelectedIndexChanged += new EventHandler(cbTypWplaty_SelectedIndexChanged);
			// 
			// Label16
			// 
			Label16.Location = new Point(-7, 265);
			Label16.Name = "Label16";
			Label16.Size = new Size(180, 26);
			Label16.TabIndex = 22;
			Label16.Text = "&Typ wpłaty";
			Label16.TextAlign = ContentAlignment.MiddleRight;
			// 
			// fPrzelewZus
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ClientSize = new Size(512, 444);
			Controls.Add(cbTypWplaty);
			Controls.Add(Label16);
			Controls.Add(txtZobowiazanie);
			Controls.Add(txtIdentyfikator);
			Controls.Add(Label14);
			Controls.Add(txtOkres);
			Controls.Add(Label13);
			Controls.Add(cbMiesiac);
			Controls.Add(Label12);
			Controls.Add(txtRok);
			Controls.Add(Label11);
			Controls.Add(cbKonto);
			Controls.Add(Label15);
			Controls.Add(cbIdentyfikator);
			Controls.Add(Label8);
			Controls.Add(btFirma);
			Controls.Add(Label7);
			Controls.Add(txtNIP);
			Controls.Add(Label5);
			Controls.Add(txtNrZleceniodawca);
			Controls.Add(Label6);
			Controls.Add(txtZleceniodawca);
			Controls.Add(Label4);
			Controls.Add(Label3);
			Controls.Add(txtKwota);
			Controls.Add(cbRodzaj);
			Controls.Add(Label2);
			Controls.Add(Label9);
			Controls.Add(txtNrOdbiorca);
			Controls.Add(Label1);
			Controls.Add(Label10);
			Controls.Add(txtData);
			Controls.Add(btAnuluj);
			Controls.Add(btDrukuj);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = ZaldeVel.Properties.Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fPrzelewZus";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Nowy przelew";
			FormClosed += new FormClosedEventHandler(fPrzelewZus_FormClosed);
			Load += new EventHandler(fPrzelewZu_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region Właściwości

		/// <summary>
		/// Holds the new row's id only after a new order has been saved; otherwise it stays 0.
		/// </summary>
		public object Id_insert
		{
			// Returns the int boxed as object.
			get { return mId_insert; }
		}

		/// <summary>
		/// Set to true by Zapisz and to false by Anuluj, so the caller can tell whether anything
		/// was stored.
		/// </summary>
		public bool Zapisane
		{
			get { return mZapisane; }
			set { mZapisane = value; }
		}

		public string Data
		{
			// The raw text as typed or normalised by txtData_Leave, not a parsed date.
			get { return txtData.Text; }
		}

		public decimal Kwota
		{
			// Parses with the current culture and throws when the text is not a number.
			get { return Convert.ToDecimal(txtKwota.Text); }
		}

		public string Rachunek
		{
			get { return txtNrOdbiorca.Text; }
		}

		public string Rodzaj
		{
			// Returns the display text "Przelew" or "Wpłata", whereas saving stores the combo
			// index.
			get { return cbRodzaj.Text; }
		}

		public string Deklaracja
		{
			// Builds the declaration key as the year followed by the one-based month with no zero
			// padding. For example, year "2024" with March selected gives "20243", and with
			// November gives "202411".
			get { return txtRok.Text + Convert.ToInt32(cbMiesiac.SelectedIndex + 1).ToString(); }
		}

		public int Nr
		{
			get
			{
				// Returns 0 when the declaration number is empty or not an integer.
				try
				{ return Convert.ToInt32(txtOkres.Text); }
				catch
				{ return 0; }
			}
		}

		public string TypWplaty
		{
			get
			{
				// Returns the first character of the selected payment type, so "A- ..." yields
				// "A". It returns "S" when the text is empty and Substring throws.
				try
				{ return cbTypWplaty.Text.Substring(0, 1); }
				catch
				{ return "S"; }
			}
		}

		/// <summary>
		/// A nonzero value loads the order from cPrzelew. Zero clears every field, with combos at
		/// index 0 and the amount at "0".
		/// </summary>
		public int ID
		{
			get { return m_Id; }
			set
			{
				m_Id = value;

				if (value != 0)
				{
					// Called before the fields below are read from mPrzelew.
					mPrzelew.CzyJest(value);

					// Same ordering rule as in the load handler: cbKonto changes txtNrOdbiorca, so
					// rachunek is set afterwards.
					cbKonto.Text = mPrzelew.nazwa;
					txtData.Text = mPrzelew.data.ToShortDateString();
					txtNrOdbiorca.Text = mPrzelew.rachunek;
					cbRodzaj.SelectedIndex = mPrzelew.przelew;
					txtKwota.Text = Convert.ToString(mPrzelew.kwota);
					txtZleceniodawca.Text = mPrzelew.zleceniodawca;
					txtNrZleceniodawca.Text = mPrzelew.rachunekZleceniodawcy;
					txtNIP.Text = mPrzelew.nip;
					cbIdentyfikator.Text = mPrzelew.identyfikator;
					txtIdentyfikator.Text = mPrzelew.tytulem;
					// Assigning the payment type can fire cbTypWplaty_SelectedIndexChanged, which
					// rewrites year, month and number. Those three are therefore set after this
					// line.
					cbTypWplaty.Text = mPrzelew.symbol;
					txtRok.Text = Convert.ToString(mPrzelew.rok);
					txtOkres.Text = Convert.ToString(mPrzelew.nr);
					// Convert.ToInt32 throws if okres is not a whole number. A value outside 0 to
					// 11 is rejected by SelectedIndex.
					cbMiesiac.SelectedIndex = Convert.ToInt32(mPrzelew.okres);
					txtZobowiazanie.Text = mPrzelew.uzupelnienie;
				}
				else
				{
					cbKonto.Text = "";
					txtData.Text = "";
					txtNrOdbiorca.Text = "";
					cbRodzaj.SelectedIndex = 0;
					// "0" rather than empty, so Kwota and decimal.TryParse still get a number.
					txtKwota.Text = "0";
					txtZleceniodawca.Text = "";
					txtNrZleceniodawca.Text = "";
					txtNIP.Text = "";
					cbIdentyfikator.SelectedIndex = 0;
					txtIdentyfikator.Text = "";
					// Set before the year, number and month are cleared below, because its handler
					// would otherwise refill them.
					cbTypWplaty.SelectedIndex = 0;
					txtRok.Text = "";
					txtOkres.Text = "";
					cbMiesiac.SelectedIndex = 0;
					txtZobowiazanie.Text = "";
				}
			}
		}

		#endregion

		#region Metody

		private void btDrukuj_Click(object sender, EventArgs e)
		{
			int rok;
			int nr;
			// Both values must parse as integers. The "0000" and "0" that
			// cbTypWplaty_SelectedIndexChanged puts in for D, E and A parse as 0 and 0, so those
			// orders pass.
			if (!int.TryParse(txtRok.Text, out rok) || !int.TryParse(txtOkres.Text, out nr))
			{
				cFunkcje.OknoWiadomosciBlad("Niepoprawny rok lub numer deklaracji.");
				return;
			}
			decimal kwota;
			// decimal.TryParse uses the current culture's number format. The amount is checked
			// before anything is written to mPrzelew.
			if (!decimal.TryParse(txtKwota.Text, out kwota))
			{
				cFunkcje.OknoWiadomosciBlad("Nieprawidłowa kwota.");
				txtKwota.Focus();
				return;
			}

			// The button is disabled during the save and re-enabled just before the form closes.
			btDrukuj.Enabled = false;
			// Set before saving, so the flag is already true if Zapisz or Dodaj throws.
			Zapisane = true;

			mPrzelew.typ = 3;
			mPrzelew.id = ID;
			mPrzelew.nazwa = cbKonto.Text;
			// Convert.ToDateTime parses with the current culture. txtData_Leave replaces
			// unparsable text with today's date whenever focus leaves the field.
			mPrzelew.data = Convert.ToDateTime(txtData.Text);
			mPrzelew.rachunek = txtNrOdbiorca.Text;
			// The payment kind is stored as the combo index, where 0 is Przelew and 1 is Wpłata.
			// The ID setter and Load restore it the same way.
			mPrzelew.przelew = cbRodzaj.SelectedIndex;
			mPrzelew.kwota = kwota;
			mPrzelew.zleceniodawca = txtZleceniodawca.Text;
			mPrzelew.rachunekZleceniodawcy = txtNrZleceniodawca.Text;
			mPrzelew.nip = txtNIP.Text;
			// Stores only the code before the first space, so "R - REGON" becomes "R". Every item
			// in cbIdentyfikator contains a space, which this relies on.
			mPrzelew.identyfikator = cbIdentyfikator.Text.Substring(0, cbIdentyfikator.Text.IndexOf(" "));
			mPrzelew.tytulem = txtIdentyfikator.Text;
			// Only the one-letter code is stored, through the TypWplaty property.
			mPrzelew.symbol = TypWplaty;
			mPrzelew.rok = rok;
			mPrzelew.nr = nr;
			// The month is stored as its zero-based index in text form. The ID setter and Load read it
			// back as an index, so both sides must keep the same convention.
			mPrzelew.okres = cbMiesiac.SelectedIndex.ToString();
			mPrzelew.uzupelnienie = txtZobowiazanie.Text;

			// A nonzero ID updates the existing order. Zero inserts a new one, and only new orders
			// open a print preview.
			if (ID != 0)
			{
				mPrzelew.Zapisz(ID);
			}
			else
			{
				mPrzelew.Dodaj();
				// Read right after Dodaj, which supplies the new row's id.
				mId_insert = mPrzelew.id_insert;

				// If the preview fails, the error is shown and the MDI cursor is reset. The order
				// is already saved and the form still closes.
				try
				{
					// The preview window is opened as a child of the main MDI form for the new row
					// and stays open after this dialog closes.
					wPrzelewZUS f = new wPrzelewZUS(mId_insert, "przelew")
					{
						MdiParent = mDanePodstawowe._MDI
					};
					f.Drukuj(cWydrukTyp.TYP_PODGLAD);
					f.Show();
				}
				catch (Exception a)
				{
					cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + a.Message);
					mDanePodstawowe._MDI.Cursor = Cursors.Default;
				}
			}

			btDrukuj.Enabled = true;

			// Reached on both the update and the insert path, including after a failed preview.
			Close();
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			// Nothing is written to mPrzelew on this path.
			Zapisane = false;
			Close();
		}

		private void fPrzelewZu_Load(object sender, EventArgs e)
		{
			// Restores the saved window position under the key "PrzS". fPrzelewZus_FormClosed
			// stores it under the same key.
			ObslugaFormy o = new ObslugaFormy(this, nazwaFormy);

			o.OdczytaniePozycji();

			// Resets every field to defaults on load, overriding the constructor's values. The
			// stored order is then reloaded below when m_Id is set.
			cbRodzaj.SelectedIndex = 0;
			cbKonto.SelectedIndex = 0;
			// This is the same account cbKonto_SelectedIndexChanged assigns for index 0. It is set
			// directly because reassigning an unchanged index, as after the constructor, raises no
			// SelectedIndexChanged.
			txtNrOdbiorca.Text = "83101010230000261395100000";
			cbIdentyfikator.SelectedIndex = 0;
			cbMiesiac.SelectedIndex = (DateTime.Now.Month + 10) % 12;
			cbTypWplaty.SelectedIndex = 0;
			// Gives today's midnight as full date-and-time text. txtData_Leave shortens it to the
			// short date form once focus leaves the field.
			txtData.Text = Convert.ToString(DateTime.Now.Date);
			txtData.Focus();
			txtRok.Text = Convert.ToString(DateTime.Now.Year);
			txtOkres.Text = "1";
			txtKwota.Text = "0";

			// Runs again even if the ID setter already filled the form, because the defaults above
			// have just replaced those values.
			if (m_Id != 0)
			{
				mPrzelew.id = m_Id;
				mPrzelew.CzyJest(m_Id);

				// Assigning cbKonto fires cbKonto_SelectedIndexChanged, which overwrites
				// txtNrOdbiorca with the fund account. The stored account must therefore be
				// assigned after this line, as it is below.
				cbKonto.Text = mPrzelew.nazwa;
				txtData.Text = mPrzelew.data.ToShortDateString();
				// Written in the current culture's format, so the decimal separator matches what
				// decimal.TryParse expects when saving.
				txtKwota.Text = Convert.ToString(mPrzelew.kwota);
				txtNrOdbiorca.Text = mPrzelew.rachunek;
				cbRodzaj.SelectedIndex = mPrzelew.przelew;
				txtZleceniodawca.Text = mPrzelew.zleceniodawca;
				txtNrZleceniodawca.Text = mPrzelew.rachunekZleceniodawcy;
				txtNIP.Text = mPrzelew.nip;

				// Codes not listed here keep index 0 set above.
				switch (mPrzelew.identyfikator)
				{
					case "R":
						cbIdentyfikator.SelectedIndex = 0;
						break;

					case "P":
						cbIdentyfikator.SelectedIndex = 1;
						break;

					case "1":
						cbIdentyfikator.SelectedIndex = 2;
						break;

					case "2":
						cbIdentyfikator.SelectedIndex = 3;
						break;

					case "N":
						cbIdentyfikator.SelectedIndex = 4;
						break;
				}

				txtIdentyfikator.Text = mPrzelew.tytulem;

				// Symbols not listed here keep index 0 set above.
				switch (mPrzelew.symbol)
				{
					case "S":
						cbTypWplaty.SelectedIndex = 0;
						break;

					case "M":
						cbTypWplaty.SelectedIndex = 1;
						break;

					case "U":
						cbTypWplaty.SelectedIndex = 2;
						break;

					case "T":
						cbTypWplaty.SelectedIndex = 3;
						break;

					case "D":
						cbTypWplaty.SelectedIndex = 4;
						break;

					case "E":
						cbTypWplaty.SelectedIndex = 5;
						break;

					case "A":
						cbTypWplaty.SelectedIndex = 6;
						break;
				}

				// Set after the payment-type switch, whose handler may have overwritten year,
				// month and number.
				txtRok.Text = Convert.ToString(mPrzelew.rok);
				txtOkres.Text = Convert.ToString(mPrzelew.nr);
				cbMiesiac.SelectedIndex = Convert.ToInt32(mPrzelew.okres);
				txtZobowiazanie.Text = Convert.ToString(mPrzelew.uzupelnienie);
			}
		}

		private void txtData_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows digits, '-', '.', backspace (8), Ctrl+V (22), Ctrl+A (1) and Ctrl+X (24).
			// Enter moves focus on, and every other key is swallowed.
			if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24))
			{
				if (e.KeyChar == (char)13)
				{
					e.Handled = true;
					cbKonto.Focus();
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Normalises the typed date to the short date format. Unparsable text is replaced with
		/// today's date.
		/// </summary>
		private void txtData_Leave(object sender, EventArgs e)
		{
			try
			{
				// Parses with the current culture. ToShortDateString then rewrites the value in
				// that culture's short format.
				DateTime d = Convert.ToDateTime(txtData.Text);
				txtData.Text = d.ToShortDateString();
			}
			catch
			{
				txtData.Text = Convert.ToString(DateTime.Now.Date.ToShortDateString());
			}
		}

		private void txtKwota_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts digits, the configured decimal separator ('.' is typed as it) and the editing
			// control keys. A second configured separator is rejected.
			if (e.KeyChar == '.')
				e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24))
			{
				if (txtKwota.Text.IndexOf(Convert.ToChar(mDanePodstawowe.Przecinek)) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
				{
					e.Handled = true;
				}
			}
			else
			{
				if (e.KeyChar == (char)13)
				{
					e.Handled = true;
					txtZleceniodawca.Focus();
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Enter passes focus through a fixed chain: txtData, cbKonto; txtNrOdbiorca, cbRodzaj;
		/// txtKwota, txtZleceniodawca, txtNrZleceniodawca, txtNIP, cbIdentyfikator; txtRok,
		/// cbMiesiac; txtOkres, txtZobowiazanie, btDrukuj. This box and the payer boxes below
		/// accept any other key unfiltered.
		/// </summary>
		private void txtNrOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				cbRodzaj.Focus();
			}
		}

		private void txtZleceniodawca_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				txtNrZleceniodawca.Focus();
			}
		}

		private void txtNrZleceniodawca_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				txtNIP.Focus();
			}
		}

		/// <summary>
		/// Attached to txtNIP, so the NIP field accepts only digits, '-', '.' and editing keys.
		/// </summary>
		private void txtTytulem_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The same filter as txtData_KeyPress. It applies only to typing, not to text assigned
			// in code such as btFirma_Click.
			if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24))
			{
				if (e.KeyChar == (char)13)
				{
					e.Handled = true;
					cbIdentyfikator.Focus();
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// The payer account is editable only for Przelew (index 0).
		/// </summary>
		private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs only when the index actually changes, including when Load or the ID setter
			// restores the stored kind.
			if (cbRodzaj.SelectedIndex == 0)
			{
				txtNrZleceniodawca.Enabled = true;
			}
			else
			{
				txtNrZleceniodawca.Enabled = false;
			}
		}

		private void btFirma_Click(object sender, EventArgs e)
		{
			// A fresh cFirma is read on every click, and its values overwrite whatever the user
			// typed.
			cFirma firma = new cFirma();

			// Joins name, street, postal code and city with single spaces. An empty part still
			// leaves its separating space.
			txtZleceniodawca.Text = firma.nazwa + " " + firma.ulica + " " + firma.kodPocztowy + " " + firma.miejscowosc;
			txtNrZleceniodawca.Text = firma.domyslnyNrKonta;
			txtNIP.Text = firma.nip;
			// Focus skips the identifier fields and goes straight to the year.
			txtRok.Focus();
		}

		private void txtZobowiazanie_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
				btDrukuj.Focus();
			}
		}

		/// <summary>
		/// Each fund in cbKonto has its own fixed recipient account, selected by index.
		/// </summary>
		private void cbKonto_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any index other than 0, 1 or 2, such as -1 after the ID setter clears cbKonto.Text,
			// leaves txtNrOdbiorca unchanged.
			switch (cbKonto.SelectedIndex)
			{
				case 0:
					txtNrOdbiorca.Text = "83101010230000261395100000";
					break;

				case 1:
					txtNrOdbiorca.Text = "78101010230000261395200000";
					break;

				case 2:
					txtNrOdbiorca.Text = "73101010230000261395300000";
					break;
			}
		}

		/// <summary>
		/// S and M keep year, month and number editable. U and T fix the number at 0. D, E and A
		/// fix the year at "0000", the month at index 0 and the number at 0, and disable all three.
		/// </summary>
		private void cbTypWplaty_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The enabled state set here stays in place until the selection changes again.
			// Reselecting the same index raises no event.
			switch (cbTypWplaty.SelectedIndex)
			{
				case 0:
					txtRok.Enabled = true;
					cbMiesiac.Enabled = true;
					// Preselects the current month as a zero-based index. In March, (3 - 1) % 13 =
					// 2.
					cbMiesiac.SelectedIndex = (DateTime.Now.Month - 1) % 13;
					txtOkres.Enabled = true;
					txtZobowiazanie.Text = "";
					break;

				case 1:
					txtRok.Enabled = true;
					cbMiesiac.Enabled = true;
					cbMiesiac.SelectedIndex = (DateTime.Now.Month - 1) % 13;
					txtOkres.Enabled = true;
					txtZobowiazanie.Text = "";
					break;

				case 2:
					txtRok.Enabled = true;
					cbMiesiac.Enabled = true;
					cbMiesiac.SelectedIndex = (DateTime.Now.Month - 1) % 13;
					txtOkres.Text = "0";
					txtOkres.Enabled = false;
					txtZobowiazanie.Text = "";
					break;

				case 3:
					txtRok.Enabled = true;
					cbMiesiac.SelectedIndex = (DateTime.Now.Month - 1) % 13;
					cbMiesiac.Enabled = true;
					txtOkres.Text = "0";
					txtOkres.Enabled = false;
					txtZobowiazanie.Text = "";
					break;

				case 4:
					// With D, E or A selected and the month at index 0, Deklaracja gives "0000" +
					// "1" = "00001". btDrukuj_Click stores the year as 0.
					txtRok.Text = "0000";
					txtRok.Enabled = false;
					cbMiesiac.SelectedIndex = 0;
					cbMiesiac.Enabled = false;
					txtOkres.Text = "0";
					txtOkres.Enabled = false;
					txtZobowiazanie.Text = "";
					// Case 4 clears txtZobowiazanie, while cases 5 and 6 keep its text.
					break;

				case 5:
					txtRok.Text = "0000";
					txtRok.Enabled = false;
					cbMiesiac.SelectedIndex = 0;
					cbMiesiac.Enabled = false;
					txtOkres.Text = "0";
					txtOkres.Enabled = false;
					break;

				case 6:
					txtRok.Text = "0000";
					txtRok.Enabled = false;
					cbMiesiac.SelectedIndex = 0;
					cbMiesiac.Enabled = false;
					txtOkres.Text = "0";
					txtOkres.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Same filter as for the year, without '-'. MaxLength limits the number to two digits.
		/// </summary>
		private void txtOkres_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A '.' passes this filter. A number such as "1." then fails int.TryParse in
			// btDrukuj_Click, which shows the error message and does not save.
			if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24))
			{
				if (e.KeyChar == (char)13)
				{
					e.Handled = true;
					txtZobowiazanie.Focus();
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		private void txtRok_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows digits, '.', backspace, Ctrl+V, Ctrl+A and Ctrl+X. Enter moves to the month,
			// and MaxLength caps the year at four characters.
			if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24))
			{
				if (e.KeyChar == (char)13)
				{
					e.Handled = true;
					cbMiesiac.Focus();
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Saves the window position on every close, whether the order was saved or cancelled.
		/// </summary>
		private void fPrzelewZus_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Uses the same nazwaFormy key that fPrzelewZu_Load reads the position from.
			ObslugaFormy o = new ObslugaFormy(this, nazwaFormy);

			o.ZapiszPozycji();
		}

		#endregion
	}
}
