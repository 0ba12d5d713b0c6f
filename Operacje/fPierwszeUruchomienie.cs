/*
 * Collects the company data, then validates the name and an optional NIP. It stores the company
 * through cFirma.Dodaj and then creates the admin account if it doesn't exist yet, before setting
 * TypOtwarcia for the main window. The text boxes are laid out by the Pole helper, which places
 * each label and box pair on one row.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Pierwsze uruchomienie: dane firmy, gdy w bazie nie ma jeszcze żadnej. TypOtwarcia mówi
    /// oknu głównemu, co dalej: 1 firma zapisana, program startuje; 0 okno zamknięte bez zapisu,
    /// program się kończy.
    /// </summary>
    internal partial class fPierwszeUruchomienie : Form
    {
        /// <summary>
        /// Starts at 0, so closing the window by its title bar reports the same as Zakończ.
        /// </summary>
        internal int TypOtwarcia = 0;

        private Label lblInfo;
        private Label lblNazwa;
        private TextBox txtNazwa;
        private Label lblNip;
        private TextBox txtNip;
        private Label lblUlica;
        private TextBox txtUlica;
        private Label lblNrDomu;
        private TextBox txtNrDomu;
        private Label lblNrLokalu;
        private TextBox txtNrLokalu;
        private Label lblKodPocztowy;
        private TextBox txtKodPocztowy;
        private Label lblMiejscowosc;
        private TextBox txtMiejscowosc;
        private Label lblTelefon;
        private TextBox txtTelefon;
        private Label lblEmail;
        private TextBox txtEmail;
        private Button btZapisz;
        private Button btAnuluj;

        public fPierwszeUruchomienie()
        {
            InitializeComponent();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (txtNazwa.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj nazwę firmy.");
                txtNazwa.Focus();
                return;
            }
            // NIP is optional: an empty field skips PoprawnoscNip, and anything else must pass it
            // before the company is saved.
            if (txtNip.Text.Trim() != "" && !cFirma.PoprawnoscNip(txtNip.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny numer NIP.");
                txtNip.Focus();
                return;
            }

            cFirma firma = new cFirma();
            firma.nazwa = txtNazwa.Text.Trim();
            firma.nip = txtNip.Text.Trim();
            firma.ulica = txtUlica.Text.Trim();
            firma.nrDomu = txtNrDomu.Text.Trim();
            firma.nrLokalu = txtNrLokalu.Text.Trim();
            firma.kodPocztowy = txtKodPocztowy.Text.Trim();
            firma.miejscowosc = txtMiejscowosc.Text.Trim();
            // The country is not asked for; every company created here gets "Polska".
            firma.kraj = "Polska";
            firma.tel1 = txtTelefon.Text.Trim();
            firma.email = txtEmail.Text.Trim();
            firma.Dodaj();

            // Konto administratora, którego start szuka po nazwie "admin", dla bieżącej firmy
            // (Dodaj: IDFirmy).
            cUzytkownik admin = cUzytkownikBaza.KontoAdministratora();
            // The account is added only when CzyJest gives 0, with empty pass and token, so at
            // login HasloPoprawne falls back to comparing haslo.
            if (admin.CzyJest() == 0)
            {
                admin.pass = "";
                admin.token = "";
                admin.Dodaj();
            }

            TypOtwarcia = 1;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            TypOtwarcia = 0;
            Close();
        }

        /// <summary>
        /// Puts the label at x 12, 3 px below the box's top, and the 300-px box at x 128, names
        /// both from nazwa and adds them to the form; e.g. Nip at y 76 gives lblNip at (12, 79) and
        /// txtNip at (128, 76) with tab index 1.
        /// </summary>
        private void Pole(Label etykieta, TextBox pole, string nazwa, string tekst, int y, int tab)
        {
            etykieta.Location = new System.Drawing.Point(12, y + 3);
            etykieta.Name = "lbl" + nazwa;
            etykieta.Size = new System.Drawing.Size(110, 20);
            etykieta.Text = tekst;
            pole.Location = new System.Drawing.Point(128, y);
            pole.Name = "txt" + nazwa;
            pole.Size = new System.Drawing.Size(300, 20);
            pole.TabIndex = tab;
            this.Controls.Add(etykieta);
            this.Controls.Add(pole);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblNip = new System.Windows.Forms.Label();
            this.txtNip = new System.Windows.Forms.TextBox();
            this.lblUlica = new System.Windows.Forms.Label();
            this.txtUlica = new System.Windows.Forms.TextBox();
            this.lblNrDomu = new System.Windows.Forms.Label();
            this.txtNrDomu = new System.Windows.Forms.TextBox();
            this.lblNrLokalu = new System.Windows.Forms.Label();
            this.txtNrLokalu = new System.Windows.Forms.TextBox();
            this.lblKodPocztowy = new System.Windows.Forms.Label();
            this.txtKodPocztowy = new System.Windows.Forms.TextBox();
            this.lblMiejscowosc = new System.Windows.Forms.Label();
            this.txtMiejscowosc = new System.Windows.Forms.TextBox();
            this.lblTelefon = new System.Windows.Forms.Label();
            this.txtTelefon = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(416, 36);
            this.lblInfo.Text = "Witaj w programie " + mDanePodstawowe.NazwaProgramu + ". Podaj dane swojej firmy; będą drukowane na dokumentach.";
            this.Controls.Add(this.lblInfo);
            Pole(this.lblNazwa, this.txtNazwa, "Nazwa", "Nazwa firmy *", 50, 0);
            Pole(this.lblNip, this.txtNip, "Nip", "NIP", 76, 1);
            Pole(this.lblUlica, this.txtUlica, "Ulica", "Ulica", 102, 2);
            Pole(this.lblNrDomu, this.txtNrDomu, "NrDomu", "Nr domu", 128, 3);
            Pole(this.lblNrLokalu, this.txtNrLokalu, "NrLokalu", "Nr lokalu", 154, 4);
            Pole(this.lblKodPocztowy, this.txtKodPocztowy, "KodPocztowy", "Kod pocztowy", 180, 5);
            Pole(this.lblMiejscowosc, this.txtMiejscowosc, "Miejscowosc", "Miejscowość", 206, 6);
            Pole(this.lblTelefon, this.txtTelefon, "Telefon", "Telefon", 232, 7);
            Pole(this.lblEmail, this.txtEmail, "Email", "E-mail", 258, 8);
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(272, 296);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 9;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(353, 296);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 10;
            this.btAnuluj.Text = "Zakończ";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fPierwszeUruchomienie
            // 
            this.AcceptButton = this.btZapisz;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(440, 333);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fPierwszeUruchomienie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pierwsze uruchomienie - dane firmy";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
