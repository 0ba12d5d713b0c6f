/*
 * Shows a read-only grid of every sale of one product. NoweDane loads the rows from the database,
 * and Szukaj filters them in memory through the table's DefaultView RowFilter. Search text arrives
 * two ways: KeyUp in lbSzukaj copies the box's text, or typing while the grid has focus builds
 * mSzukana in the form's KeyPress handler. The Sz flag decides which path is active. Window
 * placement and column widths are read on opening and written back in FormClosed under keys built
 * from nazwaFormy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using KlasaModeli;
using static KlasaModeli.cPriceProductManager;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Lists every sale of one product (ID given to the constructor), with correction rows netted
    /// out, and filters it by customer, product name, document number or NIP.
    /// </summary>
    internal class fListaTowarowSprzedaz : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the current query result; NoweDane replaces it with a new table each time and
        /// rebinds the grid, and Szukaj filters this instance's DefaultView.
        /// </summary>
        private DataTable ds_dane;
        /// <summary>
        /// Product ID used in the query's dane.idtow condition; it must be set before the first
        /// NoweDane call.
        /// </summary>
        private int m_Id = 0;
        /// <summary>
        /// Key prefix shared by StylTabeli and FormClosed ("LGs_columns") and passed to
        /// ObslugaFormy.
        /// </summary>
        private readonly string nazwaFormy = "LGs";
        /// <summary>
        /// Search text built key by key in the form's KeyPress handler; KeyUp in lbSzukaj
        /// overwrites it with the box's text so both paths start from the same string.
        /// </summary>
        private string mSzukana = "";

        internal System.Windows.Forms.DataGridView Grid;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox lbSzukaj;
        /// <summary>
        /// True while lbSzukaj has focus (set in Enter, cleared in Leave); while it is true the
        /// form's KeyPress search does nothing.
        /// </summary>
        private bool Sz = false;
        private string mSzukana2 = "";

            /// <summary>
            /// Changing the ID takes effect only at the next NoweDane call, because the query reads
            /// it only there.
            /// </summary>
            public int mId_ 
            {   
                get { return m_Id; } 
                set { m_Id = value; }
            }

            /// <summary>
            /// An empty result from CzyJest leaves the designer widths. For example,
            /// "nazwa:180;netto:80" splits into two pairs, and each width is applied to the column
            /// with that name.
            /// </summary>
            private void StylTabeli()
            {
                // Saved column widths are stored per user as "column:width" pairs joined by ';',
                // as written in the FormClosed handler.
                string wynik = mDanePodstawowe.mParametry.CzyJest(
                            nazwaFormy + "_columns",
                            mDanePodstawowe.idUzytkownik
                     );

                if (wynik != "")
                {
                    string[] tablica = wynik.Split(
                                    new char[] { ';' }
                                );
                    string[] kolumna;

                    foreach (string p in tablica)
                    {
                        kolumna = p.Split(new char[] { ':' });
                        // A pair naming an unknown column or holding a non-numeric width is
                        // skipped, so one bad entry does not stop the rest from applying.
                        try
                        {
                            Grid.Columns[kolumna[0]].Width =
                                Convert.ToInt32(kolumna[1]);
                        }
                        catch { }
                    }
                }
            }

            /// <summary>
            /// Order matters: m_Id must be set before NoweDane, and the table must be created
            /// before NoweDane clears it. KeyPreview lets the form's KeyPress run before the
            /// focused control's, which type-to-search in the grid depends on.
            /// </summary>
            internal fListaTowarowSprzedaz(int id)
            {
                m_Id = id;
                InitializeComponent();
                // NoweDane clears this table first, so it must exist before the first load.
                this.ds_dane = new System.Data.DataTable("myDataSet");

                NoweDane();

				StylTabeli();

                this.KeyPreview = true;
            }
 
            /// <summary>
            /// Loads the product's sale rows. When a correction row (dane2, joined through
            /// dane.korekta) has a nonzero value, its netto and ilosc are subtracted; cena is the
            /// uncorrected netto divided by the uncorrected ilosc, or 0 when ilosc is 0. Example:
            /// netto 100 and ilosc 4 with a correction of 25 and 1 gives netto 75, ilosc 3, cena
            /// 25. The new table has a fresh DefaultView, so any earlier search filter is gone
            /// afterwards.
            /// </summary>
            public void NoweDane()
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                try
                {
                    this.ds_dane.Clear();
                }
                catch { }

                // The two queries differ only in the conditional function: iif for the non-MySQL
                // database, if for MySQL; keep both in step when editing.
                if (mDanePodstawowe.MySql != 1)
                    this.ds_dane = mDanePodstawowe.mDB.rs_datatabel("SELECT dane.nazwa,iif(dane.ilosc=0,0,(dane.netto / dane.ilosc)) as cena,iif(dane2.netto, (dane.netto-dane2.netto),dane.netto) as netto ,dok.sprz, dok.nazwa AS nazwad, iif(dane2.ilosc, (dane.ilosc-dane2.ilosc),dane.ilosc)  as ilosc, klienci.nazwa AS nazwak, klienci.miejscowosc as miejscowosc,  klienci.nip as nip FROM (((dane  left join dane as dane2 on dane2.id=dane.korekta) INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id )where dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") and dane.idtow= " + mId_.ToString() + " order by dane.id desc",0);
                else  //mysql
                    this.ds_dane = mDanePodstawowe.mDB.rs_datatabel("SELECT dane.nazwa,if(dane.ilosc=0,0,(dane.netto / dane.ilosc)) as cena,if(dane2.netto, (dane.netto-dane2.netto),dane.netto) as netto ,dok.sprz, dok.nazwa AS nazwad, if(dane2.ilosc, (dane.ilosc-dane2.ilosc),dane.ilosc)  as ilosc, klienci.nazwa AS nazwak, klienci.miejscowosc as miejscowosc,  klienci.nip  as nip FROM (((dane  left join dane as dane2 on dane2.id=dane.korekta) INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id )where dok.typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ") and dane.idtow= " + mId_.ToString() + " order by dane.id desc",0);

                // Focus goes to the grid so typed characters reach the form's KeyPress search.
                this.Grid.Focus();
                // If binding throws, the error is swallowed and the grid keeps its previous
                // source.
                try
                {
                    this.Grid.DataSource = this.ds_dane;
                }
                catch { }

                Grid.EnableDoubleBuffering();

                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            /// <summary>
            /// Unlike btReload, this reloads without reapplying the search text, so every row is
            /// shown again.
            /// </summary>
            public void Odswiez()
            {

                NoweDane();

            }

            /// <summary>
            /// The stored placement is read first so UstawMinimalnyRozmiarOkna can correct a size
            /// that was saved too small.
            /// </summary>
            private void fListGoodsSeler_Load(object sender, System.EventArgs e)
            {
                ObslugaFormy mForm = new ObslugaFormy(this,nazwaFormy);
                mForm.OdczytaniePozycji();
                UstawMinimalnyRozmiarOkna();
                // For VAT-exempt use the value column is labelled without "netto".
                if(mDanePodstawowe.ZwolnienieZVAT)
                {
                    this.Grid.Columns["netto"].HeaderText = "Wartość";
                }
            }

            private void UstawMinimalnyRozmiarOkna()
            {
                // Guards against a stored size that was too small; thresholds scale with the
                // display factor, e.g. at 1.5 a width of 300 or less is reset to 900.
                float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

                if (this.Width <= (int)(200 * scaleFactor))
                    this.Width = (int)(600 * scaleFactor);
                if (this.Height <= (int)(50 * scaleFactor))
                    this.Height = (int)(500 * scaleFactor);
            }

        /// <summary>
        /// Only the nine columns listed below have their widths saved; a column missing from this
        /// list falls back to its designer width on the next open.
        /// </summary>
        private void fListGoodsSeler_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy mForm = new ObslugaFormy(this, nazwaFormy);
            mForm.ZapiszPozycji();

            // The key order here is the format StylTabeli reads on the next open; the keys must
            // match the grid column names.
            List<string> Ustawienia = new List<string>();
            Ustawienia.Add("sprz:" + Grid.Columns["sprz"].Width.ToString());
            Ustawienia.Add("nazwa:" + Grid.Columns["nazwa"].Width.ToString());
            Ustawienia.Add("netto:" + Grid.Columns["netto"].Width.ToString());
            Ustawienia.Add("ilosc:" + Grid.Columns["ilosc"].Width.ToString());
            Ustawienia.Add("cena:" + Grid.Columns["cena"].Width.ToString());
            Ustawienia.Add("nazwad:" + Grid.Columns["nazwad"].Width.ToString());
            Ustawienia.Add("nazwak:" + Grid.Columns["nazwak"].Width.ToString());
            Ustawienia.Add("nip:" + Grid.Columns["nip"].Width.ToString());
            Ustawienia.Add("miejscowosc:" + Grid.Columns["miejscowosc"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(
                                nazwaFormy + "_columns",
                                string.Join(";",Ustawienia.ToArray()),
                                mDanePodstawowe.idUzytkownik
                                );

            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Szukaj runs after the reload because the new table comes without the filter.
        /// </summary>
        private void btReload_Click(object sender, EventArgs e)
        {
            NoweDane();
            this.Szukaj();
        }

        private void fListGoodsSeler_KeyPress(object sender, KeyPressEventArgs e)
        {            
            // Type-to-search on the form applies only while the search box lacks focus; inside the
            // box lbSzukaj_KeyUp takes over.
            if (!this.Sz)
            {
                
                // A dot works like Backspace and removes the last search character.
                if (e.KeyChar == '.')
                {   
                    if (this.mSzukana.Length > 0) mSzukana = this.mSzukana.Substring(0, this.mSzukana.Length - 1);

                    // The box is updated before Szukaj because Szukaj filters on lbSzukaj.Text,
                    // not on mSzukana.
                    this.lbSzukaj.Text = this.mSzukana; this.Szukaj();
                }
                else if (e.KeyChar == '\b')
                {
                    if (this.mSzukana.Length > 0) mSzukana = this.mSzukana.Substring(0, this.mSzukana.Length - 1);

                    this.lbSzukaj.Text = this.mSzukana; this.Szukaj();
                }
                else if (e.KeyChar == '\u001b')
                {
                    // Escape leaves the search text unchanged and is not marked as handled.
                    return;
                }
                else if (e.KeyChar == '\r') { }
                else if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
                {
                    // Control characters other than Backspace, Escape and Enter are consumed and
                    // do not change the search.
                    e.Handled = true;
                }
                else
                {
                    // Any other character is appended; for example, typing "ab" after "x" filters
                    // on "xab".
                    mSzukana += e.KeyChar.ToString();

                    this.lbSzukaj.Text = this.mSzukana; this.Szukaj();
                }
            }
        }

        private void lbSzukaj_Leave(object sender, EventArgs e)
        {
            this.Sz = false;
        }

        private void lbSzukaj_Enter(object sender, EventArgs e)
        {
            this.Sz = true;

        }

        private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter does not trigger a search; every other key release, arrows included, copies
            // the box's text and filters again.
            if (e.KeyCode != Keys.Return)
            {
                this.mSzukana = this.lbSzukaj.Text;
                this.Szukaj();
            }
        }

        private void lbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves from the search box into the grid without moving the caret.
            if (e.KeyCode == Keys.Down) { e.Handled = true; Grid.Focus(); }
        }

        /// <summary>
        /// Matches the text anywhere in customer name, product name, document number or NIP. An
        /// empty box produces '%%' patterns, which match any non-null value.
        /// </summary>
        private void Szukaj()
        {
            try
            {
                this.mSzukana2 = this.lbSzukaj.Text;
                // Single quotes are doubled so the typed text stays inside the RowFilter string
                // literal.
                string szukany = this.lbSzukaj.Text.Replace("'", "''");
                // RowFilter is assigned to the current ds_dane, so after NoweDane replaces the
                // table the filter must be set again.
                this.ds_dane.DefaultView.RowFilter =
                    " (nazwak like '%" + szukany + "%' or nazwa like '%" + szukany + "%' or nazwad like '%" + szukany + "%' or nip like '%" + szukany + "%'  ) ";
                ;
            }
            catch (DataException e)
            {
                // RowFilter parse and evaluation errors derive from DataException, so they end up
                // here and are shown in a message box instead of being thrown.
                cFunkcje.OknoWiadomosciBlad( e.Message);
            }
        }

            private System.ComponentModel.IContainer components;

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Each column's Name must match the keys used in StylTabeli and FormClosed, and each
            /// DataPropertyName must match an alias in the NoweDane query; otherwise saved widths
            /// or cell values are lost.
            /// </summary>
            private void InitializeComponent()
            {
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fListaTowarowSprzedaz));
                this.Grid = new System.Windows.Forms.DataGridView();
                this.sprz = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.nazwad = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.nazwak = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.miejscowosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.btReload = new System.Windows.Forms.Button();
                this.Label1 = new System.Windows.Forms.Label();
                this.lbSzukaj = new System.Windows.Forms.TextBox();
                ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
                this.SuspendLayout();
                // 
                // Grid
                // 
                this.Grid.AllowUserToAddRows = false;
                this.Grid.AllowUserToDeleteRows = false;
                this.Grid.AllowUserToResizeRows = false;
                this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
                this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
                dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
                dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
                this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sprz,
            this.nazwa,
            this.netto,
            this.ilosc,
            this.cena,
            this.nazwad,
            this.nazwak,
            this.nip,
            this.miejscowosc});
                this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
                this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
                this.Grid.Location = new System.Drawing.Point(12, 32);
                this.Grid.Name = "Grid";
                this.Grid.ReadOnly = true;
                this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
                this.Grid.RowHeadersVisible = false;
                this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                this.Grid.Size = new System.Drawing.Size(687, 255);
                this.Grid.TabIndex = 2;
                // 
                // sprz
                // 
                this.sprz.DataPropertyName = "sprz";
                this.sprz.HeaderText = "Data";
                this.sprz.Name = "sprz";
                this.sprz.ReadOnly = true;
                this.sprz.Width = 70;
                // 
                // nazwa
                // 
                this.nazwa.DataPropertyName = "nazwa";
                this.nazwa.HeaderText = "Nazwa towaru";
                this.nazwa.Name = "nazwa";
                this.nazwa.ReadOnly = true;
                this.nazwa.Width = 180;
                // 
                // netto
                // 
                this.netto.DataPropertyName = "netto";
                dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                dataGridViewCellStyle2.Format = "N2";
                this.netto.DefaultCellStyle = dataGridViewCellStyle2;
                this.netto.HeaderText = "Wartość netto";
                this.netto.Name = "netto";
                this.netto.ReadOnly = true;
                this.netto.Width = 80;
                // 
                // ilosc
                // 
                this.ilosc.DataPropertyName = "ilosc";
                dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                this.ilosc.DefaultCellStyle = dataGridViewCellStyle3;
                this.ilosc.HeaderText = "Ilość";
                this.ilosc.Name = "ilosc";
                this.ilosc.ReadOnly = true;
                this.ilosc.Width = 40;
                // 
                // cena
                // 
                this.cena.DataPropertyName = "cena";
                dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                dataGridViewCellStyle4.Format = "N2";
                this.cena.DefaultCellStyle = dataGridViewCellStyle4;
                this.cena.HeaderText = "Cena jed.";
                this.cena.Name = "cena";
                this.cena.ReadOnly = true;
                this.cena.Width = 80;
                // 
                // nazwad
                // 
                this.nazwad.DataPropertyName = "nazwad";
                this.nazwad.HeaderText = "Nr dok";
                this.nazwad.Name = "nazwad";
                this.nazwad.ReadOnly = true;
                this.nazwad.Width = 70;
                // 
                // nazwak
                // 
                this.nazwak.DataPropertyName = "nazwak";
                this.nazwak.HeaderText = "Kontrahent";
                this.nazwak.Name = "nazwak";
                this.nazwak.ReadOnly = true;
                this.nazwak.Width = 250;
                // 
                // nip
                // 
                this.nip.DataPropertyName = "nip";
                this.nip.HeaderText = "NIP";
                this.nip.Name = "nip";
                this.nip.ReadOnly = true;
                // 
                // miejscowosc
                // 
                this.miejscowosc.DataPropertyName = "miejscowosc";
                this.miejscowosc.HeaderText = "Miejscowość";
                this.miejscowosc.Name = "miejscowosc";
                this.miejscowosc.ReadOnly = true;
                this.miejscowosc.Width = 150;
                // 
                // btReload
                // 
                this.btReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btReload.BackgroundImage")));
                this.btReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.btReload.Location = new System.Drawing.Point(281, 4);
                this.btReload.Name = "btReload";
                this.btReload.Size = new System.Drawing.Size(22, 23);
                this.btReload.TabIndex = 40;
                this.btReload.UseVisualStyleBackColor = true;
                this.btReload.Click += new System.EventHandler(this.btReload_Click);
                // 
                // Label1
                // 
                this.Label1.Location = new System.Drawing.Point(12, 9);
                this.Label1.Name = "Label1";
                this.Label1.Size = new System.Drawing.Size(44, 16);
                this.Label1.TabIndex = 39;
                this.Label1.Text = "Szukaj";
                // 
                // lbSzukaj
                // 
                this.lbSzukaj.Location = new System.Drawing.Point(62, 6);
                this.lbSzukaj.Name = "lbSzukaj";
                this.lbSzukaj.Size = new System.Drawing.Size(213, 20);
                this.lbSzukaj.TabIndex = 38;
                this.lbSzukaj.Enter += new System.EventHandler(this.lbSzukaj_Enter);
                this.lbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyDown);
                this.lbSzukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSzukaj_KeyUp);
                this.lbSzukaj.Leave += new System.EventHandler(this.lbSzukaj_Leave);
                // 
                // fListGoodsSeler
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.ClientSize = new System.Drawing.Size(707, 295);
                this.Controls.Add(this.btReload);
                this.Controls.Add(this.Label1);
                this.Controls.Add(this.lbSzukaj);
                this.Controls.Add(this.Grid);
                this.Icon = global::ZaldeVel.Properties.Resources.a2;
                this.MinimumSize = new System.Drawing.Size(424, 200);
                this.Name = "fListaTowarowSprzedaz";
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.Text = "Zestawienie sprzedaży wybranego towaru";
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fListGoodsSeler_FormClosed);
                this.Load += new System.EventHandler(this.fListGoodsSeler_Load);
                this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fListGoodsSeler_KeyPress);
                ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }

        /// <summary>
        /// Column fields named like the Grid.Columns lookups used in the load, save and Load
        /// handlers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sprz;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwad;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwak;
        private System.Windows.Forms.DataGridViewTextBoxColumn nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn miejscowosc;
        private Button btReload;
        private int zaznaczonyIdPrzedSortowaniem;
    }
}
