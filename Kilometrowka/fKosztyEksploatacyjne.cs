/*
 * Dialog for entering or editing one vehicle operating cost: description, date, document number,
 * vehicle and amount. The constructor fills the vehicle list, and setting ID to a nonzero value
 * loads an existing record into the controls. The Leave handlers on the description, date, vehicle
 * and amount fields rerun przepiszOpis, which gathers the warnings for missing fields into
 * lblOpis. Saving goes ahead only when that label is empty, and it calls Zapisz for an existing ID
 * or Dodaj for a new one. The window position is restored on load and stored on close under
 * nazwaFormy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using System.Globalization;
using ZaldeVel;

namespace ZaldeVel.Kilometrowka
{
    internal class fKosztyEksploatacyjne : Form
    {
        private IContainer components;
        internal Button btAnuluj;
        internal Button btZapisz;
        internal Label Label8;
        internal Label Label1;
        internal Label Label2;
        internal Label lblOpis;
        internal Label Label4;
        internal TextBoxPlaceholder txtCena;
        internal TextBoxPlaceholder txtOpis;
        internal ComboBox cbSam;
        internal TextBoxPlaceholder txtNrfak;
        internal Label Numer;
        internal DateTimePicker txtDataZak;

        internal fKosztyEksploatacyjne()
        {
            InitializeComponent();

            Pojazd = new cPojazd();
            KosztyEksploatacyjne = new cKosztyEksploatacyjne();

            // Walks the vehicle records from the first, one per nastepnyRekord, until czyPoczatek
            // reports true. Each record adds a pair of registration number (shown) and id as text
            // (value). Binding DataSource replaces the designer's fixed Items list.
            System.Collections.ArrayList d = new System.Collections.ArrayList() { };
            int i = 0;
            try
            {
                Pojazd.Odswiez();
                Pojazd.pierwszyRekord();
                i = 1;

                d = new System.Collections.ArrayList() { };
                while (!Pojazd.czyPoczatek())
                {
                    d.Add(new ListValues(Pojazd.nrRej, Pojazd.id.ToString()));
                    i += 1;
                    Pojazd.nastepnyRekord();
                }
                cbSam.DataSource = d;
                cbSam.DisplayMember = "LongName";
                cbSam.ValueMember = "ShortName";
            }
            catch
            {
            }
            // With zero the ID setter only stores the value and loads nothing, so the form starts
            // as a new record.
            ID = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fKosztyEksploatacyjne));
            btAnuluj = new Button();
            btZapisz = new Button();
            txtCena = new TextBoxPlaceholder();
            Label8 = new Label();
            txtOpis = new TextBoxPlaceholder();
            Label1 = new Label();
            Label2 = new Label();
            lblOpis = new Label();
            Label4 = new Label();
            cbSam = new ComboBox();
            txtNrfak = new TextBoxPlaceholder();
            Numer = new Label();
            txtDataZak = new DateTimePicker();
            SuspendLayout();
            //
            // btAnuluj
            //
            btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAnuluj.Location = new Point(413, 151);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new Size(75, 23);
            btAnuluj.TabIndex = 14;
            btAnuluj.Text = "Anuluj";
            btAnuluj.Click += new EventHandler(btAnuluj_Click);
            //
            // btZapisz
            //
            btZapisz.AccessibleDescription = "";
            btZapisz.AccessibleName = "";
            btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btZapisz.Location = new Point(332, 151);
            btZapisz.Name = "btZapisz";
            btZapisz.Size = new Size(75, 23);
            btZapisz.TabIndex = 13;
            btZapisz.Tag = "";
            btZapisz.Text = "Zapisz";
            btZapisz.Click += new EventHandler(btZapisz_Click);
            //
            // txtCena
            //
            txtCena.BorderStyle = BorderStyle.Fixed3D;
            txtCena.Location = new Point(76, 115);
            txtCena.Mask = "0.00";
            txtCena.MaxLength = 32767;
            txtCena.Mulitiline = false;
            txtCena.Name = "txtCena";
            txtCena.SelectionLength = 0;
            txtCena.SelectionStart = 0;
            txtCena.Size = new Size(98, 20);
            txtCena.TabIndex = 11;
            txtCena.Placeholder = "Wartość";
            txtCena.TextAlign = HorizontalAlignment.Right;
            txtCena.KeyPress += new KeyPressEventHandler(txtCena_KeyPress);
            txtCena.Leave += new EventHandler(txtCena_Leave);
            //
            // Label8
            //
            Label8.Location = new Point(-44, 118);
            Label8.Name = "Label8";
            Label8.Size = new Size(114, 12);
            Label8.TabIndex = 10;
            Label8.Text = "Cena";
            Label8.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtOpis
            //
            txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtOpis.BorderStyle = BorderStyle.Fixed3D;
            txtOpis.Location = new Point(76, 10);
            txtOpis.Mask = "";
            txtOpis.MaxLength = 255;
            txtOpis.Mulitiline = false;
            txtOpis.Name = "txtOpis";
            txtOpis.SelectionLength = 0;
            txtOpis.SelectionStart = 0;
            txtOpis.Size = new Size(408, 20);
            txtOpis.TabIndex = 1;
            txtOpis.Placeholder = "Opis koszt";
            txtOpis.TextAlign = HorizontalAlignment.Left;
            txtOpis.KeyPress += new KeyPressEventHandler(txtOpis_KeyPress);
            txtOpis.Leave += new EventHandler(txtOpis_Leave);
            //
            // Label1
            //
            Label1.Location = new Point(-14, 37);
            Label1.Name = "Label1";
            Label1.Size = new Size(84, 16);
            Label1.TabIndex = 2;
            Label1.Text = "Data";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            //
            // Label2
            //
            Label2.Location = new Point(-14, 10);
            Label2.Name = "Label2";
            Label2.Size = new Size(84, 16);
            Label2.TabIndex = 0;
            Label2.Text = "Koszt";
            Label2.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblOpis
            //
            lblOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblOpis.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            lblOpis.Location = new Point(236, 88);
            lblOpis.Name = "lblOpis";
            lblOpis.Size = new Size(248, 56);
            lblOpis.TabIndex = 12;
            //
            // Label4
            //
            Label4.Location = new Point(-14, 89);
            Label4.Name = "Label4";
            Label4.Size = new Size(84, 16);
            Label4.TabIndex = 8;
            Label4.Text = "Pojazd";
            Label4.TextAlign = ContentAlignment.MiddleRight;
            //
            // cbSam
            //
            cbSam.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSam.ItemHeight = 13;
            cbSam.Items.AddRange(new object[] { "samochód do 900 cmm", "samochód powyżej 900 cmm", "motocykl", "motorower" });
            cbSam.Location = new Point(76, 88);
            cbSam.Name = "cbSam";
            cbSam.Size = new Size(152, 21);
            cbSam.TabIndex = 9;
            cbSam.KeyPress += new KeyPressEventHandler(cbSam_KeyPress);
            cbSam.Leave += new EventHandler(cbSam_Leave);
            //
            // txtNrfak
            //
            txtNrfak.BorderStyle = BorderStyle.Fixed3D;
            txtNrfak.Location = new Point(76, 62);
            txtNrfak.Mask = "";
            txtNrfak.MaxLength = 150;
            txtNrfak.Mulitiline = false;
            txtNrfak.Name = "txtNrfak";
            txtNrfak.SelectionLength = 0;
            txtNrfak.SelectionStart = 0;
            txtNrfak.Size = new Size(152, 20);
            txtNrfak.TabIndex = 5;
            txtNrfak.Placeholder = "Nr dokumentu";
            txtNrfak.TextAlign = HorizontalAlignment.Left;
            txtNrfak.KeyPress += new KeyPressEventHandler(txtNrfak_KeyPress);
            //
            // Numer
            //
            Numer.Location = new Point(-14, 62);
            Numer.Name = "Numer";
            Numer.Size = new Size(84, 16);
            Numer.TabIndex = 4;
            Numer.Text = "Nr dok.";
            Numer.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtDataZak
            //
            txtDataZak.CustomFormat = "dd.MM.yyyy";
            txtDataZak.Format = DateTimePickerFormat.Short;
            txtDataZak.Location = new Point(76, 36);
            txtDataZak.Name = "txtDataZak";
            txtDataZak.Size = new Size(152, 20);
            txtDataZak.TabIndex = 17;
            txtDataZak.Leave += new EventHandler(txtDataZak_Leave);
            //
            // fKosztyEksploatacyjne
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(500, 186);
            Controls.Add(txtDataZak);
            Controls.Add(Numer);
            Controls.Add(txtNrfak);
            Controls.Add(lblOpis);
            Controls.Add(cbSam);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(txtCena);
            Controls.Add(Label8);
            Controls.Add(Label4);
            Controls.Add(txtOpis);
            Controls.Add(btAnuluj);
            Controls.Add(btZapisz);
            Icon = ZaldeVel.Properties.Resources.a2;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fKosztyEksploatacyjne";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Koszty eksploatacyjne pojazdu";
            FormClosed += new FormClosedEventHandler(fPaliwo_FormClosed);
            Load += new EventHandler(fPaliwo_Load);
            ResumeLayout(false);
        }

        public bool Zapisane
        {
            get
            {
                return mZapisane;
            }
            set
            {
                mZapisane = value;
            }
        }

        public string Opis => txtOpis.Text;
        public string NrFakt => txtNrfak.Text;
        /// <summary>
        /// Convert.ToDecimal uses the current culture and throws on empty or non-numeric text.
        /// </summary>
        public decimal cena => Convert.ToDecimal(txtCena.Text);
        /// <summary>
        /// Round-tripping through the short date string drops the time of day, so 14:30 on a date
        /// becomes midnight of that date.
        /// </summary>
        public DateTime DataZak => Convert.ToDateTime(txtDataZak.Value.ToShortDateString());
        public int idSam => Convert.ToInt32(cbSam.SelectedValue);
        public string Sam => cbSam.Text;

        /// <summary>
        /// Selects each index in turn and compares its SelectedValue text with strID. For values
        /// "3","7" and strID "7" it stops at index 1. If nothing matches, the selection is cleared.
        /// Each step raises the combo's selection events.
        /// </summary>
        private void FindItemByID(ComboBox cbCombo, string strID)
        {
            bool flag = false;
            int i = 0;
            for (i = 0; i <= cbCombo.Items.Count - 1; i++)
            {
                cbCombo.SelectedIndex = i;
                if (cbCombo.SelectedValue.ToString() == strID)
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                cbCombo.SelectedIndex = i;
            }
            else
            {
                cbCombo.SelectedIndex = -1;
                cbCombo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A nonzero value loads that record through CzyJest and copies its fields into the
        /// controls. Setting it before the form loads lets przepiszOpis in Load validate the loaded
        /// values.
        /// </summary>
        public int ID
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
                if (value != 0)
                {
                    KosztyEksploatacyjne.id = value;
                    KosztyEksploatacyjne.CzyJest();
                    txtOpis.Text = KosztyEksploatacyjne.opis;
                    txtCena.Text = KosztyEksploatacyjne.cena.ToString();
                    txtNrfak.Text = KosztyEksploatacyjne.nrFakt;
                    txtDataZak.Value = KosztyEksploatacyjne.dataZak;
                    FindItemByID(cbSam, KosztyEksploatacyjne.idSam.ToString());
                }
            }
        }

        private void fPaliwo_Load(object sender, EventArgs e)
        {
            ObslugaFormy ObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.OdczytaniePozycji();

            // Replaces the designer's format with the current culture's short date pattern.
            txtDataZak.Format = DateTimePickerFormat.Custom;
            txtDataZak.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            // Runs validation once at start, so a new, empty form shows all warnings and cannot be
            // saved yet.
            przepiszOpis();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Disabled for the duration of the save to block repeated clicks. It is re-enabled
            // afterwards even when the form has closed.
            btZapisz.Enabled = false;
            if (string.IsNullOrEmpty(lblOpis.Text))
            {
                Zapisane = true;
                KosztyEksploatacyjne.opis = txtOpis.Text;
                KosztyEksploatacyjne.id = ID;
                KosztyEksploatacyjne.cena = Convert.ToDecimal(txtCena.Text);
                KosztyEksploatacyjne.nrFakt = txtNrfak.Text;
                KosztyEksploatacyjne.dataZak = Convert.ToDateTime(txtDataZak.Value.ToShortDateString());
                KosztyEksploatacyjne.idSam = Convert.ToInt32(cbSam.SelectedValue);
                // A nonzero ID updates the existing record, and zero inserts a new one.
                if (ID != 0)
                {
                    KosztyEksploatacyjne.Zapisz(ID);
                    Close();
                }
                else
                {
                    KosztyEksploatacyjne.Dodaj();
                    Close();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
            }
            btZapisz.Enabled = true;
        }

        private void txtOpis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtDataZak.Focus();
            }
        }

        private void txtCena_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed '.' becomes the configured decimal separator. Digits, that separator and the
            // control codes 8 (Backspace), 22 (Ctrl+V), 1 (Ctrl+A) and 24 (Ctrl+X) pass through. A
            // second separator is rejected, so "12,5" cannot become "12,5,".
            if (e.KeyChar == '.')
                e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek)) || (e.KeyChar == '.') || (e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24))
            {
                if (txtCena.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    e.Handled = true;
                }

            }
            else if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btZapisz.Focus();
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds one line of warnings, one for each empty field. An amount that fails to parse
        /// counts as zero, so "abc" and "0,00" both give the missing-cost warning. btZapisz_Click
        /// treats an empty result as valid.
        /// </summary>
        private void przepiszOpis()
        {
            string lOpis = null;
            decimal lcena;
            lOpis = "";
            if (string.IsNullOrEmpty(txtOpis.Text))
            {
                lOpis = "Musisz podać opis kosztu! ";
            }

            if (string.IsNullOrEmpty(txtDataZak.Text))
            {
                lOpis = lOpis + "Musisz podać date zakupu! ";
            }

            if (string.IsNullOrEmpty(txtNrfak.Text))
            {
                lOpis = lOpis + "Musisz podać nr dokumentu! ";
            }

            lcena = 0;
            try
            {
                lcena = Convert.ToDecimal(txtCena.Text);
            }
            catch
            {
                lcena = 0;
            }

            if (lcena == 0)
            {
                lOpis = lOpis + "Musisz podać wkoszt! ";
            }
            lblOpis.Text = lOpis;

        }

        private void txtOpis_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void cbSam_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        /// <summary>
        /// Unlike the other Enter handlers this one leaves the key unhandled while moving focus to
        /// the amount.
        /// </summary>
        private void cbSam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtCena.Focus();
            }
        }

        private void txtCena_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtNrfak_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                cbSam.Focus();
            }
        }

        private void txtDataZak_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void fPaliwo_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy ObslugaFormy = new ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.ZapiszPozycji();
        }

        /// <summary>
        /// Key under which ObslugaFormy reads and writes this window's position.
        /// </summary>
        private readonly string nazwaFormy = "pal";
        private cKosztyEksploatacyjne KosztyEksploatacyjne;

        private int m_Id;
        private cPojazd Pojazd;

        private bool mZapisane;
    }
}
