using System;
using System.Windows.Forms;

namespace ZaldeVel.Oprogramie
{
    /// <summary>
    /// Dezaktywacja licencji na tym komputerze: usuwa zapisaną licencję z konfiguracji firmy (jak
    /// cDostep.UsunDostep) i wyłącza ją w bieżącej sesji, tak że klucz można aktywować gdzie indziej.
    /// </summary>
    internal partial class fDeActivation : Form
    {
        private Label lblLicencja;
        private Button btDezaktywuj;
        private Button btAnuluj;

        public fDeActivation()
        {
            InitializeComponent();
            lblLicencja.Text = mDanePodstawowe.DaneOLicencjiMc != null
                ? "Licencja dla: " + mDanePodstawowe.LicFirma + "\nKlucz: " + mDanePodstawowe.DaneOLicencjiMc.klucz
                : "Program nie ma aktywnej licencji.";
            // Without a license there is nothing to remove, so the button stays disabled.
            btDezaktywuj.Enabled = mDanePodstawowe.DaneOLicencjiMc != null;
        }

        private void btDezaktywuj_Click(object sender, EventArgs e)
        {
            if (cFunkcje.OknoWiadomosciPytanie("Czy na pewno chcesz dezaktywować licencję na tym komputerze?") != DialogResult.Yes)
            {
                return;
            }

            // Saving an empty config over the company configuration is what removes the stored
            // license for later starts. It is done before the session fields are cleared.
            cFirma firma = new cFirma();
            firma.config = "";
            firma.ZapiszKonfiguracje();

            // Every value the license set is reset here. A flag left out would keep its value in
            // this session until the restart.
            mDanePodstawowe.DaneOLicencjiMc = null;
            mDanePodstawowe.LicFirma = "";
            mDanePodstawowe.licKlucz = "";
            mDanePodstawowe.PRO = 0;
            mDanePodstawowe.PROPLUS = 0;
            mDanePodstawowe.LAN = 0;
            mDanePodstawowe.modulWZ = 0;
            mDanePodstawowe.modulCMR = 0;
            mDanePodstawowe.modulKSeF = 0;
            cFunkcje.OknoWiadomosciInformacyjne("Licencja została dezaktywowana na tym komputerze. Uruchom program ponownie.");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblLicencja = new System.Windows.Forms.Label();
            this.btDezaktywuj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicencja
            // 
            this.lblLicencja.Location = new System.Drawing.Point(12, 12);
            this.lblLicencja.Name = "lblLicencja";
            this.lblLicencja.Size = new System.Drawing.Size(336, 48);
            // 
            // btDezaktywuj
            // 
            this.btDezaktywuj.Location = new System.Drawing.Point(172, 68);
            this.btDezaktywuj.Name = "btDezaktywuj";
            this.btDezaktywuj.Size = new System.Drawing.Size(95, 25);
            this.btDezaktywuj.TabIndex = 0;
            this.btDezaktywuj.Text = "Dezaktywuj";
            this.btDezaktywuj.Click += new System.EventHandler(this.btDezaktywuj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(273, 68);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 1;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fDeActivation
            // 
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(360, 105);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDezaktywuj);
            this.Controls.Add(this.lblLicencja);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fDeActivation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dezaktywacja licencji";
            this.ResumeLayout(false);
        }
    }
}
