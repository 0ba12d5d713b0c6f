/*
 * A dialog that collects a payment description and amount. The caller sets Nazwa and Kwota before
 * showing it. On load, the form restores its saved window position and copies those values into
 * the text boxes. Dodaj copies the description back, parses the amount, sets Zapisane and closes.
 * Anuluj closes with Zapisane false. The caller checks Zapisane before reading Nazwa and Kwota,
 * and every close saves the window position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZaldeVel.Finanse
{
    internal class fAddKP : Form
    {
        // Formularz jest nadpisany w celu wyczyszczenia listy komponentów.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Wymagane przez Projektanta formularzy systemu Windows
        private IContainer components;

        // UWAGA: następująca procedura jest wymagana przez Projektanta formularzy systemu Windows
        // Można ją modyfikować używając Projektanta formularzy systemu Windows. 
        // Nie należy modyfikować przy użyciu edytora kodu.
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fAddKP));
            btAnuluj = new Button();
            btAnuluj.Click += new EventHandler(btAnuluj_Click);
            btDodaj = new Button();
            btDodaj.Click += new EventHandler(btDodaj_Click);
            txtNazwa = new TextBoxPlaceholder();
            txtNazwa.KeyPress += new KeyPressEventHandler(txtNazwa_KeyPress);
            Label4 = new Label();
            Label5 = new Label();
            txtKwota = new TextBox();
            txtKwota.KeyPress += new KeyPressEventHandler(txtKwota_KeyPress);
            SuspendLayout();
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAnuluj.Location = new System.Drawing.Point(323, 65);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new System.Drawing.Size(75, 23);
            btAnuluj.TabIndex = 20;
            btAnuluj.Text = "&Anuluj";
            // 
            // btDodaj
            // 
            btDodaj.AccessibleDescription = "";
            btDodaj.AccessibleName = "";
            btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btDodaj.Enabled = false;
            btDodaj.Location = new System.Drawing.Point(242, 65);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new System.Drawing.Size(75, 23);
            btDodaj.TabIndex = 19;
            btDodaj.Tag = "";
            btDodaj.Text = "&Dodaj";
            // 
            // txtNazwa
            // 
            txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            txtNazwa.Location = new System.Drawing.Point(100, 12);
            txtNazwa.Mask = "";
            txtNazwa.MaxLength = 2000;
            txtNazwa.Mulitiline = false;
            txtNazwa.Name = "txtNazwa";
            txtNazwa.SelectionLength = 0;
            txtNazwa.SelectionStart = 0;
            txtNazwa.Size = new System.Drawing.Size(302, 20);
            txtNazwa.TabIndex = 3;
            txtNazwa.Placeholder = "Treść wpłaty";
            txtNazwa.TextAlign = HorizontalAlignment.Left;
            // 
            // Label4
            // 
            Label4.Location = new System.Drawing.Point(42, 9);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(52, 23);
            Label4.TabIndex = 2;
            Label4.Text = "Treść";
            Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            Label5.Location = new System.Drawing.Point(8, 38);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(86, 18);
            Label5.TabIndex = 9;
            Label5.Text = "Kwota";
            Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKwota
            // 
            txtKwota.Location = new System.Drawing.Point(100, 38);
            txtKwota.Name = "txtKwota";
            txtKwota.Size = new System.Drawing.Size(100, 20);
            txtKwota.TabIndex = 10;
            txtKwota.TextAlign = HorizontalAlignment.Right;
            // 
            // fAddKP
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(410, 100);
            Controls.Add(txtKwota);
            Controls.Add(Label5);
            Controls.Add(txtNazwa);
            Controls.Add(Label4);
            Controls.Add(btAnuluj);
            Controls.Add(btDodaj);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Properties.Resources.a2;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fAddKP";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Dodaj wpłate";
            FormClosed += new FormClosedEventHandler(fAddKP_FormClosed);
            Load += new EventHandler(fAddKP_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        internal Button btAnuluj;
        internal Button btDodaj;
        internal TextBoxPlaceholder txtNazwa;
        internal Label Label4;
        internal Label Label5;
        internal TextBox txtKwota;

        internal fAddKP()
        {
            InitializeComponent();
        }

        #region Zmienne
        /// <summary>
        /// Set to true only by a successful Dodaj and set to false by Anuluj, so closing the window
        /// any other way leaves its previous value.
        /// </summary>
        private bool mZapisane;
        private string mNazwa;
        private decimal mKwota;
        /// <summary>
        /// The same key is passed to ObslugaFormy when reading and when saving, so both use one
        /// stored position entry.
        /// </summary>
        private readonly string nazwaFormy = "DKP";
        #endregion

        #region Formularz

        #region Pozostałe

        // Kwota wpłaty
        public decimal Kwota
        {
            get
            {
                return mKwota;
            }

            set
            {
                mKwota = value;
            }
        }

        // Treść wpłaty
        public string Nazwa
        {
            get
            {
                return mNazwa;
            }

            set
            {
                mNazwa = value;
            }
        }

        // Potwierdzenie zapisania
        public bool Zapisane
        {
            get
            {
                return mZapisane;
            }
        }

        // Anuluj
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            mZapisane = false;
            Close();
        }

        // Kwota - wymuszenie odpowiedniego formatu
        private void txtKwota_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, the configured decimal separator ('.' is typed as it), Backspace (8)
            // and Ctrl+V (22), Ctrl+A (1) and Ctrl+X (24); every other key is swallowed.
            if (e.KeyChar == '.')
                e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek)) || (e.KeyChar == 46) || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
            {
                // A second separator is swallowed, so with ',' configured, typing ',' into "12,5"
                // does nothing. Ctrl+V is passed through unfiltered, so pasted text is checked
                // only by the parse in btDodaj_Click.
                if (txtKwota.Text.ToString().IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == 13)
            {
                // Swallowing Enter keeps it out of the text box and moves focus on to Dodaj.
                e.Handled = true;
                btDodaj.Focus();
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter here moves to the amount field, so Enter steps through Treść, then Kwota, then
            // Dodaj.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtKwota.Focus();
            }
        }

        // Czyszczenie
        public void Wyczysc()
        {
            txtNazwa.Text = "";
            // Wyczysc puts the literal "0.00" in the box, while Przepisz writes Kwota.ToString(),
            // which shows "0" for zero.
            txtKwota.Text = "0.00";
            Nazwa = "";
            Kwota = 0M;
        }

        // Ponowne przepisanie danych
        public void Przepisz()
        {
            Nazwa = "";
            Kwota = 0M;
            txtNazwa.Text = Nazwa;
            txtKwota.Text = Kwota.ToString();
        }

        #endregion

        #region Zatwierdzenie danych w formularzu

        // Wciśnięcie przycisku DODAJ
        private void btDodaj_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second click cannot run while this one is handled; only the
            // parse-failure branch turns it back on.
            btDodaj.Enabled = false;
            Nazwa = txtNazwa.Text;
            // Parses with the current culture; if the text is empty or not a number the form
            // stays open and Dodaj is enabled again.
            decimal kwota;
            if (!decimal.TryParse(txtKwota.Text, out kwota))
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nieprawidłowa kwota.");
                btDodaj.Enabled = true;
                txtKwota.Focus();
                return;
            }
            Kwota = kwota;
            // Reached only after a valid amount, so Zapisane true always comes with Nazwa and
            // Kwota taken from the fields.
            mZapisane = true;
            Close();
        }

        #endregion

        #endregion

        #region Procedury Load i Unload formularza

        // Uruchomienie
        private void fAddKP_Load(object sender, EventArgs e)
        {
            // Load runs after the caller's property assignments, so the values they set appear in
            // the text boxes.
            var obslugaFormy = new Class.ObslugaFormy(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            txtNazwa.Text = Nazwa;
            txtKwota.Text = Kwota.ToString();
            // The designer creates Dodaj disabled, and this is the only place it is enabled before
            // a click.
            btDodaj.Enabled = true;
        }

        // Zapisanie ustawień przy zamknięciu
        private void fAddKP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether from Dodaj, Anuluj or the window frame, so the position
            // is always saved.
            var obslugaFormy = new Class.ObslugaFormy(this, nazwaFormy);
            obslugaFormy.ZapiszPozycji();
        }

        #endregion
    }
}
