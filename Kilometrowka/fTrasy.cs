/*
 * Edits or adds one trip route through a single cTrasy object held by the form. A nonzero ID fills
 * the description, destination and kilometres from the stored record. Save copies these back and
 * calls Zapisz for a positive ID, or Dodaj otherwise. przepiszOpis puts a missing-description
 * message into lblOpis on Load and when the description box is left, and Save also requires
 * kilometres that parse as a decimal. Enter moves focus down the fields to Save, and the window
 * position is read on Load and saved on close under nazwaFormy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Dialog that adds or edits one trip route. Zapisane tells the caller whether a save or add
    /// was run.
    /// </summary>
    internal class fTrasy : System.Windows.Forms.Form
    {
        #region "Deklaracje"
        System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btAnuluj;
        internal System.Windows.Forms.Button SaveButton;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label lblOpis;
        internal TextBoxPlaceholder txtKM;
        internal TextBoxPlaceholder txtOpis;
        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder txtCel;
        /// <summary>
        /// One record object serves both loading in the ID setter and saving, and its id is set
        /// again before each save.
        /// </summary>
        private cTrasy Trasy;
        private int m_Id;
        private bool mZapisane;
        /// <summary>
        /// This is the window-position key. It differs from fPojazd's key, so the two dialogs keep
        /// separate positions.
        /// </summary>
        private readonly string nazwaFormy = "tr";
        #endregion

        #region "Kod generowany przez Projektanta formularzy Windows"
		internal fTrasy()
		{
			//Wymagane dla obsługi Projektanta formularzy Windows
			InitializeComponent();
            // Trasy must exist before ID is assigned, because a nonzero ID makes the setter read
            // from it.
            Trasy = new cTrasy();
            // Zero loads nothing, so the form starts empty for a new route.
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
        /// Tab order runs Trasa, Cel, Kilometry, Save, Cancel, and the Enter handlers follow the
        /// same path.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fTrasy));
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.txtKM = new ZaldeVel.TextBoxPlaceholder();
            this.txtOpis = new ZaldeVel.TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblOpis = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtCel = new ZaldeVel.TextBoxPlaceholder();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(413, 115);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.AccessibleDescription = "";
            this.SaveButton.AccessibleName = "";
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Location = new System.Drawing.Point(332, 115);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Tag = "";
            this.SaveButton.Text = "Zapisz";
            this.SaveButton.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // txtKM
            // 
            this.txtKM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKM.Location = new System.Drawing.Point(76, 62);
            this.txtKM.Mask = "0.0";
            this.txtKM.MaxLength = 15;
            this.txtKM.Mulitiline = false;
            this.txtKM.Name = "txtKM";
            this.txtKM.SelectionLength = 0;
            this.txtKM.SelectionStart = 0;
            this.txtKM.Size = new System.Drawing.Size(152, 20);
            this.txtKM.TabIndex = 3;
            this.txtKM.Placeholder = "Ilość kilometów";
            this.txtKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKM_KeyPress);
            // 
            // txtOpis
            // 
            this.txtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOpis.Location = new System.Drawing.Point(76, 10);
            this.txtOpis.Mask = "";
            this.txtOpis.MaxLength = 255;
            this.txtOpis.Mulitiline = false;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.SelectionLength = 0;
            this.txtOpis.SelectionStart = 0;
            this.txtOpis.Size = new System.Drawing.Size(412, 20);
            this.txtOpis.TabIndex = 1;
            this.txtOpis.Placeholder = "Opis trasy";
            this.txtOpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtopis_KeyPress);
            this.txtOpis.Leave += new System.EventHandler(this.txtOpis_Leave);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(-14, 11);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(84, 16);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Trasa";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(-14, 62);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(84, 16);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Kilometry";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOpis.Location = new System.Drawing.Point(240, 72);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(248, 32);
            this.lblOpis.TabIndex = 12;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(-14, 36);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(84, 16);
            this.Label1.TabIndex = 15;
            this.Label1.Text = "Cel";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCel
            // 
            this.txtCel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCel.Location = new System.Drawing.Point(76, 36);
            this.txtCel.Mask = "";
            this.txtCel.MaxLength = 255;
            this.txtCel.Mulitiline = false;
            this.txtCel.Name = "txtCel";
            this.txtCel.SelectionLength = 0;
            this.txtCel.SelectionStart = 0;
            this.txtCel.Size = new System.Drawing.Size(412, 20);
            this.txtCel.TabIndex = 2;
            this.txtCel.Placeholder = "Cel";
            this.txtCel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCel_KeyPress);
            // 
            // fTrasy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 150);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtCel);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtKM);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.SaveButton);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fTrasy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trasa przejazdu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fTrasy_FormClosed);
            this.Load += new System.EventHandler(this.fTrasy_Load);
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

        /// <summary>
        /// This returns the raw text, which is not parsed, so empty or malformed input comes back
        /// unchanged.
        /// </summary>
        public string Km
        {
            get
            {
                return txtKM.Text;
            }
        }

        public string  opis
        {
            get
            {
                return txtOpis.Text;
            }
        }


        public int ID
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
                // A nonzero ID overwrites the description, destination and kilometres with the
                // stored record.
                if (value != 0)
                {
                    Trasy.id = value;
                    Trasy.CzyJestPoId();
                    txtOpis.Text = Trasy.opis;
                    txtCel.Text = Trasy.cel;
                    // km is written with the current culture's separator, the same one
                    // decimal.TryParse expects on Save.
                    txtKM.Text = Trasy.km.ToString();
                }
            }
        }

        /// <summary>
        /// There is no default to pick here. lblOpis is filled once, so an empty description shows
        /// its message from the start.
        /// </summary>
        private void fTrasy_Load(object sender, EventArgs e)
        {
            ZaldeVel.Class.ObslugaFormy ob = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            ob.OdczytaniePozycji();

            przepiszOpis();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Zapisane = false;
			Close();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Disabling the button blocks a repeated click during the save.
            SaveButton.Enabled = false;
            // Besides an empty lblOpis, the kilometres field must be non-empty, because
            // przepiszOpis does not report it.
            decimal km;
            // All three conditions must hold. TryParse uses the current culture, so with ',' as
            // the separator, "12,5" gives km 12.5.
            if (string.IsNullOrEmpty(lblOpis.Text) && !string.IsNullOrEmpty(txtKM.Text) && decimal.TryParse(txtKM.Text, out km))
            {
                // Zapisane is set here, before the record is written by Zapisz or Dodaj.
                Zapisane = true;
                // Text that does not parse, for example "1.2.3", which the key filter lets
                // through, does not reach this point.
                Trasy.km = km;
                Trasy.id = ID;
                Trasy.cel = txtCel.Text;
                Trasy.opis = txtOpis.Text;
                // Only a positive ID updates. Zero or a negative ID adds a new route.
                if (ID > 0)
                {
                    Trasy.Zapisz(ID);
                    this.Close();
                }
                else
                {
                    Trasy.Dodaj();
                    Close();
                }
            }
            else
            {
                cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
            }
            // This also runs after Close on both save paths.
            SaveButton.Enabled = true;
        }

        private void txtopis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtCel.Focus();
            }
        }

        private void txtKM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, the configured separator ('.' is typed as it), Backspace, Ctrl+V, Ctrl+A and Ctrl+X.
            // Enter jumps to Save, and every other key is dropped.
            if (e.KeyChar == '.')
                e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
            {
                // A second Przecinek is refused.
                if (txtKM.Text.IndexOf(mDanePodstawowe.Przecinek) > -1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                {
                    // With Przecinek set to ',' and the text "3,5", another '.' or ',' is dropped.
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    SaveButton.Focus();
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only the description is reported as missing. The destination is never required.
        /// </summary>
        private void przepiszOpis()
        {
            string s =null;
            
            s = "";

            if (string.IsNullOrEmpty(txtOpis.Text))
            {
                s = s + "Musisz podać opis trasy! ";
            }


            try
            {
                System.Convert.ToDecimal(txtKM.Text);
            }
            catch
            {
                ;
            }

            // Save reads this label, so an empty string here means the description is present.
            lblOpis.Text = s;
        }

        /// <summary>
        /// This is the only Leave handler that refreshes lblOpis, so edits to other fields do not
        /// change it.
        /// </summary>
        private void txtOpis_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtCel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtKM.Focus();
            }
        }

        /// <summary>
        /// Saves the position under "tr", the key Load reads from.
        /// </summary>
        private void fTrasy_FormClosed(object sender, FormClosedEventArgs e)
        {
            ZaldeVel.Class.ObslugaFormy ob = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            ob.ZapiszPozycji();
        }
    }
}
