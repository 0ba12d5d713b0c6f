/*
 * Base form for the KSeF invoice lists. Derived classes supply Typ, Lista, which reads the stored
 * invoices for a time range, and Zapytanie, which asks KSeF for headers. On Load the saved period
 * is restored, and WczytajListe fills the grid for that period. PobierzZKSeF asks KSeF for
 * invoices accepted since the newest stored one, skips KSeF numbers already present, and writes
 * the rest to ksef_dokumenty before refreshing. Both overrides return null in this class, so by
 * themselves they give an empty grid and a download that does nothing.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZaldeVel.Class;
using ZaldeVel.Class.Ksef;
using ZaldeVel.Class.Okresy;
using ZaldeVel.Ksef.Response;
using ZaldeVel.Ksef.Type;

namespace ZaldeVel.KSeFListy
{
    /// <summary>
    /// Wspólna lista faktur KSeF (sprzedażowych, zakupowych, podmiotu innego): pokazuje faktury
    /// zapisane w ksef_dokumenty z wybranego okresu, a "Pobierz z KSeF" dopisuje do nich nagłówki
    /// faktur przyjętych przez KSeF od ostatniej pobranej.
    /// </summary>
    internal class fListaFakturKSeF : Form
    {
        protected Panel panelPrzyciski;
        protected Button btPobierz;
        protected ComboBox cbOkresy;
        protected DataGridView Grid;

        /// <summary>Typ w ksef_dokumenty: 1 sprzedaż, 2 zakup, 3 podmiot inny.</summary>
        protected int Typ;
        /// <summary>
        /// This is appended to "okresy" to build the parameter key under which each user's chosen
        /// period is kept for this list.
        /// </summary>
        private readonly string nazwaFormy;

        protected fListaFakturKSeF(int typ, string nazwaFormy, string tytul)
        {
            Typ = typ;
            this.nazwaFormy = nazwaFormy;
            InitializeComponent();
            Text = tytul;
        }

        private void fListaFakturKSeF_Load(object sender, EventArgs e)
        {
            cbOkresy.DataSource = cOkresy.ListaPrzedzialow();
            cbOkresy.DisplayMember = "LongName";
            cbOkresy.ValueMember = "ShortName";
            // If the stored value is not above zero, the first range in the list is selected.
            int okres = mDanePodstawowe.mParametry.CzyJestCalkowita("okresy" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            if (okres > 0)
                cbOkresy.SelectedValue = okres.ToString();
            else
                cbOkresy.SelectedIndex = 0;
            // The handler is attached only after the initial selection, so restoring the period
            // neither saves the parameter again nor loads the list twice. The list is then loaded
            // once here.
            cbOkresy.SelectedIndexChanged += cbOkresy_SelectedIndexChanged;
            WczytajListe();
        }

        private void cbOkresy_SelectedIndexChanged(object sender, EventArgs e)
        {
            mDanePodstawowe.mParametry.Zapisz("okresy" + nazwaFormy, cbOkresy.SelectedValue, mDanePodstawowe.idUzytkownik);
            WczytajListe();
        }

        /// <summary>Faktury danego typu z ksef_dokumenty w okresie (po dacie wystawienia).</summary>
        protected virtual DataTable Lista(string przedzialCzasu)
        {
            return null;
        }

        /// <summary>Zapytanie KSeF o faktury danego typu przyjęte od podanej chwili.</summary>
        protected virtual QueryInvoiceSyncResponse Zapytanie(cZarzadzanieKSef ksef, DateTime odKiedy)
        {
            return null;
        }

        protected void WczytajListe()
        {
            // The selected ShortName is converted to a number and turned into a range over the
            // invoicingDate field, which Lista then uses.
            string przedzial = new cOkresy(cKsefDokument.Pole_invoicingDate).dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));
            Grid.DataSource = Lista(przedzial);
        }

        protected int IdBiezacejFaktury()
        {
            if (Grid.CurrentRow == null)
                return 0;
            // The id is read from the hidden colId cell; 0 means no row is selected.
            return Convert.ToInt32(Grid.CurrentRow.Cells["colId"].Value);
        }

        private void btPobierz_Click(object sender, EventArgs e)
        {
            PobierzZKSeF();
        }

        /// <summary>
        /// Pobiera z KSeF nagłówki faktur przyjętych od ostatniej zapisanej (pierwszy raz: z trzech
        /// ostatnich miesięcy) i zapisuje te, których numeru KSeF jeszcze nie ma.
        /// </summary>
        protected void PobierzZKSeF()
        {
            cKsefDokument dokument = new cKsefDokument();
            DateTime odKiedy = dokument.OstatniaData(Typ);
            // DateTime.MinValue means nothing of this type is stored yet. For example, on the 15th
            // of a month the query starts on the 15th three months earlier.
            if (odKiedy == DateTime.MinValue)
                odKiedy = DateTime.Today.AddMonths(-3);

            QueryInvoiceSyncResponse odpowiedz;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                odpowiedz = Zapytanie(new cZarzadzanieKSef(), odKiedy);
            }
            catch (Exception ex)
            {
                // The cursor is restored on both paths. If the query fails, the message is shown
                // and logged, and nothing is saved.
                Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(ex.Message);
                cLogiBledow.BladKSeF(ex.Message);
                return;
            }
            Cursor.Current = Cursors.Default;
            if (odpowiedz == null)
                return;

            int nowe = 0;
            foreach (InvoiceHeaderType naglowek in odpowiedz.invoiceHeaderList)
            {
                dokument.CzyJestReferenceNumber(naglowek.ksefReferenceNumber);
                // czyKoniec is true when no row has this KSeF number. Existing rows are skipped,
                // so headers that the repeated query returns again after the last stored date are
                // not added twice.
                if (!dokument.czyKoniec())
                    continue;

                // For sales (Typ 1) the counterpart is the buyer in subjectTo; otherwise it is the
                // issuer in subjectBy. A missing part leaves nip and nazwa as "".
                SubjectIdentifierType identyfikator = Typ == 1 ? naglowek.subjectTo?.issuedToIdentifier : naglowek.subjectBy?.issuedByIdentifier;
                SubjectNameType nazwa = Typ == 1 ? naglowek.subjectTo?.issuedToName : naglowek.subjectBy?.issuedByName;
                new cKsefDokument
                {
                    typ = Typ,
                    invoiceReferenceNumber = naglowek.invoiceReferenceNumber,
                    ksefReferenceNumber = naglowek.ksefReferenceNumber,
                    invoicingDate = DateTime.ParseExact(naglowek.invoicingDate, "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    acquisitionTimestamp = DateTimeOffset.Parse(naglowek.acquisitionTimestamp, CultureInfo.InvariantCulture).LocalDateTime,
                    invoiceHash = JsonConvert.SerializeObject(naglowek.invoiceHash),
                    nip = identyfikator?.identifier ?? "",
                    nazwa = nazwa?.fullName ?? "",
                    subjectBy = JsonConvert.SerializeObject(naglowek.subjectBy),
                    subjectByK = JsonConvert.SerializeObject(naglowek.subjectByK),
                    subjectTo = JsonConvert.SerializeObject(naglowek.subjectTo),
                    subjectToKList = JsonConvert.SerializeObject(naglowek.subjectToKList),
                    subjectsOtherList = JsonConvert.SerializeObject(naglowek.subjectsOtherList),
                    subjectsAuthorizedList = JsonConvert.SerializeObject(naglowek.subjectsAuthorizedList),
                    net = Kwota(naglowek.net),
                    vat = Kwota(naglowek.vat),
                    gross = Kwota(naglowek.gross),
                    currency = naglowek.currency,
                    faP17Annotation = naglowek.faP17Annotation,
                    invoiceType = naglowek.invoiceType,
                    schemaVersion = naglowek.schemaVersion
                }.Dodaj();
                nowe++;
            }
            WczytajListe();
            // The refresh shows the new rows only if their invoicing date falls in the selected
            // period.
            cFunkcje.OknoWiadomosciKSeFInformacyjne(nowe > 0 ? "Pobrano z KSeF nowych faktur: " + nowe : "Brak nowych faktur w KSeF");
        }

        private static decimal Kwota(string tekst)
        {
            // Amounts are parsed in invariant culture, so "1234.56" gives 1234.56 under any
            // locale, and an empty or null value gives 0.
            return string.IsNullOrEmpty(tekst) ? 0 : decimal.Parse(tekst, CultureInfo.InvariantCulture);
        }

        private DataGridViewTextBoxColumn Kolumna(string nazwa, string pole, string naglowek, int szerokosc, string format = null)
        {
            DataGridViewTextBoxColumn kolumna = new DataGridViewTextBoxColumn
            {
                Name = nazwa,
                DataPropertyName = pole,
                HeaderText = naglowek,
                Width = szerokosc,
                ReadOnly = true
            };
            // For example, "N2" shows 1234.5 with group separators and two decimals in the current
            // culture, and "d" shows the short date.
            if (format != null)
                kolumna.DefaultCellStyle.Format = format;
            return kolumna;
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the listed columns appear, each bound by
        /// DataPropertyName. colId is hidden but must stay, because IdBiezacejFaktury reads it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrzyciski = new Panel();
            this.btPobierz = new Button();
            this.cbOkresy = new ComboBox();
            this.Grid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btPobierz);
            this.panelPrzyciski.Dock = DockStyle.Right;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Width = 140;
            // 
            // btPobierz
            // 
            this.btPobierz.Location = new System.Drawing.Point(5, 40);
            this.btPobierz.Name = "btPobierz";
            this.btPobierz.Size = new System.Drawing.Size(130, 30);
            this.btPobierz.Text = "Pobierz z KSeF";
            this.btPobierz.Click += new EventHandler(this.btPobierz_Click);
            // 
            // cbOkresy
            // 
            this.cbOkresy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOkresy.Location = new System.Drawing.Point(8, 8);
            this.cbOkresy.Name = "cbOkresy";
            this.cbOkresy.Size = new System.Drawing.Size(180, 21);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.Columns.AddRange(new DataGridViewColumn[] {
                Kolumna("colId", "id", "Id", 40),
                Kolumna("colRodzaj", "invoiceType", "Rodzaj", 50),
                Kolumna("colNumer", "invoiceReferenceNumber", "Numer faktury", 120),
                Kolumna("colNrKSeF", "ksefReferenceNumber", "Numer KSeF", 230),
                Kolumna("colNotatka", "czynotatka", "N", 20),
                Kolumna("colData", "invoicingDate", "Data wystawienia", 90, "d"),
                Kolumna("colNazwa", "nazwa", "Kontrahent", 200),
                Kolumna("colNip", "nip", "NIP", 90),
                Kolumna("colNetto", "net", "Netto", 80, "N2"),
                Kolumna("colBrutto", "gross", "Brutto", 80, "N2"),
                Kolumna("colWaluta", "waluta", "Waluta", 50),
                Kolumna("colNumerDok", "numer_dok", "Dokument", 120)});
            this.Grid.Columns["colId"].Visible = false;
            this.Grid.Location = new System.Drawing.Point(8, 36);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(846, 418);
            // 
            // fListaFakturKSeF
            // 
            this.ClientSize = new System.Drawing.Size(1000, 462);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.cbOkresy);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "fListaFakturKSeF";
            this.Load += new EventHandler(this.fListaFakturKSeF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
