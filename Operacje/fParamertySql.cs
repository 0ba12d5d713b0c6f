/*
 * Loads the stored connection fields into the form, decrypting each with its own resource key. On
 * save it validates the input, encrypts the fields back under the same keys, sets the MySql flag
 * and writes the settings out. Because each field is encrypted and decrypted with a matching key,
 * a value saved here reads back unchanged on the next open; the port is the one field kept as
 * plain text.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Properties;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Praca w Chmurze: parametry połączenia z bazą MySQL (serwer, port, baza, użytkownik, hasło) zapisywane
    /// zaszyfrowane w ustawieniach lokalnych tak, jak odczytuje je cDostep.SerwerMySql; włącza tryb MySQL.
    /// </summary>
    internal class fParamertySql : Form
    {
        private Label lblSerwer;
        private Label lblPort;
        private Label lblBaza;
        private Label lblUzytkownik;
        private Label lblHaslo;
        internal ComboBox cbSerwer;
        internal TextBox txtPort;
        internal TextBox txtBaza;
        internal TextBox txtUzytkownik;
        internal TextBox txtHaslo;
        internal Button btZapisz;
        internal Button btAnuluj;

        public fParamertySql()
        {
            this.InitializeComponent();
        }

        private void fParamertySql_Load(object sender, EventArgs e)
        {
            // A missing, empty or undecryptable setting shows as an empty field; the port falls
            // back to 3306 when it was never saved.
            this.cbSerwer.Text = Odczytaj("Server", Resources.server_aes);
            this.txtBaza.Text = Odczytaj("dbName", Resources.name_aes);
            this.txtUzytkownik.Text = Odczytaj("User", Resources.user_aes);
            this.txtHaslo.Text = Odczytaj("Pass", Resources.pass_aes);
            object port;
            this.txtPort.Text = mDanePodstawowe.oSettings.Items.TryGetValue("Port", out port) ? Convert.ToString(port) : "3306";
        }

        /// <summary>Odszyfrowana wartość ustawienia, "" gdy jej nie ma.</summary>
        private static string Odczytaj(string nazwa, string klucz)
        {
            object wartosc;
            try
            {
                // Any exception from the lookup or the decryption is swallowed, so a value written
                // under another key reads as "" instead of stopping the form.
                if (mDanePodstawowe.oSettings.Items.TryGetValue(nazwa, out wartosc) && Convert.ToString(wartosc) != "")
                {
                    return Crypto.DecryptStringAES(Convert.ToString(wartosc), klucz);
                }
            }
            catch
            {
            }
            return "";
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Server, database and user must be non-blank after trimming; the password may be
            // empty and is saved untrimmed.
            if (this.cbSerwer.Text.Trim() == "" || this.txtBaza.Text.Trim() == "" || this.txtUzytkownik.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj serwer, nazwę bazy danych i użytkownika.");
                return;
            }
            int port;
            // The port must parse as an int, e.g. "3306" passes and "33o6" stops the save before
            // anything is written.
            if (!int.TryParse(this.txtPort.Text.Trim(), out port))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj poprawny numer portu.");
                return;
            }
            mDanePodstawowe.oSettings.Items["Server"] = Crypto.EncryptStringAES(this.cbSerwer.Text.Trim(), Resources.server_aes);
            mDanePodstawowe.oSettings.Items["Port"] = port.ToString();
            mDanePodstawowe.oSettings.Items["dbName"] = Crypto.EncryptStringAES(this.txtBaza.Text.Trim(), Resources.name_aes);
            mDanePodstawowe.oSettings.Items["User"] = Crypto.EncryptStringAES(this.txtUzytkownik.Text.Trim(), Resources.user_aes);
            mDanePodstawowe.oSettings.Items["Pass"] = Crypto.EncryptStringAES(this.txtHaslo.Text, Resources.pass_aes);
            // Setting MySql to 1 and then calling SaveWriter persists all fields together; as the
            // message says, the new connection needs a restart.
            mDanePodstawowe.oSettings.Items["MySql"] = 1;
            mDanePodstawowe.oSettings.SaveWriter();
            cFunkcje.OknoWiadomosciInformacyjne("Parametry połączenia zostały zapisane.\nUruchom program ponownie, aby połączyć się z bazą danych.");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblSerwer = new Label();
            this.lblPort = new Label();
            this.lblBaza = new Label();
            this.lblUzytkownik = new Label();
            this.lblHaslo = new Label();
            this.cbSerwer = new ComboBox();
            this.txtPort = new TextBox();
            this.txtBaza = new TextBox();
            this.txtUzytkownik = new TextBox();
            this.txtHaslo = new TextBox();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            // 
            // etykiety
            // 
            this.lblSerwer.Location = new System.Drawing.Point(12, 15);
            this.lblSerwer.Size = new System.Drawing.Size(110, 20);
            this.lblSerwer.Text = "Serwer:";
            this.lblPort.Location = new System.Drawing.Point(12, 45);
            this.lblPort.Size = new System.Drawing.Size(110, 20);
            this.lblPort.Text = "Port:";
            this.lblBaza.Location = new System.Drawing.Point(12, 75);
            this.lblBaza.Size = new System.Drawing.Size(110, 20);
            this.lblBaza.Text = "Nazwa bazy:";
            this.lblUzytkownik.Location = new System.Drawing.Point(12, 105);
            this.lblUzytkownik.Size = new System.Drawing.Size(110, 20);
            this.lblUzytkownik.Text = "Użytkownik:";
            this.lblHaslo.Location = new System.Drawing.Point(12, 135);
            this.lblHaslo.Size = new System.Drawing.Size(110, 20);
            this.lblHaslo.Text = "Hasło:";
            // 
            // cbSerwer: serwer z listy albo własna nazwa lub adres
            // 
            this.cbSerwer.DropDownStyle = ComboBoxStyle.DropDown;
            this.cbSerwer.Items.AddRange(new object[] { "Mój komputer", "Serwer A", "Serwer B" });
            this.cbSerwer.Location = new System.Drawing.Point(128, 12);
            this.cbSerwer.Name = "cbSerwer";
            this.cbSerwer.Size = new System.Drawing.Size(220, 21);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(128, 42);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 20);
            // 
            // txtBaza
            // 
            this.txtBaza.Location = new System.Drawing.Point(128, 72);
            this.txtBaza.Name = "txtBaza";
            this.txtBaza.Size = new System.Drawing.Size(220, 20);
            // 
            // txtUzytkownik
            // 
            this.txtUzytkownik.Location = new System.Drawing.Point(128, 102);
            this.txtUzytkownik.Name = "txtUzytkownik";
            this.txtUzytkownik.Size = new System.Drawing.Size(220, 20);
            // 
            // txtHaslo
            // 
            this.txtHaslo.Location = new System.Drawing.Point(128, 132);
            this.txtHaslo.Name = "txtHaslo";
            this.txtHaslo.PasswordChar = '*';
            this.txtHaslo.Size = new System.Drawing.Size(220, 20);
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(172, 168);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(85, 28);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(263, 168);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(85, 28);
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // fParamertySql
            // 
            this.AcceptButton = this.btZapisz;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(360, 208);
            this.Controls.AddRange(new Control[] { this.lblSerwer, this.lblPort, this.lblBaza, this.lblUzytkownik, this.lblHaslo, this.cbSerwer, this.txtPort, this.txtBaza, this.txtUzytkownik, this.txtHaslo, this.btZapisz, this.btAnuluj });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fParamertySql";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Praca w Chmurze - parametry bazy MySQL";
            this.Load += new EventHandler(this.fParamertySql_Load);
            this.ResumeLayout(false);
        }
    }
}
