/*
 * Print preview window for sales documents that adds a TXT copy button. Whenever it becomes active
 * it publishes its document, copy count, file name, preview and save dialog to static fields of
 * ClGrupaSprzedaz.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Okno wydruku dokumentu sprzedaży: wydruk z wPodglad i zapis kopii podglądu jako tekst.
    /// </summary>
    internal partial class wDokument
    {
        private Button button1;
        private SaveFileDialog zapisKopii;

        /// <param name="id">Id dokumentów rozdzielone średnikiem (wydruk seryjny).</param>
        internal wDokument(string id, string nazwa_Formy) : base(id, nazwa_Formy, false)
        {
            InitializeComponent();
        }

        internal wDokument(int id, string nazwa_Formy, bool czyPrzelew = false) : base(id.ToString(), nazwa_Formy, czyPrzelew)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.zapisKopii = new SaveFileDialog();
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 26);
            this.button1.Text = "Kopia TXT";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.zapisKopii.DefaultExt = "txt";
            this.zapisKopii.Filter = "Plik tekstowy (*.txt)|*.txt";
            this.panelPrzyciski.Controls.Add(this.button1);
            this.Activated += new EventHandler(this.wDokument_Activated);
            wDokument_Activated(this, EventArgs.Empty);
        }

        /// <summary>Aktywne okno udostępnia swój dokument i podgląd w ClGrupaSprzedaz.</summary>
        private void wDokument_Activated(object sender, EventArgs e)
        {
            // The static fields hold whichever window was activated last; InitializeComponent also
            // calls this handler once, so they are filled before the first activation.
            ClGrupaSprzedaz.dok = mDok;
            ClGrupaSprzedaz.iloscKopii = mIloscKopii;
            ClGrupaSprzedaz.m_nazwaPliku = mNazwaPliku;
            ClGrupaSprzedaz.PreviewControl2 = podglad;
            ClGrupaSprzedaz.saveFileDialog5 = zapisKopii;
        }
    }
}
