/*
 * Address dialog behind the envelope and label printouts. A caller fills it with Przepisz from a
 * contractor or a document, and the user may edit the six fields. The Podgląd or Drukuj button
 * copies the fields into a single DanePaczka and prints it with wKoperta, using the template
 * passed by the subclass: "koperta" for fKoperta, "etykieta" for fEtykieta.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Okno adresu przesyłki do wydruku (koperta, etykieta): Przepisz wpisuje adres kontrahenta albo
    /// dokumentu (adres odbiorcy, gdy jest, inaczej adres główny), użytkownik może go poprawić, a
    /// Podgląd/Drukuj otwiera wydruk wKoperta z szablonu okna.
    /// </summary>
    internal class fAdresPrzesylki : Form
    {
        /// <summary>
        /// This is the wKoperta template name, fixed by each subclass constructor.
        /// </summary>
        private readonly string szablon;

        protected TextBox txtAdresat;
        protected TextBox txtAdresat2;
        protected TextBox txtAdres;
        protected TextBox txtKod;
        protected TextBox txtMiasto;
        protected TextBox txtKraj;
        protected Button btPodglad;
        protected Button btDrukuj;

        protected fAdresPrzesylki(string szablon, string tytul)
        {
            this.szablon = szablon;
            InitializeComponent();
            Text = tytul;
        }

        public void Przepisz(cKontrahent k)
        {
            // A non-empty delivery recipient name switches to the whole delivery address.
            // Otherwise the main name and address are used, and the second name line is left
            // blank.
            if (!string.IsNullOrEmpty(k.odbiorca))
            {
                Ustaw(k.odbiorca, k.odbiorca2, k.ulicaPelnaOdbiorca, k.kodPocztowyOdbiorca, k.miejscowoscOdbiorca, k.krajOdbiorca);
            }
            else
            {
                Ustaw(k.nazwa, "", k.ulicaPelna, k.KodPocztowy, k.miejscowosc, k.kraj);
            }
        }

        public void Przepisz(cDok d)
        {
            // This follows the same rule as the contractor overload, using the document's own
            // fields, including its contractor name and city.
            if (!string.IsNullOrEmpty(d.odbiorca))
            {
                Ustaw(d.odbiorca, d.odbiorca2, d.ulicaPelnaOdbiorca, d.kodPocztowyOdbiorca, d.miejscowoscOdbiorca, d.krajOdbiorca);
            }
            else
            {
                Ustaw(d.nazwaKontrahent, "", d.ulicaPelna, d.kodPocztowy, d.miasto, d.kraj);
            }
        }

        private void Ustaw(string adresat, string adresat2, string adres, string kod, string miasto, string kraj)
        {
            txtAdresat.Text = adresat;
            txtAdresat2.Text = adresat2;
            txtAdres.Text = adres;
            txtKod.Text = kod;
            txtMiasto.Text = miasto;
            txtKraj.Text = kraj;
        }

        private void Drukuj(cWydrukTyp typ)
        {
            DanePaczka dane = new DanePaczka { Adresat = txtAdresat.Text, Adresat2 = txtAdresat2.Text, Adres = txtAdres.Text, Kod = txtKod.Text, Miasto = txtMiasto.Text, Kraj = txtKraj.Text };
            // The print window gets this form's MDI parent, so a preview opens as a child of the
            // same main window.
            wKoperta wydruk = new wKoperta(new[] { dane }, szablon) { MdiParent = MdiParent };
            wydruk.Drukuj(typ);
            // Only a preview shows the print window. For printing it is only created and asked to
            // print.
            if (typ == cWydrukTyp.TYP_PODGLAD)
            {
                wydruk.Show();
            }
        }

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
            this.txtAdresat = Pole("txtAdresat", "Adresat", 12);
            this.txtAdresat2 = Pole("txtAdresat2", "Adresat cd.", 38);
            this.txtAdres = Pole("txtAdres", "Ulica", 64);
            this.txtKod = Pole("txtKod", "Kod pocztowy", 90);
            this.txtMiasto = Pole("txtMiasto", "Miejscowość", 116);
            this.txtKraj = Pole("txtKraj", "Kraj", 142);
            this.btPodglad = new Button { Name = "btPodglad", Text = "Podgląd", Location = new Point(194, 175), Size = new Size(80, 25) };
            this.btPodglad.Click += (s, e) => Drukuj(cWydrukTyp.TYP_PODGLAD);
            this.btDrukuj = new Button { Name = "btDrukuj", Text = "Drukuj", Location = new Point(280, 175), Size = new Size(80, 25) };
            this.btDrukuj.Click += (s, e) => Drukuj(cWydrukTyp.TYP_DRUKUJ);
            this.Controls.Add(this.btPodglad);
            this.Controls.Add(this.btDrukuj);
            this.ClientSize = new Size(375, 212);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>Koperta z adresem kontrahenta albo dokumentu.</summary>
    internal class fKoperta : fAdresPrzesylki
    {
        internal fKoperta() : base("koperta", "Koperta")
        {
        }
    }

    /// <summary>Etykieta adresowa kontrahenta albo dokumentu.</summary>
    internal class fEtykieta : fAdresPrzesylki
    {
        internal fEtykieta() : base("etykieta", "Etykieta adresowa")
        {
        }
    }
}
