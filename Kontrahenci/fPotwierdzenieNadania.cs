/*
 * Prints or previews a posting confirmation for one addressee, or previews a prepared series at
 * once. The caller sets the address properties before showing the form, and on load the recipient
 * option is enabled only when Odbiorca is non-empty. The text boxes change only when rbOdbiorca
 * changes state. Drukuj reads the boxes as they stand, so hand edits are printed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Potwierdzenie nadania przesyłki poleconej: nadawcą jest firma, adresatem kontrahent (jego
    /// adres główny) albo odbiorca (adres dostawy), do wyboru, gdy odbiorca jest podany. Adres w
    /// polach można poprawić przed wydrukiem. PodladSeryjne drukuje od razu kilka przesyłek.
    /// </summary>
    internal class fPotwierdzenieNadania : Form
    {
        public string Kontrahent { get; set; } = "";
        public string Ulica { get; set; } = "";
        public string KodPocztowy { get; set; } = "";
        public string Miejscowosc { get; set; } = "";
        public string Odbiorca { get; set; } = "";
        public string Odbiorca2 { get; set; } = "";
        public string UlicaOd { get; set; } = "";
        public string KodPocztowyOd { get; set; } = "";
        public string MiejscowoscOd { get; set; } = "";

        internal TextBox txtOdbiorca;
        internal TextBox txtOdbiorca2;
        internal TextBox txtUlO;
        internal TextBox txtKodPocztowyO;
        internal TextBox txtMiastoO;
        private RadioButton rbKontrahent;
        private RadioButton rbOdbiorca;
        private Button btPodglad;
        private Button btDrukuj;

        internal fPotwierdzenieNadania()
        {
            InitializeComponent();
        }

        /// <summary>Podgląd potwierdzenia nadania wszystkich podanych przesyłek.</summary>
        public void PodladSeryjne(DanePaczka[] dane)
        {
            // The series preview gets the main MDI window as its parent, whereas a single print
            // uses this form's MdiParent.
            wKoperta wydruk = new wKoperta(dane, "potwierdzenie nadania") { MdiParent = mDanePodstawowe._MDI };
            wydruk.Drukuj(cWydrukTyp.TYP_PODGLAD);
            wydruk.Show();
        }

        private void fPotwierdzenieNadania_Load(object sender, EventArgs e)
        {
            rbOdbiorca.Enabled = !string.IsNullOrEmpty(Odbiorca);
        }

        private void rbOdbiorca_CheckedChanged(object sender, EventArgs e)
        {
            // Fires both when rbOdbiorca is checked and when it is unchecked, so switching back
            // restores the contractor address; the second line is cleared because there is no
            // contractor value for it.
            if (rbOdbiorca.Checked)
            {
                txtOdbiorca.Text = Odbiorca;
                txtOdbiorca2.Text = Odbiorca2;
                txtUlO.Text = UlicaOd;
                txtKodPocztowyO.Text = KodPocztowyOd;
                txtMiastoO.Text = MiejscowoscOd;
            }
            else
            {
                txtOdbiorca.Text = Kontrahent;
                txtOdbiorca2.Text = "";
                txtUlO.Text = Ulica;
                txtKodPocztowyO.Text = KodPocztowy;
                txtMiastoO.Text = Miejscowosc;
            }
        }

        private void Drukuj(cWydrukTyp typ)
        {
            DanePaczka dane = new DanePaczka { Adresat = txtOdbiorca.Text, Adresat2 = txtOdbiorca2.Text, Adres = txtUlO.Text, Kod = txtKodPocztowyO.Text, Miasto = txtMiastoO.Text };
            wKoperta wydruk = new wKoperta(new[] { dane }, "potwierdzenie nadania") { MdiParent = MdiParent };
            wydruk.Drukuj(typ);
            // Only the preview opens as a window; after a direct print the wydruk form is not
            // shown.
            if (typ == cWydrukTyp.TYP_PODGLAD)
            {
                wydruk.Show();
            }
        }

        /// <summary>
        /// Pole places each label 3 pixels below the top of its text box so the two line up; the
        /// field rows are 26 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            TextBox Pole(string nazwa, string etykieta, int y)
            {
                this.Controls.Add(new Label { Text = etykieta, Location = new Point(12, y + 3), AutoSize = true });
                TextBox t = new TextBox { Name = nazwa, Location = new Point(100, y), Size = new Size(260, 20) };
                this.Controls.Add(t);
                return t;
            }
            this.rbKontrahent = new RadioButton { Name = "rbKontrahent", Text = "Adres kontrahenta", Location = new Point(12, 8), AutoSize = true, Checked = true };
            this.rbOdbiorca = new RadioButton { Name = "rbOdbiorca", Text = "Adres odbiorcy", Location = new Point(190, 8), AutoSize = true };
            this.rbOdbiorca.CheckedChanged += new EventHandler(this.rbOdbiorca_CheckedChanged);
            this.Controls.Add(this.rbKontrahent);
            this.Controls.Add(this.rbOdbiorca);
            this.txtOdbiorca = Pole("txtOdbiorca", "Adresat", 36);
            this.txtOdbiorca2 = Pole("txtOdbiorca2", "Adresat cd.", 62);
            this.txtUlO = Pole("txtUlO", "Ulica", 88);
            this.txtKodPocztowyO = Pole("txtKodPocztowyO", "Kod pocztowy", 114);
            this.txtMiastoO = Pole("txtMiastoO", "Miejscowość", 140);
            this.btPodglad = new Button { Name = "btPodglad", Text = "Podgląd", Location = new Point(194, 173), Size = new Size(80, 25) };
            this.btPodglad.Click += (s, e) => Drukuj(cWydrukTyp.TYP_PODGLAD);
            this.btDrukuj = new Button { Name = "btDrukuj", Text = "Drukuj", Location = new Point(280, 173), Size = new Size(80, 25) };
            this.btDrukuj.Click += (s, e) => Drukuj(cWydrukTyp.TYP_DRUKUJ);
            this.Controls.Add(this.btPodglad);
            this.Controls.Add(this.btDrukuj);
            this.ClientSize = new Size(375, 210);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fPotwierdzenieNadania";
            this.Text = "Potwierdzenie nadania";
            this.Load += new EventHandler(this.fPotwierdzenieNadania_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
