/*
 * A dialog for one warranty card line. The Load handler copies the properties into the boxes.
 * Picking from the list reads the product by mId and fills the name, code and warranty. btDodaj
 * checks the input, copies the boxes back into the properties and sets Zapisane. Picking from the
 * list already overwrites mId, Nazwa, Kod and Gw, so only Zapisane tells a saved line from a
 * cancelled one.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Properties;
using ZaldeVel.Towary;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// Pozycja karty gwarancyjnej: towar z kartoteki, ilość, numer seryjny i okres gwarancji.
	/// Przy dodawaniu (mId == 0) od razu otwiera listę towarów; okres gwarancji podpowiada z
	/// kartoteki. Wołający czyta Zapisane i pola pozycji.
	/// </summary>
	internal class fDodajTowarNr : Form
	{
		private Label lblNazwa;
		private Label lblKod;
		private Label lblIlosc;
		private Label lblNrSeryjny;
		private Label lblGw;
		internal TextBoxPlaceholder txtNazwa;
		internal TextBoxPlaceholder txtKod;
		internal TextBoxWartosc txtIlosc;
		internal TextBoxPlaceholder txtNrSeryjny;
		internal TextBoxPlaceholder txtGw;
		internal Button btLista;
		internal Button btDodaj;
		internal Button btAnuluj;

		public int mId { get; set; }
		public string Nazwa { get; set; } = "";
		public string Kod { get; set; } = "";
		public decimal Ilosc { get; set; } = 1M;
		public string NrSeryjny { get; set; } = "";
		public string Gw { get; set; } = "";
		/// <summary>
		/// True only after btDodaj passes its checks; Load, Anuluj and Wyczysc set it back to
		/// false.
		/// </summary>
		public bool Zapisane { get; private set; }

		internal fDodajTowarNr()
		{
			InitializeComponent();
		}

		/// <summary>Czyści pozycję przed ponownym użyciem okna.</summary>
		public void Wyczysc()
		{
			mId = 0;
			Nazwa = "";
			Kod = "";
			Ilosc = 1M;
			NrSeryjny = "";
			Gw = "";
			Zapisane = false;
		}

		/// <summary>
		/// Overwrites the name, code and warranty, both the properties and the boxes, from the
		/// product at mId; quantity and serial number are kept.
		/// </summary>
		private void Przepisz()
		{
			cTowary towar = new cTowary();
			towar.id = mId;
			towar.CzyJest();
			Nazwa = towar.nazwa;
			Kod = towar.indeks;
			Gw = towar.gw;
			txtNazwa.Text = Nazwa;
			txtKod.Text = Kod;
			txtGw.Text = Gw;
		}

		private bool WybierzZListy()
		{
			fListaTowarow lista = new fListaTowarow();
			lista.Uzyj = true;
			lista.ShowDialog(this);
			// mId_ of 0 means the list closed without a choice, and the current product stays.
			if (lista.mId_ == 0)
			{
				return false;
			}
			mId = lista.mId_;
			Przepisz();
			return true;
		}

		private void fDodajTowarNr_Load(object sender, EventArgs e)
		{
			Zapisane = false;
			txtNazwa.Text = Nazwa;
			txtKod.Text = Kod;
			txtIlosc.Text = myMath.UsuwanieZerZKonca(Ilosc).ToString();
			txtNrSeryjny.Text = NrSeryjny;
			txtGw.Text = Gw;
			if (mId == 0)
			{
				Text = "Dodaj towar";
				btDodaj.Text = "Dodaj";
				// When adding and nothing is picked, the window closes during Load with Zapisane
				// still false.
				if (!WybierzZListy())
				{
					Close();
				}
			}
			else
			{
				Text = "Edytuj towar";
				btDodaj.Text = "Zapisz";
			}
		}

		private void btLista_Click(object sender, EventArgs e)
		{
			WybierzZListy();
		}

		private void btDodaj_Click(object sender, EventArgs e)
		{
			decimal ilosc;
			if (mId == 0)
			{
				cFunkcje.OknoWiadomosciInformacyjne("Wybierz towar z listy.");
				return;
			}
			// The quantity is parsed in the current culture; "0", "-1" or text keep the window
			// open.
			if (!decimal.TryParse(txtIlosc.Text, out ilosc) || ilosc <= 0)
			{
				cFunkcje.OknoWiadomosciInformacyjne("Ilość musi być większa od zera.");
				return;
			}
			// txtKod is read-only, so the code stays the catalogue's, while the name may have been
			// edited by hand.
			Nazwa = txtNazwa.Text;
			Kod = txtKod.Text;
			Ilosc = ilosc;
			NrSeryjny = txtNrSeryjny.Text;
			Gw = txtGw.Text;
			Zapisane = true;
			Close();
		}

		private void btAnuluj_Click(object sender, EventArgs e)
		{
			Zapisane = false;
			Close();
		}

		private void InitializeComponent()
		{
			lblNazwa = new Label();
			lblKod = new Label();
			lblIlosc = new Label();
			lblNrSeryjny = new Label();
			lblGw = new Label();
			txtNazwa = new TextBoxPlaceholder();
			txtKod = new TextBoxPlaceholder();
			txtIlosc = new TextBoxWartosc();
			txtNrSeryjny = new TextBoxPlaceholder();
			txtGw = new TextBoxPlaceholder();
			btLista = new Button();
			btDodaj = new Button();
			btAnuluj = new Button();
			SuspendLayout();
			lblNazwa.AutoSize = true;
			lblNazwa.Location = new System.Drawing.Point(12, 15);
			lblNazwa.Text = "Nazwa";
			txtNazwa.Location = new System.Drawing.Point(110, 12);
			txtNazwa.Name = "txtNazwa";
			txtNazwa.Size = new System.Drawing.Size(230, 20);
			txtNazwa.TabIndex = 0;
			btLista.Location = new System.Drawing.Point(346, 11);
			btLista.Name = "btLista";
			btLista.Size = new System.Drawing.Size(30, 22);
			btLista.TabIndex = 1;
			btLista.Text = "...";
			btLista.Click += new EventHandler(btLista_Click);
			lblKod.AutoSize = true;
			lblKod.Location = new System.Drawing.Point(12, 41);
			lblKod.Text = "Kod";
			txtKod.Location = new System.Drawing.Point(110, 38);
			txtKod.Name = "txtKod";
			txtKod.ReadOnly = true;
			txtKod.Size = new System.Drawing.Size(230, 20);
			txtKod.TabIndex = 2;
			lblIlosc.AutoSize = true;
			lblIlosc.Location = new System.Drawing.Point(12, 67);
			lblIlosc.Text = "Ilość";
			txtIlosc.Location = new System.Drawing.Point(110, 64);
			txtIlosc.Name = "txtIlosc";
			txtIlosc.Size = new System.Drawing.Size(100, 20);
			txtIlosc.TabIndex = 3;
			lblNrSeryjny.AutoSize = true;
			lblNrSeryjny.Location = new System.Drawing.Point(12, 93);
			lblNrSeryjny.Text = "Numer seryjny";
			txtNrSeryjny.Location = new System.Drawing.Point(110, 90);
			txtNrSeryjny.Name = "txtNrSeryjny";
			txtNrSeryjny.Size = new System.Drawing.Size(230, 20);
			txtNrSeryjny.TabIndex = 4;
			lblGw.AutoSize = true;
			lblGw.Location = new System.Drawing.Point(12, 119);
			lblGw.Text = "Gwarancja";
			txtGw.Location = new System.Drawing.Point(110, 116);
			txtGw.Name = "txtGw";
			txtGw.Size = new System.Drawing.Size(230, 20);
			txtGw.TabIndex = 5;
			btDodaj.Location = new System.Drawing.Point(184, 150);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new System.Drawing.Size(75, 23);
			btDodaj.TabIndex = 6;
			btDodaj.Text = "Dodaj";
			btDodaj.Click += new EventHandler(btDodaj_Click);
			btAnuluj.Location = new System.Drawing.Point(265, 150);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.TabIndex = 7;
			btAnuluj.Text = "Anuluj";
			btAnuluj.Click += new EventHandler(btAnuluj_Click);
			ClientSize = new System.Drawing.Size(388, 185);
			Controls.Add(lblNazwa);
			Controls.Add(txtNazwa);
			Controls.Add(btLista);
			Controls.Add(lblKod);
			Controls.Add(txtKod);
			Controls.Add(lblIlosc);
			Controls.Add(txtIlosc);
			Controls.Add(lblNrSeryjny);
			Controls.Add(txtNrSeryjny);
			Controls.Add(lblGw);
			Controls.Add(txtGw);
			Controls.Add(btDodaj);
			Controls.Add(btAnuluj);
			CancelButton = btAnuluj;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.a2;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fDodajTowarNr";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Dodaj towar";
			Load += new EventHandler(fDodajTowarNr_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
