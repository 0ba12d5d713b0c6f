using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Okno postępu długich operacji (tworzenie struktury bazy, eksporty). Pokazywane przez Show()
    /// z pętli, która sama nie oddaje sterowania, dlatego każda zmiana od razu przerysowuje okno.
    /// </summary>
    public partial class fProgresBar : Form
    {
        public fProgresBar()
        {
            InitializeComponent();
        }

        public void setText(string tekst)
        {
            lblTekst.Text = tekst;
            Refresh();
        }

        public void SetMax(int max)
        {
            pasek.Maximum = max;
        }

        public void SetValue(int wartosc)
        {
            pasek.Value = wartosc;
            pasek.Refresh();
        }

        /// <summary>Jeden krok paska (Maximum to liczba kroków całej operacji).</summary>
        public void Step()
        {
            pasek.PerformStep();
            pasek.Refresh();
        }

        /// <summary>Sam napis, bez paska: dla operacji, której postępu nie widać.</summary>
        public void BezProgressBar()
        {
            pasek.Visible = false;
            Refresh();
        }
    }
}
