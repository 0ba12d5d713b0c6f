/*
 * Lists the purchase-document lines of one item, identified by the id passed to the constructor,
 * in a read-only grid, and lets the user narrow the list by typing. NoweDane runs a join query
 * over dane, dok and klienci and binds the resulting DataTable to the grid. Szukaj then filters
 * that table's default view by the current search text. Window position and column widths are
 * saved per user when the form closes and restored on the next open. Text typed while the search
 * box is unfocused is caught by the form's KeyPress handler, which builds the search string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    internal class fListaTowarowZakup : Form
    {
        /// <summary>
        /// Prefix for the saved column-width key, giving "LGz_columns", and the name under which
        /// ObslugaFormy stores the window position.
        /// </summary>
        private readonly string nazwaFormy = "LGz";
        /// <summary>
        /// Replaced by a new table on every NoweDane call, so any RowFilter set earlier is dropped
        /// until Szukaj runs again.
        /// </summary>
        DataTable ds_dane;
        private int m_Id;

        /// <summary>
        /// The id must be set before NoweDane runs here, because it goes straight into the query's
        /// dane.idtow condition.
        /// </summary>
        internal fListaTowarowZakup( int id )
        {
            m_Id = id;
            InitializeComponent();
            ds_dane = new DataTable("myDataSet");
            // InitializeComponent has to run first, because NoweDane binds to Grid and StylTabeli
            // resizes its columns.
            NoweDane();
            StylTabeli();
            // With KeyPreview on, the form's KeyPress handler sees keystrokes before the focused
            // control does, so typing over the grid still reaches the quick search.
            KeyPreview = true;
        }

        public int mId_ {
            get { return m_Id; }
            set
            {
                m_Id = value;
            }
        }

        /// <summary>
        /// mSzukana holds the accumulated quick-search text, and Sz is true while the search box
        /// has focus.
        /// </summary>
        private string mSzukana = "";
        private string mSzukana2 = "";
        private bool Sz;
        private int zaznaczonyIdPrzedSortowaniem;

        private IContainer components;
        internal DataGridView Grid;
        private DataGridViewTextBoxColumn sprz;
        private DataGridViewTextBoxColumn nazwa;
        private DataGridViewTextBoxColumn netto;
        private DataGridViewTextBoxColumn ilosc;
        private DataGridViewTextBoxColumn cena;
        private DataGridViewTextBoxColumn nazwad;
        private DataGridViewTextBoxColumn nazwak;
        private DataGridViewTextBoxColumn nip;
        private DataGridViewTextBoxColumn miejscowosc;
        private Button btReload;
        internal Label Label1;
        internal TextBox lbSzukaj;

        /// <summary>
        /// Parses "name:width" pairs separated by semicolons; for example, "sprz:70;nazwa:180" sets
        /// sprz to 70 and nazwa to 180. An empty setting leaves the designer widths, and pairs with
        /// an unknown column, no colon or a non-numeric width are skipped silently.
        /// </summary>
        private void StylTabeli()
        {
            // Pobierz zapisane szerokości kolumn
            string kolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);
            if (kolumny != "")
            {
                foreach (string para in kolumny.Split(';'))
                {
                    string[] kv = para.Split(':');
                    try
                    {
                        Grid.Columns[kv[0]].Width = Convert.ToInt32(kv[1]);
                    }
                    catch { }
                }
            }
        }

        public void NoweDane()
        {
            Cursor.Current = Cursors.WaitCursor;
            try { ds_dane.Clear(); } catch { }
            // MySql == 1 selects the query written with MySQL's if(); otherwise the same query
            // uses iif(). For a corrected document whose quantity changed, the row shows the
            // difference: ilosc 10, ilosc_old 7 and cena 5 give ilosc 3 and netto 15. Rows are
            // newest first by dane.id.
            if (mDanePodstawowe.MySql == 1)
            {
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("SELECT dane.nazwa,dane.cena,if(dok.skorygowany>0 and dane.ilosc-dane.ilosc_old<>0, (dane.cena * (dane.ilosc-dane.ilosc_old)),dane.netto )  as netto,dok.sprz, dok.nrdokdos AS nazwad, if(dok.skorygowany>0 and dane.ilosc-dane.ilosc_old<>0,dane.ilosc-dane.ilosc_old,dane.ilosc) as ilosc, klienci.nazwa AS nazwak, klienci.miejscowosc,  klienci.nip FROM ((dane INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id )where dok.typ in (" + cTypDokZapytanieSelect.Zakupowe + ") and dane.idtow= " + mId_ + " order by dane.id desc", 0);
            }
            else
            {
                ds_dane = mDanePodstawowe.mDB.rs_datatabel("SELECT dane.nazwa,dane.cena,iif(dok.skorygowany>0 and dane.ilosc-dane.ilosc_old<>0, (dane.cena * (dane.ilosc-dane.ilosc_old)),dane.netto)  as netto,dok.sprz, dok.nrdokdos AS nazwad, iif(dok.skorygowany>0 and dane.ilosc-dane.ilosc_old<>0,dane.ilosc-dane.ilosc_old,dane.ilosc) as ilosc, klienci.nazwa AS nazwak, klienci.miejscowosc,  klienci.nip FROM ((dane INNER JOIN dok ON dane.nrdok = dok.id) INNER JOIN klienci ON dok.idkontr = klienci.id )where dok.typ in (" + cTypDokZapytanieSelect.Zakupowe + ") and dane.idtow= " + mId_ + " order by dane.id desc", 0);
            }
            Grid.Focus();
            try { Grid.DataSource = ds_dane; }
            catch { }

            ZaldeVel.Class.DataGridViewExtensions.EnableDoubleBuffering(Grid);
            Cursor.Current = Cursors.Default;
        }

        public void Odswiez()
        {
            NoweDane();
        }

        private void fListGoodsZakup_Load(object sender, EventArgs e)
        {
            ObslugaFormy gi = new ObslugaFormy(this, nazwaFormy);
            gi.OdczytaniePozycji();

            // Ustaw minimalny rozmiar okna z uwzględnieniem skalowania DPI
            UstawMinimalnyRozmiarOkna();

            // On VAT exemption the amount column is relabelled from net value to plain value.
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Columns["netto"].HeaderText = "Wartość";
            }
        }

        /// <summary>
        /// Enlarges the window when the restored size is too small: at scale 1.5, a width of 300 or
        /// less becomes 900 and a height of 75 or less becomes 750.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Ustaw minimalny rozmiar okna z uwzględnieniem skalowania DPI
            if (this.Width <= (int)(200f * scaleFactor))
            {
                this.Width = (int)(600f * scaleFactor);
            }
            if (this.Height <= (int)(50f * scaleFactor))
            {
                this.Height = (int)(500f * scaleFactor);
            }
        }

        private void fListGoodsZakup_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy gi = new ObslugaFormy(this, nazwaFormy);
            gi.ZapiszPozycji();
            // Zapisz szerokości kolumn
            List<string> kolumny = new List<string>();
            // Written in the same "name:width" form, joined with semicolons, that StylTabeli
            // parses on the next open.
            kolumny.Add("sprz:" + Grid.Columns["sprz"].Width.ToString());
            kolumny.Add("nazwa:" + Grid.Columns["nazwa"].Width.ToString());
            kolumny.Add("netto:" + Grid.Columns["netto"].Width.ToString());
            kolumny.Add("ilosc:" + Grid.Columns["ilosc"].Width.ToString());
            kolumny.Add("cena:" + Grid.Columns["cena"].Width.ToString());
            kolumny.Add("nazwad:" + Grid.Columns["nazwad"].Width.ToString());
            kolumny.Add("nazwak:" + Grid.Columns["nazwak"].Width.ToString());
            kolumny.Add("nip:" + Grid.Columns["nip"].Width.ToString());
            kolumny.Add("miejscowosc:" + Grid.Columns["miejscowosc"].Width.ToString());
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", kolumny), mDanePodstawowe.idUzytkownik);
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Szukaj is called after NoweDane because the freshly loaded table has no filter.
        /// </summary>
        private void btReload_Click( object sender, EventArgs e )
        {
            NoweDane();
            Szukaj();
        }

        /// <summary>
        /// Works only while the search box is unfocused. Character 46 and backspace both remove the
        /// last character, Escape and Enter change nothing, other control characters are swallowed,
        /// and anything else is appended. For example, typing "ab" and then backspace leaves "a".
        /// </summary>
        private void fListGoodsZakup_KeyPress( object sender, KeyPressEventArgs e )
        {
            if (Sz == false)
            {
                if (e.KeyChar == (char)46)
                {
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == 8)
                {
                    if (mSzukana.Length > 0)
                        mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
                else if (e.KeyChar == 27)
                {
                }
                else if (e.KeyChar == '\r')
                {

                }
                else if (char.IsControl(e.KeyChar) && e.KeyChar != 83)
                {
                    e.Handled = true;
                }
                else
                {
                    mSzukana = mSzukana + e.KeyChar;
                    lbSzukaj.Text = mSzukana;
                    Szukaj();
                }
            }
        }

        /// <summary>
        /// Single quotes are doubled so that text like O'Neil stays a valid literal. The filter
        /// matches the text anywhere in the supplier, item name, document number or NIP column, and
        /// empty text gives '%%'. A malformed pattern raises a DataException, whose message is
        /// shown to the user.
        /// </summary>
        private void Szukaj()
        {
            try
            {
                mSzukana2 = lbSzukaj.Text;
                string wzorzec = lbSzukaj.Text.Replace("'", "''");
                ds_dane.DefaultView.RowFilter = " (nazwak like '%" + wzorzec + "%' or nazwa like '%" + wzorzec + "%' or nazwad like '%" + wzorzec + "%' or nip like '%" + wzorzec + "%'  ) ";
            }
            catch (DataException fex)
            {
                cFunkcje.OknoWiadomosciBlad(fex.Message);
            }
        }

        /// <summary>
        /// Down arrow moves focus into the grid, so the user can browse the filtered rows from the
        /// keyboard.
        /// </summary>
        private void lbSzukaj_KeyDown( object sender, KeyEventArgs e )
        {
            if (e.KeyCode == Keys.Down)
            { //Do focus in the DataGridView when 'down arrow'
                e.Handled = true;
                Grid.Focus();
            }
        }

        /// <summary>
        /// Copies the box text into mSzukana, so that quick search from the grid continues from
        /// what was typed here.
        /// </summary>
        private void lbSzukaj_KeyUp( object sender, KeyEventArgs e )
        {
            if (e.KeyCode != Keys.Return)
            {
                mSzukana = lbSzukaj.Text;
                Szukaj();
            }
        }

        /// <summary>
        /// Sz switches off the form-level KeyPress search while the box itself takes input.
        /// </summary>
        private void lbSzukaj_Enter( object sender, EventArgs e )
        {
            Sz = true;
        }

        private void lbSzukaj_Leave( object sender, EventArgs e )
        {
            Sz = false;
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column's Name must match the keys used in StylTabeli and FormClosed, and each
        /// DataPropertyName must match an alias in NoweDane's query.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
            DataGridViewCellStyle stylNetto = new DataGridViewCellStyle();
            DataGridViewCellStyle stylIlosc = new DataGridViewCellStyle();
            DataGridViewCellStyle stylCena = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fListaTowarowZakup));
            this.Grid = new DataGridView();
            this.sprz = new DataGridViewTextBoxColumn();
            this.nazwa = new DataGridViewTextBoxColumn();
            this.netto = new DataGridViewTextBoxColumn();
            this.ilosc = new DataGridViewTextBoxColumn();
            this.cena = new DataGridViewTextBoxColumn();
            this.nazwad = new DataGridViewTextBoxColumn();
            this.nazwak = new DataGridViewTextBoxColumn();
            this.nip = new DataGridViewTextBoxColumn();
            this.miejscowosc = new DataGridViewTextBoxColumn();
            this.btReload = new Button();
            this.Label1 = new Label();
            this.lbSzukaj = new TextBox();
            ((ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.BorderStyle = BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowka.BackColor = SystemColors.Control;
            stylNaglowka.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            stylNaglowka.ForeColor = SystemColors.WindowText;
            stylNaglowka.SelectionBackColor = SystemColors.Highlight;
            stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowka.WrapMode = DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = stylNaglowka;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] {
                this.sprz,
                this.nazwa,
                this.netto,
                this.ilosc,
                this.cena,
                this.nazwad,
                this.nazwak,
                this.nip,
                this.miejscowosc});
            this.Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.Grid.GridColor = SystemColors.ControlLight;
            this.Grid.Location = new Point(12, 32);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new Size(636, 230);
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
            stylNetto.Alignment = DataGridViewContentAlignment.TopRight;
            stylNetto.Format = "N2";
            this.netto.DefaultCellStyle = stylNetto;
            this.netto.HeaderText = "Wartość netto";
            this.netto.Name = "netto";
            this.netto.ReadOnly = true;
            this.netto.Width = 80;
            // 
            // ilosc
            // 
            this.ilosc.DataPropertyName = "ilosc";
            stylIlosc.Alignment = DataGridViewContentAlignment.TopRight;
            this.ilosc.DefaultCellStyle = stylIlosc;
            this.ilosc.HeaderText = "Ilość";
            this.ilosc.Name = "ilosc";
            this.ilosc.ReadOnly = true;
            this.ilosc.Width = 40;
            // 
            // cena
            // 
            this.cena.DataPropertyName = "cena";
            stylCena.Alignment = DataGridViewContentAlignment.TopRight;
            stylCena.Format = "N2";
            this.cena.DefaultCellStyle = stylCena;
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
            this.btReload.BackgroundImage = ((Image)(resources.GetObject("btReload.BackgroundImage")));
            this.btReload.BackgroundImageLayout = ImageLayout.Stretch;
            this.btReload.Location = new Point(281, 4);
            this.btReload.Name = "btReload";
            this.btReload.Size = new Size(22, 23);
            this.btReload.TabIndex = 40;
            this.btReload.UseVisualStyleBackColor = true;
            this.btReload.Click += new EventHandler(this.btReload_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(44, 16);
            this.Label1.TabIndex = 39;
            this.Label1.Text = "Szukaj";
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.Location = new Point(62, 6);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new Size(213, 20);
            this.lbSzukaj.TabIndex = 38;
            this.lbSzukaj.Enter += new EventHandler(this.lbSzukaj_Enter);
            this.lbSzukaj.KeyDown += new KeyEventHandler(this.lbSzukaj_KeyDown);
            this.lbSzukaj.KeyUp += new KeyEventHandler(this.lbSzukaj_KeyUp);
            this.lbSzukaj.Leave += new EventHandler(this.lbSzukaj_Leave);
            // 
            // fListaTowarowZakup
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(660, 274);
            this.Controls.Add(this.btReload);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lbSzukaj);
            this.Controls.Add(this.Grid);
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.MinimumSize = new Size(424, 200);
            this.Name = "fListaTowarowZakup";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Zestawienie zakupów wybranego towaru";
            this.FormClosed += new FormClosedEventHandler(this.fListGoodsZakup_FormClosed);
            this.Load += new EventHandler(this.fListGoodsZakup_Load);
            this.KeyPress += new KeyPressEventHandler(this.fListGoodsZakup_KeyPress);
            ((ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
