/*
 * Edits one KP cash receipt. Set idDokument, and Typ for a new document, before calling Odpal,
 * because Odpal builds the lines table that the grid, Przelicz and the buttons all use. A new
 * document takes the next number of its type for the chosen date and is renumbered whenever the
 * date field is left. A saved document is read back together with its lines. Lines come from the
 * fAddKP dialog, and the total is recomputed after every change. Saving writes the header and then
 * every line, then asks the calling list to refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Dokument KP zapisany jak inne dokumenty w tabeli dok (lista fListKP): numer, data, od kogo
    /// przyjęto wpłatę, uwagi i pozycje wpłaty (treść i kwota, dodawane oknem fAddKP). Kwota
    /// dokumentu to suma pozycji.
    /// </summary>
    internal partial class fDokumentKp : Form
    {
        private System.ComponentModel.IContainer components = null;
        internal TextBox txtNrDok;
        internal DateTimePicker txtData;
        internal TextBox txtNazwa;
        internal TextBox txtNip;
        internal TextBox txtOpis;
        internal DataGridView Tabelka;
        internal Button btDodajPoz;
        internal Button btUsunPoz;
        internal TextBox txtRazem;
        internal Button btZapisz;
        internal Button btAnuluj;
        private DataGridViewTextBoxColumn colNazwa;
        private DataGridViewTextBoxColumn colKwota;

        /// <summary>
        /// Sequence number that goes with the name shown in txtNrDok. It comes from
        /// KolejnyNumerDokumentu for a new document or from the record for a saved one, and it is
        /// written back on save.
        /// </summary>
        private int mNr;
        /// <summary>
        /// Lines being edited, with columns nazwa and kwota. It is the grid's data source and the
        /// only source of the total.
        /// </summary>
        private DataTable tPozycje;

        internal fDokumentKp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 0 means a new document; any other value is the dok id to load and overwrite.
        /// </summary>
        public int idDokument { get; set; }

        /// <summary>
        /// Type used for numbering. For a saved document, Odpal replaces it with the stored type.
        /// </summary>
        public int Typ { get; set; }

        /// <summary>
        /// List refreshed after a save; when null, no refresh happens.
        /// </summary>
        internal fListKP Wywolanie { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtNrDok = new TextBox();
            this.txtData = new DateTimePicker();
            this.txtNazwa = new TextBox();
            this.txtNip = new TextBox();
            this.txtOpis = new TextBox();
            this.Tabelka = new DataGridView();
            this.colNazwa = new DataGridViewTextBoxColumn();
            this.colKwota = new DataGridViewTextBoxColumn();
            this.btDodajPoz = new Button();
            this.btUsunPoz = new Button();
            this.txtRazem = new TextBox();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.Tabelka)).BeginInit();
            this.SuspendLayout();

            this.txtNrDok.Location = new Point(100, 12);
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.ReadOnly = true;
            this.txtNrDok.Size = new Size(160, 20);

            this.txtData.Format = DateTimePickerFormat.Short;
            this.txtData.Location = new Point(360, 12);
            this.txtData.Name = "txtData";
            this.txtData.Size = new Size(110, 20);
            this.txtData.Leave += new EventHandler(this.txtData_Leave);

            this.txtNazwa.Location = new Point(100, 40);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new Size(370, 20);

            this.txtNip.Location = new Point(100, 66);
            this.txtNip.Name = "txtNip";
            this.txtNip.Size = new Size(160, 20);

            this.txtOpis.Location = new Point(100, 92);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new Size(370, 20);

            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Treść wpłaty";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.Width = 270;
            this.colKwota.DataPropertyName = "kwota";
            this.colKwota.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colKwota.DefaultCellStyle.Format = "N2";
            this.colKwota.HeaderText = "Kwota";
            this.colKwota.Name = "colKwota";
            this.Tabelka.AllowUserToAddRows = false;
            this.Tabelka.AllowUserToDeleteRows = false;
            this.Tabelka.AutoGenerateColumns = false;
            this.Tabelka.Columns.AddRange(new DataGridViewColumn[] { this.colNazwa, this.colKwota });
            this.Tabelka.Location = new Point(12, 122);
            this.Tabelka.Name = "Tabelka";
            this.Tabelka.ReadOnly = true;
            this.Tabelka.RowHeadersVisible = false;
            this.Tabelka.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Tabelka.Size = new Size(458, 150);

            this.btDodajPoz.Location = new Point(12, 278);
            this.btDodajPoz.Name = "btDodajPoz";
            this.btDodajPoz.Size = new Size(100, 23);
            this.btDodajPoz.Text = "Dodaj wpłatę";
            this.btDodajPoz.Click += new EventHandler(this.btDodajPoz_Click);

            this.btUsunPoz.Location = new Point(118, 278);
            this.btUsunPoz.Name = "btUsunPoz";
            this.btUsunPoz.Size = new Size(100, 23);
            this.btUsunPoz.Text = "Usuń wpłatę";
            this.btUsunPoz.Click += new EventHandler(this.btUsunPoz_Click);

            this.txtRazem.Location = new Point(370, 280);
            this.txtRazem.Name = "txtRazem";
            this.txtRazem.ReadOnly = true;
            this.txtRazem.Size = new Size(100, 20);
            this.txtRazem.TextAlign = HorizontalAlignment.Right;

            this.btZapisz.Location = new Point(314, 316);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new Size(75, 23);
            this.btZapisz.Text = "&Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);

            this.btAnuluj.Location = new Point(395, 316);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new Size(75, 23);
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);

            this.ClientSize = new Size(484, 351);
            this.Controls.Add(new Label { Text = "Numer", Location = new Point(12, 15), AutoSize = true });
            this.Controls.Add(new Label { Text = "Data", Location = new Point(300, 15), AutoSize = true });
            this.Controls.Add(new Label { Text = "Od kogo", Location = new Point(12, 43), AutoSize = true });
            this.Controls.Add(new Label { Text = "NIP", Location = new Point(12, 69), AutoSize = true });
            this.Controls.Add(new Label { Text = "Uwagi", Location = new Point(12, 95), AutoSize = true });
            this.Controls.Add(new Label { Text = "Razem", Location = new Point(320, 283), AutoSize = true });
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.txtNip);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.Tabelka);
            this.Controls.Add(this.btDodajPoz);
            this.Controls.Add(this.btUsunPoz);
            this.Controls.Add(this.txtRazem);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fDokumentKp";
            this.Text = "Dokument KP";
            ((System.ComponentModel.ISupportInitialize)(this.Tabelka)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Po ustawieniu idDokument: nowy dokument (0) dostaje kolejny numer typu, zapisany jest
        /// wczytywany razem z pozycjami.
        /// </summary>
        public void Odpal()
        {
            tPozycje = new DataTable();
            tPozycje.Columns.Add("nazwa");
            // kwota is typed as decimal, so Przelicz and the save convert the cell without parsing
            // text.
            tPozycje.Columns.Add("kwota", typeof(decimal));
            Tabelka.DataSource = tPozycje;
            if (idDokument == 0)
            {
                // The date must be set first, because NowyNumer numbers by txtData.Value.
                txtData.Value = DateTime.Today;
                NowyNumer();
            }
            else
            {
                var dok = new cDok();
                dok.CzyJestDokumentPoId(idDokument);
                Typ = dok.typ;
                mNr = dok.Nr;
                txtNrDok.Text = dok.nazwa;
                txtData.Value = dok.wyst;
                txtNazwa.Text = dok.nazwaKontrahent;
                txtNip.Text = dok.nip;
                txtOpis.Text = dok.opis;
                var pozycja = new cPozycja { nrDok = idDokument };
                pozycja.CzyJest();
                while (!pozycja.czyPoczatek())
                {
                    // A saved line's brutto becomes its amount, which matches the save writing
                    // kwota into every amount field.
                    tPozycje.Rows.Add(pozycja.nazwa, pozycja.brutto);
                    pozycja.nastepnyRekord();
                }
            }
            Przelicz();
        }

        private void NowyNumer()
        {
            var numer = new KolejnyNumerDokumentu(Typ, txtData.Value);
            numer.NowyNumerDokumentu(0);
            // Both the shown name and mNr are replaced on each call.
            txtNrDok.Text = numer.NumerDokumentu;
            mNr = numer.Nr;
        }

        private decimal Przelicz()
        {
            decimal razem = 0m;
            foreach (DataRow w in tPozycje.Rows)
            {
                // For example, lines of 100.00 and 50.50 give 150.50, which is shown with N2 in
                // the current culture.
                razem += Convert.ToDecimal(w["kwota"]);
            }
            txtRazem.Text = razem.ToString("N2");
            return razem;
        }

        private void btDodajPoz_Click(object sender, EventArgs e)
        {
            var wplata = new fAddKP();
            wplata.ShowDialog(this);
            // A line is added only when the dialog reports Zapisane; otherwise nothing changes.
            if (wplata.Zapisane)
            {
                tPozycje.Rows.Add(wplata.Nazwa, wplata.Kwota);
                Przelicz();
            }
        }

        private void btUsunPoz_Click(object sender, EventArgs e)
        {
            // With no current row, for example in an empty grid, the lines stay as they are.
            if (Tabelka.CurrentRow == null)
                return;
            // DataBoundItem maps the grid row back to its DataRow, so the selected line is removed
            // even when the grid order differs from the table order.
            tPozycje.Rows.Remove(((DataRowView)Tabelka.CurrentRow.DataBoundItem).Row);
            Przelicz();
        }

        /// <summary>Nowy dokument dostaje numer według daty.</summary>
        private void txtData_Leave(object sender, EventArgs e)
        {
            // A saved document keeps its number when its date changes.
            if (idDokument == 0)
                NowyNumer();
        }

        /// <summary>
        /// Zapisuje nagłówek (kwota brutto = netto = suma wpłat) i pozycje: nowy dokument dopisuje,
        /// zapisany nadpisuje i przepisuje jego pozycje.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (txtNazwa.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj, od kogo przyjęto wpłatę.");
                return;
            }
            if (tPozycje.Rows.Count == 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dodaj co najmniej jedną wpłatę.");
                return;
            }
            // Recomputed so the header total matches the lines being saved.
            decimal razem = Przelicz();
            cFirma firma = new cFirma();
            // Every KP is marked paid in cash, with issue, sale and due dates all set to the
            // chosen day. The place falls back to the company's town when no issuing place is set.
            var dok = new cDok
            {
                Nr = mNr,
                nazwa = txtNrDok.Text,
                typ = Typ,
                nazwaKontrahent = txtNazwa.Text,
                nip = txtNip.Text,
                opis = txtOpis.Text,
                wyst = txtData.Value.Date,
                sprz = txtData.Value.Date,
                termin = txtData.Value.Date,
                netto = razem,
                brutto = razem,
                zaplacono = razem,
                zaplacony = true,
                platnosc = "gotówka",
                miejsce = string.IsNullOrEmpty(firma.wystawienie) ? firma.miejscowosc : firma.wystawienie,
                wystawil = mDanePodstawowe.pUzytkownik
            };
            int id = idDokument;
            if (id == 0)
            {
                dok.Dodaj();
                // id_insert gives the new header's id, which links the lines to it.
                id = dok.id_insert;
            }
            else
            {
                dok.Zapisz(id);
                // Old lines are deleted and every current one is added again, so removals made in
                // the form reach the database.
                new cPozycja().Usun(id);
            }
            foreach (DataRow w in tPozycje.Rows)
            {
                decimal kwota = Convert.ToDecimal(w["kwota"]);
                // Each payment is stored as one unit at its amount, with price, net and gross all
                // equal and rate zw.
                var pozycja = new cPozycja { nrDok = id, nazwa = Convert.ToString(w["nazwa"]), jm = "", ilosc = 1, cena = kwota, cenaBrutto = kwota, netto = kwota, brutto = kwota, vatStawka = "zw" };
                pozycja.Dodaj(0, 0, 0);
            }
            Close();
            if (Wywolanie != null)
                Wywolanie.Odswiez();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // Nothing is written; unsaved edits are lost.
            Close();
        }
    }
}
