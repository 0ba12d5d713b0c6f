/*
 * A dialog that assigns a printer to each kind of printout for the current user and sets whether
 * the printer is chosen before printing. On load it restores the window position, lists the print
 * types and fills the list with the installed printers. Picking a type shows the printer stored
 * for it. "Użyj" stores the chosen printer for that type at once. "Zapisz" stores only the
 * checkbox flag. Closing the form saves its position.
 */
using ZaldeVel.Class;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    internal class fUstawieniaDrukarki : Form
    {
        private IContainer components;
        internal CheckBox cbWyborDrukarki;
        internal Label Label29;
        internal TextBox txtdruk2;
        internal ComboBox cblista2;
        internal TextBox txtDrukarka;
        internal ComboBox cbWydruki;
        internal Label Label23;
        internal Label Label22;
        internal Button Button1;
        internal ListBox lbDrukarki;
        private Button btZapisz;
        internal Button btAnuluj;
        /// <summary>
        /// Key under which the window position is both read on load and saved on close, so the two
        /// must match.
        /// </summary>
        private readonly string nazwaFormy = "Drukarki";

        public fUstawieniaDrukarki()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Turns the button off while the flag is copied into the shared static state and saved for
        /// the current user, then reloads the parameters. Printer assignments are not saved here,
        /// since "Użyj" already stored them.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            this.btZapisz.Enabled = false;
            mDanePodstawowe.WyborDrukarki = this.cbWyborDrukarki.Checked;
            mDanePodstawowe.mParametry.Zapisz("WyborDrukarki", (object)mDanePodstawowe.WyborDrukarki, mDanePodstawowe.idUzytkownik);
            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
            this.btZapisz.Enabled = true;
            mDanePodstawowe.mParametry.Odswiez();
        }

        private void fUstawieniaDrukarki_Load(object sender, EventArgs e)
        {
            // Restores the saved size and position before the controls are filled.
            new ObslugaFormy((Form)this, this.nazwaFormy).OdczytaniePozycji();
            ArrayList dataSource = new ArrayList();
            this.cbWyborDrukarki.Checked = mDanePodstawowe.WyborDrukarki;
            dataSource.Add((object)new ListValues("Dokumenty sprzedaży", "drukdok"));
            // These entries appear only when their module flag equals 1, so a print type's
            // position in the list can vary. The code therefore keys each type by its short name,
            // not by its index.
            if (mDanePodstawowe.modulCMR == 1)
                dataSource.Add((object)new ListValues("CMR", "drukcmr"));
            if (mDanePodstawowe.modulWZ == 1)
                dataSource.Add((object)new ListValues("WZ", "drukwz"));
            if (mDanePodstawowe.PROPLUS == 1)
                dataSource.Add((object)new ListValues("Dokumenty zakupowe", "drukzakupy"));
            dataSource.Add((object)new ListValues("Rejestr sprzedaży/zakupów", "drukrejest"));
            dataSource.Add((object)new ListValues("Raporty sprzedaży/zakupów", "druksp"));
            dataSource.Add((object)new ListValues("Raporty kontrahentów", "drukrk"));
            dataSource.Add((object)new ListValues("Raporty towarów", "drukrt"));
            dataSource.Add((object)new ListValues("Raporty kasowe", "drukrkp"));
            dataSource.Add((object)new ListValues("Dokumenty finansowe", "drukkp"));
            dataSource.Add((object)new ListValues("Gwarancje", "drukgw"));
            dataSource.Add((object)new ListValues("Cennik", "drukcennik"));
            dataSource.Add((object)new ListValues("Koperty", "drukkoperta"));
            dataSource.Add((object)new ListValues("Paczka", "drukpaczka"));
            dataSource.Add((object)new ListValues("Przelewy", "drukprzelew"));
            dataSource.Add((object)new ListValues("Raporty handlowców", "drukrh"));
            dataSource.Add((object)new ListValues("Nota korygująca", "drukdoknota"));
            dataSource.Add((object)new ListValues("Etykiety", "druketykieta"));
            dataSource.Add((object)new ListValues("Kilometrówka", "drukkm"));
            // SelectedValue returns the short key, such as "drukcmr", which is the name the
            // printer assignment is stored and looked up under.
            this.cbWydruki.ValueMember = "ShortName";
            this.cbWydruki.DisplayMember = "LongName";
            this.cbWydruki.DataSource = (object)dataSource;
            try
            {
                // Selects the first type, "Dokumenty sprzedaży", which is always added regardless
                // of the module flags.
                this.cbWydruki.SelectedIndex = 0;
            }
            catch
            {
            }
            new PageSettings();
            PrinterSettings.StringCollection installedPrinters = PrinterSettings.InstalledPrinters;
            int index = 0;
            // Runs from 0 to Count - 1, so every installed printer name is added in the order the
            // system reports them; with no printers the list stays empty.
            while (index <= installedPrinters.Count - 1)
            {
                this.lbDrukarki.Items.Add((object)installedPrinters[index]);
                checked { ++index; }
            }
        }

        private void cbWydruki_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 means no type is selected, so there is no key to look up.
                if (this.cbWydruki.SelectedIndex == -1)
                    return;
                // Shows the printer stored for this type and user in the read-only text box.
                this.txtDrukarka.Text = mDanePodstawowe.oSettings.CzyJest(this.cbWydruki.SelectedValue.ToString(), mDanePodstawowe.idUzytkownik);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the selected printer name into the text box, stores it under the current type's
        /// key for the user and writes the settings out. If no printer is selected, SelectedItem is
        /// null, the exception is caught, and neither the box nor the settings change.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtDrukarka.Text = this.lbDrukarki.SelectedItem.ToString();
                mDanePodstawowe.oSettings.Zapisz(this.cbWydruki.SelectedValue.ToString(), this.txtDrukarka.Text, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs however the form closes, including through "Anuluj".
        /// </summary>
        private void fUstawieniaDrukarki_FormClosed(object sender, FormClosedEventArgs e) => new ObslugaFormy((Form)this, this.nazwaFormy).ZapiszPozycji();

        private void btAnuluj_Click(object sender, EventArgs e) => this.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbWyborDrukarki = new CheckBox();
            this.Label29 = new Label();
            this.txtdruk2 = new TextBox();
            this.cblista2 = new ComboBox();
            this.txtDrukarka = new TextBox();
            this.cbWydruki = new ComboBox();
            this.Label23 = new Label();
            this.Label22 = new Label();
            this.Button1 = new Button();
            this.lbDrukarki = new ListBox();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            this.cbWyborDrukarki.Location = new Point(188, 12);
            this.cbWyborDrukarki.Name = "cbWyborDrukarki";
            this.cbWyborDrukarki.Size = new Size(56, 24);
            this.cbWyborDrukarki.TabIndex = 1;
            this.cbWyborDrukarki.Text = "tak";
            this.Label29.Location = new Point(12, 16);
            this.Label29.Name = "Label29";
            this.Label29.Size = new Size(176, 23);
            this.Label29.TabIndex = 18;
            this.Label29.Text = "Wybór drukarki przed wydrukiem";
            this.txtdruk2.Enabled = false;
            this.txtdruk2.Location = new Point(395, 106);
            this.txtdruk2.Name = "txtdruk2";
            this.txtdruk2.Size = new Size(48, 20);
            this.txtdruk2.TabIndex = 17;
            this.txtdruk2.Visible = false;
            this.cblista2.Location = new Point(395, 129);
            this.cblista2.Name = "cblista2";
            this.cblista2.Size = new Size(65, 21);
            this.cblista2.TabIndex = 16;
            this.cblista2.Visible = false;
            this.txtDrukarka.Enabled = false;
            this.txtDrukarka.Location = new Point(108, 74);
            this.txtDrukarka.Name = "txtDrukarka";
            this.txtDrukarka.Size = new Size(281, 20);
            this.txtDrukarka.TabIndex = 3;
            this.cbWydruki.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWydruki.Location = new Point(108, 42);
            this.cbWydruki.Name = "cbWydruki";
            this.cbWydruki.Size = new Size(281, 21);
            this.cbWydruki.TabIndex = 2;
            this.cbWydruki.SelectedIndexChanged += new EventHandler(this.cbWydruki_SelectedIndexChanged);
            this.Label23.Location = new Point(12, 76);
            this.Label23.Name = "Label23";
            this.Label23.Size = new Size(80, 16);
            this.Label23.TabIndex = 13;
            this.Label23.Text = "Drukarka";
            this.Label22.Location = new Point(12, 44);
            this.Label22.Name = "Label22";
            this.Label22.Size = new Size(80, 16);
            this.Label22.TabIndex = 12;
            this.Label22.Text = "Typ wydruku";
            this.Button1.Location = new Point(395, 73);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(75, 23);
            this.Button1.TabIndex = 4;
            this.Button1.Text = "Użyj";
            this.Button1.Click += new EventHandler(this.Button1_Click);
            this.lbDrukarki.Location = new Point(12, 106);
            this.lbDrukarki.Name = "lbDrukarki";
            this.lbDrukarki.Size = new Size(377, 186);
            this.lbDrukarki.TabIndex = 5;
            this.btZapisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btZapisz.Location = new Point(314, 304);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(75, 23);
            this.btZapisz.TabIndex = 102;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btAnuluj.Location = new Point(395, 304);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.TabIndex = 103;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(482, 339);
            this.Controls.Add((Control)this.btAnuluj);
            this.Controls.Add((Control)this.btZapisz);
            this.Controls.Add((Control)this.cbWyborDrukarki);
            this.Controls.Add((Control)this.Label29);
            this.Controls.Add((Control)this.txtdruk2);
            this.Controls.Add((Control)this.cblista2);
            this.Controls.Add((Control)this.txtDrukarka);
            this.Controls.Add((Control)this.cbWydruki);
            this.Controls.Add((Control)this.Label23);
            this.Controls.Add((Control)this.Label22);
            this.Controls.Add((Control)this.Button1);
            this.Controls.Add((Control)this.lbDrukarki);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fUstawieniaDrukarki";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wybór drukarki";
            this.FormClosed += new FormClosedEventHandler(this.fUstawieniaDrukarki_FormClosed);
            this.Load += new EventHandler(this.fUstawieniaDrukarki_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
