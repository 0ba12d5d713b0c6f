using System;
using System.IO;
using System.Windows.Forms;
using Devart.Data.MySql;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Archiwizacja bazy danych: w MySQL zrzut bazy (SQL) do wybranego pliku .dmp, w Access kopia pliku
    /// .mdb w folderze archiwum. Otwarte przy zamykaniu programu (zamykanieProgramu) archiwizuje od razu
    /// i zamyka się, a program zamyka się dalej.
    /// </summary>
    internal class fArchiwum : Form
    {
        private Label lblOpis;
        private Button btArchiwizuj;
        private Button btZamknij;

        /// <summary>Okno otwarte przy zamykaniu programu: archiwizacja rusza sama, potem okno się zamyka.</summary>
        internal bool zamykanieProgramu;

        public fArchiwum()
        {
            this.InitializeComponent();
        }

        private void fArchiwum_Shown(object sender, EventArgs e)
        {
            if (this.zamykanieProgramu)
            {
                this.btArchiwizuj.PerformClick();
            }
        }

        private void btArchiwizuj_Click(object sender, EventArgs e)
        {
            this.btArchiwizuj.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            if (mDanePodstawowe.MySql == 1)
            {
                mDanePodstawowe.mDB.MysqlBackup();
            }
            else
            {
                // KompaktMDB zamyka bazę, kopiuje plik .mdb do folderu archiwum, kompaktuje go i otwiera ponownie.
                mDanePodstawowe.mDB.KompaktMDB();
                cFunkcje.OknoWiadomosciInformacyjne("Kopia bazy danych została zapisana w folderze:\n" + Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), "archiwum"));
            }
            Cursor.Current = Cursors.Default;
            this.Close();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Zapisuje zrzut bazy MySQL (SQL: struktura i dane wszystkich tabel) do pliku wybranego w oknie
        /// zapisu; pracę wykonuje MySqlBackup (pakiet MySqlBackup.NET). Plik odtwarza bazę, np. w kliencie mysql.
        /// </summary>
        internal static void MysqlBackup(MySqlConnection polaczenie, SaveFileDialog saveFileDialog)
        {
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                using (MySqlConnector.MySqlConnection zrodlo = new MySqlConnector.MySqlConnection(polaczenie.ConnectionString))
                using (MySqlConnector.MySqlCommand polecenie = zrodlo.CreateCommand())
                using (MySqlConnector.MySqlBackup kopia = new MySqlConnector.MySqlBackup(polecenie))
                {
                    zrodlo.Open();
                    kopia.ExportToFile(saveFileDialog.FileName);
                }
                cFunkcje.OknoWiadomosciInformacyjne("Kopia bazy danych została zapisana w pliku:\n" + saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie udało się wykonać kopii bazy danych.\n" + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.lblOpis = new Label();
            this.btArchiwizuj = new Button();
            this.btZamknij = new Button();
            this.SuspendLayout();
            // 
            // lblOpis
            // 
            this.lblOpis.Location = new System.Drawing.Point(12, 12);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(360, 48);
            this.lblOpis.Text = "Archiwizacja zapisuje kopię bazy danych w folderze archiwum programu.";
            // 
            // btArchiwizuj
            // 
            this.btArchiwizuj.Location = new System.Drawing.Point(156, 72);
            this.btArchiwizuj.Name = "btArchiwizuj";
            this.btArchiwizuj.Size = new System.Drawing.Size(120, 28);
            this.btArchiwizuj.Text = "Archiwizuj";
            this.btArchiwizuj.Click += new EventHandler(this.btArchiwizuj_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(282, 72);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(90, 28);
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new EventHandler(this.btZamknij_Click);
            // 
            // fArchiwum
            // 
            this.AcceptButton = this.btArchiwizuj;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(384, 112);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.btArchiwizuj);
            this.Controls.Add(this.btZamknij);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fArchiwum";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Archiwizacja";
            this.Shown += new EventHandler(this.fArchiwum_Shown);
            this.ResumeLayout(false);
        }
    }
}
