/*
 * Splash form that shows the program name from mDanePodstawowe and the application's product
 * version above a fixed starting message, centred, borderless and kept out of the taskbar.
 */
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Okno powitalne, widoczne od startu programu do końca ładowania okna głównego.
    /// </summary>
    internal partial class fFlash : Form
    {
        private Label lblNazwa;
        private Label lblWersja;
        private Label lblUruchamianie;

        public fFlash()
        {
            InitializeComponent();
            lblNazwa.Text = mDanePodstawowe.NazwaProgramu;
            lblWersja.Text = "wersja " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.lblNazwa = new System.Windows.Forms.Label();
            this.lblWersja = new System.Windows.Forms.Label();
            this.lblUruchamianie = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNazwa
            // 
            this.lblNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.lblNazwa.Location = new System.Drawing.Point(12, 40);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(376, 45);
            this.lblNazwa.TabIndex = 0;
            this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWersja
            // 
            this.lblWersja.Location = new System.Drawing.Point(12, 90);
            this.lblWersja.Name = "lblWersja";
            this.lblWersja.Size = new System.Drawing.Size(376, 20);
            this.lblWersja.TabIndex = 1;
            this.lblWersja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUruchamianie
            // 
            this.lblUruchamianie.Location = new System.Drawing.Point(12, 150);
            this.lblUruchamianie.Name = "lblUruchamianie";
            this.lblUruchamianie.Size = new System.Drawing.Size(376, 20);
            this.lblUruchamianie.TabIndex = 2;
            this.lblUruchamianie.Text = "Trwa uruchamianie programu...";
            this.lblUruchamianie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fFlash
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.lblUruchamianie);
            this.Controls.Add(this.lblWersja);
            this.Controls.Add(this.lblNazwa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fFlash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZaldeVel";
            this.ResumeLayout(false);
        }
    }
}
