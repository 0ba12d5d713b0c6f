/*
 * Shows the installed version, then fetches the newest version and its change notes as JSON on a
 * worker thread when the form loads. The download button is enabled only when the fetched version
 * parses and is greater than Application.ProductVersion. That button opens the folder part of the
 * same version-file address.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Aktualizacja programu: porównuje zainstalowaną wersję z najnowszą, którą podaje serwer
    /// aktualizacji (plik wersji pod mDanePodstawowe.SprawdzanieNoweWersji), pokazuje opis zmian
    /// i otwiera stronę pobierania, gdy jest nowsza wersja.
    /// </summary>
    internal partial class fAktualizacja : Form
    {
        private Label lblZainstalowana;
        private Label lblDostepna;
        private TextBox txtOpis;
        private Button btPobierz;
        private Button btZamknij;

        public fAktualizacja()
        {
            InitializeComponent();
            lblZainstalowana.Text = "Zainstalowana wersja: " + Application.ProductVersion;
        }

        /// <summary>
        /// Najnowsza wersja z pliku wersji (JSON: wersja, opis) pod podanym adresem; null, gdy nie
        /// udało się jej odczytać.
        /// </summary>
        internal Wersja OdczytajWersjeZWWW(string adres)
        {
            // Any failure ends as null, whether it comes from the network, the 10 s timeout or
            // unreadable JSON, and the Load handler reports null as a failed check. The method
            // runs off the UI thread and touches no controls.
            try
            {
                // The |= adds TLS 1.2 to the allowed protocols for the whole process without
                // dropping the protocols already set.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                HttpWebRequest zapytanie = (HttpWebRequest)WebRequest.Create(mDanePodstawowe.AdresUslugi(adres));
                zapytanie.Timeout = 10000;
                using (WebResponse odpowiedz = zapytanie.GetResponse())
                {
                    return new DataContractJsonSerializer(typeof(Wersja)).ReadObject(odpowiedz.GetResponseStream()) as Wersja;
                }
            }
            catch
            {
                return null;
            }
        }

        private async void fAktualizacja_Load(object sender, EventArgs e)
        {
            lblDostepna.Text = "Sprawdzanie dostępnej wersji...";
            Wersja wersja = await Task.Run(() => OdczytajWersjeZWWW(mDanePodstawowe.SprawdzanieNoweWersji));
            // The user may close the form while the download is awaited. Its controls are then
            // disposed and must not be set.
            if (IsDisposed)
            {
                return;
            }
            if (wersja == null || string.IsNullOrEmpty(wersja.wersja))
            {
                lblDostepna.Text = "Nie udało się sprawdzić dostępnej wersji programu.";
                return;
            }

            txtOpis.Text = wersja.opis;
            Version dostepna;
            // Version compares part by part as numbers, so 1.2.10 is greater than 1.2.9. A fetched
            // version that does not parse shows the up-to-date message.
            if (Version.TryParse(wersja.wersja, out dostepna) && dostepna > new Version(Application.ProductVersion))
            {
                lblDostepna.Text = "Dostępna jest nowa wersja " + wersja.wersja + ".";
                btPobierz.Enabled = true;
            }
            else
            {
                lblDostepna.Text = "Masz najnowszą wersję programu (" + wersja.wersja + ").";
            }
        }

        private void btPobierz_Click(object sender, EventArgs e)
        {
            string adres = mDanePodstawowe.SprawdzanieNoweWersji;
            try
            {
                // Cuts the address after its last slash, so a/b/version.json opens a/b/.
                Process.Start(adres.Substring(0, adres.LastIndexOf('/') + 1));
            }
            catch
            {
                cFunkcje.OknoWiadomosciBlad("Nie można otworzyć strony pobierania: " + adres.Substring(0, adres.LastIndexOf('/') + 1));
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblZainstalowana = new System.Windows.Forms.Label();
            this.lblDostepna = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.btPobierz = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblZainstalowana
            // 
            this.lblZainstalowana.Location = new System.Drawing.Point(12, 12);
            this.lblZainstalowana.Name = "lblZainstalowana";
            this.lblZainstalowana.Size = new System.Drawing.Size(420, 20);
            // 
            // lblDostepna
            // 
            this.lblDostepna.Location = new System.Drawing.Point(12, 36);
            this.lblDostepna.Name = "lblDostepna";
            this.lblDostepna.Size = new System.Drawing.Size(420, 20);
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(12, 62);
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ReadOnly = true;
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOpis.Size = new System.Drawing.Size(420, 200);
            this.txtOpis.TabIndex = 2;
            // 
            // btPobierz
            // 
            this.btPobierz.Enabled = false;
            this.btPobierz.Location = new System.Drawing.Point(276, 272);
            this.btPobierz.Name = "btPobierz";
            this.btPobierz.Size = new System.Drawing.Size(75, 25);
            this.btPobierz.TabIndex = 0;
            this.btPobierz.Text = "Pobierz";
            this.btPobierz.Click += new System.EventHandler(this.btPobierz_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(357, 272);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 25);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // fAktualizacja
            // 
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(444, 309);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPobierz);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblDostepna);
            this.Controls.Add(this.lblZainstalowana);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAktualizacja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktualizacja programu";
            this.Load += new System.EventHandler(this.fAktualizacja_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
