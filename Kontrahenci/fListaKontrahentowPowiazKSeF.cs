/*
 * Customer-list form derived from fListKontrahentow for linking the seller (Podmiot1) of a KSeF
 * invoice held in eFaktura to a customer record. The constructor adds two labels to
 * spliter.Panel2. Load moves the grid and search controls down, puts the seller's NIP into the
 * search box and fills the labels with name, NIP, address and contacts. Shown then runs Szukaj, so
 * the list opens already filtered by that NIP. The Add button opens fKontrahent prefilled from the
 * invoice; after a save the form either returns the new ID and closes, or reloads the list and
 * selects the new row.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.eFaktura2;


namespace ZaldeVel.Kontrahenci
{
    class fListaKontrahentowPowiazKSeF : fListKontrahentow
    {
        /// <summary>
        /// Must be assigned before the form is shown; Load tolerates null, but DodajNaPodstawie
        /// dereferences it without a check.
        /// </summary>
        internal ZaldeVel.eFaktura2.Faktura eFaktura;
        private Label lblFirma;
        private Label lblKontakt;
        private IContainer components;

        public fListaKontrahentowPowiazKSeF()
        {
            InitializeComponent();
            // AutoSize is true, so the label grows to fit its text and the given Size is
            // overridden.
            lblFirma = new Label { AutoSize = true, Location = new Point(5, 5), Name = "lblFirma", Size = new Size(260, 48), TabIndex = 0, Text = "" };
            spliter.Panel2.Controls.Add(lblFirma);


            // Placed to the right of lblFirma at X = 5 + 260 + 5 = 270, on the same row.
            lblKontakt = new Label { AutoSize = true, Location = new Point(lblFirma.Location.X + 260 + 5, lblFirma.Location.Y), Name = "lblKontakt", Size = new Size(260, 48), TabIndex = 0, Text = "" };
            spliter.Panel2.Controls.Add(lblKontakt);

            // Shown fires after Load, so Szukaj runs with the NIP that Load has already written
            // into txtSzukaj.
            Shown += new EventHandler(fListaKontrahentowPowiazKSeF_Shown);
        }

        private void fListaKontrahentowPowiazKSeF_Load(object sender, EventArgs e)
        {
            // Each control is shifted down by the same scaled offset, which keeps their relative
            // layout intact.
            PrzesunieciePola(Grid);
            PrzesunieciePola(lblSzukaj);
            PrzesunieciePola(txtSzukaj);
            PrzesunieciePola(cbTypKlienta);
            PrzesunieciePola(btReload);


            if (eFaktura!=null)
            {
                try
                {
                    // A null anywhere in this chain throws, and the empty catch below leaves the
                    // labels partly filled without any message.
                    txtSzukaj.Text = eFaktura.Podmiot1.DaneIdentyfikacyjne.NIP;
                    lblFirma.Text = eFaktura.Podmiot1.DaneIdentyfikacyjne.Nazwa;
                    lblFirma.Text += Environment.NewLine;
                    // The prefix is prepended directly to the number, e.g. "DE" and "123" give
                    // "NIP: DE123".
                    lblFirma.Text += "NIP: " + (!string.IsNullOrEmpty(eFaktura.Podmiot1.PrefiksPodatnika) ? eFaktura.Podmiot1.PrefiksPodatnika : "") + eFaktura.Podmiot1.DaneIdentyfikacyjne.NIP;
                    lblFirma.Text += Environment.NewLine;
                    lblFirma.Text += eFaktura.Podmiot1.Adres.AdresL1;
                    if (!string.IsNullOrEmpty(eFaktura.Podmiot1.Adres.AdresL2))
                    {
                        lblFirma.Text += Environment.NewLine;
                        lblFirma.Text += eFaktura.Podmiot1.Adres.AdresL2;
                    }
                    // The country code is added only for non-"PL" values; a null KodKraju also
                    // differs from "PL" and adds an empty line.
                    if (eFaktura.Podmiot1.Adres.KodKraju != "PL")
                    {
                        lblFirma.Text += Environment.NewLine;
                        lblFirma.Text += eFaktura.Podmiot1.Adres.KodKraju;
                    }

                    lblKontakt.Text = "";
                    foreach(var k in eFaktura.Podmiot1.DaneKontaktowe)
                    {
                        if (!string.IsNullOrEmpty(k.Telefon))
                        {
                            lblKontakt.Text += "Tel: " + k.Telefon + Environment.NewLine;
                        }
                        if (!string.IsNullOrEmpty(k.Email))
                        {
                            lblKontakt.Text += "Email: " + k.Email + Environment.NewLine;
                        }
                    }
                }
                catch { }
            }


        }

        /// <summary>
        /// Takes a dynamic argument so any control exposing Location can be passed; the members are
        /// bound at run time. With scale 1.5 Y grows by (int)(90.0) = 90, and at scale 1 both
        /// branches add 60.
        /// </summary>
        private void PrzesunieciePola(dynamic pole)
        {
            Point lokacja = pole.Location;
            var skala = mDanePodstawowe.CalculateScaleFactor(this);
            if (skala!=1)
            {
                lokacja.Y += (int)(60* skala);
            }
            else
            {
                lokacja.Y += 60;
            }
            pole.Location = lokacja;
        }

        private void fListaKontrahentowPowiazKSeF_Shown(object sender, EventArgs e)
        {
            Szukaj();
        }

        protected override void btDodaj_Click(object sender, EventArgs e)
        {
            DodajNaPodstawie();
        }
        /// <summary>
        /// Gathers the seller's data from eFaktura, hands it to a new fKontrahent through its own
        /// DodajNaPodstawie, and opens that window modally.
        /// </summary>
        protected void DodajNaPodstawie()
        {
            mKontrahent = new fKontrahent();

            var nazwa = eFaktura.Podmiot1.DaneIdentyfikacyjne.Nazwa;
            string prefix = eFaktura.Podmiot1.PrefiksPodatnika;
            var nip = eFaktura.Podmiot1.DaneIdentyfikacyjne.NIP;

            var adres1 = eFaktura.Podmiot1.Adres.AdresL1;
            var adres2 = string.IsNullOrEmpty(eFaktura.Podmiot1.Adres.AdresL2) ? "" : eFaktura.Podmiot1.Adres.AdresL2;
            var kraj = eFaktura.Podmiot1.Adres.KodKraju;

            var tel = "";
            var email = "";
            // Multiple contacts are joined with "; ", so phones "111" and "222" give "111; 222",
            // and empty entries are skipped.
            foreach (var k in eFaktura.Podmiot1.DaneKontaktowe)
            {
                if (!string.IsNullOrEmpty(k.Telefon))
                {
                    tel += (tel != "" ? "; " : "") + k.Telefon;
                }
                if (!string.IsNullOrEmpty(k.Email))
                {
                    email += (email != "" ? "; " : "") + k.Email;
                }
            }

            mKontrahent.DodajNaPodstawie(nazwa, prefix, nip, adres1, adres2, kraj, tel, email);


            mKontrahent.ShowDialog(this);
            if (mKontrahent.Zapisane)
            {
                // When the list was opened for picking (btUzyj visible), the saved ID becomes the
                // result and the form closes straight away.
                if (mKontrahent.ID > 0 && btUzyj.Visible)
                {
                    mId_ = mKontrahent.ID;

                    this.Close();
                    return;
                }

                mId_ = mKontrahent.ID;
                // After NoweDane the rows are scanned for the one whose colId equals the saved ID;
                // nothing is selected if no row matches.
                NoweDane();
                if (mId_ > 0)
                {
                    int wierszy = Grid.RowCount;
                    for (int i = 0; i < wierszy; i++)
                    {
                        if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == mId_)
                        {
                            // Row 0 is cleared first so that only the new row stays selected.
                            Grid.Rows[0].Selected = false;
                            Grid.Rows[i].Selected = true;
                            Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                            try
                            {
                                // Scrolling is wrapped in a try because setting
                                // FirstDisplayedScrollingRowIndex can throw, and the selection
                                // made above is kept either way.
                                Grid.FirstDisplayedScrollingRowIndex = i;
                            }
                            catch { }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).BeginInit();
            this.spliter.Panel1.SuspendLayout();
            this.spliter.Panel2.SuspendLayout();
            this.spliter.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.Location = new System.Drawing.Point(8, 50);
            // 
            // fListaKontrahentowPowiazKSeF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(734, 494);
            this.Name = "fListaKontrahentowPowiazKSeF";
            this.Text = "Lista kontrahentów - powiąż z dokumentem KSeF";
            this.Load += new System.EventHandler(this.fListaKontrahentowPowiazKSeF_Load);
            this.Controls.SetChildIndex(this.spliter, 0);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
