/*
 * A dialog for entering a new transfer or deposit record, or editing an existing one. The caller
 * sets ID before showing it: a non-zero value fills the fields from mPrzelew, zero clears them.
 * The save button copies the fields back into mPrzelew and calls Zapisz for an existing record or
 * Dodaj for a new one. A new record then gets a print preview opened with the key stored in
 * Id_insert. Zapisane tells the caller whether the dialog was saved or cancelled, and the window
 * position is restored on Load and stored on FormClosed under one key.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using System.Drawing.Printing;

namespace ZaldeVel.Przelewy
{
	internal class fPrzelew : System.Windows.Forms.Form
	{
		private IContainer components;
		internal Button btAnuluj;
		internal Button btDrukuj;
		internal Label Label10;
		internal TextBoxPlaceholder txtData;
		internal Label Label1;
		internal TextBoxPlaceholder txtOdbiorca;
		internal Label Label9;
		internal TextBoxPlaceholder txtNrOdbiorca;
		internal Label Label2;
		internal ComboBox cbRodzaj;
		internal TextBoxPlaceholder txtKwota;
		internal Label Label3;
		internal Label Label4;
		internal Label Label5;
		internal TextBoxPlaceholder txtNrZleceniodawca;
		internal Label Label6;
		internal TextBoxPlaceholder txtZleceniodawca;
		internal Label Label7;
		internal TextBoxPlaceholder txtTytulem;
		internal Button btOdbiorca;
		internal Button btFirma;

		/// <summary>
		/// Key of the record being edited; 0 means a new record. The save path and the Load handler
		/// both branch on it.
		/// </summary>
		private int m_Id;
		/// <summary>
		/// Set to true by the save button and false by cancel; stays false if the window is closed
		/// any other way.
		/// </summary>
		private bool mZapisane;
		/// <summary>
		/// One instance serves both loading in the ID setter and writing in btDrukuj_Click.
		/// </summary>
		private cPrzelew mPrzelew;
		/// <summary>
		/// Key read back after Dodaj; it stays 0 when an existing record is edited.
		/// </summary>
		private int mId_insert;
		/// <summary>
		/// Position key shared by fPrzelew_Load and fPrzelew_FormClosed.
		/// </summary>
		private readonly string nazwaFormy = "Prz";
		/// <summary>
		/// These defaults must come after InitializeComponent because the controls do not exist
		/// before it. Setting index 0 also raises SelectedIndexChanged, which enables the payer
		/// account field.
		/// </summary>
		internal fPrzelew()
		{
			mPrzelew = new cPrzelew(1);
			InitializeComponent();
			txtKwota.Text = "0";
			cbRodzaj.SelectedIndex = 0;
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
		/// Builds and places the controls and wires every event handler used below. TabIndex gives
		/// the Tab order. txtKwota is right-aligned with MaxLength 12, and the title box takes at
		/// most 54 characters.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(fPrzelew));
			this.btAnuluj = new System.Windows.Forms.Button();
			this.btDrukuj = new System.Windows.Forms.Button();
			this.Label10 = new System.Windows.Forms.Label();
			this.txtData = new TextBoxPlaceholder();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtOdbiorca = new TextBoxPlaceholder();
			this.Label9 = new System.Windows.Forms.Label();
			this.txtNrOdbiorca = new TextBoxPlaceholder();
			this.Label2 = new System.Windows.Forms.Label();
			this.cbRodzaj = new System.Windows.Forms.ComboBox();
			this.txtKwota = new TextBoxPlaceholder();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.txtNrZleceniodawca = new TextBoxPlaceholder();
			this.Label6 = new System.Windows.Forms.Label();
			this.txtZleceniodawca = new TextBoxPlaceholder();
			this.Label7 = new System.Windows.Forms.Label();
			this.txtTytulem = new TextBoxPlaceholder();
			this.btOdbiorca = new System.Windows.Forms.Button();
			this.btFirma = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//btAnuluj
			//
			this.btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btAnuluj.Location = new System.Drawing.Point(375, 223);
			this.btAnuluj.Name = "btAnuluj";
			this.btAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btAnuluj.TabIndex = 21;
			this.btAnuluj.Text = "&Anuluj";
			this.btAnuluj.Click += btAnuluj_Click;
			//
			//btDrukuj
			//
			this.btDrukuj.AccessibleDescription = "";
			this.btDrukuj.AccessibleName = "";
			this.btDrukuj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btDrukuj.Location = new System.Drawing.Point(294, 223);
			this.btDrukuj.Name = "btDrukuj";
			this.btDrukuj.Size = new System.Drawing.Size(75, 23);
			this.btDrukuj.TabIndex = 19;
			this.btDrukuj.Tag = "";
			this.btDrukuj.Text = "&Zapisz";
			this.btDrukuj.Click += btDrukuj_Click;
			//
			//Label10
			//
			this.Label10.Location = new System.Drawing.Point(31, 10);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(82, 18);
			this.Label10.TabIndex = 0;
			this.Label10.Text = "&Data przelewu";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtData
			//
			this.txtData.BorderStyle = BorderStyle.Fixed3D;
			this.txtData.Location = new System.Drawing.Point(119, 10);
			this.txtData.Mask = null;
			this.txtData.MaxLength = 10;
			this.txtData.Mulitiline = false;
			this.txtData.Name = "txtData";
			this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtData.SelectionLength = 0;
			this.txtData.SelectionStart = 0;
			this.txtData.Size = new System.Drawing.Size(106, 20);
			this.txtData.TabIndex = 1;
			this.txtData.Placeholder = "";
			this.txtData.TextAlign = HorizontalAlignment.Left;
			this.txtData.KeyPress += txtData_KeyPress;
			this.txtData.Leave += txtData_Leave;
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(31, 36);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(82, 18);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "&Odbiorca";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtOdbiorca
			//
			this.txtOdbiorca.BorderStyle = BorderStyle.Fixed3D;
			this.txtOdbiorca.Location = new System.Drawing.Point(119, 36);
			this.txtOdbiorca.Mask = null;
			this.txtOdbiorca.MaxLength = 255;
			this.txtOdbiorca.Mulitiline = false;
			this.txtOdbiorca.Name = "txtOdbiorca";
			this.txtOdbiorca.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtOdbiorca.SelectionLength = 0;
			this.txtOdbiorca.SelectionStart = 0;
			this.txtOdbiorca.Size = new System.Drawing.Size(204, 20);
			this.txtOdbiorca.TabIndex = 4;
			this.txtOdbiorca.Tag = "";
			this.txtOdbiorca.Placeholder = "Nazwa Odbiorcy";
			this.txtOdbiorca.TextAlign = HorizontalAlignment.Left;
			this.txtOdbiorca.KeyPress += txtOdbiorca_KeyPress;
			//
			//Label9
			//
			this.Label9.Location = new System.Drawing.Point(3, 62);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(110, 18);
			this.Label9.TabIndex = 5;
			this.Label9.Text = "&nr konta bankowego";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtNrOdbiorca
			//
			this.txtNrOdbiorca.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrOdbiorca.Location = new System.Drawing.Point(119, 62);
			this.txtNrOdbiorca.Mask = null;
			this.txtNrOdbiorca.MaxLength = 50;
			this.txtNrOdbiorca.Mulitiline = false;
			this.txtNrOdbiorca.Name = "txtNrOdbiorca";
			this.txtNrOdbiorca.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtNrOdbiorca.SelectionLength = 0;
			this.txtNrOdbiorca.SelectionStart = 0;
			this.txtNrOdbiorca.Size = new System.Drawing.Size(204, 20);
			this.txtNrOdbiorca.TabIndex = 6;
			this.txtNrOdbiorca.Placeholder = "Numer konta bankowego Odbiorcy";
			this.txtNrOdbiorca.TextAlign = HorizontalAlignment.Left;
			this.txtNrOdbiorca.KeyPress += txtNrOdbiorca_KeyPress;
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(31, 88);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(82, 18);
			this.Label2.TabIndex = 7;
			this.Label2.Text = "&Rodzaj";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//cbRodzaj
			//
			this.cbRodzaj.Cursor = Cursors.Arrow;
			this.cbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbRodzaj.Items.AddRange(new object[] {
				"Przelew",
				"Wpłata"
			});
			this.cbRodzaj.Location = new System.Drawing.Point(119, 88);
			this.cbRodzaj.Name = "cbRodzaj";
			this.cbRodzaj.Size = new System.Drawing.Size(121, 21);
			this.cbRodzaj.TabIndex = 8;
			this.cbRodzaj.SelectedIndexChanged += cbRodzaj_SelectedIndexChanged;
			//
			//txtKwota
			//
			this.txtKwota.BorderStyle = BorderStyle.Fixed3D;
			this.txtKwota.Location = new System.Drawing.Point(119, 114);
			this.txtKwota.Mask = "0.00";
			this.txtKwota.MaxLength = 12;
			this.txtKwota.Mulitiline = false;
			this.txtKwota.Name = "txtKwota";
			this.txtKwota.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtKwota.SelectionLength = 0;
			this.txtKwota.SelectionStart = 0;
			this.txtKwota.Size = new System.Drawing.Size(122, 20);
			this.txtKwota.TabIndex = 10;
			this.txtKwota.Placeholder = "";
			this.txtKwota.TextAlign = HorizontalAlignment.Right;
			this.txtKwota.KeyPress += txtKwota_KeyPress;
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(43, 114);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(70, 18);
			this.Label3.TabIndex = 9;
			this.Label3.Text = "&Kwota";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(247, 120);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(28, 18);
			this.Label4.TabIndex = 11;
			this.Label4.Text = "zł";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(7, 166);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(106, 18);
			this.Label5.TabIndex = 15;
			this.Label5.Text = "&nr konta bankowego";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtNrZleceniodawca
			//
			this.txtNrZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
			this.txtNrZleceniodawca.Location = new System.Drawing.Point(119, 166);
			this.txtNrZleceniodawca.Mask = null;
			this.txtNrZleceniodawca.MaxLength = 50;
			this.txtNrZleceniodawca.Mulitiline = false;
			this.txtNrZleceniodawca.Name = "txtNrZleceniodawca";
			this.txtNrZleceniodawca.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtNrZleceniodawca.SelectionLength = 0;
			this.txtNrZleceniodawca.SelectionStart = 0;
			this.txtNrZleceniodawca.Size = new System.Drawing.Size(204, 20);
			this.txtNrZleceniodawca.TabIndex = 16;
			this.txtNrZleceniodawca.Placeholder = "Numer konta bankowego Zleceniodawcy";
			this.txtNrZleceniodawca.TextAlign = HorizontalAlignment.Left;
			this.txtNrZleceniodawca.KeyPress += txtNrZleceniodawca_KeyPress;
			//
			//Label6
			//
			this.Label6.Location = new System.Drawing.Point(31, 139);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(82, 18);
			this.Label6.TabIndex = 13;
			this.Label6.Text = "&Zleceniodawca";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtZleceniodawca
			//
			this.txtZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
			this.txtZleceniodawca.Location = new System.Drawing.Point(119, 140);
			this.txtZleceniodawca.Mask = null;
			this.txtZleceniodawca.MaxLength = 255;
			this.txtZleceniodawca.Mulitiline = false;
			this.txtZleceniodawca.Name = "txtZleceniodawca";
			this.txtZleceniodawca.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtZleceniodawca.SelectionLength = 0;
			this.txtZleceniodawca.SelectionStart = 0;
			this.txtZleceniodawca.Size = new System.Drawing.Size(204, 20);
			this.txtZleceniodawca.TabIndex = 14;
			this.txtZleceniodawca.Tag = "";
			this.txtZleceniodawca.Placeholder = "Nazwa Zleceniodawcy";
			this.txtZleceniodawca.TextAlign = HorizontalAlignment.Left;
			this.txtZleceniodawca.KeyPress += txtZleceniodawca_KeyPress;
			//
			//Label7
			//
			this.Label7.Location = new System.Drawing.Point(13, 192);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(100, 18);
			this.Label7.TabIndex = 17;
			this.Label7.Text = "&Tytułem";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtTytulem
			//
			this.txtTytulem.BorderStyle = BorderStyle.Fixed3D;
			this.txtTytulem.Location = new System.Drawing.Point(119, 192);
			this.txtTytulem.Mask = null;
			this.txtTytulem.MaxLength = 54;
			this.txtTytulem.Mulitiline = false;
			this.txtTytulem.Name = "txtTytulem";
			this.txtTytulem.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtTytulem.SelectionLength = 0;
			this.txtTytulem.SelectionStart = 0;
			this.txtTytulem.Size = new System.Drawing.Size(204, 20);
			this.txtTytulem.TabIndex = 18;
			this.txtTytulem.Placeholder = "Tytułem";
			this.txtTytulem.TextAlign = HorizontalAlignment.Left;
			this.txtTytulem.KeyPress += txtTytulem_KeyPress;
			//
			//btOdbiorca
			//
			this.btOdbiorca.Location = new System.Drawing.Point(333, 35);
			this.btOdbiorca.Name = "btOdbiorca";
			this.btOdbiorca.Size = new System.Drawing.Size(114, 23);
			this.btOdbiorca.TabIndex = 2;
			this.btOdbiorca.Text = "Wstaw odbiorce";
			this.btOdbiorca.Click += btOdbiorca_Click;
			//
			//btFirma
			//
			this.btFirma.Location = new System.Drawing.Point(333, 139);
			this.btFirma.Name = "btFirma";
			this.btFirma.Size = new System.Drawing.Size(114, 23);
			this.btFirma.TabIndex = 12;
			this.btFirma.Text = "Wstaw dane Firmy";
			this.btFirma.Click += btFirma_Click;
			//
			//fPrzelew
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(462, 258);
			this.Controls.Add(this.btFirma);
			this.Controls.Add(this.btOdbiorca);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.txtTytulem);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.txtNrZleceniodawca);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.txtZleceniodawca);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.txtKwota);
			this.Controls.Add(this.cbRodzaj);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.txtNrOdbiorca);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtOdbiorca);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.btAnuluj);
			this.Controls.Add(this.btDrukuj);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ZaldeVel.Properties.Resources.a2;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fPrzelew";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Nowy przelew";
			this.FormClosed += fPrzelew_FormClosed;
			this.Load += fPrzelew_Load;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Returns the int boxed as object; callers must unbox or convert it.
		/// </summary>
		public object Id_insert
		{
			get { return mId_insert; }
		}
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

		public string Data
		{
			get { return txtData.Text; }
		}
		/// <summary>
		/// Convert.ToDecimal uses the current culture and throws on text that is not a number, such
		/// as an empty box.
		/// </summary>
		public decimal Kwota
		{
			get { return Convert.ToDecimal(txtKwota.Text); }
		}
		public string Odbiorca
		{
			get { return txtOdbiorca.Text; }
		}
		public string Rachunek
		{
			get { return txtNrOdbiorca.Text; }
		}
		/// <summary>
		/// Returns the shown text ("Przelew" or "Wpłata"), not the index that is saved.
		/// </summary>
		public string Rodzaj
		{
			get { return cbRodzaj.Text; }
		}
		public string Tytulem
		{
			get { return txtTytulem.Text; }
		}

		public int ID
		{
			get
			{
				return m_Id;
			}
			set
			{
				// Setting a non-zero ID loads that record into every field; zero resets the form
				// to the defaults the constructor sets.
				m_Id = Convert.ToInt32(value);
				if ((value != 0))
				{
					mPrzelew.id = value;
					// The fields read below are whatever mPrzelew holds after CzyJest(value).
					mPrzelew.CzyJest(value);
					txtOdbiorca.Text = mPrzelew.nazwa;
					// Formatted with the current culture, the same culture txtData_Leave and
					// btDrukuj_Click use to parse it back.
					txtData.Text = Convert.ToDateTime(mPrzelew.data).ToShortDateString();
					// Uses the culture's decimal separator, which matches the one
					// txtKwota_KeyPress allows.
					txtKwota.Text = mPrzelew.kwota.ToString();
					txtNrOdbiorca.Text = Convert.ToString(mPrzelew.rachunek);
					// The stored przelew value is used directly as the combo index, so it must be
					// 0 (Przelew) or 1 (Wpłata).
					cbRodzaj.SelectedIndex = Convert.ToInt32(mPrzelew.przelew);
					txtZleceniodawca.Text = mPrzelew.zleceniodawca;
					txtNrZleceniodawca.Text = Convert.ToString(mPrzelew.rachunekZleceniodawcy);
					txtTytulem.Text = mPrzelew.tytulem;
				}
				else
				{
					txtOdbiorca.Text = "";
					txtData.Text = "";
					txtKwota.Text = "0";
					txtNrOdbiorca.Text = "";
					cbRodzaj.SelectedIndex = 0;
					txtZleceniodawca.Text = "";
					txtNrZleceniodawca.Text = "";
					txtTytulem.Text = "";
				}
			}
		}

		/// <summary>
		/// Handler of the button captioned Zapisz. The amount is checked first, and nothing is
		/// written if it fails.
		/// </summary>
		private void btDrukuj_Click(System.Object sender, System.EventArgs e)
		{
			decimal mKwota;
			if (!decimal.TryParse(txtKwota.Text, out mKwota))
			{
				cFunkcje.OknoWiadomosciBlad("Nieprawidłowa kwota.");
				txtKwota.Focus();
				return;
			}
			// The button is disabled while saving so a second click cannot add the same record
			// twice.
			btDrukuj.Enabled = false;
			Zapisane = true;
			// Only a new record (ID 0) gets the print preview; editing an existing one saves and
			// closes without printing.
			mPrzelew.typ = 1;
			mPrzelew.id = ID;
			mPrzelew.nazwa = txtOdbiorca.Text;
			// Throws on text that is not a date; the Leave handler normally turns bad input into
			// today's date, but a button click can still arrive before that replacement is shown.
			mPrzelew.data = Convert.ToDateTime(txtData.Text);
			mPrzelew.rachunek = txtNrOdbiorca.Text;
			// The combo index (0 or 1) is stored, the same value the ID setter uses as
			// SelectedIndex.
			mPrzelew.przelew = Convert.ToInt32(cbRodzaj.SelectedIndex);
			// Parsed with the current culture, so a '.' typed where the culture's separator is ','
			// may be read differently or be rejected above.
			mPrzelew.kwota = mKwota;
			mPrzelew.zleceniodawca = txtZleceniodawca.Text;
			mPrzelew.rachunekZleceniodawcy = txtNrZleceniodawca.Text;
			mPrzelew.tytulem = txtTytulem.Text;
			if (ID != 0)
			{
				mPrzelew.Zapisz(ID);
			}
			else
			{
				mPrzelew.Dodaj();
				// id_insert is read right after Dodaj, and the preview is opened with that key, so
				// the record must exist before wPrzelew loads it.
				mId_insert = mPrzelew.id_insert;
				try
				{
					wPrzelew mWydruk = new wPrzelew(mId_insert, "przelew");
					// Parented to the main MDI window rather than to this dialog, so the preview
					// stays open after Close below.
					mWydruk.MdiParent = (Form)mDanePodstawowe._MDI;
					mWydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);
					mWydruk.Show();
				}
				catch (Exception ex)
				{
					// A failed preview is reported but the record stays saved and the form still
					// closes.
					cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
				}
			}
			// Re-enabled before closing, so the button is usable again if Close is cancelled.
			btDrukuj.Enabled = true;
			Close();
		}

		private void btAnuluj_Click(System.Object sender, System.EventArgs e)
		{
			Zapisane = false;
			Close();
		}

		private void fPrzelew_Load(System.Object sender, System.EventArgs e)
		{
			// Restores the window position saved under nazwaFormy on close; both ends must use the
			// same key.
			ObslugaFormy mObslugaFormy = new ObslugaFormy(this, nazwaFormy);
			mObslugaFormy.OdczytaniePozycji();


			// Today's date is set on load only for a new record, so the date of a record loaded
			// through ID before the form is shown is kept.
			if (ID == 0)
			{
				txtData.Text = System.DateTime.Now.Date.ToShortDateString();
			}
			// Focus lands on the date, the first field in the Enter chain.
			txtData.Focus();
		}

		private void txtData_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			// Besides digits, '-' and '.', this lets through Backspace (8) and Ctrl+V (22), Ctrl+A
			// (1) and Ctrl+X (24); Enter (13) moves on to the recipient.
			if (!(e.KeyChar >= '0' & e.KeyChar <= '9') && e.KeyChar != Convert.ToChar('-') && e.KeyChar != Convert.ToChar('.') && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24 && e.KeyChar != 13)
			{
				e.Handled = true;
			}
			else if (e.KeyChar == 13)
			{
				// Marking Enter handled keeps the key from reaching the text box.
				e.Handled = true;
				txtOdbiorca.Focus();
			}
		}

		private void txtData_Leave(System.Object sender, System.EventArgs e)
		{
			System.DateTime mData = new System.DateTime();

			try
			{
				mData = Convert.ToDateTime(txtData.Text);
				txtData.Text = mData.ToShortDateString();
			}
			catch
			{
				// Any text that cannot be parsed is replaced with today's date rather than kept,
				// so the field always holds a valid date after leaving it.
				txtData.Text = System.DateTime.Now.Date.ToShortDateString();
			}
		}

		/// <summary>
		/// Example with a ',' separator: typing 1, 2, '.', 5 gives "12,5"; a further '.' becomes
		/// ',' and is blocked. '-' is rejected, so a negative amount cannot be typed. Ctrl+V is let
		/// through, so pasted text is not filtered here; btDrukuj_Click still checks it with
		/// TryParse.
		/// </summary>
		private void txtKwota_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			if (e.KeyChar == '.')
				e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
			if (e.KeyChar >= '0' & e.KeyChar <= '9' || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
			{
				// A second decimal separator is blocked; '.' is typed as the separator.
				if (txtKwota.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
				{
					e.Handled = true;
				}
			}
			else if (e.KeyChar == 13)
			{
				e.Handled = true;
				txtZleceniodawca.Focus();
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Each Enter handler moves focus to the next field in the order recipient, account, kind,
		/// then payer, payer account, title and the save button.
		/// </summary>
		private void txtOdbiorca_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			if (e.KeyChar == 13)
			{
				e.Handled = true;
				txtNrOdbiorca.Focus();
			}
		}

		private void txtNrOdbiorca_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			if (e.KeyChar == 13)
			{
				e.Handled = true;
				cbRodzaj.Focus();
			}
		}

		private void txtZleceniodawca_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				e.Handled = true;
				txtNrZleceniodawca.Focus();
			}
		}

		private void txtNrZleceniodawca_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				e.Handled = true;
				txtTytulem.Focus();
			}
		}

		private void txtTytulem_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			if (e.KeyChar == 13)
			{
				e.Handled = true;
				// With focus on the button, another Enter presses it.
				btDrukuj.Focus();
			}
		}

		private void cbRodzaj_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Index 0 is Przelew, which needs the payer's account; for Wpłata the account field is
			// disabled but its text is kept and still saved.
			if (cbRodzaj.SelectedIndex == 0)
			{
				txtNrZleceniodawca.Enabled = true;
			}
			else
			{
				txtNrZleceniodawca.Enabled = false;
			}
		}

		/// <summary>
		/// Joins the company's name, street, postal code and town with single spaces into one line.
		/// For example, parts N, S, K, T give "N S K T". It also fills the payer account with the
		/// company's default account.
		/// </summary>
		private void btFirma_Click(System.Object sender, System.EventArgs e)
		{
			cFirma mFirma = new cFirma();
			txtZleceniodawca.Text = mFirma.nazwa + " " + mFirma.ulicaPelna + " " + mFirma.kodPocztowy + " " + mFirma.miejscowosc;
			txtNrZleceniodawca.Text = mFirma.domyslnyNrKonta;
			txtTytulem.Focus();
		}

		/// <summary>
		/// Uzyj is set before the modal list opens; after it closes, the chosen id is read from
		/// mId_.
		/// </summary>
		private void btOdbiorca_Click(System.Object sender, System.EventArgs e)
		{
			var _with1 = new fListKontrahentow();
			_with1.Uzyj = true;
			_with1.ShowDialog(this);
			// mId_ stays 0 when the list is closed without choosing, leaving the recipient fields
			// untouched.
			if ((_with1.mId_ != 0))
			{
				cKontrahent mKontrahent = new cKontrahent();
				mKontrahent.id = _with1.mId_;
				mKontrahent.CzyJest();
				// Built in the same one-line, space-joined format as the company data in
				// btFirma_Click.
				txtOdbiorca.Text = mKontrahent.nazwa + " " + mKontrahent.ulicaPelna + " " + mKontrahent.KodPocztowy + " " + mKontrahent.miejscowosc;
				txtNrOdbiorca.Text = mKontrahent.nrKonta;
				mKontrahent = null;
			}
			_with1 = null;
		}

		/// <summary>
		/// Stores the position that fPrzelew_Load reads back on the next opening.
		/// </summary>
		private void fPrzelew_FormClosed(object sender, FormClosedEventArgs e)
		{
			ObslugaFormy mObslugaFormy = new ObslugaFormy(this, nazwaFormy);
			mObslugaFormy.ZapiszPozycji();
		}
	}
}
