using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Operacje;

namespace ZaldeVel.Oprogramie
{
    /// <summary>
    /// Co nowego: opis zmian najnowszej wersji z serwera aktualizacji.
    /// </summary>
    internal partial class fNews : Form
    {
        private Label lblWersja;
        private TextBox txtOpis;

        public fNews()
        {
            InitializeComponent();
        }

        private async void fNews_Load(object sender, EventArgs e)
        {
            lblWersja.Text = "Pobieranie informacji o nowościach...";
            Wersja wersja;
            using (fAktualizacja aktualizacja = new fAktualizacja())
            {
                // The download runs off the UI thread so the window stays responsive. A null
                // result is treated as a failed download.
                wersja = await Task.Run(() => aktualizacja.OdczytajWersjeZWWW(mDanePodstawowe.SprawdzanieNoweWersji));
            }
            // The window may be closed while the download runs. Touching its controls after
            // disposal would throw.
            if (IsDisposed)
            {
                return;
            }
            if (wersja == null)
            {
                lblWersja.Text = "Nie udało się pobrać informacji o nowościach.";
                return;
            }
            lblWersja.Text = "Nowości w wersji " + wersja.wersja + " (zainstalowana: " + Application.ProductVersion + ")";
            txtOpis.Text = wersja.opis;
        }

        private void InitializeComponent()
        {
            this.lblWersja = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblWersja
            // 
            this.lblWersja.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWersja.Name = "lblWersja";
            this.lblWersja.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
            this.lblWersja.Size = new System.Drawing.Size(500, 28);
            // 
            // txtOpis
            // 
            this.txtOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ReadOnly = true;
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOpis.TabIndex = 0;
            // 
            // fNews
            // 
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblWersja);
            this.Name = "fNews";
            this.Text = "Co nowego";
            this.Load += new System.EventHandler(this.fNews_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
