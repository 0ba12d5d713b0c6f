/*
 * Reads a semicolon-separated goods export chosen in a small dialog and writes each line into the
 * towar table. btImportuj_Click first checks that the file exists. Importuj then validates the
 * header, splits each line with Pola and converts fields with Liczba, TakNie and IdStawkiVat. For
 * each line it either adds a new cTowary or saves over the active row with the same code. Any
 * exception in the loop stops the import, closes the progress window and reports the file line
 * counted from 1; the import button closes the dialog only after a successful run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Import towarów z pliku zapisanego eksportem towarów (cGoogsIE.Export): nagłówek i jedna linia
    /// na towar, pola rozdzielone średnikami, kod, nazwa, PKWiU i EAN w cudzysłowach, "~~" w miejscu
    /// końca linii. Towar o kodzie, który już jest na liście, jest aktualizowany (gdy zaznaczono
    /// cbAktualizuj) albo pomijany; pozostałe są dodawane.
    /// </summary>
    internal class fImportTowary : Form
    {
        /// <summary>
        /// The trimmed first line must match this text character for character. Any change to the
        /// export's header text or column order must be mirrored here, in IloscPol and in the p[]
        /// indexes in Importuj.
        /// </summary>
        private const string Naglowek = "id;kod;nazwa;pkwiu;ean;jm;vat;netto a;brutto a;netto b;brutto b;netto c;brutto c;netto d;brutto d;stan;kosztowy;połowa vat;usługa;gwarancja;GTU;MPP;notatka";
        /// <summary>
        /// This is the number of fields in Naglowek. p[0] is the exported id, which the import does
        /// not use because rows are matched by code.
        /// </summary>
        private const int IloscPol = 23;

        private Label lblPlik;
        private TextBox txtPlik;
        private Button btPlik;
        private CheckBox cbAktualizuj;
        private Button btImportuj;
        private Button btAnuluj;
        private OpenFileDialog openFileDialog;

        internal fImportTowary()
        {
            InitializeComponent();
        }

        private void btPlik_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtPlik.Text = openFileDialog.FileName;
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btImportuj_Click(object sender, EventArgs e)
        {
            // An empty path also fails File.Exists, so no separate empty check is needed.
            if (!File.Exists(txtPlik.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz plik z eksportem towarów.");
                return;
            }
            // The button is disabled during the import so a second click cannot start another
            // pass. It is enabled again when Importuj returns false and the dialog stays open.
            btImportuj.Enabled = false;
            if (Importuj(txtPlik.Text, cbAktualizuj.Checked))
            {
                Close();
            }
            btImportuj.Enabled = true;
        }

        /// <summary>Wczytuje towary z pliku; false, gdy plik nie jest eksportem towarów albo import przerwał błąd.</summary>
        private bool Importuj(string plik, bool aktualizuj)
        {
            // The file is decoded as UTF-8. A file in another encoding fails the header check,
            // because the header contains non-ASCII letters.
            string[] linie = File.ReadAllLines(plik, Encoding.UTF8);
            if (linie.Length == 0 || linie[0].Trim() != Naglowek)
            {
                cFunkcje.OknoWiadomosciBlad("Plik nie jest eksportem towarów programu.");
                return false;
            }
            int dodane = 0, zmienione = 0, pominiete = 0;
            fProgresBar wskaznik = new fProgresBar();
            wskaznik.Show();
            wskaznik.setText("Import towarów");
            // The header is not a data line, so the bar gets one step per remaining line,
            // including blank lines that are skipped.
            wskaznik.SetMax(linie.Length - 1);
            Cursor.Current = Cursors.WaitCursor;
            // nr is declared outside the try block so the catch can report where the import
            // stopped.
            int nr = 1;
            try
            {
                for (; nr < linie.Length; nr++)
                {
                    wskaznik.Step();
                    if (linie[nr].Trim() == "")
                    {
                        continue;
                    }
                    List<string> p = Pola(linie[nr]);
                    // Fewer fields than the header means a truncated line. Pola has already folded
                    // any extra fields into the note.
                    if (p.Count < IloscPol)
                    {
                        throw new FormatException("za mało pól");
                    }
                    // Only active rows (status 0) count as existing, so a deleted product with the
                    // same code leads to a new row. When several active rows match, the first one
                    // returned is updated.
                    DataTable jest = cZapytanieSql.Tabela("select id, stan from towar where status = 0 and indeks = ?", p[1]);
                    if (jest.Rows.Count > 0 && !aktualizuj)
                    {
                        pominiete++;
                        continue;
                    }
                    cTowary towar = new cTowary();
                    towar.indeks = p[1];
                    towar.nazwa = p[2];
                    towar.pkwiu = p[3];
                    towar.ean = p[4];
                    towar.jm = p[5];
                    towar.vat = IdStawkiVat(p[6]);
                    towar.cena = Liczba(p[7]);
                    towar.cenaBrutto = Liczba(p[8]);
                    towar.cena2 = Liczba(p[9]);
                    towar.cenaBrutto2 = Liczba(p[10]);
                    towar.cena3 = Liczba(p[11]);
                    towar.cenaBrutto3 = Liczba(p[12]);
                    towar.cena4 = Liczba(p[13]);
                    towar.cenaBrutto4 = Liczba(p[14]);
                    towar.kosztowy = TakNie(p[16]);
                    towar.PolowaVat = TakNie(p[17]);
                    // The service flag is read as the word "tak", while the flags passed to TakNie
                    // are read as 1 or true.
                    towar.rodzaj = p[18] == "tak" ? 1 : 0;
                    towar.gw = p[19];
                    // A non-numeric GTU throws a FormatException, which stops the import at this
                    // line.
                    towar.gtu = p[20] == "" ? 0 : Convert.ToInt32(p[20]);
                    towar.podzielnaPlatnosc = TakNie(p[21]);
                    towar.notatka = p[22];
                    towar.typ = 0;
                    if (jest.Rows.Count == 0)
                    {
                        // Stock is taken from the file only when PROPLUS is on; otherwise new
                        // goods start at 0.
                        towar.stan = mDanePodstawowe.PROPLUS > 0 ? Liczba(p[15]) : 0;
                        towar.Dodaj();
                        dodane++;
                    }
                    else
                    {
                        // Stan z pliku zastępuje bieżący (Zapisz zmienia stan o różnicę stan - stan_old).
                        decimal stan = Convert.ToDecimal(jest.Rows[0]["stan"] is DBNull ? 0 : jest.Rows[0]["stan"]);
                        towar.stan_old = stan;
                        // Without PROPLUS the current stock is used for both values, so the
                        // difference is 0 and stock is unchanged. Example with PROPLUS: current
                        // stock 5 and file value 8 means the save applies +3.
                        towar.stan = mDanePodstawowe.PROPLUS > 0 ? Liczba(p[15]) : stan;
                        towar.Zapisz(Convert.ToInt32(jest.Rows[0]["id"]));
                        zmienione++;
                    }
                }
            }
            catch (Exception ex)
            {
                wskaznik.Close();
                Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Nie można wykonać importu towarów (linia " + (nr + 1).ToString() + ").\n" + ex.Message);
                return false;
            }
            wskaznik.Close();
            Cursor.Current = Cursors.Default;
            cFunkcje.OknoWiadomosciInformacyjne("Import towarów wykonany. Dodane: " + dodane + ", zaktualizowane: " + zmienione + ", pominięte: " + pominiete + ".");
            return true;
        }

        /// <summary>
        /// Dzieli linię na pola po średnikach; pole zaczęte cudzysłowem kończy się cudzysłowem przed
        /// średnikiem albo końcem linii. "~~" wraca jako koniec linii. Nadmiarowe pola (średniki w
        /// notatce) są dołączane do ostatniego.
        /// </summary>
        private static List<string> Pola(string linia)
        {
            List<string> pola = new List<string>();
            int i = 0;
            // i may reach linia.Length, so a line ending with a semicolon yields a final empty
            // field. Example: "a;;" gives "a", "" and "".
            while (i <= linia.Length)
            {
                string pole;
                if (i < linia.Length && linia[i] == '"')
                {
                    // A quoted field ends at the first quote followed by a semicolon, so a
                    // semicolon inside the quotes is kept. If no such pair exists, a closing quote
                    // at the very end of the line is dropped; otherwise the rest of the line is
                    // taken. Example: in "A;B";x the pair is found at index 4, giving A;B, and x
                    // follows from index 6.
                    int koniec = linia.IndexOf("\";", i + 1);
                    if (koniec < 0)
                    {
                        koniec = linia.EndsWith("\"") && linia.Length - 1 > i ? linia.Length - 1 : linia.Length;
                    }
                    pole = linia.Substring(i + 1, koniec - i - 1);
                    // This skips both the closing quote and the separator.
                    i = koniec + 2;
                }
                else
                {
                    int koniec = linia.IndexOf(';', i);
                    if (koniec < 0)
                    {
                        koniec = linia.Length;
                    }
                    pole = linia.Substring(i, koniec - i);
                    i = koniec + 1;
                }
                pola.Add(pole.Replace("~~", "\r\n"));
            }
            // Example: an unquoted note a;b splits into 24 fields; pola[22] becomes a;b and the
            // 24th field is removed.
            while (pola.Count > IloscPol)
            {
                pola[IloscPol - 1] += ";" + pola[IloscPol];
                pola.RemoveAt(IloscPol);
            }
            return pola;
        }

        /// <summary>Eksport zapisuje kwoty w formacie liczb bieżących ustawień regionalnych.</summary>
        private static decimal Liczba(string tekst)
        {
            // An empty or whitespace-only field gives 0. Any other text that is not a number
            // throws a FormatException, which Importuj reports with the line number.
            return tekst.Trim() == "" ? 0 : Convert.ToDecimal(tekst.Trim());
        }

        private static bool TakNie(string tekst)
        {
            // Anything other than "1" or "true" in any letter case is false, including an empty
            // field.
            return tekst == "1" || tekst.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Id stawki o kodzie z pliku w słowniku stawek VAT; nieznana stawka daje stawkę domyślną (pierwszą).</summary>
        private static int IdStawkiVat(string kod)
        {
            // Ordering by id means a duplicated code resolves to the lowest id.
            DataTable stawka = cZapytanieSql.Tabela("select id from slownik where typ = ? and kod = ? order by id", 0, kod);
            if (stawka.Rows.Count == 0)
            {
                // The fallback takes the entry with the highest domyslny value, then the lowest
                // id. An empty dictionary yields 0.
                stawka = cZapytanieSql.Tabela("select id from slownik where typ = ? order by domyslny desc, id", 0);
            }
            return stawka.Rows.Count > 0 ? Convert.ToInt32(stawka.Rows[0][0]) : 0;
        }

        /// <summary>
        /// cbAktualizuj starts checked, so existing codes are updated unless the user unticks it.
        /// AcceptButton makes Enter start the import.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPlik = new Label();
            this.txtPlik = new TextBox();
            this.btPlik = new Button();
            this.cbAktualizuj = new CheckBox();
            this.btImportuj = new Button();
            this.btAnuluj = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblPlik
            // 
            this.lblPlik.Location = new Point(12, 15);
            this.lblPlik.Name = "lblPlik";
            this.lblPlik.Size = new Size(40, 16);
            this.lblPlik.Text = "Plik";
            // 
            // txtPlik
            // 
            this.txtPlik.Location = new Point(58, 12);
            this.txtPlik.Name = "txtPlik";
            this.txtPlik.Size = new Size(300, 20);
            this.txtPlik.TabIndex = 0;
            // 
            // btPlik
            // 
            this.btPlik.Location = new Point(364, 10);
            this.btPlik.Name = "btPlik";
            this.btPlik.Size = new Size(30, 23);
            this.btPlik.TabIndex = 1;
            this.btPlik.Text = "...";
            this.btPlik.Click += new EventHandler(this.btPlik_Click);
            // 
            // cbAktualizuj
            // 
            this.cbAktualizuj.AutoSize = true;
            this.cbAktualizuj.Checked = true;
            this.cbAktualizuj.Location = new Point(58, 40);
            this.cbAktualizuj.Name = "cbAktualizuj";
            this.cbAktualizuj.TabIndex = 2;
            this.cbAktualizuj.Text = "Aktualizuj towary o kodach, które są już w bazie";
            // 
            // btImportuj
            // 
            this.btImportuj.Location = new Point(238, 70);
            this.btImportuj.Name = "btImportuj";
            this.btImportuj.Size = new Size(75, 23);
            this.btImportuj.TabIndex = 3;
            this.btImportuj.Text = "&Importuj";
            this.btImportuj.Click += new EventHandler(this.btImportuj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new Point(319, 70);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.TabIndex = 4;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Wszystkie pliki (*.*)|*.*";
            this.openFileDialog.Title = "Plik z eksportem towarów";
            // 
            // fImportTowary
            // 
            this.AcceptButton = this.btImportuj;
            this.CancelButton = this.btAnuluj;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(406, 105);
            this.Controls.Add(this.lblPlik);
            this.Controls.Add(this.txtPlik);
            this.Controls.Add(this.btPlik);
            this.Controls.Add(this.cbAktualizuj);
            this.Controls.Add(this.btImportuj);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ZaldeVel.Properties.Resources.a2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fImportTowary";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import towarów";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
