/*
 * Loads the logged-in user's record by id and checks, in order, that it exists, that the current
 * password matches and that both new entries agree. Only then does it save the new password.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Zmiana hasła zalogowanego użytkownika (mDanePodstawowe.idUzytkownik): obecne hasło musi się
    /// zgadzać, nowe wpisane dwa razy; zapis przez cUzytkownik.PoprawHaslo (hasło zaszyfrowane).
    /// </summary>
    internal class fZmianaHaslaUzytkownika : Form
    {
        private Label lblStare;
        private Label lblNowe;
        private Label lblPowtorz;
        internal TextBox txtStareHaslo;
        internal TextBox txtNoweHaslo;
        internal TextBox txtPowtorzHaslo;
        internal Button btZapisz;
        internal Button btAnuluj;

        public fZmianaHaslaUzytkownika()
        {
            this.InitializeComponent();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            cUzytkownik uzytkownik = new cUzytkownik();
            uzytkownik.CzyJestID(mDanePodstawowe.idUzytkownik);
            if (uzytkownik.czyKoniec())
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie znaleziono zalogowanego użytkownika.");
                return;
            }
            // Only pass is compared, not haslo, so an account whose pass is empty is accepted here
            // only with an empty current password.
            if (uzytkownik.pass != this.txtStareHaslo.Text)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Obecne hasło jest nieprawidłowe.");
                return;
            }
            // Equal entries are enough; an empty new password is saved as well.
            if (this.txtNoweHaslo.Text != this.txtPowtorzHaslo.Text)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nowe hasło i jego powtórzenie są różne.");
                return;
            }
            uzytkownik.pass = this.txtNoweHaslo.Text;
            // The new value is set on pass before PoprawHaslo writes it for the same id that was
            // looked up.
            uzytkownik.PoprawHaslo(mDanePodstawowe.idUzytkownik);
            cFunkcje.OknoWiadomosciInformacyjne("Hasło zostało zmienione.");
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblStare = new Label();
            this.lblNowe = new Label();
            this.lblPowtorz = new Label();
            this.txtStareHaslo = new TextBox();
            this.txtNoweHaslo = new TextBox();
            this.txtPowtorzHaslo = new TextBox();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            // 
            // etykiety
            // 
            this.lblStare.Location = new System.Drawing.Point(12, 15);
            this.lblStare.Size = new System.Drawing.Size(120, 20);
            this.lblStare.Text = "Obecne hasło:";
            this.lblNowe.Location = new System.Drawing.Point(12, 45);
            this.lblNowe.Size = new System.Drawing.Size(120, 20);
            this.lblNowe.Text = "Nowe hasło:";
            this.lblPowtorz.Location = new System.Drawing.Point(12, 75);
            this.lblPowtorz.Size = new System.Drawing.Size(120, 20);
            this.lblPowtorz.Text = "Powtórz hasło:";
            // 
            // pola haseł
            // 
            this.txtStareHaslo.Location = new System.Drawing.Point(138, 12);
            this.txtStareHaslo.Name = "txtStareHaslo";
            this.txtStareHaslo.PasswordChar = '*';
            this.txtStareHaslo.Size = new System.Drawing.Size(180, 20);
            this.txtNoweHaslo.Location = new System.Drawing.Point(138, 42);
            this.txtNoweHaslo.Name = "txtNoweHaslo";
            this.txtNoweHaslo.PasswordChar = '*';
            this.txtNoweHaslo.Size = new System.Drawing.Size(180, 20);
            this.txtPowtorzHaslo.Location = new System.Drawing.Point(138, 72);
            this.txtPowtorzHaslo.Name = "txtPowtorzHaslo";
            this.txtPowtorzHaslo.PasswordChar = '*';
            this.txtPowtorzHaslo.Size = new System.Drawing.Size(180, 20);
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(142, 106);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(85, 28);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(233, 106);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(85, 28);
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // fZmianaHaslaUzytkownika
            // 
            this.AcceptButton = this.btZapisz;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(330, 146);
            this.Controls.AddRange(new Control[] { this.lblStare, this.lblNowe, this.lblPowtorz, this.txtStareHaslo, this.txtNoweHaslo, this.txtPowtorzHaslo, this.btZapisz, this.btAnuluj });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fZmianaHaslaUzytkownika";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zmiana hasła";
            this.ResumeLayout(false);
        }
    }
}
