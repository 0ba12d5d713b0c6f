/*
 * Imports contractors from an export CSV. The user picks a file, and btImportuj_Click checks that
 * the file exists and that its first line starts with the export header. It then splits each
 * following non-blank line with Pola and passes the fields to Dodaj, which inserts one cKontrahent
 * per row. Rows with fewer than 40 fields, no name or a code already in the database count as
 * skipped, and both counts are shown at the end. Nothing stops the same file from being imported
 * twice, except that rows with a code are then skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Import kontrahentów z pliku eksportu (cKontrahentEksport): plik UTF-8 z wierszem nagłówka i
    /// jednym wierszem na kontrahenta, pola rozdzielone średnikiem, tekst w cudzysłowach, "~~" w
    /// miejscu końca linii. Każdy wiersz dodaje nowego kontrahenta; wiersz bez nazwy albo z kodem,
    /// który już jest w bazie, jest pomijany.
    /// </summary>
    internal class fImportKontrahenci : Form
    {
        /// <summary>
        /// Dodaj reads fields by position up to index 39, so a row needs at least this many.
        /// </summary>
        private const int iloscPol = 40;

        private TextBox txtPlik;
        private Button btWybierz;
        private Button btImportuj;
        private Button btZamknij;
        private OpenFileDialog openFileDialog;

        internal fImportKontrahenci()
        {
            InitializeComponent();
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtPlik.Text = openFileDialog.FileName;
            }
        }

        private void btImportuj_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtPlik.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz plik z eksportem kontrahentów.");
                return;
            }
            string[] wiersze = File.ReadAllLines(txtPlik.Text, Encoding.UTF8);
            // An empty file, or one without the export header, is rejected before anything is
            // written. The header line itself is never imported.
            if (wiersze.Length == 0 || !wiersze[0].StartsWith("id;kod;nazwa;"))
            {
                cFunkcje.OknoWiadomosciBlad("Plik nie jest eksportem kontrahentów.");
                return;
            }
            int dodano = 0, pominieto = 0;
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 1; i < wiersze.Length; i++)
            {
                // Blank lines are ignored and counted neither as added nor as skipped.
                if (wiersze[i].Trim() == "")
                {
                    continue;
                }
                if (Dodaj(Pola(wiersze[i])))
                {
                    dodano++;
                }
                else
                {
                    pominieto++;
                }
            }
            Cursor.Current = Cursors.Default;
            cFunkcje.OknoWiadomosciInformacyjne("Import kontrahentów wykonany. Dodano: " + dodano + ", pominięto: " + pominieto + ".");
        }

        /// <summary>
        /// Pola wiersza rozdzielone średnikiem. Pole w cudzysłowach kończy się cudzysłowem przed
        /// średnikiem albo końcem wiersza (eksport nie poprzedza cudzysłowów w tekście znakiem
        /// ucieczki), więc cudzysłów i średnik wewnątrz tekstu zostają. "~~" wraca jako koniec linii.
        /// </summary>
        private static List<string> Pola(string wiersz)
        {
            List<string> pola = new List<string>();
            int i = 0;
            // The loop also runs when i equals the length, so "a;b;" yields a, b and a final empty
            // field, and "a;b" yields only a and b.
            while (i <= wiersz.Length)
            {
                string pole;
                if (i < wiersz.Length && wiersz[i] == '"')
                {
                    // Example: in "\"x;y\";z" the quote-semicolon pair is found at index 4, so the
                    // field is "x;y", i jumps to 6 and the next field is z.
                    int koniec = wiersz.IndexOf("\";", i + 1, StringComparison.Ordinal);
                    if (koniec < 0)
                    {
                        // For the last field there is no quote-semicolon after it. If the line
                        // ends with a quote, that quote is cut off ("\"abc\"" gives abc);
                        // otherwise the field runs to the end. In both cases i moves past the end
                        // and the loop stops.
                        koniec = wiersz.EndsWith("\"") && wiersz.Length > i + 1 ? wiersz.Length - 1 : wiersz.Length;
                    }
                    pole = wiersz.Substring(i + 1, Math.Max(0, koniec - i - 1));
                    i = koniec + 2;
                }
                else
                {
                    int srednik = wiersz.IndexOf(';', i);
                    if (srednik < 0)
                    {
                        srednik = wiersz.Length;
                    }
                    pole = wiersz.Substring(i, srednik - i);
                    i = srednik + 1;
                }
                // The "~~" to newline swap applies to every field, quoted or not.
                pola.Add(pole.Replace("~~", "\r\n"));
            }
            return pola;
        }

        private static bool Dodaj(List<string> p)
        {
            // p[2] is the name and p[1] the code. A nameless or short row is rejected before any
            // database call.
            if (p.Count < iloscPol || p[2].Trim() == "")
            {
                return false;
            }
            cKontrahent k = new cKontrahent();
            // Only a non-empty code is checked against the database, so rows without a code are
            // not rejected for it.
            if (p[1].Trim() != "" && k.CzyJestKod(p[1].Trim()))
            {
                return false;
            }
            decimal rabat;
            // The current culture is tried first, then the invariant one. With a comma-decimal
            // culture, "12.5" fails the first parse and is read as 12.5 by the second. If both
            // fail, rabat is left at 0.
            if (!decimal.TryParse(p[37], NumberStyles.Number, CultureInfo.CurrentCulture, out rabat))
            {
                decimal.TryParse(p[37], NumberStyles.Number, CultureInfo.InvariantCulture, out rabat);
            }
            // p[0], the exported id, is not used; the inserted row gets its id from Dodaj.
            k.nazwa = p[2];
            k.indeks = p[1];
            k.ulica = p[3];
            k.nrDomu = p[4];
            k.nrLokalu = p[5];
            k.KodPocztowy = p[6];
            k.miejscowosc = p[7];
            k.kraj = p[8];
            k.nipPrefixUE = p[9];
            k.nip = p[10];
            k.krs = p[11];
            k.regon = p[12];
            k.pesel = p[13];
            k.nrDowodu = p[14];
            k.osoba = p[15];
            k.email = p[16];
            k.tel = p[17];
            k.kontakt = p[18];
            k.odbiorca = p[19];
            k.odbiorca2 = p[20];
            k.ulicaOdbiorca = p[21];
            k.nrDomuOdbiorca = p[22];
            k.nrLokaluOdbiorca = p[23];
            k.kodPocztowyOdbiorca = p[24];
            k.miejscowoscOdbiorca = p[25];
            k.krajOdbiorca = p[26];
            k.nipOdbiorcy = p[27];
            k.regonOdbiorcy = p[28];
            k.opis = p[29];
            k.bank = p[30];
            k.nrKonta = p[31];
            // These flags are true only for the exact text "tak". jpk_tp instead accepts "1" or
            // "true" in any letter case.
            k.typ_odbiorca = p[32] == "tak";
            k.typ_dostawca = p[33] == "tak";
            k.notatka = p[34];
            k.domyslnyTermin = p[35];
            k.domyslnyIdBanku = p[36];
            k.rabat = rabat;
            k.jpk_tp = p[38] == "1" || p[38].Equals("true", StringComparison.OrdinalIgnoreCase);
            // Pusty cennik zostaje pusty (bez cennika), jak w bazie, z której wyeksportowano.
            k.cennik = p[39] == "" ? null : p[39];
            k.Dodaj();
            // A row counts as added only when the insert reports a positive id.
            return k.id_insert > 0;
        }

        private void InitializeComponent()
        {
            this.txtPlik = new TextBox();
            this.btWybierz = new Button();
            this.btImportuj = new Button();
            this.btZamknij = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Plik eksportu kontrahentów", Location = new Point(12, 12), AutoSize = true });
            this.txtPlik.Location = new Point(12, 32);
            this.txtPlik.Name = "txtPlik";
            this.txtPlik.Size = new Size(330, 20);
            this.btWybierz.Location = new Point(348, 30);
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new Size(30, 23);
            this.btWybierz.Text = "...";
            this.btWybierz.Click += new EventHandler(this.btWybierz_Click);
            this.btImportuj.Location = new Point(212, 66);
            this.btImportuj.Name = "btImportuj";
            this.btImportuj.Size = new Size(80, 25);
            this.btImportuj.Text = "Importuj";
            this.btImportuj.Click += new EventHandler(this.btImportuj_Click);
            this.btZamknij.Location = new Point(298, 66);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new Size(80, 25);
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += (s, e) => Close();
            this.openFileDialog.Filter = "Pliki CSV (*.csv)|*.csv|Wszystkie pliki (*.*)|*.*";
            this.ClientSize = new Size(390, 103);
            this.Controls.Add(this.txtPlik);
            this.Controls.Add(this.btWybierz);
            this.Controls.Add(this.btImportuj);
            this.Controls.Add(this.btZamknij);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fImportKontrahenci";
            this.Text = "Import kontrahentów";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
