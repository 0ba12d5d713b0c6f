/*
 * Collects sender data, recipient data, an amount and a fee, and turns them into a DanePaczka that
 * one of three buttons sends to a print preview window: a transfer, a parcel, or a parcel 24/48.
 * The recipient fields can be filled from a contractor picked from a list. That contractor's own
 * address and its separate recipient address are both cached in the m-fields, and the
 * Kontrahent/Odbiorca radio buttons choose which set is copied into the text boxes. Key and leave
 * handlers on the amount and fee boxes keep lblRazem up to date. Each print button then reads that
 * label to decide whether the total and the bank account are printed at all. The window position
 * is restored on load and saved on close under nazwaFormy.
 */
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
	internal class fwNadrukNaPaczke : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public TextBoxPlaceholder txtTelefon;
		public TextBoxPlaceholder txtAdresat_telefon;
		internal Button btPaczka24;
		internal CheckBox cbPriorytet;
		/// <summary>
		/// The fields ending in Od hold the contractor's separate recipient address, and the others
		/// hold its own address. btOdbiorca_Click fills both sets, and rbkontrahent_CheckedChanged
		/// copies one of them into the recipient text boxes.
		/// </summary>
		private string mKodPocztowyOd;
		private string mMiejscowoscOd;
		private string mUlicaOd;
		private string mAdresatOd;
		private string mAdresat2Od;
		private string mAdresat;
		private string mTel_Adresat;
		private string mKodPocztowy;
		private string mMiejscowosc;
		private string mUlica;
		internal Label Label7;
		internal Label Label6;
		internal Label Label4;
		internal Label Label3;
		internal Label Label9;
		internal Label Label1;
		internal Button btAnuluj;
		public TextBoxPlaceholder txtTytulem;
		public TextBoxPlaceholder txtAdresat;
		public TextBoxWartosc txtKwota;
		public TextBoxPlaceholder txtRachunek;
		public TextBoxPlaceholder txtNadawca;
		internal Button btOdbiorca;
		public TextBoxPlaceholder txtNadawca_ulica;
		public TextBoxPlaceholder txtNadawca_Kod;
		public TextBoxPlaceholder txtNadawca_Miasto;
		public TextBoxPlaceholder txtAdresat_miasto;
		public TextBoxPlaceholder txtAdresat_kod;
		public TextBoxPlaceholder txtAdresat_ul;
		internal Button btPrzelew;
		internal Button btPaczka;
		internal Label Label2;
		internal Label Label5;
		public TextBoxWartosc txtOplata;
		internal Label Label8;
		internal Label lblRazem;
		internal Panel Panel1;
		public RadioButton rbOdbiorca;
		public RadioButton rbkontrahent;
		internal Label Label10;
		public TextBoxPlaceholder txtAdresat2;
		public bool zmiana = false;
		/// <summary>
		/// Last form size recorded by the SizeChanged and AutoSizeChanged handlers. It stays 0
		/// until one of them stores a size, and SizeChanged restores nothing while it is 0.
		/// </summary>
		private int width_window;
		private int height_window;
		private readonly string nazwaFormy = "nadnapa";

		internal fwNadrukNaPaczke()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The form sees keys before the focused control, which lets the Escape handler close
			// the dialog from any field.
			KeyPreview = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fwNadrukNaPaczke));
			Label7 = new Label();
			txtTytulem = new TextBoxPlaceholder();
			Label6 = new Label();
			txtAdresat = new TextBoxPlaceholder();
			Label4 = new Label();
			Label3 = new Label();
			Label9 = new Label();
			txtRachunek = new TextBoxPlaceholder();
			Label1 = new Label();
			txtNadawca = new TextBoxPlaceholder();
			btPrzelew = new Button();
			btAnuluj = new Button();
			btOdbiorca = new Button();
			txtNadawca_ulica = new TextBoxPlaceholder();
			txtNadawca_Kod = new TextBoxPlaceholder();
			txtNadawca_Miasto = new TextBoxPlaceholder();
			txtAdresat_miasto = new TextBoxPlaceholder();
			txtAdresat_kod = new TextBoxPlaceholder();
			txtAdresat_ul = new TextBoxPlaceholder();
			btPaczka = new Button();
			Label2 = new Label();
			Label5 = new Label();
			Label8 = new Label();
			lblRazem = new Label();
			Panel1 = new Panel();
			rbOdbiorca = new RadioButton();
			rbkontrahent = new RadioButton();
			Label10 = new Label();
			txtAdresat2 = new TextBoxPlaceholder();
			txtTelefon = new TextBoxPlaceholder();
			txtAdresat_telefon = new TextBoxPlaceholder();
			btPaczka24 = new Button();
			cbPriorytet = new CheckBox();
			txtOplata = new TextBoxWartosc();
			txtKwota = new TextBoxWartosc();
			Panel1.SuspendLayout();
			SuspendLayout();
			// 
			// Label7
			// 
			Label7.Location = new System.Drawing.Point(16, 328);
			Label7.Name = "Label7";
			Label7.Size = new System.Drawing.Size(100, 18);
			Label7.TabIndex = 17;
			Label7.Text = "&Tytułem";
			Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTytulem
			// 
			txtTytulem.BorderStyle = BorderStyle.Fixed3D;
			txtTytulem.Location = new System.Drawing.Point(120, 328);
			txtTytulem.Mask = null;
			txtTytulem.MaxLength = 54;
			txtTytulem.Mulitiline = false;
			txtTytulem.Name = "txtTytulem";
			txtTytulem.ScrollBars = ScrollBars.None;
			txtTytulem.SelectionLength = 0;
			txtTytulem.SelectionStart = 0;
			txtTytulem.Size = new System.Drawing.Size(318, 20);
			txtTytulem.TabIndex = 19;
			txtTytulem.Placeholder = "Tytułem";
			txtTytulem.TextAlign = HorizontalAlignment.Left;
			txtTytulem.KeyPress += new KeyPressEventHandler(txtTytulem_KeyPress);
			// 
			// Label6
			// 
			Label6.Location = new System.Drawing.Point(36, 203);
			Label6.Name = "Label6";
			Label6.Size = new System.Drawing.Size(82, 18);
			Label6.TabIndex = 12;
			Label6.Text = "&Adresat";
			Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAdresat
			// 
			txtAdresat.BorderStyle = BorderStyle.Fixed3D;
			txtAdresat.Location = new System.Drawing.Point(120, 204);
			txtAdresat.Mask = null;
			txtAdresat.MaxLength = 255;
			txtAdresat.Mulitiline = false;
			txtAdresat.Name = "txtAdresat";
			txtAdresat.ScrollBars = ScrollBars.None;
			txtAdresat.SelectionLength = 0;
			txtAdresat.SelectionStart = 0;
			txtAdresat.Size = new System.Drawing.Size(318, 20);
			txtAdresat.TabIndex = 13;
			txtAdresat.Tag = "";
			txtAdresat.Placeholder = "Nazwa adresata";
			txtAdresat.TextAlign = HorizontalAlignment.Left;
			txtAdresat.KeyPress += new KeyPressEventHandler(txtZleceniodawca_KeyPress);
			// 
			// Label4
			// 
			Label4.Location = new System.Drawing.Point(246, 128);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(28, 18);
			Label4.TabIndex = 8;
			Label4.Text = "zł";
			Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label3
			// 
			Label3.Location = new System.Drawing.Point(46, 128);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(70, 18);
			Label3.TabIndex = 6;
			Label3.Text = "&Kwota";
			Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label9
			// 
			Label9.Location = new System.Drawing.Point(8, 76);
			Label9.Name = "Label9";
			Label9.Size = new System.Drawing.Size(110, 18);
			Label9.TabIndex = 4;
			Label9.Text = "&nr konta bankowego";
			Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRachunek
			// 
			txtRachunek.BorderStyle = BorderStyle.Fixed3D;
			txtRachunek.Location = new System.Drawing.Point(120, 76);
			txtRachunek.Mask = null;
			txtRachunek.MaxLength = 50;
			txtRachunek.Mulitiline = false;
			txtRachunek.Name = "txtRachunek";
			txtRachunek.ScrollBars = ScrollBars.None;
			txtRachunek.SelectionLength = 0;
			txtRachunek.SelectionStart = 0;
			txtRachunek.Size = new System.Drawing.Size(318, 20);
			txtRachunek.TabIndex = 5;
			txtRachunek.Placeholder = "Numer konta bankowego Nadawcy";
			txtRachunek.TextAlign = HorizontalAlignment.Left;
			txtRachunek.KeyPress += new KeyPressEventHandler(txtNrOdbiorca_KeyPress);
			// 
			// Label1
			// 
			Label1.Location = new System.Drawing.Point(36, 4);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(82, 18);
			Label1.TabIndex = 0;
			Label1.Text = "&Nadawca";
			Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNadawca
			// 
			txtNadawca.BorderStyle = BorderStyle.Fixed3D;
			txtNadawca.Location = new System.Drawing.Point(120, 4);
			txtNadawca.Mask = null;
			txtNadawca.MaxLength = 255;
			txtNadawca.Mulitiline = false;
			txtNadawca.Name = "txtNadawca";
			txtNadawca.ScrollBars = ScrollBars.None;
			txtNadawca.SelectionLength = 0;
			txtNadawca.SelectionStart = 0;
			txtNadawca.Size = new System.Drawing.Size(318, 20);
			txtNadawca.TabIndex = 1;
			txtNadawca.Tag = "";
			txtNadawca.Placeholder = "Nazwa Nadawcy";
			txtNadawca.TextAlign = HorizontalAlignment.Left;
			txtNadawca.KeyPress += new KeyPressEventHandler(txtOdbiorca_KeyPress);
			// 
			// btPrzelew
			// 
			btPrzelew.AccessibleDescription = "";
			btPrzelew.AccessibleName = "";
			btPrzelew.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			btPrzelew.Location = new System.Drawing.Point(102, 383);
			btPrzelew.Name = "btPrzelew";
			btPrzelew.Size = new System.Drawing.Size(75, 23);
			btPrzelew.TabIndex = 20;
			btPrzelew.Tag = "";
			btPrzelew.Text = "Przele&w";
			btPrzelew.Click += new EventHandler(btPrzelew_Click);
			// 
			// btAnuluj
			// 
			btAnuluj.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			btAnuluj.Location = new System.Drawing.Point(361, 383);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.TabIndex = 23;
			btAnuluj.Text = "&Anuluj";
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			// 
			// btOdbiorca
			// 
			btOdbiorca.Location = new System.Drawing.Point(306, 152);
			btOdbiorca.Name = "btOdbiorca";
			btOdbiorca.Size = new System.Drawing.Size(132, 23);
			btOdbiorca.TabIndex = 12;
			btOdbiorca.Text = "Wstaw Adresata";
			btOdbiorca.Click += new EventHandler(btOdbiorca_Click);
			// 
			// txtNadawca_ulica
			// 
			txtNadawca_ulica.BorderStyle = BorderStyle.Fixed3D;
			txtNadawca_ulica.Location = new System.Drawing.Point(120, 28);
			txtNadawca_ulica.Mask = null;
			txtNadawca_ulica.MaxLength = 255;
			txtNadawca_ulica.Mulitiline = false;
			txtNadawca_ulica.Name = "txtNadawca_ulica";
			txtNadawca_ulica.ScrollBars = ScrollBars.None;
			txtNadawca_ulica.SelectionLength = 0;
			txtNadawca_ulica.SelectionStart = 0;
			txtNadawca_ulica.Size = new System.Drawing.Size(318, 20);
			txtNadawca_ulica.TabIndex = 2;
			txtNadawca_ulica.Tag = "";
			txtNadawca_ulica.Placeholder = "Ulica";
			txtNadawca_ulica.TextAlign = HorizontalAlignment.Left;
			txtNadawca_ulica.KeyPress += new KeyPressEventHandler(txtUlO_KeyPress);
			// 
			// txtNadawca_Kod
			// 
			txtNadawca_Kod.BorderStyle = BorderStyle.Fixed3D;
			txtNadawca_Kod.Location = new System.Drawing.Point(120, 52);
			txtNadawca_Kod.Mask = null;
			txtNadawca_Kod.MaxLength = 255;
			txtNadawca_Kod.Mulitiline = false;
			txtNadawca_Kod.Name = "txtNadawca_Kod";
			txtNadawca_Kod.ScrollBars = ScrollBars.None;
			txtNadawca_Kod.SelectionLength = 0;
			txtNadawca_Kod.SelectionStart = 0;
			txtNadawca_Kod.Size = new System.Drawing.Size(96, 20);
			txtNadawca_Kod.TabIndex = 3;
			txtNadawca_Kod.Tag = "";
			txtNadawca_Kod.Placeholder = "Kod pocztowy";
			txtNadawca_Kod.TextAlign = HorizontalAlignment.Left;
			txtNadawca_Kod.KeyPress += new KeyPressEventHandler(txtKodPocztowyO_KeyPress);
			// 
			// txtNadawca_Miasto
			// 
			txtNadawca_Miasto.BorderStyle = BorderStyle.Fixed3D;
			txtNadawca_Miasto.Location = new System.Drawing.Point(228, 52);
			txtNadawca_Miasto.Mask = null;
			txtNadawca_Miasto.MaxLength = 255;
			txtNadawca_Miasto.Mulitiline = false;
			txtNadawca_Miasto.Name = "txtNadawca_Miasto";
			txtNadawca_Miasto.ScrollBars = ScrollBars.None;
			txtNadawca_Miasto.SelectionLength = 0;
			txtNadawca_Miasto.SelectionStart = 0;
			txtNadawca_Miasto.Size = new System.Drawing.Size(210, 20);
			txtNadawca_Miasto.TabIndex = 4;
			txtNadawca_Miasto.Tag = "";
			txtNadawca_Miasto.Placeholder = "Miasto";
			txtNadawca_Miasto.TextAlign = HorizontalAlignment.Left;
			txtNadawca_Miasto.KeyPress += new KeyPressEventHandler(txtMiastoO_KeyPress);
			// 
			// txtAdresat_miasto
			// 
			txtAdresat_miasto.BorderStyle = BorderStyle.Fixed3D;
			txtAdresat_miasto.Location = new System.Drawing.Point(228, 276);
			txtAdresat_miasto.Mask = null;
			txtAdresat_miasto.MaxLength = 255;
			txtAdresat_miasto.Mulitiline = false;
			txtAdresat_miasto.Name = "txtAdresat_miasto";
			txtAdresat_miasto.ScrollBars = ScrollBars.None;
			txtAdresat_miasto.SelectionLength = 0;
			txtAdresat_miasto.SelectionStart = 0;
			txtAdresat_miasto.Size = new System.Drawing.Size(210, 20);
			txtAdresat_miasto.TabIndex = 17;
			txtAdresat_miasto.Tag = "";
			txtAdresat_miasto.Placeholder = "Miasto";
			txtAdresat_miasto.TextAlign = HorizontalAlignment.Left;
			txtAdresat_miasto.KeyPress += new KeyPressEventHandler(txtMiastoZ_KeyPress);
			// 
			// txtAdresat_kod
			// 
			txtAdresat_kod.BorderStyle = BorderStyle.Fixed3D;
			txtAdresat_kod.Location = new System.Drawing.Point(120, 276);
			txtAdresat_kod.Mask = null;
			txtAdresat_kod.MaxLength = 255;
			txtAdresat_kod.Mulitiline = false;
			txtAdresat_kod.Name = "txtAdresat_kod";
			txtAdresat_kod.ScrollBars = ScrollBars.None;
			txtAdresat_kod.SelectionLength = 0;
			txtAdresat_kod.SelectionStart = 0;
			txtAdresat_kod.Size = new System.Drawing.Size(96, 20);
			txtAdresat_kod.TabIndex = 16;
			txtAdresat_kod.Tag = "";
			txtAdresat_kod.Placeholder = "Kod pocztowy";
			txtAdresat_kod.TextAlign = HorizontalAlignment.Left;
			txtAdresat_kod.KeyPress += new KeyPressEventHandler(txtKodPocztowyZ_KeyPress);
			// 
			// txtAdresat_ul
			// 
			txtAdresat_ul.BorderStyle = BorderStyle.Fixed3D;
			txtAdresat_ul.Location = new System.Drawing.Point(120, 252);
			txtAdresat_ul.Mask = null;
			txtAdresat_ul.MaxLength = 255;
			txtAdresat_ul.Mulitiline = false;
			txtAdresat_ul.Name = "txtAdresat_ul";
			txtAdresat_ul.ScrollBars = ScrollBars.None;
			txtAdresat_ul.SelectionLength = 0;
			txtAdresat_ul.SelectionStart = 0;
			txtAdresat_ul.Size = new System.Drawing.Size(318, 20);
			txtAdresat_ul.TabIndex = 15;
			txtAdresat_ul.Tag = "";
			txtAdresat_ul.Placeholder = "Ulica";
			txtAdresat_ul.TextAlign = HorizontalAlignment.Left;
			txtAdresat_ul.KeyPress += new KeyPressEventHandler(txtUlZ_KeyPress);
			// 
			// btPaczka
			// 
			btPaczka.AccessibleDescription = "";
			btPaczka.AccessibleName = "";
			btPaczka.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			btPaczka.Location = new System.Drawing.Point(277, 383);
			btPaczka.Name = "btPaczka";
			btPaczka.Size = new System.Drawing.Size(75, 23);
			btPaczka.TabIndex = 22;
			btPaczka.Tag = "";
			btPaczka.Text = "&Paczka";
			btPaczka.Click += new EventHandler(btPaczka_Click);
			// 
			// Label2
			// 
			Label2.Location = new System.Drawing.Point(246, 156);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(28, 18);
			Label2.TabIndex = 11;
			Label2.Text = "zł";
			Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label5
			// 
			Label5.Location = new System.Drawing.Point(12, 152);
			Label5.Name = "Label5";
			Label5.Size = new System.Drawing.Size(104, 18);
			Label5.TabIndex = 9;
			Label5.Text = "&Opłata za paczkę";
			Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label8
			// 
			Label8.Location = new System.Drawing.Point(274, 132);
			Label8.Name = "Label8";
			Label8.Size = new System.Drawing.Size(46, 16);
			Label8.TabIndex = 23;
			Label8.Text = "Razem";
			// 
			// lblRazem
			// 
			lblRazem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			lblRazem.Location = new System.Drawing.Point(326, 132);
			lblRazem.Name = "lblRazem";
			lblRazem.Size = new System.Drawing.Size(112, 16);
			lblRazem.TabIndex = 24;
			lblRazem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Panel1
			// 
			Panel1.Controls.Add(rbOdbiorca);
			Panel1.Controls.Add(rbkontrahent);
			Panel1.Location = new System.Drawing.Point(120, 176);
			Panel1.Name = "Panel1";
			Panel1.Size = new System.Drawing.Size(308, 24);
			Panel1.TabIndex = 32;
			// 
			// rbOdbiorca
			// 
			rbOdbiorca.Location = new System.Drawing.Point(108, 0);
			rbOdbiorca.Name = "rbOdbiorca";
			rbOdbiorca.Size = new System.Drawing.Size(104, 24);
			rbOdbiorca.TabIndex = 11;
			rbOdbiorca.Text = "Odbiorca";
			// 
			// rbkontrahent
			// 
			rbkontrahent.Checked = true;
			rbkontrahent.Location = new System.Drawing.Point(4, 0);
			rbkontrahent.Name = "rbkontrahent";
			rbkontrahent.Size = new System.Drawing.Size(104, 24);
			rbkontrahent.TabIndex = 9;
			rbkontrahent.TabStop = true;
			rbkontrahent.Text = "Kontrahent";
			rbkontrahent.CheckedChanged += new EventHandler(rbkontrahent_CheckedChanged);
			// 
			// Label10
			// 
			Label10.Location = new System.Drawing.Point(36, 228);
			Label10.Name = "Label10";
			Label10.Size = new System.Drawing.Size(82, 18);
			Label10.TabIndex = 34;
			Label10.Text = "cd.";
			Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAdresat2
			// 
			txtAdresat2.BorderStyle = BorderStyle.Fixed3D;
			txtAdresat2.Location = new System.Drawing.Point(120, 228);
			txtAdresat2.Mask = null;
			txtAdresat2.MaxLength = 255;
			txtAdresat2.Mulitiline = false;
			txtAdresat2.Name = "txtAdresat2";
			txtAdresat2.ScrollBars = ScrollBars.None;
			txtAdresat2.SelectionLength = 0;
			txtAdresat2.SelectionStart = 0;
			txtAdresat2.Size = new System.Drawing.Size(318, 20);
			txtAdresat2.TabIndex = 14;
			txtAdresat2.Tag = "";
			txtAdresat2.Placeholder = "";
			txtAdresat2.TextAlign = HorizontalAlignment.Left;
			// 
			// txtTelefon
			// 
			txtTelefon.BorderStyle = BorderStyle.Fixed3D;
			txtTelefon.Location = new System.Drawing.Point(120, 102);
			txtTelefon.Mask = null;
			txtTelefon.MaxLength = 255;
			txtTelefon.Mulitiline = false;
			txtTelefon.Name = "txtTelefon";
			txtTelefon.ScrollBars = ScrollBars.None;
			txtTelefon.SelectionLength = 0;
			txtTelefon.SelectionStart = 0;
			txtTelefon.Size = new System.Drawing.Size(318, 20);
			txtTelefon.TabIndex = 6;
			txtTelefon.Tag = "";
			txtTelefon.Placeholder = "Telefon Nadawcy";
			txtTelefon.TextAlign = HorizontalAlignment.Left;
			txtTelefon.KeyPress += new KeyPressEventHandler(txtTel_KeyPress);
			// 
			// txtAdresat_telefon
			// 
			txtAdresat_telefon.BorderStyle = BorderStyle.Fixed3D;
			txtAdresat_telefon.Location = new System.Drawing.Point(120, 302);
			txtAdresat_telefon.Mask = null;
			txtAdresat_telefon.MaxLength = 255;
			txtAdresat_telefon.Mulitiline = false;
			txtAdresat_telefon.Name = "txtAdresat_telefon";
			txtAdresat_telefon.ScrollBars = ScrollBars.None;
			txtAdresat_telefon.SelectionLength = 0;
			txtAdresat_telefon.SelectionStart = 0;
			txtAdresat_telefon.Size = new System.Drawing.Size(318, 20);
			txtAdresat_telefon.TabIndex = 18;
			txtAdresat_telefon.Tag = "";
			txtAdresat_telefon.Placeholder = "Telefon adresata";
			txtAdresat_telefon.TextAlign = HorizontalAlignment.Left;
			txtAdresat_telefon.KeyPress += new KeyPressEventHandler(txtTel_adresat_KeyPress);
			// 
			// btPaczka24
			// 
			btPaczka24.AccessibleDescription = "";
			btPaczka24.AccessibleName = "";
			btPaczka24.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			btPaczka24.Location = new System.Drawing.Point(183, 383);
			btPaczka24.Name = "btPaczka24";
			btPaczka24.Size = new System.Drawing.Size(88, 23);
			btPaczka24.TabIndex = 21;
			btPaczka24.Tag = "";
			btPaczka24.Text = "Pa&czka 24/48";
			btPaczka24.Click += new EventHandler(btPaczka24_Click);
			// 
			// cbPriorytet
			// 
			cbPriorytet.AutoSize = true;
			cbPriorytet.Location = new System.Drawing.Point(120, 355);
			cbPriorytet.Name = "cbPriorytet";
			cbPriorytet.Size = new System.Drawing.Size(63, 17);
			cbPriorytet.TabIndex = 35;
			cbPriorytet.Text = "priorytet";
			cbPriorytet.UseVisualStyleBackColor = true;
			// 
			// txtOplata
			// 
			txtOplata.BorderStyle = BorderStyle.Fixed3D;
			txtOplata.Location = new System.Drawing.Point(120, 152);
			txtOplata.Mask = "0.00";
			txtOplata.MaxLength = 12;
			txtOplata.Mulitiline = false;
			txtOplata.Name = "txtOplata";
			txtOplata.ScrollBars = ScrollBars.None;
			txtOplata.SelectionLength = 0;
			txtOplata.SelectionStart = 0;
			txtOplata.Size = new System.Drawing.Size(122, 20);
			txtOplata.TabIndex = 8;
			txtOplata.Placeholder = "";
			txtOplata.TextAlign = HorizontalAlignment.Right;
			txtOplata.KeyUp += new KeyEventHandler(txtOplata_KeyUp);
			txtOplata.Leave += new EventHandler(txtOplata_Leave);
			// 
			// txtKwota
			// 
			txtKwota.BorderStyle = BorderStyle.Fixed3D;
			txtKwota.Location = new System.Drawing.Point(120, 128);
			txtKwota.Mask = "0.00";
			txtKwota.MaxLength = 12;
			txtKwota.Mulitiline = false;
			txtKwota.Name = "txtKwota";
			txtKwota.ScrollBars = ScrollBars.None;
			txtKwota.SelectionLength = 0;
			txtKwota.SelectionStart = 0;
			txtKwota.Size = new System.Drawing.Size(122, 20);
			txtKwota.TabIndex = 7;
			txtKwota.Placeholder = "";
			txtKwota.TextAlign = HorizontalAlignment.Right;
			txtKwota.KeyUp += new KeyEventHandler(txtKwota_KeyUp);
			txtKwota.Leave += new EventHandler(txtKwota_Leave);
			// 
			// fwNadrukNaPaczke
			// 
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ClientSize = new System.Drawing.Size(453, 417);
			Controls.Add(cbPriorytet);
			Controls.Add(btPaczka24);
			Controls.Add(txtAdresat_telefon);
			Controls.Add(txtTelefon);
			Controls.Add(Label10);
			Controls.Add(txtAdresat2);
			Controls.Add(Panel1);
			Controls.Add(lblRazem);
			Controls.Add(Label8);
			Controls.Add(Label2);
			Controls.Add(Label5);
			Controls.Add(txtOplata);
			Controls.Add(btPaczka);
			Controls.Add(txtAdresat_miasto);
			Controls.Add(txtAdresat_kod);
			Controls.Add(txtAdresat_ul);
			Controls.Add(txtNadawca_Miasto);
			Controls.Add(txtNadawca_Kod);
			Controls.Add(txtNadawca_ulica);
			Controls.Add(btOdbiorca);
			Controls.Add(Label7);
			Controls.Add(txtTytulem);
			Controls.Add(Label6);
			Controls.Add(txtAdresat);
			Controls.Add(Label4);
			Controls.Add(Label3);
			Controls.Add(txtKwota);
			Controls.Add(Label9);
			Controls.Add(txtRachunek);
			Controls.Add(Label1);
			Controls.Add(txtNadawca);
			Controls.Add(btPrzelew);
			Controls.Add(btAnuluj);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			Name = "fwNadrukNaPaczke";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Nadruk dla paczki";
			FormClosed += (sender, e) => fwNadrukNaPaczke_FormClosed(sender, e);
			Load += (sender, e) => wydrukPrzelewunaPaczke_Load(sender, e);
			SizeChanged += (sender, e) => fwNadrukNaPaczke_SizeChanged(sender, e);
			AutoSizeChanged += (sender, e) => fwNadrukNaPaczke_AutoSizeChanged(sender, e);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.wydrukPrzelewunaPaczke_KeyPress);
			Panel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		/// <summary>
		/// These accessors only read and write the cached contractor fields. Setting one does not
		/// touch any text box. The new value shows up only the next time
		/// rbkontrahent_CheckedChanged runs.
		/// </summary>
		public string Adresat
		{
			get
			{
				return mAdresat;
			}
			set
			{
				mAdresat = value;
			}
		}

		public string Tel_Adresat
		{
			get
			{
				return mTel_Adresat;
			}
			set
			{
				mTel_Adresat = value;
			}
		}

		public string AdresatOd
		{
			get
			{
				return mAdresatOd;
			}
			set
			{
				mAdresatOd = value;
			}
		}

		public string Adresat2Od
		{
			get
			{
				return mAdresat2Od;
			}
			set
			{
				mAdresat2Od = value;
			}
		}

		public string UlicaOd
		{
			get
			{
				return mUlicaOd;
			}
			set
			{
				mUlicaOd = value;
			}
		}

		public string KodPocztowyOd
		{
			get
			{
				return mKodPocztowyOd;
			}
			set
			{
				mKodPocztowyOd = value;
			}
		}

		public string MiejscowoscOd
		{
			get
			{
				return mMiejscowoscOd;
			}
			set
			{
				mMiejscowoscOd = value;
			}
		}

		public string Ulica
		{
			get
			{
				return mUlica;
			}
			set
			{
				mUlica = value;
			}
		}

		public string KodPocztowy
		{
			get
			{
				return mKodPocztowy;
			}
			set
			{
				mKodPocztowy = value;
			}
		}

		public string Miejscowosc
		{
			get
			{
				return mMiejscowosc;
			}
			set
			{
				mMiejscowosc = value;
			}
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Opens the contractor list modally with Uzyj set, then reads the chosen id from mId_ once
		/// the list has closed.
		/// </summary>
		private void btOdbiorca_Click(object sender, EventArgs e)
		{
			fListKontrahentow oListKontrahent = new fListKontrahentow
			{
				Uzyj = true
			};
			oListKontrahent.ShowDialog(this);

			// A zero id means nothing was picked from the list, so the fields stay untouched.
			if (oListKontrahent.mId_ != 0)
			{
				// The text boxes first get the contractor's own address. Both address sets then go
				// into the cache so the radio buttons can switch between them later without
				// another lookup.
				cKontrahent kontrahent = new cKontrahent
				{
					id = oListKontrahent.mId_
				};

				// CzyJest is called before any field of the contractor is read.
				kontrahent.CzyJest();

				txtAdresat.Text = kontrahent.nazwa;

				txtAdresat_ul.Text = kontrahent.ulicaPelna;

				txtAdresat_kod.Text = kontrahent.KodPocztowy;

				txtAdresat_miasto.Text = kontrahent.miejscowosc;

				txtAdresat_telefon.Text = kontrahent.tel;

				mTel_Adresat = kontrahent.tel;
				mAdresat = kontrahent.nazwa;
				mAdresatOd = kontrahent.odbiorca;
				mAdresat2Od = kontrahent.odbiorca2;
				mKodPocztowy = kontrahent.KodPocztowy;
				mKodPocztowyOd = kontrahent.kodPocztowyOdbiorca;
				mMiejscowosc = kontrahent.miejscowosc;
				mMiejscowoscOd = kontrahent.miejscowoscOdbiorca;
				mUlica = kontrahent.ulicaPelna;
				mUlicaOd = kontrahent.ulicaPelnaOdbiorca;
				// If the contractor has a separate recipient name, the form switches to the
				// Odbiorca option. That fires rbkontrahent_CheckedChanged, which overwrites the
				// fields filled above with the recipient data. If Odbiorca was already checked, no
				// event fires, so the handler is called directly. If the recipient name
				// is empty, the radio buttons are left as they were.
				if (!string.IsNullOrEmpty(mAdresatOd))
				{
					rbOdbiorca.Checked = true;
					rbkontrahent.Checked = false;
					// When setting rbOdbiorca does fire the event, this direct call runs the
					// handler a second time. Both runs see rbkontrahent unchecked, so they write
					// the same recipient data.
					rbkontrahent_CheckedChanged(rbkontrahent, EventArgs.Empty);
				}
				kontrahent = null;
			}
			oListKontrahent = null;
		}

		/// <summary>
		/// Builds a DanePaczka from the current field contents and opens a wPrzelewPaczka preview
		/// as a child of the main MDI window. Example: a total label of "15.50" prints "15.50"
		/// together with the account number, while "0.00" or an empty label prints neither.
		/// </summary>
		private void btPrzelew_Click(object sender, EventArgs e)
		{
			try
			{
				DanePaczka Dane = new DanePaczka();
				decimal razem;
				// The total and the bank account go onto the printout only when the total label
				// parses as a positive amount. Otherwise both are blanked, so a shipment without
				// cash on delivery prints no amount and no account. Both the label text and this
				// parse use the current culture, so they agree on the decimal separator.
				if (decimal.TryParse(lblRazem.Text, out razem) && razem > 0m)
				{
					Dane.Razem = lblRazem.Text;
					Dane.Konto = txtRachunek.Text;
				}
				else
				{
					Dane.Razem = "";
					Dane.Konto = "";
				}

				// All other fields are copied exactly as typed, empty ones included. Nothing here
				// checks that the addresses are complete.
				Dane.Nadawca = txtNadawca.Text;
				Dane.Nadawca_Miasto = txtNadawca_Miasto.Text;
				Dane.Nadawca_ulica = txtNadawca_ulica.Text;
				Dane.Nadawca_kod = txtNadawca_Kod.Text;
				Dane.Adresat = txtAdresat.Text;
				Dane.Adresat2 = txtAdresat2.Text;
				Dane.Adres = txtAdresat_ul.Text;
				Dane.Kod = txtAdresat_kod.Text;
				Dane.Miasto = txtAdresat_miasto.Text;
				Dane.Tytulem = txtTytulem.Text;
				Dane.Tel = txtTelefon.Text;
				Dane.Tel_Adresat = txtAdresat_telefon.Text;
				// X_Piorytet is set only when the box is ticked. Otherwise it keeps whatever
				// default DanePaczka gives it.
				if (cbPriorytet.Checked)
				{
					Dane.X_Piorytet = "x";
				}

				// The second constructor argument is "przelew" here. Both parcel buttons pass
				// "paczka" instead.
				wPrzelewPaczka wPrzelewPaczka = new wPrzelewPaczka(Dane, "przelew")
				{
					MdiParent = mDanePodstawowe._MDI
				};
				// The print preview is prepared before the window is shown. Any exception from
				// either call ends up in the error box below.
				wPrzelewPaczka.Drukuj(cWydrukTyp.TYP_PODGLAD);
                wPrzelewPaczka.Show();
			}
			catch (Exception ex)
			{
                cFunkcje.OknoWiadomosciBlad(ex.Message);
			}
		}

		/// <summary>
		/// Builds the same DanePaczka as btPrzelew_Click, with the same rule for the total and the
		/// account, but opens a wPaczka24 preview instead.
		/// </summary>
		private void btPaczka_Click(object sender, EventArgs e)
		{
			try
			{
				DanePaczka Dane = new DanePaczka();
				decimal razem;
				if (decimal.TryParse(lblRazem.Text, out razem) && razem > 0m)
				{
					Dane.Razem = lblRazem.Text;
					Dane.Konto = txtRachunek.Text;
				}
				else
				{
					Dane.Razem = "";
					Dane.Konto = "";
				}

				Dane.Nadawca = txtNadawca.Text;
				Dane.Nadawca_Miasto = txtNadawca_Miasto.Text;
				Dane.Nadawca_ulica = txtNadawca_ulica.Text;
				Dane.Nadawca_kod = txtNadawca_Kod.Text;
				Dane.Adresat = txtAdresat.Text;
				Dane.Adresat2 = txtAdresat2.Text;
				Dane.Adres = txtAdresat_ul.Text;
				Dane.Kod = txtAdresat_kod.Text;
				Dane.Miasto = txtAdresat_miasto.Text;
				Dane.Tytulem = txtTytulem.Text;
				Dane.Tel = txtTelefon.Text;
				Dane.Tel_Adresat = txtAdresat_telefon.Text;
				if (cbPriorytet.Checked)
				{
					Dane.X_Piorytet = "x";
				}

				// btPaczka passes 1 as the third argument and btPaczka24 passes 0. That number is
				// the only difference between the two parcel buttons.
				wPaczka24 wPrzelewPaczka = new wPaczka24(Dane, "paczka", 1)
				{
					MdiParent = mDanePodstawowe._MDI
				};
				wPrzelewPaczka.Drukuj(cWydrukTyp.TYP_PODGLAD);
                wPrzelewPaczka.Show();
			}
			catch (Exception ex)
			{
                cFunkcje.OknoWiadomosciBlad(ex.Message);
			}
		}

		/// <summary>
		/// Recalculates the total each time a key is released in the amount box. The total depends
		/// on both boxes, so the fee box has an identical handler. Convert.ToDecimal reads the text
		/// with the current culture, so the accepted decimal separator depends on that culture.
		/// </summary>
		private void txtKwota_KeyUp(object sender, KeyEventArgs e)
		{
			decimal Kwota = 0m;
			decimal oplata = 0m;
			try
			{
				// Convert.ToDecimal throws on empty or non-numeric text. One bad field therefore
				// shows a total of 0.00 even when the other is valid. Example: amount 12.50 and
				// fee 3.00 give "15.50", while amount 12.50 with an empty fee gives "0.00".
				Kwota = Convert.ToDecimal(txtKwota.Text);
				oplata = Convert.ToDecimal(txtOplata.Text);
				lblRazem.Text = (Kwota + oplata).ToString("0.00");
			}
			catch
			{
				lblRazem.Text = "0.00";
			}
		}

		/// <summary>
		/// Identical to txtKwota_KeyUp, so typing in either box refreshes the same total.
		/// </summary>
		private void txtOplata_KeyUp(object sender, KeyEventArgs e)
		{
			decimal Kwota = 0m;
			decimal oplata = 0m;
			try
			{
				Kwota = Convert.ToDecimal(txtKwota.Text);
				oplata = Convert.ToDecimal(txtOplata.Text);
				lblRazem.Text = (Kwota + oplata).ToString("0.00");
			}
			catch
			{
				lblRazem.Text = "0.00";
			}
		}

		private void txtOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus to the next field in the sender, account, phone, amount order.
			// Marking the key handled keeps it from reaching the text box.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtNadawca_ulica.Focus();
			}
		}

		private void txtUlO_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtNadawca_Kod.Focus();
			}
		}

		private void txtKodPocztowyO_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtNadawca_Miasto.Focus();
			}
		}

		private void txtMiastoO_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtRachunek.Focus();
			}
		}

		/// <summary>
		/// The account box hands focus to the phone box, and txtTel_KeyPress then moves it to the
		/// amount. The amount and fee boxes have no Enter handler, so the Enter chain stops at the
		/// amount.
		/// </summary>
		private void txtNrOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtTelefon.Focus();
			}
		}

		/// <summary>
		/// Recipient chain: name, then street, postal code, city, phone and title. txtAdresat2 has
		/// no KeyPress handler, so Enter in the name box skips over it to the street.
		/// </summary>
		private void txtZleceniodawca_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtAdresat_ul.Focus();
			}
		}

		private void txtUlZ_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtAdresat_kod.Focus();
			}
		}

		private void txtKodPocztowyZ_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtAdresat_miasto.Focus();
			}
		}

		private void txtMiastoZ_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtAdresat_telefon.Focus();
			}
		}

		private void txtTytulem_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				// Enter in the title field lands on the transfer button, so a second Enter opens
				// the transfer preview.
				btPrzelew.Focus();
			}
		}

		private void txtOplata_Leave(object sender, EventArgs e)
		{
			decimal Kwota = 0m;
			decimal oplata = 0m;
			try
			{
				// Unparsable fee text is replaced by 0.00 when the box is left. After that the fee
				// alone can no longer make the total fall back to 0.00.
				oplata = Convert.ToDecimal(txtOplata.Text);
			}
			catch
			{
				oplata = 0m;
			}
			txtOplata.Text = oplata.ToString("0.00");
			// The second block parses the fee again from the text that was just reformatted, so
			// the total uses exactly what the box now shows. Example: typing "3" with an amount of
			// 12.50 leaves "3.00" in the box and "15.50" in the total.
			try
			{
				Kwota = Convert.ToDecimal(txtKwota.Text);
				oplata = Convert.ToDecimal(txtOplata.Text);
				lblRazem.Text = (Kwota + oplata).ToString("0.00");
			}
			catch
			{
				lblRazem.Text = "0.00";
			}
		}

		private void txtKwota_Leave(object sender, EventArgs e)
		{
			decimal Kwota = 0m;
			decimal oplata = 0m;
			try
			{
				// Same normalisation for the amount, e.g. "7" becomes "7.00" and "abc" becomes
				// "0.00".
				Kwota = Convert.ToDecimal(txtKwota.Text);
			}
			catch
			{
				Kwota = 0m;
			}
			txtKwota.Text = Kwota.ToString("0.00");
			// If the fee box still holds text that cannot be parsed, the total falls back to 0.00
			// even though the amount was just normalised. Leaving the fee box clears that case.
			try
			{
				Kwota = Convert.ToDecimal(txtKwota.Text);
				oplata = Convert.ToDecimal(txtOplata.Text);
				lblRazem.Text = (Kwota + oplata).ToString("0.00");
			}
			catch
			{
				lblRazem.Text = "0.00";
			}
		}

		private void wydrukPrzelewunaPaczke_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 27 is the Escape character.
			if (e.KeyChar == (char)27)
			{
				Close();
			}
		}

		/// <summary>
		/// The phone number is copied in both branches. txtAdresat2 is written only on the
		/// recipient branch, so switching back to Kontrahent leaves the second recipient line as it
		/// was.
		/// </summary>
		private void rbkontrahent_CheckedChanged(object sender, EventArgs e)
		{
			txtAdresat_telefon.Text = mTel_Adresat;
			// Only rbkontrahent has a CheckedChanged handler. Checking Odbiorca therefore reaches
			// this method through rbkontrahent becoming unchecked, and the recipient branch below
			// runs.
			if (rbkontrahent.Checked)
			{
				txtAdresat.Text = mAdresat;
				txtAdresat_ul.Text = mUlica;
				txtAdresat_kod.Text = mKodPocztowy;
				txtAdresat_miasto.Text = mMiejscowosc;
				return;
			}

			txtAdresat.Text = mAdresatOd;
			txtAdresat2.Text = mAdresat2Od;
			txtAdresat_ul.Text = mUlicaOd;
			txtAdresat_kod.Text = mKodPocztowyOd;
			txtAdresat_miasto.Text = mMiejscowoscOd;
		}

		private void txtTel_adresat_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtTytulem.Focus();
			}
		}

		private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtKwota.Focus();
			}
		}

		private void wydrukPrzelewunaPaczke_Load(object sender, EventArgs e)
		{
			// The saved window position is read under the key nazwaFormy. The same key is used
			// when saving on close.
			ObslugaFormy mForma = new ObslugaFormy(this, nazwaFormy);
			mForma.OdczytaniePozycji();
		}

		/// <summary>
		/// Same as btPaczka_Click except that the third wPaczka24 argument is 0 instead of 1.
		/// </summary>
		private void btPaczka24_Click(object sender, EventArgs e)
		{
			try
			{
				DanePaczka Dane = new DanePaczka();
				decimal razem;
				if (decimal.TryParse(lblRazem.Text, out razem) && razem > 0m)
				{
					Dane.Razem = lblRazem.Text;
					Dane.Konto = txtRachunek.Text;
				}
				else
				{
					Dane.Razem = "";
					Dane.Konto = "";
				}

				Dane.Nadawca = txtNadawca.Text;
				Dane.Nadawca_Miasto = txtNadawca_Miasto.Text;
				Dane.Nadawca_ulica = txtNadawca_ulica.Text;
				Dane.Nadawca_kod = txtNadawca_Kod.Text;
				Dane.Adresat = txtAdresat.Text;
				Dane.Adresat2 = txtAdresat2.Text;
				Dane.Adres = txtAdresat_ul.Text;
				Dane.Kod = txtAdresat_kod.Text;
				Dane.Miasto = txtAdresat_miasto.Text;
				Dane.Tytulem = txtTytulem.Text;
				Dane.Tel = txtTelefon.Text;
				Dane.Tel_Adresat = txtAdresat_telefon.Text;
				if (cbPriorytet.Checked)
				{
					Dane.X_Piorytet = "x";
				}

				wPaczka24 wPrzelewPaczka = new wPaczka24(Dane, "paczka", 0)
				{
					MdiParent = mDanePodstawowe._MDI
				};
				wPrzelewPaczka.Drukuj(cWydrukTyp.TYP_PODGLAD);
				wPrzelewPaczka.Show();
			}
			catch (Exception ex)
			{
                cFunkcje.OknoWiadomosciBlad(ex.Message);
			}
		}

		private void fwNadrukNaPaczke_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The position is saved on every close, whether through Anuluj, Escape or the window
			// frame.
			ObslugaFormy mForma = new ObslugaFormy(this, nazwaFormy);
			mForma.ZapiszPozycji();
		}

		private void fwNadrukNaPaczke_SizeChanged(object sender, EventArgs e)
		{
			// Below 600 pixels wide the current size is remembered. At 600 or wider the form snaps
			// back to the last remembered size, but only once one has been stored.
			if (Size.Width < 600)
			{
				width_window = Width;
				height_window = Height;
			}
			else
			{
				// Setting Width and Height here raises SizeChanged again. Because the restored
				// size is under 600, that nested call stores it again. Example: with 453 recorded,
				// a resize to 700 wide snaps back to 453.
				if (width_window > 0)
				{
					Width = width_window;
					Height = height_window;
				}
			}
		}

		private void fwNadrukNaPaczke_AutoSizeChanged(object sender, EventArgs e)
		{
			// The size is recorded whenever AutoSize toggles, so that the SizeChanged handler has
			// a size to restore.
			width_window = Size.Width;
			height_window = Size.Height;
		}
	}
}
