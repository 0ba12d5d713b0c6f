/*
 * Asks for a licence key and sends it, trimmed and upper-cased, to one of two readApiTask licence
 * calls. An empty result string means success, and any other text is shown as the reason for
 * failure. On success the dialog closes with DialogResult.OK; cancelling closes without setting
 * it.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Oprogramie
{
    /// <summary>
    /// Aktywacja programu kluczem licencyjnym: klucz sprawdza serwer licencji (readApiTask); po
    /// potwierdzeniu licencja jest zapisana w konfiguracji firmy i działa po ponownym uruchomieniu.
    /// </summary>
    internal partial class fWlacz : Form
    {
        private Label lblKlucz;
        private TextBox txtKlucz;
        private Button btAktywuj;
        private Button btAnuluj;

        public fWlacz()
        {
            InitializeComponent();
        }

        private void btAktywuj_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, so no request is sent.
            if (txtKlucz.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wpisz klucz licencyjny.");
                txtKlucz.Focus();
                return;
            }

            readApiTask apiTask = new readApiTask();
            apiTask.klucz = txtKlucz.Text.Trim().ToUpper();
            Cursor = Cursors.WaitCursor;
            // When mDanePodstawowe.MF equals 2 the first call is used, and any other value uses
            // the second; the call blocks the UI thread, hence the wait cursor around it.
            string wynik = mDanePodstawowe.MF == 2 ? apiTask.GetLicencjaFakturyPro() : apiTask.GetLicencjaZaldeVel();
            Cursor = Cursors.Default;
            if (wynik != "")
            {
                cFunkcje.OknoWiadomosciBlad("Nie udało się aktywować programu.\n" + wynik);
                return;
            }

            cFunkcje.OknoWiadomosciInformacyjne("Program został aktywowany. Uruchom program ponownie, aby włączyć licencję.");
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
            this.btAktywuj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKlucz
            // 
            this.lblKlucz.Location = new System.Drawing.Point(12, 12);
            this.lblKlucz.Name = "lblKlucz";
            this.lblKlucz.Size = new System.Drawing.Size(336, 20);
            this.lblKlucz.Text = "Klucz licencyjny";
            // 
            // txtKlucz
            // 
            this.txtKlucz.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKlucz.Location = new System.Drawing.Point(12, 35);
            this.txtKlucz.Name = "txtKlucz";
            this.txtKlucz.Size = new System.Drawing.Size(336, 20);
            this.txtKlucz.TabIndex = 0;
            // 
            // btAktywuj
            // 
            this.btAktywuj.Location = new System.Drawing.Point(192, 68);
            this.btAktywuj.Name = "btAktywuj";
            this.btAktywuj.Size = new System.Drawing.Size(75, 25);
            this.btAktywuj.TabIndex = 1;
            this.btAktywuj.Text = "Aktywuj";
            this.btAktywuj.Click += new System.EventHandler(this.btAktywuj_Click);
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
            // fWlacz
            // 
            this.AcceptButton = this.btAktywuj;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(360, 105);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btAktywuj);
            this.Controls.Add(this.txtKlucz);
            this.Controls.Add(this.lblKlucz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fWlacz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktywacja programu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
