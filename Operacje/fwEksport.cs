using System;
using System.IO;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Wspólna część kreatorów eksportu (JPK, EPP, Format 3.0): okres od-do, plik docelowy,
    /// Generuj i Anuluj. Kreator dokłada swoje opcje i pisze plik w Generuj.
    /// </summary>
    public partial class fwEksport : Form
    {
        protected Label lblOd;
        protected Label lblDo;
        protected Label lblPlik;
        protected DateTimePicker dtOd;
        protected DateTimePicker dtDo;
        protected TextBox txtPlik;
        protected Button btPlik;
        protected Button btGeneruj;
        protected Button btAnuluj;

        public fwEksport()
        {
            InitializeComponent();
            // Domyślnie poprzedni miesiąc.
            DateTime miesiac = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            dtOd.Value = miesiac;
            dtDo.Value = miesiac.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Nazwa pliku proponowana w folderze danych programu.
        /// </summary>
        protected virtual string NazwaPliku => "eksport.xml";

        protected virtual string Filtr => "Pliki XML (*.xml)|*.xml";

        /// <summary>
        /// Zapisuje plik; zwraca opis do komunikatu albo null, gdy eksport sam powiadomił.
        /// </summary>
        protected virtual string Generuj(string plik)
        {
            return null;
        }

        private void fwEksport_Load(object sender, EventArgs e)
        {
            if (txtPlik.Text == "")
                txtPlik.Text = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), NazwaPliku);
        }

        private void btPlik_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog { Filter = Filtr, FileName = Path.GetFileName(txtPlik.Text) })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtPlik.Text = dlg.FileName;
            }
        }

        private void btGeneruj_Click(object sender, EventArgs e)
        {
            string plik = txtPlik.Text.Trim();
            if (plik == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wskaż plik, do którego zapisać eksport.");
                return;
            }
            if (dtDo.Visible && dtDo.Value.Date < dtOd.Value.Date)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Data końcowa okresu jest wcześniejsza niż początkowa.");
                return;
            }
            string opis;
            Cursor = Cursors.WaitCursor;
            try
            {
                opis = Generuj(plik);
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku. " + ex.Message);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (opis != null)
                cFunkcje.OknoWiadomosciInformacyjne(opis + " wygenerowany i zapisany w " + plik);
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblOd = new System.Windows.Forms.Label();
            this.lblDo = new System.Windows.Forms.Label();
            this.lblPlik = new System.Windows.Forms.Label();
            this.dtOd = new System.Windows.Forms.DateTimePicker();
            this.dtDo = new System.Windows.Forms.DateTimePicker();
            this.txtPlik = new System.Windows.Forms.TextBox();
            this.btPlik = new System.Windows.Forms.Button();
            this.btGeneruj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOd
            // 
            this.lblOd.Location = new System.Drawing.Point(12, 15);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(90, 18);
            this.lblOd.Text = "Od dnia:";
            // 
            // dtOd
            // 
            this.dtOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOd.Location = new System.Drawing.Point(108, 12);
            this.dtOd.Name = "dtOd";
            this.dtOd.Size = new System.Drawing.Size(110, 20);
            this.dtOd.TabIndex = 0;
            // 
            // lblDo
            // 
            this.lblDo.Location = new System.Drawing.Point(230, 15);
            this.lblDo.Name = "lblDo";
            this.lblDo.Size = new System.Drawing.Size(60, 18);
            this.lblDo.Text = "Do dnia:";
            // 
            // dtDo
            // 
            this.dtDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDo.Location = new System.Drawing.Point(296, 12);
            this.dtDo.Name = "dtDo";
            this.dtDo.Size = new System.Drawing.Size(110, 20);
            this.dtDo.TabIndex = 1;
            // 
            // lblPlik
            // 
            this.lblPlik.Location = new System.Drawing.Point(12, 45);
            this.lblPlik.Name = "lblPlik";
            this.lblPlik.Size = new System.Drawing.Size(90, 18);
            this.lblPlik.Text = "Plik:";
            // 
            // txtPlik
            // 
            this.txtPlik.Location = new System.Drawing.Point(108, 42);
            this.txtPlik.Name = "txtPlik";
            this.txtPlik.Size = new System.Drawing.Size(268, 20);
            this.txtPlik.TabIndex = 2;
            // 
            // btPlik
            // 
            this.btPlik.Location = new System.Drawing.Point(380, 41);
            this.btPlik.Name = "btPlik";
            this.btPlik.Size = new System.Drawing.Size(26, 22);
            this.btPlik.TabIndex = 3;
            this.btPlik.Text = "...";
            this.btPlik.Click += new System.EventHandler(this.btPlik_Click);
            // 
            // btGeneruj
            // 
            this.btGeneruj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btGeneruj.Location = new System.Drawing.Point(250, 170);
            this.btGeneruj.Name = "btGeneruj";
            this.btGeneruj.Size = new System.Drawing.Size(75, 25);
            this.btGeneruj.TabIndex = 20;
            this.btGeneruj.Text = "Generuj";
            this.btGeneruj.Click += new System.EventHandler(this.btGeneruj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btAnuluj.Location = new System.Drawing.Point(331, 170);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 21;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // fwEksport
            // 
            this.AcceptButton = this.btGeneruj;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(418, 207);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtDo);
            this.Controls.Add(this.lblPlik);
            this.Controls.Add(this.txtPlik);
            this.Controls.Add(this.btPlik);
            this.Controls.Add(this.btGeneruj);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.MaximizeBox = false;
            this.Name = "fwEksport";
            this.Load += new System.EventHandler(this.fwEksport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
