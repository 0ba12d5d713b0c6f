/*
 * Edits or adds one vehicle record through a single cPojazd object held by the form. Setting ID to
 * a nonzero value fills the fields from the stored record. The Save button copies the fields back
 * and calls Zapisz for that ID, or Dodaj when ID is zero. przepiszOpis writes the list of missing
 * values into lblOpis on Load, when several fields are left, and again on Save, and saving goes
 * ahead only when that list is empty. Key handlers move focus on Enter and filter the numeric
 * fields, and the window position is read on Load and written on FormClosed under nazwaFormy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Dialog that adds or edits one vehicle. Zapisane tells the caller whether a save or add was
    /// run before the window closed.
    /// </summary>
    internal class fPojazd : System.Windows.Forms.Form
    {
        #region "Deklaracje"
        System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btAnuluj;
        internal System.Windows.Forms.Button SaveButton;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label lblOpis;
        internal System.Windows.Forms.Label Label4;
        internal TextBoxPlaceholder txtWartosc;
        internal TextBoxPlaceholder txtPojemnosc;
        internal TextBoxPlaceholder txtNrRej;
        internal TextBoxPlaceholder txtMarka;
        internal System.Windows.Forms.ComboBox cbTyp;
        internal TextBoxPlaceholder txtWlasciciel;
        internal System.Windows.Forms.Label Label5;
        /// <summary>
        /// One record object is used both for loading in the ID setter and for saving in
        /// btZapisz_Click, so its id is set again before each save.
        /// </summary>
        private cPojazd Pojazd;
        /// <summary>
        /// Zero marks a new vehicle. Any other value names the stored record to load and later
        /// update.
        /// </summary>
        private int m_Id;
        private bool mZapisane;
        /// <summary>
        /// This is the key under which ObslugaFormy reads and writes this window's position. fTrasy
        /// uses a different key, so each dialog keeps its own position.
        /// </summary>
        private readonly string nazwaFormy = "Sam";
        #endregion

        #region "Kod generowany przez Projektanta formularzy Windows"
		internal fPojazd()
		{
			//Wymagane dla obsługi Projektanta formularzy Windows
			InitializeComponent();
            // Pojazd must exist before ID is assigned, because a nonzero ID makes the setter read
            // from it.
            Pojazd = new cPojazd();
            // Zero loads nothing, so a new form starts empty and Save takes the add path.
            ID = 0;

		}

		/// <summary>
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
			    components?.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// The four cbTyp items are stored by list position as Pojazd.typ, so reordering them
        /// changes what saved records mean. Tab order runs Marka, Nr rej., Właściciel, Pojemność,
        /// Typ, Wartość, Save, Cancel. The Enter handlers follow the same order, except that
        /// txtWlasciciel has no KeyPress handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fPojazd));
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.txtWartosc = new ZaldeVel.TextBoxPlaceholder();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtPojemnosc = new ZaldeVel.TextBoxPlaceholder();
            this.txtNrRej = new ZaldeVel.TextBoxPlaceholder();
            this.txtMarka = new ZaldeVel.TextBoxPlaceholder();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblOpis = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.cbTyp = new System.Windows.Forms.ComboBox();
            this.txtWlasciciel = new ZaldeVel.TextBoxPlaceholder();
            this.Label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(413, 151);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 14;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.AccessibleDescription = "";
            this.SaveButton.AccessibleName = "";
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Location = new System.Drawing.Point(332, 151);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 13;
            this.SaveButton.Tag = "";
            this.SaveButton.Text = "Zapisz";
            this.SaveButton.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // txtWartosc
            // 
            this.txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWartosc.Location = new System.Drawing.Point(76, 141);
            this.txtWartosc.Mask = "0.0000";
            this.txtWartosc.MaxLength = 32767;
            this.txtWartosc.Mulitiline = false;
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.SelectionLength = 0;
            this.txtWartosc.SelectionStart = 0;
            this.txtWartosc.Size = new System.Drawing.Size(98, 20);
            this.txtWartosc.TabIndex = 11;
            this.txtWartosc.Placeholder = "Wartość";
            this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWartosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWartosc_KeyPress);
            this.txtWartosc.Leave += new System.EventHandler(this.txtWartosc_Leave);
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(-44, 143);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(114, 12);
            this.Label8.TabIndex = 10;
            this.Label8.Text = "Wartość km";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPojemnosc
            // 
            this.txtPojemnosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPojemnosc.Location = new System.Drawing.Point(76, 88);
            this.txtPojemnosc.Mask = "0";
            this.txtPojemnosc.MaxLength = 15;
            this.txtPojemnosc.Mulitiline = false;
            this.txtPojemnosc.Name = "txtPojemnosc";
            this.txtPojemnosc.SelectionLength = 0;
            this.txtPojemnosc.SelectionStart = 0;
            this.txtPojemnosc.Size = new System.Drawing.Size(152, 20);
            this.txtPojemnosc.TabIndex = 7;
            this.txtPojemnosc.Placeholder = "Pojemność";
            this.txtPojemnosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPojemnosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPojemnosc_KeyPress);
            // 
            // txtNrRej
            // 
            this.txtNrRej.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNrRej.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrRej.Location = new System.Drawing.Point(76, 36);
            this.txtNrRej.Mask = "";
            this.txtNrRej.MaxLength = 150;
            this.txtNrRej.Mulitiline = false;
            this.txtNrRej.Name = "txtNrRej";
            this.txtNrRej.SelectionLength = 0;
            this.txtNrRej.SelectionStart = 0;
            this.txtNrRej.Size = new System.Drawing.Size(412, 20);
            this.txtNrRej.TabIndex = 3;
            this.txtNrRej.Placeholder = "Numer rejestracyjny";
            this.txtNrRej.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrRej.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrRej_KeyPress);
            this.txtNrRej.Leave += new System.EventHandler(this.txtnrrej_Leave);
            // 
            // txtMarka
            // 
            this.txtMarka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMarka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMarka.Location = new System.Drawing.Point(76, 10);
            this.txtMarka.Mask = "";
            this.txtMarka.MaxLength = 150;
            this.txtMarka.Mulitiline = false;
            this.txtMarka.Name = "txtMarka";
            this.txtMarka.SelectionLength = 0;
            this.txtMarka.SelectionStart = 0;
            this.txtMarka.Size = new System.Drawing.Size(412, 20);
            this.txtMarka.TabIndex = 1;
            this.txtMarka.Placeholder = "Marka";
            this.txtMarka.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMarka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMarka_KeyPress);
            this.txtMarka.Leave += new System.EventHandler(this.txtMarka_Leave);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(-14, 36);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(84, 16);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Nr rej.";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(-14, 10);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(84, 16);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Marka";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(-14, 88);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(84, 16);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Pojemność";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOpis.Location = new System.Drawing.Point(236, 88);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(248, 56);
            this.lblOpis.TabIndex = 12;
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(-14, 115);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(84, 16);
            this.Label4.TabIndex = 8;
            this.Label4.Text = "Typ";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTyp
            // 
            this.cbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTyp.ItemHeight = 13;
            this.cbTyp.Items.AddRange(new object[] {
            "samochód do 900 cmm",
            "samochód powyżej 900 cmm",
            "motocykl",
            "motorower"});
            this.cbTyp.Location = new System.Drawing.Point(76, 114);
            this.cbTyp.Name = "cbTyp";
            this.cbTyp.Size = new System.Drawing.Size(152, 21);
            this.cbTyp.TabIndex = 9;
            this.cbTyp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTyp_KeyPress);
            this.cbTyp.Leave += new System.EventHandler(this.cbTyp_Leave);
            // 
            // txtWlasciciel
            // 
            this.txtWlasciciel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWlasciciel.Location = new System.Drawing.Point(76, 62);
            this.txtWlasciciel.Mask = "";
            this.txtWlasciciel.MaxLength = 150;
            this.txtWlasciciel.Mulitiline = false;
            this.txtWlasciciel.Name = "txtWlasciciel";
            this.txtWlasciciel.SelectionLength = 0;
            this.txtWlasciciel.SelectionStart = 0;
            this.txtWlasciciel.Size = new System.Drawing.Size(412, 20);
            this.txtWlasciciel.TabIndex = 5;
            this.txtWlasciciel.Placeholder = "Właściciel";
            this.txtWlasciciel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(-14, 63);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(84, 16);
            this.Label5.TabIndex = 4;
            this.Label5.Text = "Właściciel";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fPojazd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 186);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.txtWlasciciel);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.cbTyp);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtWartosc);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.txtPojemnosc);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtNrRej);
            this.Controls.Add(this.txtMarka);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.SaveButton);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fPojazd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pojazd";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fPojazd_FormClosed);
            this.Load += new System.EventHandler(this.fPojazd_Load);
            this.ResumeLayout(false);

        }
        #endregion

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

        public string NrRej
        {
            get
            {
                return txtNrRej.Text;
            }
        }

        public string Marka
        {
            get
            {
                return txtMarka.Text;
            }
        }

        public decimal Wartosc
        {
            get
            {
                // Convert.ToDecimal throws FormatException on empty or non-numeric text and parses
                // with the current culture.
                return Convert.ToDecimal(txtWartosc.Text);

            }
        }

        public string Wlasciciel
        {
            get
            {
                return txtWlasciciel.Text;
            }
        }

        public string Pojemnosc
        {
            get
            {
                return txtPojemnosc.Text;
            }
        }

        public int Typ
        {
            get
            {
                // This is -1 while nothing is selected. Load replaces -1 with 1.
                return cbTyp.SelectedIndex;
            }
        }

        /// <summary>
        /// Assign this after construction and before the form is shown, because Load picks the
        /// default type only when this setter selected nothing.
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
                // A nonzero ID overwrites every field with the stored record. Zero leaves the
                // fields as they are.
                if (value != 0)
                {
                    Pojazd.id = value;
                    // The values copied below are read from Pojazd after CzyJestPoId runs on the
                    // id that was just set.
                    Pojazd.CzyJestPoId();
                    txtWlasciciel.Text = Pojazd.nazwa;
                    txtNrRej.Text = Pojazd.nrRej;
                    txtPojemnosc.Text = Pojazd.pojemnosc.ToString();
                    // The value is written with the current culture's decimal separator, so it
                    // reads back through Convert.ToDecimal in that same culture, for example
                    // "0,8358" under a comma culture.
                    txtWartosc.Text = Pojazd.wartosc.ToString();
                    txtMarka.Text = Pojazd.marka;
                    // SelectedIndex throws if the stored typ is outside -1..3, since the list has
                    // four items.
                    cbTyp.SelectedIndex = Pojazd.typ;
                }
            }
        }

        private void fPojazd_Load(object sender, EventArgs e)
        {
            ZaldeVel.Class.ObslugaFormy ob = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            // Position is stored under nazwaFormy. FormClosed saves it under the same key.
            ob.OdczytaniePozycji();

            // A new record defaults to the second entry, "samochód powyżej 900 cmm". A record
            // loaded through ID already has a selection.
            if (cbTyp.SelectedIndex < 0)
                cbTyp.SelectedIndex = 1;

            // This runs once at start so lblOpis reflects the loaded or empty fields before any
            // Leave event.
            przepiszOpis();
        }

        /// <summary>
        /// Close still raises FormClosed, so the window position is saved on cancel too.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
			Close();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Disabling the button blocks a second click while the save runs.
            SaveButton.Enabled = false;
            // An empty lblOpis means nothing is missing. przepiszOpis runs here again, so a field
            // emptied without leaving it is caught too.
            przepiszOpis();
            if (string.IsNullOrEmpty(lblOpis.Text))
            {
                try
                {
                // If the decimal or integer conversion below throws, the method stops before
                // Zapisz or Dodaj. Pojazd is then partly updated, but nothing is stored.
                Pojazd.nazwa = txtWlasciciel.Text;
                Pojazd.id = ID;
                Pojazd.nrRej = txtNrRej.Text;
                Pojazd.marka = txtMarka.Text;
                // przepiszOpis has just reported any text here that is zero or does not parse, so
                // by this point the text parses to a nonzero value.
                Pojazd.wartosc =  Convert.ToDecimal(txtWartosc.Text);
                // Empty capacity is stored as 0. Any other text must be a whole number for
                // ToInt32.
                if (string.IsNullOrEmpty(txtPojemnosc.Text))
                {
                    Pojazd.pojemnosc = 0;
                }
                else
                {
                    // The key filter accepts '.', so text such as "1.5" throws here and ends in
                    // the catch below.
                    Pojazd.pojemnosc = Convert.ToInt32(txtPojemnosc.Text);
                }
                
                // Load has already set a selection by now, so the stored value is a position from
                // 0 to 3.
                Pojazd.typ = cbTyp.SelectedIndex;

                // A nonzero ID updates that record. Zero adds a new one.
                if (ID != 0)
                {
                    Pojazd.Zapisz(ID);
                    Zapisane = true;
                    this.Close();
                }
                else
                {
                    Pojazd.Dodaj();
                    Zapisane = true;
                    Close();
                }
                }
                catch (FormatException)
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawna wartość lub pojemność.");
                }
            }
            else
            {
                // All collected messages are shown as one warning. For example, when both make and
                // rate are missing it reads "Musisz podać marke pojazdu! Musisz podać wartość 1
                // kilometra! ".
                cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
            }
            // This also runs after Close on the success path.
            SaveButton.Enabled = true;
        }

        /// <summary>
        /// Enter moves to the next field. Handled keeps the key from reaching the box.
        /// </summary>
        private void txtMarka_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtNrRej.Focus();
            }
        }

        private void txtNrRej_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtWlasciciel.Focus();
            }
        }

        private void txtPojemnosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepted keys are digits, '.', and the control codes 8 (Backspace), 22 (Ctrl+V), 1
            // (Ctrl+A) and 24 (Ctrl+X). Enter jumps to cbTyp, and every other key is dropped.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    cbTyp.Focus();
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void txtWartosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // mDanePodstawowe.Przecinek must be exactly one character, or Convert.ToChar throws on
            // every key press.
            if (e.KeyChar == '.')
                e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
            // Key codes 48 to 57 are '0' to '9'. A typed '.' has already been turned into
            // Przecinek at this point.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
            {
                // A second Przecinek is refused; a '.' is typed as it.
                if (txtWartosc.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    // With Przecinek set to ',' and the text "12,5", a typed '.' becomes ',',
                    // which is already present, so the key is dropped.
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    // Enter only moves focus to Save. It does not click it.
                    SaveButton.Focus();
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// This collects one message per missing value, each ending in a space, into lblOpis. An
        /// empty result is what allows Save.
        /// </summary>
        private void przepiszOpis()
        {
            string s = null;
            decimal dok_wartosc = default(decimal);

            s = "";

            // Messages are appended in a fixed order: registration, make, owner, then rate.
            if (string.IsNullOrEmpty(txtNrRej.Text))
            {
                s = "Musisz podać nr rejestracyjny! ";
            }

            if (string.IsNullOrEmpty(txtMarka.Text))
            {
                s = s + "Musisz podać marke pojazdu! ";
            }

            if (string.IsNullOrEmpty(txtWlasciciel.Text))
            {
                s = s + "Musisz podać właściciela pojazdu! ";
            }

            // Text that will not parse counts as zero, so it gives the same message as a zero
            // rate.
            try
            {
                dok_wartosc = Convert.ToDecimal(txtWartosc.Text);
            }
            catch (Exception)
            {
                dok_wartosc = 0;
            }

            // Only a value of exactly zero is reported here.
            if (dok_wartosc == 0)
            {
                s = s + "Musisz podać wartość 1 kilometra! ";
            }

            // Save reads this label back, so the label's text also serves as the validation state.
            lblOpis.Text = s;
        }

        private void txtMarka_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtnrrej_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void cbTyp_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        /// <summary>
        /// Enter moves to txtWartosc. The key is not marked handled here.
        /// </summary>
        private void cbTyp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtWartosc.Focus();
            }
        }

        private void txtWartosc_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        /// <summary>
        /// Saves the position under the key Load reads from.
        /// </summary>
        private void fPojazd_FormClosed(object sender, FormClosedEventArgs e)
        {
            ZaldeVel.Class.ObslugaFormy ob = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            ob.ZapiszPozycji();
        }
    }
}
