using System;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Oprogramie
{
    /// <summary>
    /// Dodanie modułu (WZ, CMR, KSeF) kluczem modułu do programu z licencją: serwer licencji
    /// (readApiTask) sprawdza klucz licencji z kluczami modułów; po potwierdzeniu licencja z modułem
    /// jest zapisana w konfiguracji firmy i działa po ponownym uruchomieniu.
    /// </summary>
    internal partial class fDodajModul : Form
    {
        private Label lblKlucz;
        private TextBox txtKlucz;
        private Button btDodaj;
        private Button btAnuluj;

        public fDodajModul()
        {
            InitializeComponent();
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            if (txtKlucz.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wpisz klucz modułu.");
                txtKlucz.Focus();
                return;
            }

            // Module keys are checked together with the license key, so without a license key
            // there is nothing to send.
            if (mDanePodstawowe.DaneOLicencjiMc == null || string.IsNullOrEmpty(mDanePodstawowe.DaneOLicencjiMc.klucz))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Moduły można dodać tylko do programu z licencją.");
                return;
            }

            string klucz = txtKlucz.Text.Trim().ToUpper();
            string moduly = mDanePodstawowe.DaneOLicencjiMc.klucze_moduly ?? "";
            readApiTask apiTask = new readApiTask();
            apiTask.klucz = mDanePodstawowe.DaneOLicencjiMc.klucz;
            // The new key is joined to the existing module keys with ';'. For example, "AAA" plus
            // "BBB" gives "AAA;BBB", and an empty list gives just "BBB". If the list already
            // contains the key text, it is sent unchanged.
            apiTask.klucze_moduly = moduly.Contains(klucz) ? moduly : moduly + (moduly.Trim() != "" ? ";" : "") + klucz;
            // The check runs synchronously on the UI thread, so the wait cursor is the only sign
            // of progress.
            Cursor = Cursors.WaitCursor;
            string wynik = mDanePodstawowe.MF == 2 ? apiTask.GetLicencjaFakturyPro() : apiTask.GetLicencjaZaldeVel();
            Cursor = Cursors.Default;
            // An empty result means the server accepted the keys. Any other text is the reason
            // shown to the user.
            if (wynik != "")
            {
                cFunkcje.OknoWiadomosciBlad("Nie udało się dodać modułu.\n" + wynik);
                return;
            }

            cFunkcje.OknoWiadomosciInformacyjne("Moduł został dodany. Uruchom program ponownie, aby go włączyć.");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblKlucz = new System.Windows.Forms.Label();
            this.txtKlucz = new System.Windows.Forms.TextBox();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKlucz
            // 
            this.lblKlucz.Location = new System.Drawing.Point(12, 12);
            this.lblKlucz.Name = "lblKlucz";
            this.lblKlucz.Size = new System.Drawing.Size(336, 20);
            this.lblKlucz.Text = "Klucz modułu";
            // 
            // txtKlucz
            // 
            this.txtKlucz.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKlucz.Location = new System.Drawing.Point(12, 35);
            this.txtKlucz.Name = "txtKlucz";
            this.txtKlucz.Size = new System.Drawing.Size(336, 20);
            this.txtKlucz.TabIndex = 0;
            // 
            // btDodaj
            // 
            this.btDodaj.Location = new System.Drawing.Point(192, 68);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 25);
            this.btDodaj.TabIndex = 1;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(273, 68);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fDodajModul
            // 
            this.AcceptButton = this.btDodaj;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(360, 105);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.txtKlucz);
            this.Controls.Add(this.lblKlucz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fDodajModul";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktywacja modułów";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
