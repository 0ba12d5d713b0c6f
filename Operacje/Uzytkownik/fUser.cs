/*
 * Edits one user record. Setting ID loads the user into the text boxes and the rights grid. Zapisz
 * checks the name and password, rebuilds one bit mask per department from the grid, and then
 * inserts or updates the record. The grid rows, the prawa array and the Prawa(0..14) calls all
 * follow the Dzialy order, and checkbox column c holds bit c-1 of a mask. The constructor must run
 * before ID is set, since it creates the rows the setter writes into. Zapisane tells the caller
 * whether the last opening ended in a save.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Operacje.Uzytkownik
{
    /// <summary>
    /// Dodanie (ID 0) lub edycja (ID rekordu) użytkownika: nazwa logowania, imię i nazwisko, hasło
    /// (zapisywane zaszyfrowane przez cUzytkownik.pass), administrator, token KSeF i prawa do działów
    /// jako maski bitowe (1, 2, 4, 8, 16, 32), które program sprawdza w p_SPRZEDAZ, p_ZAKUPY...
    /// Zapisane mówi liście, że trzeba ją odświeżyć.
    /// </summary>
    internal class fUser : Form
    {
        /// <summary>Działy w kolejności kolumn p1..p15 tabeli uzytkownik.</summary>
        private static readonly string[] Dzialy = { "Sprzedaż", "Zakupy", "Kontrahenci", "Towary", "Finanse", "Oferty", "WZ", "CMR", "Noty", "Handlowcy", "Kilometrówka", "Przelewy", "Raporty i JPK", "Ustawienia", "KSeF" };

        private Label lblNazwa;
        private Label lblNazwisko;
        private Label lblHaslo;
        private Label lblPowtorz;
        private Label lblToken;
        internal TextBox txtNazwa;
        internal TextBox txtNazwisko;
        internal TextBox txtHaslo;
        internal TextBox txtPowtorzHaslo;
        internal TextBox txtToken;
        internal CheckBox cbAdmin;
        internal DataGridView GridPrawa;
        internal Button btZapisz;
        internal Button btAnuluj;

        /// <summary>
        /// Holds 0 while a new user is being added. After Dodaj it holds id_insert, so ID then
        /// returns the new record's id.
        /// </summary>
        private int mId;

        /// <summary>True po zapisaniu użytkownika w tym otwarciu okna.</summary>
        internal bool Zapisane;

        public fUser()
        {
            this.InitializeComponent();
            foreach (string dzial in Dzialy)
            {
                // Column 0 is the department name, and columns 1 to 6 start unchecked. Row i
                // stands for Dzialy[i].
                this.GridPrawa.Rows.Add(dzial, false, false, false, false, false, false);
            }
        }

        /// <summary>Id edytowanego użytkownika; ustawienie wczytuje jego dane (0 = nowy).</summary>
        internal int ID
        {
            get { return this.mId; }
            set
            {
                this.mId = value;
                this.Zapisane = false;
                // For an id of 0 or less, the controls keep whatever they already hold; nothing is
                // cleared.
                if (value > 0)
                {
                    cUzytkownik uzytkownik = new cUzytkownik();
                    uzytkownik.CzyJestID(value);
                    this.txtNazwa.Text = uzytkownik.nazwa;
                    this.txtNazwisko.Text = uzytkownik.nazwisko;
                    // The stored password goes into both boxes, so saving without changing it
                    // passes the match check in btZapisz_Click.
                    this.txtHaslo.Text = uzytkownik.pass;
                    this.txtPowtorzHaslo.Text = uzytkownik.pass;
                    this.txtToken.Text = uzytkownik.token;
                    this.cbAdmin.Checked = uzytkownik.admin == 1;
                    int[] prawa = { uzytkownik.prawaSprzedaz, uzytkownik.prawaZakupy, uzytkownik.prawaKontrahenci, uzytkownik.prawaTowary, uzytkownik.prawaFinanse, uzytkownik.prawaOferty, uzytkownik.prawaWz, uzytkownik.prawaCmr, uzytkownik.prawaNoty, uzytkownik.prawaHandlowcy, uzytkownik.prawaKilometrowka, uzytkownik.prawaPrzelewy, uzytkownik.prawaRaporty, uzytkownik.prawaUstawienia, uzytkownik.prawaKsef };
                    for (int i = 0; i < prawa.Length; i++)
                    {
                        for (int bit = 0; bit < 6; bit++)
                        {
                            // Bit b fills column b+1. For example, a mask of 5 (1 + 4) checks
                            // Dostęp and Edycja and leaves the other columns clear.
                            this.GridPrawa.Rows[i].Cells[bit + 1].Value = (prawa[i] & (1 << bit)) != 0;
                        }
                    }
                }
            }
        }

        /// <summary>Maska praw działu z zaznaczonych kolumn jego wiersza.</summary>
        private int Prawa(int dzial)
        {
            int maska = 0;
            for (int bit = 0; bit < 6; bit++)
            {
                // A null cell counts as unchecked, since Convert.ToBoolean of null is false. With
                // Dostęp and Usuwanie checked, the mask is 1 | 8 = 9.
                if (Convert.ToBoolean(this.GridPrawa.Rows[dzial].Cells[bit + 1].Value))
                {
                    maska |= 1 << bit;
                }
            }
            return maska;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still being edited. Without this, the last click may not
            // yet be in the cell value when Prawa reads it.
            this.GridPrawa.EndEdit();
            if (this.txtNazwa.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj nazwę użytkownika.");
                return;
            }
            // This is an exact comparison with no trimming, unlike the checks on the name and the
            // token.
            if (this.txtHaslo.Text != this.txtPowtorzHaslo.Text)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Hasło i jego powtórzenie są różne.");
                return;
            }
            cUzytkownik uzytkownik = new cUzytkownik();
            uzytkownik.nazwa = this.txtNazwa.Text.Trim();
            int istniejacy = uzytkownik.CzyJest();
            // A name found under the same id belongs to the user being edited, so only a different
            // id blocks the save.
            if (istniejacy > 0 && istniejacy != this.mId)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Użytkownik o nazwie '" + uzytkownik.nazwa + "' już istnieje.");
                return;
            }
            uzytkownik.nazwisko = this.txtNazwisko.Text.Trim();
            uzytkownik.haslo = "";
            uzytkownik.pass = this.txtHaslo.Text;
            uzytkownik.token = this.txtToken.Text.Trim();
            uzytkownik.admin = this.cbAdmin.Checked ? 1 : 0;
            // Indexes 0 to 14 must match the Dzialy rows. A swapped index would store one
            // department's rights under another department.
            uzytkownik.prawaSprzedaz = Prawa(0);
            uzytkownik.prawaZakupy = Prawa(1);
            uzytkownik.prawaKontrahenci = Prawa(2);
            uzytkownik.prawaTowary = Prawa(3);
            uzytkownik.prawaFinanse = Prawa(4);
            uzytkownik.prawaOferty = Prawa(5);
            uzytkownik.prawaWz = Prawa(6);
            uzytkownik.prawaCmr = Prawa(7);
            uzytkownik.prawaNoty = Prawa(8);
            uzytkownik.prawaHandlowcy = Prawa(9);
            uzytkownik.prawaKilometrowka = Prawa(10);
            uzytkownik.prawaPrzelewy = Prawa(11);
            uzytkownik.prawaRaporty = Prawa(12);
            uzytkownik.prawaUstawienia = Prawa(13);
            uzytkownik.prawaKsef = Prawa(14);
            if (this.mId == 0)
            {
                // Dodany użytkownik może być potem usunięty z listy (Usun usuwa tylko czyusunac > 0).
                uzytkownik.czyUsunac = 1;
                uzytkownik.Dodaj();
                this.mId = uzytkownik.id_insert;
            }
            else
            {
                uzytkownik.Zapisz(this.mId);
            }
            // This line is reached only after a successful insert or update. The early returns
            // above keep the form open and leave Zapisane unchanged.
            this.Zapisane = true;
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblNazwa = new Label();
            this.lblNazwisko = new Label();
            this.lblHaslo = new Label();
            this.lblPowtorz = new Label();
            this.lblToken = new Label();
            this.txtNazwa = new TextBox();
            this.txtNazwisko = new TextBox();
            this.txtHaslo = new TextBox();
            this.txtPowtorzHaslo = new TextBox();
            this.txtToken = new TextBox();
            this.cbAdmin = new CheckBox();
            this.GridPrawa = new DataGridView();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridPrawa)).BeginInit();
            this.SuspendLayout();
            // 
            // etykiety
            // 
            this.lblNazwa.Location = new System.Drawing.Point(12, 15);
            this.lblNazwa.Size = new System.Drawing.Size(120, 20);
            this.lblNazwa.Text = "Nazwa (login):";
            this.lblNazwisko.Location = new System.Drawing.Point(12, 45);
            this.lblNazwisko.Size = new System.Drawing.Size(120, 20);
            this.lblNazwisko.Text = "Imię i nazwisko:";
            this.lblHaslo.Location = new System.Drawing.Point(12, 75);
            this.lblHaslo.Size = new System.Drawing.Size(120, 20);
            this.lblHaslo.Text = "Hasło:";
            this.lblPowtorz.Location = new System.Drawing.Point(12, 105);
            this.lblPowtorz.Size = new System.Drawing.Size(120, 20);
            this.lblPowtorz.Text = "Powtórz hasło:";
            this.lblToken.Location = new System.Drawing.Point(12, 135);
            this.lblToken.Size = new System.Drawing.Size(120, 20);
            this.lblToken.Text = "Token KSeF:";
            // 
            // pola
            // 
            this.txtNazwa.Location = new System.Drawing.Point(138, 12);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(250, 20);
            this.txtNazwisko.Location = new System.Drawing.Point(138, 42);
            this.txtNazwisko.Name = "txtNazwisko";
            this.txtNazwisko.Size = new System.Drawing.Size(250, 20);
            this.txtHaslo.Location = new System.Drawing.Point(138, 72);
            this.txtHaslo.Name = "txtHaslo";
            this.txtHaslo.PasswordChar = '*';
            this.txtHaslo.Size = new System.Drawing.Size(250, 20);
            this.txtPowtorzHaslo.Location = new System.Drawing.Point(138, 102);
            this.txtPowtorzHaslo.Name = "txtPowtorzHaslo";
            this.txtPowtorzHaslo.PasswordChar = '*';
            this.txtPowtorzHaslo.Size = new System.Drawing.Size(250, 20);
            this.txtToken.Location = new System.Drawing.Point(138, 132);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(250, 20);
            // 
            // cbAdmin
            // 
            this.cbAdmin.Location = new System.Drawing.Point(400, 12);
            this.cbAdmin.Name = "cbAdmin";
            this.cbAdmin.Size = new System.Drawing.Size(160, 22);
            this.cbAdmin.Text = "Administrator";
            // 
            // GridPrawa: dział i bity jego maski praw
            // 
            this.GridPrawa.AllowUserToAddRows = false;
            this.GridPrawa.AllowUserToDeleteRows = false;
            this.GridPrawa.RowHeadersVisible = false;
            this.GridPrawa.Columns.Add(new DataGridViewTextBoxColumn { Name = "colDzial", HeaderText = "Dział", ReadOnly = true, Width = 120 });
            this.GridPrawa.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colPrawo1", HeaderText = "Dostęp", Width = 75 });
            this.GridPrawa.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colPrawo2", HeaderText = "Dodawanie", Width = 75 });
            this.GridPrawa.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colPrawo4", HeaderText = "Edycja", Width = 75 });
            this.GridPrawa.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colPrawo8", HeaderText = "Usuwanie", Width = 75 });
            this.GridPrawa.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colPrawo16", HeaderText = "Sumy, raporty", Width = 75 });
            this.GridPrawa.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colPrawo32", HeaderText = "Korekty", Width = 75 });
            this.GridPrawa.Location = new System.Drawing.Point(12, 165);
            this.GridPrawa.Name = "GridPrawa";
            this.GridPrawa.Size = new System.Drawing.Size(576, 360);
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(412, 535);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(85, 28);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(503, 535);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(85, 28);
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // fUser
            // 
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(600, 575);
            this.Controls.AddRange(new Control[] { this.lblNazwa, this.lblNazwisko, this.lblHaslo, this.lblPowtorz, this.lblToken, this.txtNazwa, this.txtNazwisko, this.txtHaslo, this.txtPowtorzHaslo, this.txtToken, this.cbAdmin, this.GridPrawa, this.btZapisz, this.btAnuluj });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fUser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Użytkownik";
            ((System.ComponentModel.ISupportInitialize)(this.GridPrawa)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
