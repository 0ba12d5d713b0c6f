/*
 * Builds the company list from cFirma records in the constructor and preselects the passed company
 * on Load. On login it looks the user up by trimmed name and checks the password through
 * HasloPoprawne, and only after both pass does it write the user into mDanePodstawowe. The caller
 * reads DialogResult and idFirmy afterwards.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Logowanie: nazwa użytkownika, hasło i firma. Hasło jest sprawdzane tak, jak cUzytkownik je
    /// zapisuje: zaszyfrowane w pass albo (stare konta) w haslo; konto bez obu haseł wpuszcza z
    /// pustym. Po zalogowaniu ustawia idUzytkownik, nUzytkownik i token użytkownika, a idFirmy
    /// daje wybraną firmę. Zamknięte bez zalogowania zostawia idUzytkownik bez zmian.
    /// </summary>
    internal partial class fLogin : Form
    {
        internal int idFirmy;

        private Label lblUzytkownik;
        private TextBox txtUzytkownik;
        private Label lblHaslo;
        private TextBox txtHaslo;
        private Label lblFirma;
        private ComboBox cbFirma;
        private Button btZaloguj;
        private Button btAnuluj;

        public fLogin(string uzytkownik, int firma)
        {
            InitializeComponent();
            txtUzytkownik.Text = uzytkownik;
            idFirmy = firma;

            ArrayList firmy = new ArrayList();
            cFirma f = new cFirma();
            // Walks cFirma records until czyPoczatek reports true, adding each name with its id as
            // text; Load and the login handler both treat the combo value as that id string.
            while (!f.czyPoczatek())
            {
                firmy.Add(new ListValues(f.nazwa, f.id.ToString()));
                f.nastepnyRekord();
            }
            cbFirma.DisplayMember = "LongName";
            cbFirma.ValueMember = "ShortName";
            cbFirma.DataSource = firmy;
        }

        private void fLogin_Load(object sender, EventArgs e)
        {
            // Selects the entry whose value equals the id text, e.g. firma 3 selects the entry
            // with value "3"; when the user box already has text, the caret starts in the password
            // box.
            cbFirma.SelectedValue = idFirmy.ToString();
            if (txtUzytkownik.Text != "")
            {
                txtHaslo.Select();
            }
        }

        private static bool HasloPoprawne(cUzytkownik uzytkownik, string haslo)
        {
            // A non-empty pass decides alone, and haslo is not consulted then.
            if (uzytkownik.pass != "")
            {
                return uzytkownik.pass == haslo;
            }
            return uzytkownik.haslo == haslo;
        }

        private void btZaloguj_Click(object sender, EventArgs e)
        {
            cUzytkownik uzytkownik = new cUzytkownik();
            uzytkownik.nazwa = txtUzytkownik.Text.Trim();
            int id = uzytkownik.CzyJest();
            // An unknown name (CzyJest gives 0) and a wrong password show the same message, and
            // the password box is cleared for a retry.
            if (id == 0 || !HasloPoprawne(uzytkownik, txtHaslo.Text))
            {
                cFunkcje.OknoWiadomosciBlad("Błędna nazwa użytkownika lub hasło.");
                txtHaslo.Text = "";
                txtHaslo.Focus();
                return;
            }

            mDanePodstawowe.idUzytkownik = id;
            mDanePodstawowe.nUzytkownik = uzytkownik.nazwa;
            mDanePodstawowe.uzytkownikToken = uzytkownik.token;
            // With no company selected, idFirmy keeps the value passed to the constructor.
            if (cbFirma.SelectedValue != null)
            {
                idFirmy = Convert.ToInt32(cbFirma.SelectedValue);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblUzytkownik = new System.Windows.Forms.Label();
            this.txtUzytkownik = new System.Windows.Forms.TextBox();
            this.lblHaslo = new System.Windows.Forms.Label();
            this.txtHaslo = new System.Windows.Forms.TextBox();
            this.lblFirma = new System.Windows.Forms.Label();
            this.cbFirma = new System.Windows.Forms.ComboBox();
            this.btZaloguj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUzytkownik
            // 
            this.lblUzytkownik.Location = new System.Drawing.Point(12, 15);
            this.lblUzytkownik.Name = "lblUzytkownik";
            this.lblUzytkownik.Size = new System.Drawing.Size(90, 20);
            this.lblUzytkownik.Text = "Użytkownik";
            // 
            // txtUzytkownik
            // 
            this.txtUzytkownik.Location = new System.Drawing.Point(108, 12);
            this.txtUzytkownik.Name = "txtUzytkownik";
            this.txtUzytkownik.Size = new System.Drawing.Size(220, 20);
            this.txtUzytkownik.TabIndex = 0;
            // 
            // lblHaslo
            // 
            this.lblHaslo.Location = new System.Drawing.Point(12, 41);
            this.lblHaslo.Name = "lblHaslo";
            this.lblHaslo.Size = new System.Drawing.Size(90, 20);
            this.lblHaslo.Text = "Hasło";
            // 
            // txtHaslo
            // 
            this.txtHaslo.Location = new System.Drawing.Point(108, 38);
            this.txtHaslo.Name = "txtHaslo";
            this.txtHaslo.PasswordChar = '*';
            this.txtHaslo.Size = new System.Drawing.Size(220, 20);
            this.txtHaslo.TabIndex = 1;
            // 
            // lblFirma
            // 
            this.lblFirma.Location = new System.Drawing.Point(12, 67);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(90, 20);
            this.lblFirma.Text = "Firma";
            // 
            // cbFirma
            // 
            this.cbFirma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirma.Location = new System.Drawing.Point(108, 64);
            this.cbFirma.Name = "cbFirma";
            this.cbFirma.Size = new System.Drawing.Size(220, 21);
            this.cbFirma.TabIndex = 2;
            // 
            // btZaloguj
            // 
            this.btZaloguj.Location = new System.Drawing.Point(172, 100);
            this.btZaloguj.Name = "btZaloguj";
            this.btZaloguj.Size = new System.Drawing.Size(75, 25);
            this.btZaloguj.TabIndex = 3;
            this.btZaloguj.Text = "Zaloguj";
            this.btZaloguj.Click += new System.EventHandler(this.btZaloguj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(253, 100);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 4;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fLogin
            // 
            this.AcceptButton = this.btZaloguj;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(340, 137);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZaloguj);
            this.Controls.Add(this.cbFirma);
            this.Controls.Add(this.lblFirma);
            this.Controls.Add(this.txtHaslo);
            this.Controls.Add(this.lblHaslo);
            this.Controls.Add(this.txtUzytkownik);
            this.Controls.Add(this.lblUzytkownik);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = mDanePodstawowe.NazwaProgramu + " - logowanie";
            this.Load += new System.EventHandler(this.fLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
