/*
 * Add and edit dialog for one contractor. The constructor fills both country lists from the
 * country dictionary. Load copies an existing contractor into the fields when ID is positive.
 * Zapisz builds a cKontrahent from the fields and then either updates the row of ID or inserts a
 * new row and stores its id in ID. DodajNaPodstawie prefills a new contractor from external data.
 * The VAT, VIES and white-list buttons pass the typed NIP, REGON and account to separate checking
 * classes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Dane kontrahenta: nowy (ID 0) albo edycja kontrahenta o danym ID. Zapisz zapisuje do tabeli
    /// klienci i zamyka okno z Zapisane = true i ID zapisanego kontrahenta. Przyciski sprawdzają
    /// NIP w statusie VAT Ministerstwa Finansów i w VIES oraz rachunek na Białej liście.
    /// </summary>
    internal partial class fKontrahent : Form
    {
        /// <summary>Id edytowanego kontrahenta; 0 dla nowego, po zapisie id zapisanego.</summary>
        public int ID { get; set; }

        /// <summary>True, gdy dane zostały zapisane.</summary>
        public bool Zapisane { get; private set; }

        internal fKontrahent()
        {
            InitializeComponent();

            // Kraje ze słownika państw (jak w potwierdzeniu wywozu): wartością jest id kraju,
            // "0" (państwo) to brak kraju.
            cSlownik kraje = new cSlownik((int)cSlownik.enTyp.panstwo);
            // There are two list objects because two combos bound to one list share a single
            // current position, so choosing a country in one would also change the other.
            ArrayList listaKrajow = new ArrayList { new ListValues("państwo", "0") };
            ArrayList listaKrajow2 = new ArrayList { new ListValues("państwo", "0") };
            kraje.Odswiez();
            kraje.pierwszyRekord();
            while (!kraje.czyPoczatek())
            {
                listaKrajow.Add(new ListValues(kraje.nazwa, kraje.id.ToString()));
                listaKrajow2.Add(new ListValues(kraje.nazwa, kraje.id.ToString()));
                kraje.nastepnyRekord();
            }
            cbKraj.DataSource = listaKrajow;
            cbKraj.DisplayMember = "LongName";
            // The combos show the country name and hold its id as text, so selections elsewhere
            // are made with id.ToString().
            cbKraj.ValueMember = "ShortName";
            cbKrajOd.DataSource = listaKrajow2;
            cbKrajOd.DisplayMember = "LongName";
            cbKrajOd.ValueMember = "ShortName";
        }

        /// <summary>Wypełnia nowego kontrahenta danymi podmiotu (np. sprzedawcy z e-faktury); adres2 to "kod miejscowość", kraj to kod kraju.</summary>
        public void DodajNaPodstawie(object nazwa, string prefix, object nip, object adres1, object adres2, object kraj, string tel, string email)
        {
            txtNazwa.Text = Convert.ToString(nazwa);
            txtNipPrefiks.Text = prefix ?? "";
            txtNip.Text = Convert.ToString(nip);
            txtUlica.Text = Convert.ToString(adres1);
            // This accepts a Polish postal code at the start. For example, "12-345 Miasto" gives
            // code 12-345 and town Miasto, while text without such a code goes into the town field
            // whole.
            Match m = Regex.Match(Convert.ToString(adres2), @"^\s*(\d{2}-\d{3})\s+(.*)$");
            if (m.Success)
            {
                txtKodPocztowy.Text = m.Groups[1].Value;
                txtMiejscowosc.Text = m.Groups[2].Value.Trim();
            }
            else
            {
                txtMiejscowosc.Text = Convert.ToString(adres2);
            }
            // The country code is looked up in the country dictionary. An unknown or empty code
            // leaves the combo at "0", meaning no country.
            System.Data.DataTable kodKraju = cZapytanieSql.Tabela("select id from slownik where typ = ? and kod = ?", (int)cSlownik.enTyp.panstwo, Convert.ToString(kraj));
            cbKraj.SelectedValue = kodKraju.Rows.Count > 0 ? kodKraju.Rows[0][0].ToString() : "0";
            txtTel.Text = tel ?? "";
            txtEmail.Text = email ?? "";
        }

        /// <summary>
        /// ID is read here, so the caller must set it after construction and before the window is
        /// shown.
        /// </summary>
        private void fKontrahent_Load(object sender, EventArgs e)
        {
            Zapisane = false;
            if (ID <= 0)
            {
                Text = "Nowy kontrahent";
                // A new contractor starts marked as a recipient.
                chkOdbiorca.Checked = true;
                return;
            }
            cKontrahent k = new cKontrahent { id = ID };
            if (!k.CzyJest())
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Nie znaleziono kontrahenta.");
                // Resetting ID to 0 makes Zapisz insert a new contractor instead of updating a
                // missing one.
                ID = 0;
                return;
            }
            Text = "Kontrahent: " + k.nazwa;
            txtKod.Text = k.indeks;
            txtNazwa.Text = k.nazwa;
            chkOsobaFizyczna.Checked = k.osobaFizyczna;
            txtUlica.Text = k.ulica;
            txtNrDomu.Text = k.nrDomu;
            txtNrLokalu.Text = k.nrLokalu;
            txtKodPocztowy.Text = k.KodPocztowy;
            txtMiejscowosc.Text = k.miejscowosc;
            cbKraj.SelectedValue = k.kraj_id.ToString();
            txtNipPrefiks.Text = k.nipPrefixUE;
            txtNip.Text = k.nip;
            txtRegon.Text = k.regon;
            txtPesel.Text = k.pesel;
            txtKrs.Text = k.krs;
            txtTel.Text = k.tel;
            txtEmail.Text = k.email;
            txtOsoba.Text = k.osoba;
            txtBank.Text = k.bank;
            txtNrKonta.Text = k.nrKonta;
            txtOdbiorca.Text = k.odbiorca;
            txtOdbiorca2.Text = k.odbiorca2;
            txtUlicaOd.Text = k.ulicaOdbiorca;
            txtNrDomuOd.Text = k.nrDomuOdbiorca;
            txtNrLokaluOd.Text = k.nrLokaluOdbiorca;
            txtKodPocztowyOd.Text = k.kodPocztowyOdbiorca;
            txtMiejscowoscOd.Text = k.miejscowoscOdbiorca;
            cbKrajOd.SelectedValue = k.krajOdbiorcaId.ToString();
            txtOpis.Text = k.opis;
            chkOdbiorca.Checked = k.typ_odbiorca;
            chkDostawca.Checked = k.typ_dostawca;
        }

        /// <summary>
        /// Wymaga nazwy; kod, jeśli podany, nie może należeć do innego kontrahenta. Dane spoza okna
        /// (notatka, rabat, termin, bank domyślny, cennik, handlowiec) zostają bez zmian.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (txtNazwa.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj nazwę kontrahenta.");
                return;
            }
            cKontrahent k = new cKontrahent();
            // A code conflicts only when the contractor found for it is not the one being edited,
            // i.e. when k.id after the lookup differs from ID.
            if (txtKod.Text.Trim() != "" && k.CzyJestKod(txtKod.Text.Trim()) && k.id != ID)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Kontrahent o kodzie " + txtKod.Text.Trim() + " już jest.");
                return;
            }
            cKontrahent stary = new cKontrahent { id = ID };
            // jest chooses between update and insert, and CzyJest loads stary's stored values used
            // below. An ID whose row no longer exists leads to an insert.
            bool jest = ID > 0 && stary.CzyJest();
            k.nazwa = txtNazwa.Text.Trim();
            k.indeks = txtKod.Text.Trim();
            k.osobaFizyczna = chkOsobaFizyczna.Checked;
            k.ulica = txtUlica.Text;
            k.nrDomu = txtNrDomu.Text;
            k.nrLokalu = txtNrLokalu.Text;
            k.KodPocztowy = txtKodPocztowy.Text;
            k.miejscowosc = txtMiejscowosc.Text;
            // The country name is stored only for a real country (id > 0). The "państwo"
            // placeholder stores an empty name and id 0.
            k.kraj = Convert.ToInt32(cbKraj.SelectedValue) > 0 ? cbKraj.Text : "";
            k.kraj_id = Convert.ToInt32(cbKraj.SelectedValue);
            k.nipPrefixUE = txtNipPrefiks.Text.Trim();
            k.nip = txtNip.Text.Trim();
            k.regon = txtRegon.Text.Trim();
            k.pesel = txtPesel.Text.Trim();
            k.krs = txtKrs.Text.Trim();
            k.tel = txtTel.Text;
            k.email = txtEmail.Text.Trim();
            k.osoba = txtOsoba.Text;
            k.bank = txtBank.Text;
            k.nrKonta = txtNrKonta.Text;
            k.odbiorca = txtOdbiorca.Text;
            k.odbiorca2 = txtOdbiorca2.Text;
            k.ulicaOdbiorca = txtUlicaOd.Text;
            k.nrDomuOdbiorca = txtNrDomuOd.Text;
            k.nrLokaluOdbiorca = txtNrLokaluOd.Text;
            k.kodPocztowyOdbiorca = txtKodPocztowyOd.Text;
            k.miejscowoscOdbiorca = txtMiejscowoscOd.Text;
            k.krajOdbiorca = Convert.ToInt32(cbKrajOd.SelectedValue) > 0 ? cbKrajOd.Text : "";
            k.krajOdbiorcaId = Convert.ToInt32(cbKrajOd.SelectedValue);
            k.opis = txtOpis.Text;
            k.typ_odbiorca = chkOdbiorca.Checked;
            k.typ_dostawca = chkDostawca.Checked;
            // Besides the fields named in the summary, jpk_tp, recipient NIP and REGON, ID-card
            // number and contact are carried over the same way. For a new contractor all of them
            // start empty, 0 or false.
            k.notatka = jest ? stary.notatka : "";
            k.rabat = jest ? stary.rabat : 0;
            k.domyslnyTermin = jest ? stary.domyslnyTermin : "";
            k.domyslnyIdBanku = jest ? stary.domyslnyIdBanku : "";
            k.cennik = jest ? stary.cennik : "";
            k.handlowiec = jest ? stary.handlowiec : 0;
            k.jpk_tp = jest && stary.jpk_tp;
            k.nipOdbiorcy = jest ? stary.nipOdbiorcy : "";
            k.regonOdbiorcy = jest ? stary.regonOdbiorcy : "";
            k.nrDowodu = jest ? stary.nrDowodu : "";
            k.kontakt = jest ? stary.kontakt : "";
            if (jest)
            {
                k.Zapisz(ID);
            }
            else
            {
                k.Dodaj();
                // After an insert, ID holds the new id, so the caller reads it once the dialog
                // closes with Zapisane true.
                ID = k.id_insert;
            }
            Zapisane = true;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btSprawdzVAT_Click(object sender, EventArgs e)
        {
            // Only digits are counted, so "123-456-78-90" passes as 10 digits. The text is passed
            // on as typed, separators included.
            if (new Regex("[^0-9]").Replace(txtNip.Text, "").Length != 10)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
                return;
            }
            new cSprawdzaniePodatnika().Sprawdz(txtNip.Text);
        }

        private void btSprawdzVIES_Click(object sender, EventArgs e)
        {
            // An empty prefix defaults to PL. The number sent is the prefix plus the NIP with
            // everything but letters and digits removed, e.g. "123-456-78-90" becomes
            // "PL1234567890".
            string prefiks = txtNipPrefiks.Text.Trim() == "" ? "PL" : txtNipPrefiks.Text.Trim();
            cSprawdzenieVatEU.Get(prefiks + new Regex("[^0-9A-Za-z]").Replace(txtNip.Text, ""));
        }

        private void btBialaLista_Click(object sender, EventArgs e)
        {
            if (txtNrKonta.Text.Trim() == "")
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Podaj numer rachunku kontrahenta.");
                return;
            }
            // NIP and REGON are sent as typed, together with ID, which is 0 for a contractor not
            // yet saved.
            new cSprawdzanieBialalista().Sprawdz(txtNip.Text, txtRegon.Text, txtNrKonta.Text, ID);
        }

        private TextBox txtKod, txtNazwa, txtUlica, txtNrDomu, txtNrLokalu, txtKodPocztowy, txtMiejscowosc;
        private ComboBox cbKraj, cbKrajOd;
        private TextBox txtNipPrefiks, txtNip, txtRegon, txtPesel, txtKrs, txtTel, txtEmail, txtOsoba, txtBank, txtNrKonta;
        private TextBox txtOdbiorca, txtOdbiorca2, txtUlicaOd, txtNrDomuOd, txtNrLokaluOd, txtKodPocztowyOd, txtMiejscowoscOd, txtOpis;
        private CheckBox chkOsobaFizyczna, chkOdbiorca, chkDostawca;
        private Button btZapisz, btAnuluj, btSprawdzVAT, btSprawdzVIES, btBialaLista;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // Pola: etykieta nad polem, w dwóch kolumnach (dane i odbiorca).
            TextBox Pole(string nazwa, string etykieta, int x, int y, int szerokosc)
            {
                Label l = new Label { Text = etykieta, Location = new Point(x, y), AutoSize = true };
                TextBox t = new TextBox { Name = nazwa, Location = new Point(x, y + 16), Size = new Size(szerokosc, 20) };
                this.Controls.Add(l);
                this.Controls.Add(t);
                return t;
            }
            ComboBox Kraj(string nazwa, string etykieta, int x, int y, int szerokosc)
            {
                ComboBox c = new ComboBox { Name = nazwa, Location = new Point(x, y + 16), Size = new Size(szerokosc, 21), DropDownStyle = ComboBoxStyle.DropDownList };
                this.Controls.Add(new Label { Text = etykieta, Location = new Point(x, y), AutoSize = true });
                this.Controls.Add(c);
                return c;
            }
            this.txtKod = Pole("txtKod", "Kod", 12, 10, 100);
            this.txtNazwa = Pole("txtNazwa", "Nazwa", 120, 10, 290);
            this.txtUlica = Pole("txtUlica", "Ulica", 12, 50, 230);
            this.txtNrDomu = Pole("txtNrDomu", "Nr domu", 250, 50, 75);
            this.txtNrLokalu = Pole("txtNrLokalu", "Nr lokalu", 335, 50, 75);
            this.txtKodPocztowy = Pole("txtKodPocztowy", "Kod pocztowy", 12, 90, 80);
            this.txtMiejscowosc = Pole("txtMiejscowosc", "Miejscowość", 100, 90, 190);
            this.cbKraj = Kraj("cbKraj", "Kraj", 300, 90, 110);
            this.txtNipPrefiks = Pole("txtNipPrefiks", "Prefiks UE", 12, 130, 60);
            this.txtNip = Pole("txtNip", "NIP", 80, 130, 110);
            this.txtRegon = Pole("txtRegon", "REGON", 200, 130, 100);
            this.txtKrs = Pole("txtKrs", "KRS", 310, 130, 100);
            this.txtPesel = Pole("txtPesel", "PESEL", 12, 170, 110);
            this.txtTel = Pole("txtTel", "Telefon", 130, 170, 120);
            this.txtEmail = Pole("txtEmail", "E-mail", 260, 170, 150);
            this.txtOsoba = Pole("txtOsoba", "Osoba kontaktowa", 12, 210, 200);
            this.txtBank = Pole("txtBank", "Bank", 220, 210, 190);
            this.txtNrKonta = Pole("txtNrKonta", "Numer rachunku", 12, 250, 290);
            this.txtOdbiorca = Pole("txtOdbiorca", "Odbiorca", 430, 10, 290);
            this.txtOdbiorca2 = Pole("txtOdbiorca2", "Odbiorca cd.", 430, 50, 290);
            this.txtUlicaOd = Pole("txtUlicaOd", "Ulica odbiorcy", 430, 90, 130);
            this.txtNrDomuOd = Pole("txtNrDomuOd", "Nr domu", 570, 90, 70);
            this.txtNrLokaluOd = Pole("txtNrLokaluOd", "Nr lokalu", 650, 90, 70);
            this.txtKodPocztowyOd = Pole("txtKodPocztowyOd", "Kod pocztowy", 430, 130, 80);
            this.txtMiejscowoscOd = Pole("txtMiejscowoscOd", "Miejscowość odbiorcy", 520, 130, 200);
            this.txtOpis = Pole("txtOpis", "Opis", 430, 170, 290);
            this.txtOpis.Multiline = true;
            this.txtOpis.Height = 76;
            this.cbKrajOd = Kraj("cbKrajOd", "Kraj odbiorcy", 430, 266, 130);
            this.chkOsobaFizyczna = new CheckBox { Name = "chkOsobaFizyczna", Text = "Osoba fizyczna", Location = new Point(12, 290), AutoSize = true };
            this.chkOdbiorca = new CheckBox { Name = "chkOdbiorca", Text = "Odbiorca", Location = new Point(140, 290), AutoSize = true };
            this.chkDostawca = new CheckBox { Name = "chkDostawca", Text = "Dostawca", Location = new Point(240, 290), AutoSize = true };
            this.btSprawdzVAT = new Button { Name = "btSprawdzVAT", Text = "Status VAT", Location = new Point(12, 320), Size = new Size(100, 25) };
            this.btSprawdzVAT.Click += new EventHandler(this.btSprawdzVAT_Click);
            this.btSprawdzVIES = new Button { Name = "btSprawdzVIES", Text = "VIES", Location = new Point(118, 320), Size = new Size(100, 25) };
            this.btSprawdzVIES.Click += new EventHandler(this.btSprawdzVIES_Click);
            this.btBialaLista = new Button { Name = "btBialaLista", Text = "Biała lista", Location = new Point(310, 264), Size = new Size(100, 25) };
            this.btBialaLista.Click += new EventHandler(this.btBialaLista_Click);
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", Location = new Point(540, 320), Size = new Size(85, 25) };
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", Location = new Point(635, 320), Size = new Size(85, 25) };
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.Controls.AddRange(new Control[] { this.chkOsobaFizyczna, this.chkOdbiorca, this.chkDostawca, this.btSprawdzVAT, this.btSprawdzVIES, this.btBialaLista, this.btZapisz, this.btAnuluj });
            // 
            // fKontrahent
            // 
            this.AcceptButton = this.btZapisz;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new Size(735, 360);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fKontrahent";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kontrahent";
            this.Load += new EventHandler(this.fKontrahent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
