/*
 * Shows two radio buttons preset from mDanePodstawowe.Serwer and on OK writes the choice back as 1
 * or 0; any stored value other than 1 preselects Klient.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Zmiana klient/serwer (Access w sieci): Serwer to komputer, na którym leży baza (folder programu),
    /// Klient korzysta z bazy wskazanej na innym komputerze. Wybór trafia do mDanePodstawowe.Serwer
    /// (1 serwer, 0 klient); zapisuje go i wskazuje bazę wywołujący.
    /// </summary>
    internal class fServer : Form
    {
        private Label lblOpis;
        internal RadioButton rbSerwer;
        internal RadioButton rbKlient;
        internal Button btOK;

        public fServer()
        {
            this.InitializeComponent();
            this.rbSerwer.Checked = mDanePodstawowe.Serwer == 1;
            this.rbKlient.Checked = mDanePodstawowe.Serwer != 1;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Only the in-memory value changes here; closing without OK leaves Serwer as it was.
            mDanePodstawowe.Serwer = this.rbSerwer.Checked ? 1 : 0;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblOpis = new Label();
            this.rbSerwer = new RadioButton();
            this.rbKlient = new RadioButton();
            this.btOK = new Button();
            this.SuspendLayout();
            // 
            // lblOpis
            // 
            this.lblOpis.Location = new System.Drawing.Point(12, 12);
            this.lblOpis.Size = new System.Drawing.Size(330, 32);
            this.lblOpis.Text = "Wybierz, czy baza danych znajduje się na tym komputerze (serwer), czy na innym komputerze w sieci (klient).";
            // 
            // rbSerwer
            // 
            this.rbSerwer.Location = new System.Drawing.Point(24, 52);
            this.rbSerwer.Name = "rbSerwer";
            this.rbSerwer.Size = new System.Drawing.Size(300, 22);
            this.rbSerwer.Text = "Serwer - baza danych na tym komputerze";
            // 
            // rbKlient
            // 
            this.rbKlient.Location = new System.Drawing.Point(24, 78);
            this.rbKlient.Name = "rbKlient";
            this.rbKlient.Size = new System.Drawing.Size(300, 22);
            this.rbKlient.Text = "Klient - baza danych na innym komputerze";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(257, 110);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(85, 28);
            this.btOK.Text = "OK";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // fServer
            // 
            this.AcceptButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(354, 150);
            this.Controls.AddRange(new Control[] { this.lblOpis, this.rbSerwer, this.rbKlient, this.btOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fServer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zmiana klient/serwer";
            this.ResumeLayout(false);
        }
    }
}
