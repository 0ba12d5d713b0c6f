/*
 * Shows a goods list for linking an item from a KSeF document to a goods record, with the item's
 * details above the grid. The caller fills the internal fields before the form loads. The Load
 * handler moves the grid and search controls 60 px down, writes the item details into two labels
 * and puts the index or the name into the search box. Shown then runs the search. The Add button
 * opens a goods editor prefilled from the same fields, then either returns the new ID or reloads
 * the grid and selects the new row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Lista towarów wykorzystywana przy zestawie KSeF
    /// </summary>
    internal class fListaTowarowKSeF : global::ZaldeVel.Towary.fListaTowarow
    {
        /// <summary>
        /// When nazwa stays null, the Load handler fills no labels and leaves the search text as it
        /// is.
        /// </summary>
        internal string nazwa = null;
        internal string index = null;

        #region deklaracja pol

        private Label lblTowar;
        /// <summary>
        /// A price of zero leaves its line out of the second label.
        /// </summary>
        internal decimal cenaNetto = 0;
        internal decimal cenaBrutto = 0;
        private Label lblTowar2;
        internal string waluta = null;
        internal decimal kursWaluty = 0m;
        internal string ean = null;
        internal string vat = null;
        internal string pkwiu = null;
        internal string jm = null;
        internal string gtu = null;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Point is a struct, so its copy is changed and assigned back; changing pole.Location.Y
        /// directly would not move the control. The dynamic parameter accepts any control that has
        /// a Location.
        /// </summary>
        private void PrzesunieciePola(dynamic pole)
        {
            Point pCurrent = default(Point);

            // przesunac w dol
            pCurrent = pole.Location;
            pCurrent.Y += 60;
            pole.Location = pCurrent;
        }

        #endregion deklaracja pol

        public fListaTowarowKSeF() : base()
        {
            InitializeComponent();

            // The first label sits at (5,5) in the lower splitter panel, above the controls that
            // the Load handler moves down.
            lblTowar = new Label();
            lblTowar.AutoSize = true;
            lblTowar.Location = new Point(5, 5);
            lblTowar.Name = "lblFirma";
            lblTowar.Size = new Size(260, 48);
            lblTowar.TabIndex = 0;
            lblTowar.Text = "";
            spliter.Panel2.Controls.Add(lblTowar);

            lblTowar2 = new Label();
            lblTowar2.AutoSize = true;
            // X = 5 + 260 + 5 = 270, so the second column starts just right of the first label's
            // 260 px width.
            lblTowar2.Location = new Point(lblTowar.Location.X + 260 + 5, lblTowar.Location.Y);
            lblTowar2.Name = "lblKontakt";
            lblTowar2.Size = new Size(260, 48);
            lblTowar2.TabIndex = 0;
            lblTowar2.Text = "";
            spliter.Panel2.Controls.Add(lblTowar2);

            // Searching on Shown rather than in Load uses the search text that Load has already
            // set.
            this.Shown += new System.EventHandler(this.fListGoodsKSeF_Shown);
        }

        private void fListGoodsKSeF_Shown(object sender, EventArgs e)
        {
            this.Szukaj();
        }

        /// <summary>
        /// Replaces the base Add behaviour with creation prefilled from the document item.
        /// </summary>
        protected override void btDodaj_Click(object sender, EventArgs e)
        {
            DodajNaPodstawie();
        }

        private void fListGoodsKSeF_Load(object sender, EventArgs e)
        {
            PrzesunieciePola(Grid);
            PrzesunieciePola(lblSzukaj);
            PrzesunieciePola(txtSzukaj);
            PrzesunieciePola(cbZero);
            PrzesunieciePola(cbKosztowe);
            PrzesunieciePola(btReload);

            if (nazwa != null)
            {
                try
                {
                    // A non-empty index takes priority: index "A12" searches "A12", while an empty
                    // or null index searches the name.
                    txtSzukaj.Text = string.IsNullOrEmpty(index) ? nazwa : index;
                    lblTowar.Text = nazwa;
                    lblTowar.Text += Environment.NewLine;
                    if (!string.IsNullOrEmpty(index))
                    {
                        lblTowar.Text += $"Index: {index}";
                        lblTowar.Text += Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(this.ean))
                    {
                        lblTowar.Text += $"EAN: {this.ean}";
                        lblTowar.Text += Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(this.pkwiu))
                    {
                        lblTowar.Text += $"PKWIU: {this.pkwiu}";
                        lblTowar.Text += Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(this.jm))
                    {
                        lblTowar.Text += $"Jm.: {this.jm}";
                        lblTowar.Text += Environment.NewLine;
                    }

                    if (cenaNetto != 0)
                    {
                        lblTowar2.Text += $"Cena netto: {cenaNetto.ToString()}";
                        lblTowar2.Text += Environment.NewLine;
                    }

                    if (cenaBrutto != 0)
                    {
                        lblTowar2.Text += $"Cena brutto: {cenaBrutto.ToString()}";
                        lblTowar2.Text += Environment.NewLine;
                    }

                    // This line is added even when vat is null, giving "stawka VAT: " with no
                    // value.
                    lblTowar2.Text += $"stawka VAT: {vat}";
                    lblTowar2.Text += Environment.NewLine;

                    // Currency and rate appear only for a non-empty currency other than "PLN", so
                    // kursWaluty is not shown for PLN items.
                    if (!string.IsNullOrEmpty(this.waluta) && this.waluta!="PLN")
                    {
                        lblTowar2.Text += $"Waluta: {waluta}";
                        lblTowar2.Text += Environment.NewLine;
                        lblTowar2.Text += $"Kurs: {kursWaluty.ToString()}";
                        lblTowar2.Text += Environment.NewLine;
                    }
                }
                catch { }

            }
        }

        /// <summary>
        /// Opens the goods editor modally with the document values. In picker mode (btUzyj visible)
        /// a saved record with a positive ID is returned through mId_ and the form closes.
        /// </summary>
        protected void DodajNaPodstawie()
        {
            mTowar = new fTowar();
            mTowar.DodajNaPodstawie(this.nazwa, this.index, cenaNetto, cenaBrutto, pkwiu, ean, jm, vat, kursWaluty, gtu);

            mTowar.ShowDialog(this);
            if (mTowar.Zapisane)
            {
                if (mTowar.ID > 0 && btUzyj.Visible)
                {
                    mId_ = mTowar.ID;
                    Close();
                }
                else
                {
                    // Otherwise the list is reloaded so the new record is present before its row
                    // is searched by colId.
                    NoweDane();
                    mId_ = mTowar.ID;
                    if (mId_ > 0)
                    {
                        int licznik = Grid.RowCount;
                        for (int i = 0; i < licznik; i++)
                        {
                            if (System.Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == mId_)
                            {
                                // Clears the default selection on row 0 before selecting and
                                // scrolling to the matching row.
                                Grid.Rows[0].Selected = false;
                                Grid.Rows[i].Selected = true;
                                Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                                Grid.FirstDisplayedScrollingRowIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets tooltips and the title and hooks the Load handler. It runs before the constructor
        /// adds the labels, and Load fires later, when the form is shown.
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
            // ToolTip1
            // 
            this.ToolTip1.SetToolTip(this.btDodaj, "Dodaj nowy towar");
            this.ToolTip1.SetToolTip(this.btEdycja, "Edytuj towar");
            this.ToolTip1.SetToolTip(this.btUsun, "Usuń wybrany towar");
            // 
            // fListGoodsKSeF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(864, 461);
            this.Name = "fListGoodsKSeF";
            this.Text = "Lista towarów - powiąż z dokumentem KSeF";
            this.Controls.SetChildIndex(this.spliter, 0);
            this.spliter.Panel1.ResumeLayout(false);
            this.spliter.Panel2.ResumeLayout(false);
            this.spliter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliter)).EndInit();
            this.spliter.ResumeLayout(false);
            this.panelPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
            this.Load += fListGoodsKSeF_Load;

        }
        #endregion
    }
}
