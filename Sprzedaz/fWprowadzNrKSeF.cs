/*
 * Loads the document by id to show its name and any stored KSeF number. A trimmed, non-empty
 * number is then saved with a fixed note, and the dialog closes as OK.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Wpisanie numeru KSeF dokumentu wysłanego do KSeF poza programem; numer trafia do
    /// danych KSeF dokumentu (cDok.ZapiszNrKSeF) w bieżącym środowisku.
    /// </summary>
    public partial class fWprowadzNrKSeF : Form
    {
        private readonly int idDokumentu;

        public fWprowadzNrKSeF(int id)
        {
            InitializeComponent();
            idDokumentu = id;
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            lblDokument.Text = "Dokument: " + dok.nazwa;
            txtNrKSeF.Text = dok.nrKSeF;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            string nrKSeF = txtNrKSeF.Text.Trim();
            // Whitespace-only input is trimmed to empty and rejected, and the dialog stays open.
            if (nrKSeF == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź numer KSeF dokumentu.");
                return;
            }
            new cDok().ZapiszNrKSeF(idDokumentu, nrKSeF, "Numer KSeF wprowadzony ręcznie");
            // Setting DialogResult on a modal dialog closes it; the Cancel in btAnuluj_Click
            // closes it the same way.
            DialogResult = DialogResult.OK;
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
