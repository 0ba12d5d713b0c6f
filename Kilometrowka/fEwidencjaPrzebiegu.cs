/*
 * Runs a dialog for adding or editing one vehicle mileage entry: route, purpose, date, vehicle,
 * distance, odometer reading and a computed cost. The constructor fills the vehicle and route
 * combos, and a caller may then set ID to load a stored entry. przepiszOpis validates the fields
 * and writes the cost from the per-kilometre rate in mKoszt, which is refreshed each time the
 * selected vehicle is looked up. Saving inserts or updates by ID, and the caller reads Zapisane to
 * learn whether it happened. The window position is read on load and stored on close.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
   internal class fEwidencjaPrzebiegu : Form
   {
      private IContainer components;
      internal Button btAnuluj;
      internal Button btZapisz;
      internal Label Label8;
      internal Label Label1;
      internal Label Label2;
      internal Label lblOpis;
      internal Label Label4;
      internal ComboBox cbSam;
      internal Label Numer;
      internal TextBoxPlaceholder txtWartosc;
      internal DateTimePicker txtDzien;
      internal Label Label3;
      internal TextBoxPlaceholder txtCel;
      internal TextBoxPlaceholder txtKm;
      internal ComboBox cbTrasa;
      internal TextBoxPlaceholder txtStanLicznika;
      internal Label label5;
      private cEwidencjaPrzebiegu EwidencjaPrzebiegu;
      private cTrasy trasy;
      /// <summary>
      /// Id of the entry being edited; zero means a new entry, and btZapisz_Click uses it to choose
      /// between update and insert.
      /// </summary>
      private int m_Id;
      private cPojazd Pojazd;
      /// <summary>
      /// Per-kilometre rate taken from Pojazd.wartosc; przepiszOpis multiplies the distance by it,
      /// so it must be reloaded whenever the selected vehicle changes.
      /// </summary>
      private Decimal mKoszt;
      /// <summary>
      /// Registration of the last vehicle looked up, exposed read-only through NrRej.
      /// </summary>
      private String mNrRej;
      /// <summary>
      /// Stays false unless a save passes validation, and cancel sets it false explicitly.
      /// </summary>
      private Boolean mZapisane;
      /// <summary>
      /// Key passed to ObslugaFormy both when reading and when storing the window position, so the
      /// two uses must match.
      /// </summary>
      private readonly string nazwaFormy = "kil";

      /// <summary>
      /// The combos are bound before ID is reset and before the first vehicle is selected, because
      /// both of those steps read cbSam's bound items.
      /// </summary>
      internal fEwidencjaPrzebiegu()
      {
         this.InitializeComponent();
         Pojazd = new cPojazd();
         EwidencjaPrzebiegu = new cEwidencjaPrzebiegu();


         ArrayList oddzialyTab = new ArrayList();
         int x = 0;
         
         // Any exception in this block is swallowed, which leaves cbSam with the four text items
         // added in InitializeComponent.
         try 
         {
            Pojazd.Odswiez();
            Pojazd.pierwszyRekord();
            x = 1;

            // This is whatever rate Pojazd holds after pierwszyRekord; it is replaced below when
            // the first vehicle is selected.
            mKoszt = Pojazd.wartosc;

            oddzialyTab = new ArrayList();
            // The loop stops when czyPoczatek() reports true; with no records the list stays empty
            // and cbSam gets an empty data source.
            while (!Pojazd.czyPoczatek())
            {
               oddzialyTab.Add(new ListValues(Pojazd.nrRej, Pojazd.id.ToString()));
               x = x+1;
               Pojazd.nastepnyRekord();
            }
            // Binding replaces the placeholder items added in InitializeComponent, so the combo
            // shows only vehicles, with the id text as the value.
            cbSam.DataSource =  oddzialyTab;
            cbSam.DisplayMember = "LongName";
            cbSam.ValueMember = "ShortName";
         }
         catch
         {
            
         }
         

         trasy = new cTrasy();
         ArrayList trasyTab = new ArrayList();
         // As with vehicles, a failure here leaves cbTrasa with its designer items; each route
         // shows opis and carries its id text as the value.
         try 
         {
            trasy.Odswiez();
            trasy.pierwszyRekord();
            x = 1;

            trasyTab = new ArrayList();
            while (!trasy.czyPoczatek())
            {
               trasyTab.Add(new ListValues(trasy.opis, trasy.id.ToString()));
               x = x+1;
               trasy.nastepnyRekord();
            }
            cbTrasa.DataSource =  trasyTab;
            cbTrasa.DisplayMember = "LongName";
            cbTrasa.ValueMember = "ShortName";
         }
         catch
         {
            
         }

         // Zero means a new entry, so the setter loads nothing; a caller sets ID after
         // construction to edit an existing entry.
         ID = 0;

         // Selecting the first vehicle sets the rate up front, so the cost shown is right even
         // when the user never touches cbSam.
         if (cbSam.Items.Count > 0)
         {
            cbSam.SelectedIndex = 0;
            Pojazd.id = Convert.ToInt32(cbSam.SelectedValue);
            // After the lookup by the id set above, nrRej and wartosc are read back from Pojazd.
            Pojazd.CzyJestPoId();

            mNrRej = Pojazd.nrRej;
            mKoszt = Pojazd.wartosc;
         }

      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The Leave handlers on txtKm, txtDzien, cbSam and cbTrasa all end in przepiszOpis, and
      /// txtWartosc is disabled so only that method writes the cost. The text items in both combos
      /// are replaced when the constructor binds its lists.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEwidencjaPrzebiegu));
         this.btAnuluj = new System.Windows.Forms.Button();
         this.btZapisz = new System.Windows.Forms.Button();
         this.txtKm = new TextBoxPlaceholder();
         this.Label8 = new System.Windows.Forms.Label();
         this.Label1 = new System.Windows.Forms.Label();
         this.Label2 = new System.Windows.Forms.Label();
         this.lblOpis = new System.Windows.Forms.Label();
         this.Label4 = new System.Windows.Forms.Label();
         this.cbSam = new System.Windows.Forms.ComboBox();
         this.txtWartosc = new TextBoxPlaceholder();
         this.Numer = new System.Windows.Forms.Label();
         this.txtDzien = new System.Windows.Forms.DateTimePicker();
         this.Label3 = new System.Windows.Forms.Label();
         this.txtCel = new TextBoxPlaceholder();
         this.cbTrasa = new System.Windows.Forms.ComboBox();
         this.txtStanLicznika = new TextBoxPlaceholder();
         this.label5 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         this.btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btAnuluj.Location = new System.Drawing.Point(413, 201);
         this.btAnuluj.Name = "btAnuluj";
         this.btAnuluj.Size = new System.Drawing.Size(75, 23);
         this.btAnuluj.TabIndex = 14;
         this.btAnuluj.Text = "Anuluj";
         this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
         this.btZapisz.AccessibleDescription = "";
         this.btZapisz.AccessibleName = "";
         this.btZapisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btZapisz.Location = new System.Drawing.Point(332, 201);
         this.btZapisz.Name = "btZapisz";
         this.btZapisz.Size = new System.Drawing.Size(75, 23);
         this.btZapisz.TabIndex = 13;
         this.btZapisz.Tag = "";
         this.btZapisz.Text = "Zapisz";
         this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
         this.txtKm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.txtKm.Location = new System.Drawing.Point(76, 118);
         this.txtKm.Mask = "0.0";
         this.txtKm.MaxLength = 32767;
         this.txtKm.Mulitiline = false;
         this.txtKm.Name = "txtKm";
         this.txtKm.SelectionLength = 0;
         this.txtKm.SelectionStart = 0;
         this.txtKm.Size = new System.Drawing.Size(152, 20);
         this.txtKm.TabIndex = 4;
         this.txtKm.Placeholder = "Ilość km";
         this.txtKm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtKm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKm_KeyPress);
         this.txtKm.Leave += new System.EventHandler(this.txtMK_Leave);
         this.Label8.Location = new System.Drawing.Point(-44, 116);
         this.Label8.Name = "Label8";
         this.Label8.Size = new System.Drawing.Size(114, 23);
         this.Label8.TabIndex = 10;
         this.Label8.Text = "Odległość";
         this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.Label1.Location = new System.Drawing.Point(-14, 66);
         this.Label1.Name = "Label1";
         this.Label1.Size = new System.Drawing.Size(84, 16);
         this.Label1.TabIndex = 2;
         this.Label1.Text = "Data";
         this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.Label2.Location = new System.Drawing.Point(-14, 13);
         this.Label2.Name = "Label2";
         this.Label2.Size = new System.Drawing.Size(84, 16);
         this.Label2.TabIndex = 0;
         this.Label2.Text = "Trasa";
         this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.lblOpis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.lblOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.lblOpis.Location = new System.Drawing.Point(236, 88);
         this.lblOpis.Name = "lblOpis";
         this.lblOpis.Size = new System.Drawing.Size(248, 106);
         this.lblOpis.TabIndex = 12;
         this.Label4.Location = new System.Drawing.Point(-14, 92);
         this.Label4.Name = "Label4";
         this.Label4.Size = new System.Drawing.Size(84, 16);
         this.Label4.TabIndex = 8;
         this.Label4.Text = "Pojazd";
         this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.cbSam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbSam.ItemHeight = 13;
         this.cbSam.Items.AddRange(new object[] {
            "samochód do 900 cmm",
            "samochód powyżej 900 cmm",
            "motocykl",
            "motorower"});
         this.cbSam.Location = new System.Drawing.Point(76, 91);
         this.cbSam.Name = "cbSam";
         this.cbSam.Size = new System.Drawing.Size(152, 21);
         this.cbSam.TabIndex = 3;
         this.cbSam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSam_KeyPress);
         this.cbSam.Leave += new System.EventHandler(this.cbSam_Leave);
         this.txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.txtWartosc.Enabled = false;
         this.txtWartosc.Location = new System.Drawing.Point(76, 170);
         this.txtWartosc.Mask = "";
         this.txtWartosc.MaxLength = 150;
         this.txtWartosc.Mulitiline = false;
         this.txtWartosc.Name = "txtWartosc";
         this.txtWartosc.SelectionLength = 0;
         this.txtWartosc.SelectionStart = 0;
         this.txtWartosc.Size = new System.Drawing.Size(152, 20);
         this.txtWartosc.TabIndex = 6;
         this.txtWartosc.Placeholder = "";
         this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
         this.Numer.Location = new System.Drawing.Point(-14, 171);
         this.Numer.Name = "Numer";
         this.Numer.Size = new System.Drawing.Size(84, 16);
         this.Numer.TabIndex = 4;
         this.Numer.Text = "Wartość";
         this.Numer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.txtDzien.CustomFormat = "";
         this.txtDzien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
         this.txtDzien.Location = new System.Drawing.Point(76, 65);
         this.txtDzien.Name = "txtDzien";
         this.txtDzien.Size = new System.Drawing.Size(152, 20);
         this.txtDzien.TabIndex = 2;
         this.txtDzien.Leave += new System.EventHandler(this.txtDzien_Leave);
         this.Label3.Location = new System.Drawing.Point(-14, 40);
         this.Label3.Name = "Label3";
         this.Label3.Size = new System.Drawing.Size(84, 16);
         this.Label3.TabIndex = 18;
         this.Label3.Text = "Cel";
         this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.txtCel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.txtCel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.txtCel.Location = new System.Drawing.Point(76, 39);
         this.txtCel.Mask = "";
         this.txtCel.MaxLength = 255;
         this.txtCel.Mulitiline = false;
         this.txtCel.Name = "txtCel";
         this.txtCel.SelectionLength = 0;
         this.txtCel.SelectionStart = 0;
         this.txtCel.Size = new System.Drawing.Size(412, 20);
         this.txtCel.TabIndex = 1;
         this.txtCel.Placeholder = "Cel wyjazdu";
         this.txtCel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
         this.txtCel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCel_KeyPress);
         this.cbTrasa.ItemHeight = 13;
         this.cbTrasa.Items.AddRange(new object[] {
            "samochód do 900 cmm",
            "samochód powyżej 900 cmm",
            "motocykl",
            "motorower"});
         this.cbTrasa.Location = new System.Drawing.Point(76, 12);
         this.cbTrasa.MaxLength = 255;
         this.cbTrasa.Name = "cbTrasa";
         this.cbTrasa.Size = new System.Drawing.Size(412, 21);
         this.cbTrasa.TabIndex = 0;
         this.cbTrasa.Leave += new System.EventHandler(this.cbTrasa_Leave);
         this.txtStanLicznika.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.txtStanLicznika.Location = new System.Drawing.Point(76, 144);
         this.txtStanLicznika.Mask = "0";
         this.txtStanLicznika.MaxLength = 32767;
         this.txtStanLicznika.Mulitiline = false;
         this.txtStanLicznika.Name = "txtStanLicznika";
         this.txtStanLicznika.SelectionLength = 0;
         this.txtStanLicznika.SelectionStart = 0;
         this.txtStanLicznika.Size = new System.Drawing.Size(152, 20);
         this.txtStanLicznika.TabIndex = 5;
         this.txtStanLicznika.Placeholder = "Stan licznika";
         this.txtStanLicznika.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.label5.Location = new System.Drawing.Point(-44, 142);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(114, 23);
         this.label5.TabIndex = 20;
         this.label5.Text = "Stan licznika";
         this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.AutoSize = true;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ClientSize = new System.Drawing.Size(500, 236);
         this.Controls.Add(this.txtStanLicznika);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.cbTrasa);
         this.Controls.Add(this.Label3);
         this.Controls.Add(this.txtCel);
         this.Controls.Add(this.txtDzien);
         this.Controls.Add(this.Numer);
         this.Controls.Add(this.txtWartosc);
         this.Controls.Add(this.lblOpis);
         this.Controls.Add(this.cbSam);
         this.Controls.Add(this.Label2);
         this.Controls.Add(this.Label1);
         this.Controls.Add(this.txtKm);
         this.Controls.Add(this.Label8);
         this.Controls.Add(this.Label4);
         this.Controls.Add(this.btAnuluj);
         this.Controls.Add(this.btZapisz);
         this.Icon = global::ZaldeVel.Properties.Resources.a2;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "fEwidencjaPrzebiegu";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Ewidencja przebiegu pojazdu";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fKilometry_FormClosed);
         this.Load += new System.EventHandler(this.fKilometry_Load);
         this.ResumeLayout(false);

      }

      public Boolean Zapisane { get => mZapisane; set => mZapisane = value; }

      public String Trasa { get { return cbTrasa.Text; } }
      /// <summary>
      /// Convert.ToDecimal uses the current culture and throws on text that does not parse, unlike
      /// przepiszOpis, which treats such text as zero.
      /// </summary>
      public Decimal km { get { return System.Convert.ToDecimal(txtKm.Text); } }
      public String Cel { get { return txtCel.Text; } }
      public String NrRej { get => mNrRej;}

      public Decimal Wartosc { get { return System.Convert.ToDecimal(txtWartosc.Text); } }
      /// <summary>
      /// Going through the short date string drops the time of day, leaving midnight of the chosen
      /// date.
      /// </summary>
      public DateTime Dzien { get { return System.Convert.ToDateTime(txtDzien.Value.ToShortDateString()); } }
      /// <summary>
      /// Returns the selected vehicle's id, since ValueMember is the id text.
      /// </summary>
      public int idSam { get { return System.Convert.ToInt32(cbSam.SelectedValue); } }
      public String Sam { get { return cbSam.Text; } }

      /// <summary>
      /// Selects the item whose value text equals strID by stepping SelectedIndex through the list;
      /// with values "3", "7", "9" and strID "7" it stops at index 1.
      /// </summary>
      private void FindItemByID(ComboBox cbCombo, String strID)
      {
         Boolean blnFound = false;
         int x = 0;
         // Each match test changes SelectedIndex in turn, so selection-change handlers, if any,
         // fire once per item tried.
         for (x = 0; x <= (cbCombo.Items.Count - 1); x++)
         {
            cbCombo.SelectedIndex = x;
            if (cbCombo.SelectedValue.ToString() == strID)
            {
               blnFound = true;
               break;
            }
         }

         // After a break, x still holds the matching index; with no match it has run on to
         // Items.Count.
         if (blnFound == true)
         {
            cbCombo.SelectedIndex = x;
         }
         else
         {
            // With no match the combo ends up with no selection, and idSam then converts a null
            // SelectedValue.
            cbCombo.SelectedIndex = -1;
            cbCombo.SelectedIndex = -1;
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
            
            m_Id = Convert.ToInt32(value);
            // Fields are filled from the stored entry only for a nonzero id; a null or empty
            // odometer reading shows as "0" so the masked box is never blank.
            if (value != 0)
            {
               EwidencjaPrzebiegu.id = value;
               EwidencjaPrzebiegu.CzyJest();
               
               // The route is set as text, so the stored route shows even if no list item matches
               // it.
               cbTrasa.Text = EwidencjaPrzebiegu.Trasa;
               // The stored cost appears here, but fKilometry_Load later recomputes it through
               // przepiszOpis from the current rate.
               txtWartosc.Text = EwidencjaPrzebiegu.wartosc.ToString();
               txtKm.Text = EwidencjaPrzebiegu.km.ToString();
               txtDzien.Value = EwidencjaPrzebiegu.dzien;
               txtCel.Text = EwidencjaPrzebiegu.cel;
               txtStanLicznika.Text = EwidencjaPrzebiegu.stanLicznika == "" ?  "0" : EwidencjaPrzebiegu.stanLicznika;

               // cbSam is matched by vehicle id, not by text, because two vehicles may share a
               // displayed name.
               FindItemByID(cbSam, EwidencjaPrzebiegu.idSam.ToString());
            }
         }
      }

      private void fKilometry_Load(object sender, EventArgs e)
      {
         // fKilometry_FormClosed uses the same key, so the position saved there is restored here.
         ObslugaFormy ObslugaFormy = new ObslugaFormy(this, nazwaFormy);
         ObslugaFormy.OdczytaniePozycji();

         // The picker shows the current culture's short date pattern, the same pattern Dzien and
         // the save path round-trip through.
         this.txtDzien.Format = DateTimePickerFormat.Custom;
         this.txtDzien.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

         // An empty distance becomes "0" so przepiszOpis parses a number; it still reports the
         // distance as missing.
         if (string.IsNullOrEmpty(txtKm.Text))
         {
            txtKm.Text = "0";
         }

         // This reloads the rate for whatever vehicle is selected after ID was set, so the
         // recomputed value uses the stored entry's vehicle.
         if (cbSam.Items.Count > 0)
         {
            Pojazd.id = Convert.ToInt32(cbSam.SelectedValue);
            Pojazd.CzyJestPoId();

            mNrRej = Pojazd.nrRej;
            mKoszt = Pojazd.wartosc;
         }


         // This recomputes the cost and fills lblOpis with any missing-field messages as soon as
         // the form opens.
         przepiszOpis();
      }

      /// <summary>
      /// Closes with Zapisane false, so a caller reading it sees that nothing was saved.
      /// </summary>
      private void btAnuluj_Click(object sender, EventArgs e)
      {
         Zapisane = false;
         Close();
      }

      private void btZapisz_Click(object sender, EventArgs e)
      {
         // Validation runs again at save, so an empty lblOpis means every required field passed,
         // and txtWartosc holds km times the rate.
         przepiszOpis();
         // The button stays disabled while saving so a second click cannot add the entry twice.
         btZapisz.Enabled = false;
         if (string.IsNullOrEmpty(lblOpis.Text))
         {
            this.Zapisane = true;
            EwidencjaPrzebiegu.Trasa = cbTrasa.Text;
            EwidencjaPrzebiegu.id = ID;
            EwidencjaPrzebiegu.km = Convert.ToDecimal(txtKm.Text);
            EwidencjaPrzebiegu.cel = txtCel.Text;
            EwidencjaPrzebiegu.stanLicznika = txtStanLicznika.Text;
            // The time of day is dropped here in the same way as in Dzien.
            EwidencjaPrzebiegu.dzien = Convert.ToDateTime(txtDzien.Value.ToShortDateString());
            EwidencjaPrzebiegu.idSam = Convert.ToInt32(cbSam.SelectedValue);
            // The cost is read back from txtWartosc, which przepiszOpis has just rewritten, so the
            // stored value matches the current distance and rate.
            EwidencjaPrzebiegu.wartosc = Convert.ToDecimal(txtWartosc.Text);

            // A nonzero ID updates that record; zero inserts a new one.
            if (ID != 0)
            {
               EwidencjaPrzebiegu.Zapisz(ID);
               Close();
            }
            else
            {
               EwidencjaPrzebiegu.Dodaj();
               Close();
            }
         } else
         {
            // On failure the collected messages are shown in a warning and the dialog stays open
            // for correction.
            cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
         }
         // Re-enabled on every path; after a successful save the form has already been closed.
         btZapisz.Enabled = true;
      }

      private void txtKm_KeyPress(object sender, KeyPressEventArgs e)
      {
         // Digits, the locale separator, '.', backspace and the Ctrl+V, Ctrl+A and Ctrl+X control
         // codes are allowed; any other key is swallowed.
         if (e.KeyChar == '.')
            e.KeyChar = Convert.ToChar(mDanePodstawowe.Przecinek);
         if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek)) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
         {
            // Only one locale decimal separator is allowed; a typed '.' becomes it above.
            if ((txtKm.Text.IndexOf(mDanePodstawowe.Przecinek) > -1) && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
            {
               e.Handled = true;
            }
         }
         else
         {
            // Enter moves focus to the save button instead of being typed.
            if (e.KeyChar == 13)
            {
               e.Handled = true;
               btZapisz.Focus();
            }
            else
            {
               e.Handled = true;
            }

         }
      }

      /// <summary>
      /// Rebuilds the missing-field messages into lblOpis and rewrites the cost; an empty lblOpis
      /// is what btZapisz_Click treats as valid. Messages accumulate in order, so an empty route
      /// with "0" km gives the route message followed by the kilometre message.
      /// </summary>
      private void przepiszOpis()
      {
         String opis = null;
         Decimal Km = 0.0m;
         opis = "";

         if (string.IsNullOrEmpty(cbTrasa.Text))
         {
            opis = "Musisz podać opis trasy przejazdu! ";
         }

         if (string.IsNullOrEmpty(txtDzien.Text))
         {
            opis = opis + "Musisz podać dzień wyjazdu! ";
         }

         if (string.IsNullOrEmpty(txtCel.Text))
         {
            opis = opis + "Musisz podać cel ! ";
         }

         // Text that does not parse counts as zero kilometres, so it fails validation instead of
         // throwing.
         Km = 0;
         try
         {
            Km = Convert.ToDecimal(txtKm.Text);
         }
         catch
         {
            Km = 0;
         }
         if (Km == 0)
         {
            opis = opis + "Musisz podać ilość kilometrów! ";
         }

         // The cost is km times the vehicle rate, rounded to two places; for example 12.5 km at
         // 0.8358 gives "10.45".
         txtWartosc.Text = (Km * mKoszt).ToString("0.00");


         // The cost above is written even when messages were collected; a distance that does not
         // parse shows as "0.00".
         lblOpis.Text = opis;
      }

      private void cbSam_Leave(object sender, EventArgs e)
      {
         // The rate and registration are reloaded for the vehicle now selected before the cost is
         // recomputed, so changing the vehicle updates txtWartosc on leave.
         Pojazd.id = Convert.ToInt32(cbSam.SelectedValue);
         Pojazd.CzyJestPoId();
         
         mKoszt = Pojazd.wartosc;
         mNrRej = Pojazd.nrRej;
         przepiszOpis();
      }

      private void cbSam_KeyPress(object sender, KeyPressEventArgs e)
      {
         // Enter jumps to the distance box.
         if (e.KeyChar == 13)
         {
            txtKm.Focus();
         }
      }

      private void txtMK_Leave(object sender, EventArgs e)
      {
         // Leaving the distance box recomputes the cost and the messages.
         przepiszOpis();
      }

      private void txtDzien_Leave(object sender, EventArgs e)
      {
         // Leaving the date picker revalidates in the same way.
         przepiszOpis();
      }

      private void cbTrasa_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            txtCel.Focus();
         }
      }

      private void cbTrasa_Leave(object sender, EventArgs e)
      {
         // The route is looked up by the id of the selected item, not by cbTrasa.Text.
         trasy.id = Convert.ToInt32(cbTrasa.SelectedValue);
         trasy.CzyJestPoId();
         // Distance and purpose come from the route only when they are still empty or zero, so
         // values the user typed are kept.
         if (txtKm.Text == "" || !Decimal.TryParse(txtKm.Text, out decimal kmWpisane) || kmWpisane == 0)
         {
            // For example, "0" or "abc" is replaced by the route's km, while "7,5" is kept if it
            // parses in the current culture.
            txtKm.Text = trasy.km.ToString();
         }
         if (txtCel.Text == "")
         {
            txtCel.Text = trasy.cel;
         }
         przepiszOpis();
      }

      private void txtCel_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            // Marking Enter handled keeps it out of the text before focus moves to the date
            // picker.
            e.Handled = true;
            txtDzien.Focus();
         }
      }

      private void fKilometry_FormClosed(object sender, FormClosedEventArgs e)
      {
         ObslugaFormy ObslugaFormy = new ObslugaFormy(this, nazwaFormy);
         // Stores the window position under the same key that fKilometry_Load reads.
         ObslugaFormy.ZapiszPozycji();
      }
   }
}
