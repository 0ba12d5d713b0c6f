/*
 * Dialog shown when the subscription has ended. A label explains this, and two buttons either try
 * to open the shop page and then close the form, or just close it. Esc also closes it, because
 * btZamknij is the CancelButton.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    /// <summary>
    /// Koniec ważności abonamentu (MF 2): informuje, że program przestał być ważny, i pozwala
    /// przedłużyć abonament w sklepie (cKupFPmiesiec).
    /// </summary>
    internal partial class fOknoKoniecWaznosciFP : Form
    {
        private Label lblInfo;
        private Button btPrzedluz;
        private Button btZamknij;

        public fOknoKoniecWaznosciFP()
        {
            InitializeComponent();
        }

        private void btPrzedluz_Click(object sender, EventArgs e)
        {
            try
            {
                new ZaldeVel.Operacje.cKupFPmiesiec().otworzStroneWWWwDomyslnejPrzegladarce();
            }
            catch
            {
                // Any exception while opening the shop shows an error message, and the form still
                // closes on the next line.
                cFunkcje.OknoWiadomosciBlad("Nie można otworzyć strony sklepu.");
            }
            Close();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.btPrzedluz = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(336, 48);
            this.lblInfo.Text = "Ważność programu zakończyła się. Przedłuż abonament, aby dalej wystawiać dokumenty.";
            // 
            // btPrzedluz
            // 
            this.btPrzedluz.Location = new System.Drawing.Point(192, 68);
            this.btPrzedluz.Name = "btPrzedluz";
            this.btPrzedluz.Size = new System.Drawing.Size(75, 25);
            this.btPrzedluz.TabIndex = 0;
            this.btPrzedluz.Text = "Przedłuż";
            this.btPrzedluz.Click += new System.EventHandler(this.btPrzedluz_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(273, 68);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 25);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // fOknoKoniecWaznosciFP
            // 
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(360, 105);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzedluz);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fOknoKoniecWaznosciFP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = mDanePodstawowe.NazwaProgramu;
            this.ResumeLayout(false);
        }
    }
}
