/*
 * A dialog that produces one goods line (name, quantity, unit of measure), either picked from a
 * product list or edited from values the caller passes in. The caller sets the public properties,
 * shows the form, and reads them back only when Zapisane is true. Load chooses the mode from mId.
 * Edit mode copies the properties into the text boxes. Add mode opens fListaTowarow at once, and
 * Przepisz fills the boxes from the chosen product. btDodaj_Click validates the boxes and writes
 * them back to the properties.
 */
using ZaldeVel.Towary;
using ZaldeVel.Class;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.Common;
using System.Windows.Forms;

namespace ZaldeVel.CMR
{
    internal class fDodajAsortymentPotwierdzenieWywozu : Form
    {

        /// <summary>
        /// Stays null until a product list is first needed, and is then kept for later Lista
        /// clicks. The try/catch blocks below depend on the field starting out null.
        /// </summary>
        private fListaTowarow mListaTowarow;
        private int m_Id;
        private decimal mIlosc;
        private string mNazwa;
        private string mRodzaj;
        /// <summary>
        /// Starts false, so closing the window any way other than Dodaj or auto-add reports that
        /// nothing was accepted.
        /// </summary>
        private bool mZapisane = false;

        /// <summary>
        /// Shared by txtNazwa_KeyDown and txtNazwa_KeyPress. True means the next Enter character in
        /// the name box is swallowed. It starts true, so Enter is suppressed even before any
        /// KeyDown has run.
        /// </summary>
        bool enter = true;
        /// <summary>
        /// Key under which ObslugaFormy stores this window's position: read in Load, written in
        /// FormClosed.
        /// </summary>
        readonly string nazwaFormy = "DTowPotW";

        private IContainer components = null;
        internal Button btAnuluj;
        internal Button btDodaj;
        internal TextBoxPlaceholder txtNazwa;
        internal Label Label4;
        internal Label Label5;
        internal TextBoxWartosc txtIlosc;
        public Button btLista;
        protected DataGridView GridCena;
        internal Label lblOstanieceny;
        protected DataGridView GridCenaK;
        internal Label lblOstaniecenyK;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colIlosc;
        private DataGridViewTextBoxColumn colWartosc;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public TextBoxPlaceholder txtRodzaj;
        internal Label label1;

        internal fDodajAsortymentPotwierdzenieWywozu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller sets mId, Nazwa, Jm and Ilosc before showing the window. A non-zero mId puts
        /// the dialog in edit mode.
        /// </summary>
        public int mId
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public string Nazwa
        {
            get { return mNazwa; }
            set { mNazwa = value; }
        }

        public string Jm
        {
            get { return mRodzaj; }
            set { mRodzaj = value; }
        }

        public decimal Ilosc
        {
            get { return mIlosc; }
            set { mIlosc = value; }
        }

        /// <summary>
        /// True only after a line is accepted by Dodaj or by auto-add. The caller should read the
        /// other properties only when this is true.
        /// </summary>
        public bool Zapisane
        {
            get { return mZapisane; }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            mZapisane = false;
            Close();
        }

        private void btLista_Click(object sender, EventArgs e)
        {
            try
            {
                // On the first click the field is still null, so this access throws and the catch
                // branch creates the product list.
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow = null;
                    mListaTowarow = new fListaTowarow();
                }
                else
                    mListaTowarow.NoweDane();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }
            catch
            {
                // Any exception raised in the try block, not only the first null access, ends here
                // and opens a newly created list.
                mListaTowarow = new fListaTowarow();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }

            // An mId of 0 means no product was picked, so the quantity field and the Dodaj button
            // stay disabled.
            mId = mListaTowarow.mId_;

            if (mId != 0)
            {
                Przepisz();
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;
            }
            txtNazwa.Focus();
        }

        /// <summary>
        /// Loads the picked product and resets the quantity to 1, overwriting any quantity typed
        /// earlier.
        /// </summary>
        public void Przepisz()
        {
            // The name and unit are read from navT only after CzyJest has run for the picked id.
            cTowary navT = new cTowary();
            navT.id = mId;
            navT.CzyJest();
            Nazwa = navT.nazwa;
            // Setting the stored quantity to 1 lets the Ilosc == 0 check in btDodaj_Click and in
            // auto-add pass without typing. For example, after a pick Ilosc is 1 and the box shows
            // "1".
            Ilosc = decimal.One;

            txtNazwa.Text = Nazwa;
            txtRodzaj.Text = navT.jm;
            txtIlosc.Text = "1";
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            decimal wpisanaIlosc;
            // Checks both the stored quantity and the typed text, so a typed 0 is refused even
            // when the stored value is non-zero.
            if (Ilosc == 0 || !decimal.TryParse(txtIlosc.Text, out wpisanaIlosc) || wpisanaIlosc == 0)
            {
                cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
                return;
            }
            Nazwa = txtNazwa.Text;
            // TryParse has already succeeded on this same text just above, so this conversion
            // parses it with the same current culture. For example, a typed "3" sets Ilosc to 3.
            Ilosc = Convert.ToDecimal(txtIlosc.Text);
            Jm = txtRodzaj.Text;
            mZapisane = true;
            Close();
        }

        private void fDodajTowar_Load(object sender, EventArgs e)
        {
            // The saved position is restored before the title and mode are set, so both modes open
            // where the window was last closed.
            ObslugaFormy info = new ObslugaFormy(this, nazwaFormy);
            info.OdczytaniePozycji();

            if (mId == 0)
            {
                Text = "Dodaj asortyment";
                btDodaj.Text = "Dodaj";
            }
            else
            {
                Text = "Edytuj asortyment";
                btDodaj.Text = "Zapisz";
            }
            // Edit mode fills the fields from the properties and skips the product list.
            if (mId != 0)
            {
                txtNazwa.Text = Nazwa;
                // ToString uses the current culture, which is the same culture TryParse in
                // btDodaj_Click uses, so a passed-in quantity is shown in a form that parses back.
                txtIlosc.Text = Ilosc.ToString();
                txtRodzaj.Text = Jm;

                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;
                return;
            }

            // Add mode opens the product list right away. The field is null here, so the catch
            // branch does the first creation.
            try
            {
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow = null;
                    mListaTowarow = new fListaTowarow();
                }
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }
            catch
            {
                mListaTowarow = new fListaTowarow();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }

            // The list has closed by now because ShowDialog is modal, so mId_ holds the final
            // pick.
            mId = mListaTowarow.mId_;

            if (mId != 0)
            {
                Przepisz();
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;

                // With auto-add on, the line is accepted at once with the quantity of 1 set by
                // Przepisz, and the dialog never waits for input.
                if (mDanePodstawowe.AutoDodajTowar == true)
                {
                    if (Ilosc == 0)
                    {
                        cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
                        return;
                    }
                    // Only Nazwa and Jm are copied back from the boxes here. Ilosc keeps the value
                    // that Przepisz stored.
                    Nazwa = txtNazwa.Text;
                    Jm = txtRodzaj.Text;
                    mZapisane = true;
                    Close();
                    return;
                }
            }
            else
            {
                // Closing the list without picking a product closes this dialog with Zapisane
                // still false.
                Close();
                return;
            }
        }

        /// <summary>
        /// Position is saved on every close, including Cancel and an empty pick.
        /// </summary>
        private void fDodajTowar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Uses the same nazwaFormy key as Load, so the position saved here is the one read on
            // the next open.
            ObslugaFormy info = new ObslugaFormy(this, nazwaFormy);
            info.ZapiszPozycji();
        }

        private void txtNazwa_KeyDown(object sender, KeyEventArgs e)
        {
            // zabezpieczenie przed enterem
            if (e.KeyCode == Keys.Enter)
            {
                // Shift+Enter clears the flag so that KeyPress lets the line break into the
                // multiline name box.
                if (e.KeyCode == Keys.Enter && e.Shift == true)
                {
                    enter = false;
                    return;
                }

                // A plain Enter sets the flag back to true, so a Shift+Enter pressed earlier does
                // not let later Enter characters through.
                enter = true;

                // A plain Enter moves focus to the next field instead of adding a line break.
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void fDodajTowar_Activated(object sender, EventArgs e)
        {
            txtNazwa.Focus();
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress comes after KeyDown, so the flag set there decides whether the Enter
            // character is suppressed.
            if (e.KeyChar == (char)13)
            {
                // Marking the character handled keeps it out of the multiline box. After
                // Shift+Enter the flag is false, so the line break goes in.
                if (enter == true)
                    e.Handled = true;
            }           
        }

        private void txtRodzaj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the unit box moves to the next control instead of doing its default action.
            if(e.KeyChar == (char)13)
            {
                // The Enter character is marked handled before focus moves with the simulated Tab.
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used above. btDodaj and txtIlosc start
        /// disabled until a product is chosen or edit mode enables them. Both price grids and their
        /// labels start hidden, and nothing in this class sets them visible. txtNazwa is multiline
        /// with a 2000-character limit, and the unit box allows 15 characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fDodajAsortymentPotwierdzenieWywozu));
            this.btAnuluj = new Button();
            this.btDodaj = new Button();
            this.txtNazwa = new TextBoxPlaceholder();
            this.Label4 = new Label();
            this.Label5 = new Label();
            this.btLista = new Button();
            this.txtIlosc = new TextBoxWartosc();
            this.GridCena = new DataGridView();
            this.colData = new DataGridViewTextBoxColumn();
            this.colIlosc = new DataGridViewTextBoxColumn();
            this.colWartosc = new DataGridViewTextBoxColumn();
            this.lblOstanieceny = new Label();
            this.GridCenaK = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.lblOstaniecenyK = new Label();
            this.txtRodzaj = new TextBoxPlaceholder();
            this.label1 = new Label();
            ((ISupportInitialize)(this.GridCena)).BeginInit();
            ((ISupportInitialize)(this.GridCenaK)).BeginInit();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btAnuluj.Location = new Point(321, 157);
            this.btAnuluj.Margin = new Padding(4);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.TabIndex = 101;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.AccessibleDescription = "";
            this.btDodaj.AccessibleName = "";
            this.btDodaj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btDodaj.Enabled = false;
            this.btDodaj.Location = new Point(240, 157);
            this.btDodaj.Margin = new Padding(4);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(75, 23);
            this.btDodaj.TabIndex = 100;
            this.btDodaj.Tag = "";
            this.btDodaj.Text = "&Dodaj";
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            // 
            // txtNazwa
            // 
            this.txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            this.txtNazwa.Location = new Point(115, 38);
            this.txtNazwa.Margin = new Padding(4);
            this.txtNazwa.Mask = "";
            this.txtNazwa.MaxLength = 2000;
            this.txtNazwa.Mulitiline = true;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.ScrollBars = ScrollBars.None;
            this.txtNazwa.SelectionLength = 0;
            this.txtNazwa.SelectionStart = 0;
            this.txtNazwa.Size = new Size(279, 50);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.Placeholder = "Określenie towarów";
            this.txtNazwa.TextAlign = HorizontalAlignment.Left;
            this.txtNazwa.KeyDown += new KeyEventHandler(this.txtNazwa_KeyDown);
            this.txtNazwa.KeyPress += new KeyPressEventHandler(this.txtNazwa_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new Point(-32, 35);
            this.Label4.Margin = new Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(139, 23);
            this.Label4.TabIndex = 3;
            this.Label4.Text = "Towar";
            this.Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            this.Label5.Location = new Point(-9, 96);
            this.Label5.Margin = new Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(116, 18);
            this.Label5.TabIndex = 9;
            this.Label5.Text = "Ilość sztuk";
            this.Label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btLista
            // 
            this.btLista.Location = new Point(324, 8);
            this.btLista.Margin = new Padding(4);
            this.btLista.Name = "btLista";
            this.btLista.Size = new Size(70, 22);
            this.btLista.TabIndex = 2;
            this.btLista.Text = "Lista";
            this.btLista.Click += new EventHandler(this.btLista_Click);
            // 
            // txtIlosc
            // 
            this.txtIlosc.BorderStyle = BorderStyle.Fixed3D;
            this.txtIlosc.Enabled = false;
            this.txtIlosc.Location = new Point(115, 96);
            this.txtIlosc.Margin = new Padding(4);
            this.txtIlosc.Mask = null;
            this.txtIlosc.MaxLength = 32767;
            this.txtIlosc.Mulitiline = false;
            this.txtIlosc.Name = "txtIlosc";
            this.txtIlosc.ScrollBars = ScrollBars.None;
            this.txtIlosc.SelectionLength = 0;
            this.txtIlosc.SelectionStart = 0;
            this.txtIlosc.Size = new Size(100, 20);
            this.txtIlosc.TabIndex = 2;
            this.txtIlosc.Placeholder = "";
            this.txtIlosc.TextAlign = HorizontalAlignment.Right;
            // 
            // GridCena
            // 
            this.GridCena.AllowUserToAddRows = false;
            this.GridCena.AllowUserToDeleteRows = false;
            this.GridCena.AllowUserToResizeRows = false;
            this.GridCena.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.GridCena.BackgroundColor = SystemColors.Control;
            this.GridCena.BorderStyle = BorderStyle.None;
            this.GridCena.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.GridCena.Columns.AddRange(new DataGridViewColumn[] {
            this.colData,
            this.colIlosc,
            this.colWartosc});
            this.GridCena.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.GridCena.GridColor = SystemColors.ControlLight;
            this.GridCena.Location = new Point(408, 38);
            this.GridCena.Margin = new Padding(4);
            this.GridCena.Name = "GridCena";
            this.GridCena.ReadOnly = true;
            this.GridCena.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.GridCena.RowHeadersVisible = false;
            this.GridCena.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GridCena.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridCena.Size = new Size(198, 107);
            this.GridCena.TabIndex = 60;
            this.GridCena.Visible = false;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 75;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colIlosc.Width = 40;
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "wartosc";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colWartosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.colWartosc.HeaderText = "Cena";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            this.colWartosc.Width = 80;
            // 
            // lblOstanieceny
            // 
            this.lblOstanieceny.Location = new Point(408, 15);
            this.lblOstanieceny.Margin = new Padding(4, 0, 4, 0);
            this.lblOstanieceny.Name = "lblOstanieceny";
            this.lblOstanieceny.Size = new Size(160, 18);
            this.lblOstanieceny.TabIndex = 61;
            this.lblOstanieceny.Text = "Ost. ceny sprzedaży";
            this.lblOstanieceny.Visible = false;
            // 
            // GridCenaK
            // 
            this.GridCenaK.AllowUserToAddRows = false;
            this.GridCenaK.AllowUserToDeleteRows = false;
            this.GridCenaK.AllowUserToResizeRows = false;
            this.GridCenaK.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.GridCenaK.BackgroundColor = SystemColors.Control;
            this.GridCenaK.BorderStyle = BorderStyle.None;
            this.GridCenaK.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.GridCenaK.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.GridCenaK.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.GridCenaK.GridColor = SystemColors.ControlLight;
            this.GridCenaK.Location = new Point(612, 38);
            this.GridCenaK.Margin = new Padding(4);
            this.GridCenaK.Name = "GridCenaK";
            this.GridCenaK.ReadOnly = true;
            this.GridCenaK.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.GridCenaK.RowHeadersVisible = false;
            this.GridCenaK.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GridCenaK.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridCenaK.Size = new Size(198, 107);
            this.GridCenaK.TabIndex = 62;
            this.GridCenaK.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "data";
            this.dataGridViewTextBoxColumn1.HeaderText = "Data";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 75;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ilość";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 40;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.HeaderText = "Cena";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // lblOstaniecenyK
            // 
            this.lblOstaniecenyK.Location = new Point(609, 15);
            this.lblOstaniecenyK.Margin = new Padding(4, 0, 4, 0);
            this.lblOstaniecenyK.Name = "lblOstaniecenyK";
            this.lblOstaniecenyK.Size = new Size(160, 18);
            this.lblOstaniecenyK.TabIndex = 63;
            this.lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
            this.lblOstaniecenyK.Visible = false;
            // 
            // txtRodzaj
            // 
            this.txtRodzaj.BorderStyle = BorderStyle.Fixed3D;
            this.txtRodzaj.Location = new Point(115, 124);
            this.txtRodzaj.Margin = new Padding(4);
            this.txtRodzaj.Mask = "";
            this.txtRodzaj.MaxLength = 15;
            this.txtRodzaj.Mulitiline = false;
            this.txtRodzaj.Name = "txtRodzaj";
            this.txtRodzaj.ScrollBars = ScrollBars.None;
            this.txtRodzaj.SelectionLength = 0;
            this.txtRodzaj.SelectionStart = 0;
            this.txtRodzaj.Size = new Size(100, 20);
            this.txtRodzaj.TabIndex = 4;
            this.txtRodzaj.Placeholder = "";
            this.txtRodzaj.TextAlign = HorizontalAlignment.Left;
            this.txtRodzaj.KeyPress += new KeyPressEventHandler(this.txtRodzaj_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new Point(-32, 124);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(139, 18);
            this.label1.TabIndex = 64;
            this.label1.Text = "j.m.";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // fDodajAsortymentPotwierdzenieWywozu
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(407, 193);
            this.Controls.Add(this.txtRodzaj);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblOstaniecenyK);
            this.Controls.Add(this.GridCenaK);
            this.Controls.Add(this.lblOstanieceny);
            this.Controls.Add(this.GridCena);
            this.Controls.Add(this.btLista);
            this.Controls.Add(this.txtIlosc);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDodaj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fDodajAsortymentPotwierdzenieWywozu";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dodaj Towar";
            this.Activated += new EventHandler(this.fDodajTowar_Activated);
            this.FormClosed += new FormClosedEventHandler(this.fDodajTowar_FormClosed);
            this.Load += new EventHandler(this.fDodajTowar_Load);
            ((ISupportInitialize)(this.GridCena)).EndInit();
            ((ISupportInitialize)(this.GridCenaK)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
