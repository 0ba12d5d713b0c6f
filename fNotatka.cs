using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Edycja notatki (dokumentu, kontrahenta, towaru...). Wołający wstawia Notatka i Tytul,
    /// otwiera okno przez ShowDialog() i zapisuje Notatka tylko wtedy, gdy Zapisane.
    /// </summary>
    public partial class fNotatka : Form
    {
        public fNotatka()
        {
            InitializeComponent();
        }

        public string Notatka
        {
            get { return txtNotatka.Text; }
            set { txtNotatka.Text = value; }
        }

        /// <summary>Czego dotyczy notatka (np. numer dokumentu); widać to w tytule okna.</summary>
        public string Tytul
        {
            get { return lblTytul.Text; }
            set { lblTytul.Text = value; }
        }

        /// <summary>Użytkownik zamknął okno przyciskiem Zapisz.</summary>
        public bool Zapisane { get; private set; }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Zapisane = true;
            DialogResult = DialogResult.OK;
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
