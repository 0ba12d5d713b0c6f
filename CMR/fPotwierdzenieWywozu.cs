/*
 * Edits one export-confirmation document: a number and issue date, buyer and delivery address
 * blocks with country pickers, a carrier registration field, a note and a grid of goods lines. The
 * caller sets ID (zero generates a fresh number) and Wywolanie_dok, then calls Odpal, or instead
 * calls one of the two copy methods, which fill the form from another document. Goods lines live
 * in the DataTable ds_dane, which NoweDane creates and binds to the grid, so it must run before
 * any loader adds rows. Saving writes the header, replaces all stored lines with the grid rows,
 * links and prints a newly inserted document and refreshes the caller's list.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.CMR
{
    internal partial class fPotwierdzenieWywozu : Form
    {
        /// <summary>
        /// Key under which window position and column widths are saved and read back, as
        /// "PotWy_columns" for the widths.
        /// </summary>
        private string nazwaFormy = "PotWy";
        /// <summary>
        /// Note text edited through fNotatka; its emptiness picks the note button icon, and Zapisz
        /// stores it with the document.
        /// </summary>
        protected string mNotatka = "";
        /// <summary>
        /// Document id; zero means a new, unsaved document, which drives number generation and
        /// whether Zapisz inserts or updates.
        /// </summary>
        private int m_Id;
        private bool mZapisane;
        /// <summary>
        /// Id of the source document set by the copy methods; after an insert Zapisz links the new
        /// document to it.
        /// </summary>
        private int IdDok;
        /// <summary>
        /// When non-zero after an insert, Zapisz links the new document to this CMR id.
        /// </summary>
        private int IdCMR;
        /// <summary>
        /// Document type id looked up by the code "PWYT"; the numbering classes need it to produce
        /// the next number.
        /// </summary>
        private int mTyp;
        /// <summary>
        /// Id returned by the insert in Zapisz; stays zero when an existing document is updated,
        /// which selects the line owner and skips linking and printing.
        /// </summary>
        private int mId_insert;
        /// <summary>
        /// Goods lines shown in the grid; columns id, nazwa, ilosc and jm match the grid columns'
        /// DataPropertyName values.
        /// </summary>
        protected DataTable ds_dane;
        /// <summary>
        /// List form that opened this one, refreshed after saving.
        /// </summary>
        private fListaPotwiedzenWywozu mWywolanie_dok;

        internal fPotwierdzenieWywozu()
        {
            // Controls must exist before the combo boxes below are bound.
            InitializeComponent();

            // Dictionary 6 supplies the countries listed in both country pickers.
            cSlownik kraje = new cSlownik(6);
            // Two separate lists are built so that the buyer and delivery pickers do not share one
            // binding position; bound to the same list, choosing a country in one would change the
            // other.
            ArrayList listaKrajow = new ArrayList();
            ArrayList listaKrajow2 = new ArrayList();

            int sprawdz = 0;

            try
            {
                // Pobranie informacji o krajach
                kraje.Odswiez();
                // Walks the dictionary from its first record until czyPoczatek reports true after
                // nastepnyRekord.
                kraje.pierwszyRekord();
                sprawdz = 1;
                {
                    listaKrajow = new ArrayList();
                    // A leading "państwo" entry with value "0" stands for no country; Zapisz
                    // stores an empty country name for it.
                    listaKrajow.Add(new ListValues("państwo", "0"));
                    listaKrajow2 = new ArrayList();
                    listaKrajow2.Add(new ListValues("państwo", "0"));
                    while (!kraje.czyPoczatek())
                    {
                        listaKrajow.Add(new ListValues(kraje.nazwa, kraje.id.ToString()));
                        listaKrajow2.Add(new ListValues(kraje.nazwa, kraje.id.ToString()));
                        sprawdz = sprawdz + 1;
                        kraje.nastepnyRekord();
                    }

                    // LongName is shown and ShortName is the value; the matching loops compare
                    // SelectedValue with a country id, so the id string passed as the second
                    // constructor argument is what they match.
                    cbKraj.DataSource = listaKrajow;
                    cbKraj.DisplayMember = "LongName";
                    cbKraj.ValueMember = "ShortName";

                    cbKrajOd.DataSource = listaKrajow2;
                    cbKrajOd.DisplayMember = "LongName";
                    cbKrajOd.ValueMember = "ShortName";
                }
            }
            catch
            {
            }
        }

        private int Typ
        {
            get { return mTyp; }
            set { mTyp = value; }
        }

        internal fListaPotwiedzenWywozu Wywolanie_dok
        {
            get { return mWywolanie_dok; }
            set { mWywolanie_dok = value; }
        }

        private bool Zapisane
        {
            get { return mZapisane; }
            set { mZapisane = value; }
        }

        /// <summary>
        /// Applies grid styling and restores the user's saved column widths.
        /// </summary>
        protected void StylTabeli()
        {
            if (mDanePodstawowe.KolowanieTabeli)
            {
                Grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            }

            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colNazwa"].Visible = true;
            Grid.Columns["colIlosc"].Visible = true;
            Grid.Columns["colJm"].Visible = true;

            // Quantities show with two decimals, so 2.5 appears as 2.50.
            Grid.Columns["colIlosc"].DefaultCellStyle.Format = "0.00";

            // The saved value has the form written on close, for example
            // "colNazwa:450;colIlosc:60;colJm:100"; an empty string leaves the designer widths.
            var kolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);

            if (kolumny != "")
            {
                string[] listaDanych = kolumny.Split(';');

                // Each entry is split at ':' into column name and width; an unknown column name or
                // a non-numeric width throws and that entry alone is skipped.
                foreach (var item in listaDanych)
                {
                    string[] daneItemu = item.Split(':');

                    try
                    {
                        Grid.Columns[daneItemu[0]].Width = Convert.ToInt32(daneItemu[1]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Loads an existing document into every field and its goods lines into ds_dane, which
        /// NoweDane must have created first.
        /// </summary>
        private void Przepisz(int id)
        {
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(id);
            txtNrDok.Text = dok.nazwa;
            txtNr.Text = dok.Nr.ToString();
            txtMiejsce.Text = dok.miejsce;
            txtWyst.Text = dok.wyst.ToShortDateString();

            txtNazwaK.Text = dok.nazwaKontrahent;
            txtUlica.Text = dok.ulica;
            txtKodPoczt.Text = dok.kodPocztowy;
            txtMiasto.Text = dok.miasto;

            int jest = 0;
            // Steps SelectedIndex through the items until the value equals the stored country id;
            // with no match the loop ends with the last item selected, for example index 2 of 3
            // items.
            for (jest = 0; jest <= cbKraj.Items.Count - 1; jest++)
            {
                cbKraj.SelectedIndex = jest;
                if (cbKraj.SelectedValue.ToString() == dok.kraj_id.ToString())
                {
                    break;
                }
            }

            // The note is taken over so that an unchanged note is saved back as it was.
            mNotatka = dok.notatka;

            txtNip.Text = dok.nip;
            txtNip2.Text = dok.nipPrefixUE;

            txtOdbiorca.Text = dok.odbiorca;
            txtUlicaOd.Text = dok.ulicaPelnaOdbiorca;
            txtKodPocztowyOd.Text = dok.kodPocztowyOdbiorca;
            txtMiejscowoscOd.Text = dok.miejscowoscOdbiorca;

            jest = 0;
            for (jest = 0; jest <= cbKrajOd.Items.Count - 1; jest++)
            {
                cbKrajOd.SelectedIndex = jest;
                if (cbKrajOd.SelectedValue.ToString() == dok.krajIdOdbiorca.ToString())
                {
                    break;
                }
            }

            txtPrzyczyna.Text = dok.przyczyna;

            // Each stored goods line becomes a grid row with its id kept.
            cPozycja asortyment = new cPozycja();
            asortyment.nrDok = dok.id;
            DataRow row = null;

            asortyment.CzyJest();
            while (!asortyment.czyPoczatek())
            {
                row = ds_dane.NewRow();
                row["id"] = asortyment.id;
                row["nazwa"] = asortyment.nazwa;
                // Trailing zeros are trimmed before the quantity is stored as text in the untyped
                // ilosc column.
                row["ilosc"] = myMath.UsuwanieZerZKonca(asortyment.ilosc).ToString();
                row["jm"] = asortyment.jm;
                ds_dane.Rows.Add(row);
                asortyment.nastepnyRekord();
            }

            // The note button shows the edit icon only when the loaded note is not empty.
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }

        /// <summary>
        /// Copies another document into this form while keeping the number and issue date already
        /// generated for this one; the note is not copied.
        /// </summary>
        private void Przepisz_PotwierdzenieWydania(int id)
        {
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(id);

            txtMiejsce.Text = dok.miejsce;

            txtNazwaK.Text = dok.nazwaKontrahent;
            txtUlica.Text = dok.ulica;
            txtKodPoczt.Text = dok.kodPocztowy;
            txtMiasto.Text = dok.miasto;

            int jest = 0;
            for (jest = 0; jest <= cbKraj.Items.Count - 1; jest++)
            {
                cbKraj.SelectedIndex = jest;
                if (cbKraj.SelectedValue.ToString() == dok.kraj_id.ToString())
                {
                    break;
                }
            }

            txtNip.Text = dok.nip;
            txtNip2.Text = dok.nipPrefixUE;
            txtOdbiorca.Text = dok.odbiorca;
            // Here the recipient street comes from ulicaOdbiorca, while Przepisz and Przepisz_dok
            // read ulicaPelnaOdbiorca.
            txtUlicaOd.Text = dok.ulicaOdbiorca;
            txtKodPocztowyOd.Text = dok.kodPocztowyOdbiorca;
            txtMiejscowoscOd.Text = dok.miejscowoscOdbiorca;

            jest = 0;
            for (jest = 0; jest <= cbKrajOd.Items.Count - 1; jest++)
            {
                cbKrajOd.SelectedIndex = jest;
                if (cbKrajOd.SelectedValue.ToString() == dok.krajIdOdbiorca.ToString())
                {
                    break;
                }
            }

            txtPrzyczyna.Text = dok.przyczyna;

            // Source goods lines are copied with their ids; Zapisz stores them as new lines of the
            // new document.
            cPozycja asortyment = new cPozycja();
            asortyment.nrDok = dok.id;
            DataRow row = null;

            asortyment.CzyJest();
            while (!asortyment.czyPoczatek())
            {
                row = ds_dane.NewRow();
                row["id"] = asortyment.id;

                row["nazwa"] = asortyment.nazwa;
                row["ilosc"] = myMath.UsuwanieZerZKonca(asortyment.ilosc).ToString();
                row["jm"] = asortyment.jm;
                ds_dane.Rows.Add(row);
                asortyment.nastepnyRekord();
            }
        }

        /// <summary>
        /// Copies a source document into the form; the place of issue comes from company data
        /// instead of the source, and the carrier field is left as it was.
        /// </summary>
        private void Przepisz_dok(int id)
        {
            cDok dok = new cDok();
            dok.id = id;
            dok.CzyJestDokumentPoId(id);

            cFirma firma = new cFirma();

            // Company data supplies the place of issue, as for a brand new document.
            txtMiejsce.Text = firma.wystawienie;

            txtNazwaK.Text = dok.nazwaKontrahent;
            // The buyer street uses the full street form of the source document.
            txtUlica.Text = dok.ulicaPelna;
            txtKodPoczt.Text = dok.kodPocztowy;
            txtMiasto.Text = dok.miasto;

            int jest = 0;
            for (jest = 0; jest <= cbKraj.Items.Count - 1; jest++)
            {
                cbKraj.SelectedIndex = jest;
                if (cbKraj.SelectedValue.ToString() == dok.kraj_id.ToString())
                {
                    break;
                }
            }
            //Dodanie odbiorcy

            txtNip.Text = dok.nip;
            txtNip2.Text = dok.nipPrefixUE;

            txtOdbiorca.Text = dok.odbiorca;
            txtUlicaOd.Text = dok.ulicaPelnaOdbiorca;
            txtKodPocztowyOd.Text = dok.kodPocztowyOdbiorca;
            txtMiejscowoscOd.Text = dok.miejscowoscOdbiorca;

            jest = 0;
            for (jest = 0; jest <= cbKrajOd.Items.Count - 1; jest++)
            {
                cbKrajOd.SelectedIndex = jest;
                if (cbKrajOd.SelectedValue.ToString() == dok.krajIdOdbiorca.ToString())
                {
                    break;
                }
            }

            cPozycja asortyment = new cPozycja();
            DataRow row = null;

            asortyment.nrDok = id;
            asortyment.CzyJest();
            while (!asortyment.czyPoczatek())
            {
                row = ds_dane.NewRow();
                row["id"] = asortyment.id;

                row["nazwa"] = asortyment.nazwa;
                row["ilosc"] = myMath.UsuwanieZerZKonca(asortyment.ilosc).ToString();
                row["jm"] = asortyment.jm;
                ds_dane.Rows.Add(row);
                asortyment.nastepnyRekord();
            }
        }

        /// <summary>
        /// Starts from an empty goods table, copies the source document and remembers its id so
        /// that the save links the two.
        /// </summary>
        internal void PotwierdzenieWywozu_na_PotwierdzenieWywozu(int id)
        {
            NoweDane();
            Przepisz_PotwierdzenieWydania(id);
            IdDok = id;
        }

        /// <summary>
        /// Same sequence as the other copy method but through Przepisz_dok; IdDok is set after
        /// copying and only read when saving.
        /// </summary>
        internal void DOK_na_PotwierdzenieWywozu(int id)
        {
            NoweDane();
            Przepisz_dok(id);
            IdDok = id;
        }

        /// <summary>
        /// Entry point after ID is set: styling, then a fresh table, then loading when the document
        /// already exists.
        /// </summary>
        internal void Odpal()
        {
            StylTabeli();

            NoweDane();

            if (ID > 0)
            {
                Przepisz(ID);
            }
        }

        /// <summary>
        /// Setting zero also prepares a new document: type id, next number for today, today's date
        /// and the company's place of issue; a non-zero value is only stored.
        /// </summary>
        internal int ID
        {
            get { return m_Id; }
            set
            {
                m_Id = Convert.ToInt32(value);
                if (value == 0)
                {
                    cTypDok typWz = new cTypDok("PWYT");
                    Typ = typWz.id;
                    cNumeracja num;
                    cFirma firma;
                    num = new cNumeracja(Typ, DateTime.Now.Date);
                    // Argument 0 asks for the next free number; numerDokumentu is the full
                    // document number text and Nr its counter, shown in txtNr.
                    num.GenerujNumerDokumentu(0);

                    firma = new cFirma();

                    txtNrDok.Text = num.numerDokumentu;
                    txtNr.Text = num.Nr.ToString();
                    txtWyst.Text = DateTime.Now.Date.ToShortDateString();
                    txtMiejsce.Text = firma.wystawienie;
                }
            }
        }

        /// <summary>
        /// Creates and binds a new, empty goods table, dropping any rows of the previous one.
        /// </summary>
        protected void NoweDane()
        {
            ds_dane = new DataTable("Customers");
            DataColumn typInt = new DataColumn("id", typeof(Int32));
            DataColumn typString = new DataColumn("nazwa");
            // Only id is typed; ilosc and jm are string columns, so quantities are kept as text
            // and converted with Convert.ToDecimal when saved.
            DataColumn typDecimal = new DataColumn("ilosc");
            DataColumn typString_2 = new DataColumn("jm");
            ds_dane.Columns.Add(typInt);
            ds_dane.Columns.Add(typString);
            ds_dane.Columns.Add(typDecimal);
            ds_dane.Columns.Add(typString_2);

            Grid.DataSource = ds_dane;
        }

        /// <summary>
        /// Marks the form as not saved before closing; nothing is written.
        /// </summary>
        private void btAnuluj_Click(object sender, System.EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        /// <summary>
        /// Restores saved position and size, enforces a minimum size, and for a new document fills
        /// number, date and place again.
        /// </summary>
        private void fPotwierdzenieWywozy_Load(object sender, System.EventArgs e)
        {
            ObslugaFormy o = new ObslugaFormy(this, nazwaFormy);
            o.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();

            cTypDok typWz = new cTypDok("PWYT");
            Typ = typWz.id;
            cFirma firma = new cFirma();

            // Only a new document lets the user type its number; an existing one keeps the number
            // it was stored with.
            if (ID < 1)
            {
                cNumeracja num = new cNumeracja(Typ, DateTime.Now.Date);
                num.GenerujNumerDokumentu(0);

                txtNrDok.Text = num.numerDokumentu;
                txtNr.Text = num.Nr.ToString();
                txtWyst.Text = DateTime.Now.Date.ToShortDateString();
                txtMiejsce.Text = firma.wystawienie;

                txtNr.Enabled = true;
            }
            else
            {
                txtNr.Enabled = false;
            }
            // The issue date gets focus first because leaving it renumbers a new document for that
            // date.
            txtWyst.Focus();
        }

        /// <summary>
        /// Grows a window restored too small; with scale factor 1.5, a width of 300 or less becomes
        /// 690 and a height of 75 or less becomes 684.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
            if (this.Width <= (int)(200 * scaleFactor))
            {
                this.Width = (int)(460 * scaleFactor);
            }

            if (this.Height <= (int)(50 * scaleFactor))
            {
                this.Height = (int)(456 * scaleFactor);
            }
        }

        /// <summary>
        /// Enter in the number field jumps to the buyer button instead of inserting text.
        /// </summary>
        private void TxtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btNabywca.Focus();
            }
        }

        /// <summary>
        /// Normalises the issue date on leave; text that does not parse with the current culture is
        /// replaced by today's date.
        /// </summary>
        private void TxtWyst_21_Leave(object sender, System.EventArgs e)
        {
            DateTime dataWyst;
            dataWyst = default(DateTime);

            try
            {
                dataWyst = Convert.ToDateTime(txtWyst.Text);
                txtWyst.Text = dataWyst.ToShortDateString();
            }
            catch
            {
                txtWyst.Text = DateTime.Now.Date.ToShortDateString();
            }

            // numeracja dokumentu
            cNumeracja num;
            num = null;
            // Only a new document is renumbered, because the number sequence depends on the issue
            // date; Convert.ToDateTime cannot fail here since the text was just normalised.
            if (m_Id == 0)
            {
                dataWyst = Convert.ToDateTime(txtWyst.Text);
                num = new cNumeracja(Typ, dataWyst);
                num.GenerujNumerDokumentu(0);
                txtNrDok.Text = num.numerDokumentu;
                txtNr.Text = num.Nr.ToString();
            }
        }

        /// <summary>
        /// Lets the user pick a contractor and fills the delivery address from it.
        /// </summary>
        private void btOdbiorca_Click(object sender, System.EventArgs e)
        {
            fListKontrahentow fKontr = new fListKontrahentow();
            fKontr.Uzyj = true;
            fKontr.ShowDialog(this);
            // A zero id means the list was closed without choosing, so the fields stay unchanged.
            if (fKontr.mId_ != 0)
            {
                cKontrahent mKontrahent = new cKontrahent();
                mKontrahent.id = fKontr.mId_;
                mKontrahent.CzyJest();

                //Przepisanie danych
                txtOdbiorca.Text = mKontrahent.odbiorca != "" ? mKontrahent.odbiorca : mKontrahent.nazwa;
                // Each recipient field falls back to the contractor's main field when empty; the
                // street alone is checked after trimming, so a blank of spaces also falls back.
                txtUlicaOd.Text = mKontrahent.ulicaPelnaOdbiorca.Trim() != "" ? mKontrahent.ulicaPelnaOdbiorca : mKontrahent.ulicaPelna;
                txtKodPocztowyOd.Text = mKontrahent.kodPocztowyOdbiorca != "" ? mKontrahent.kodPocztowyOdbiorca : mKontrahent.KodPocztowy;
                txtMiejscowoscOd.Text = mKontrahent.miejscowoscOdbiorca != "" ? mKontrahent.miejscowoscOdbiorca : mKontrahent.miejscowosc;

                //Kraj odbiorcy
                int mKrajId = mKontrahent.krajOdbiorcaId > 0 ? mKontrahent.krajOdbiorcaId : mKontrahent.kraj_id;

                int jest = 0;
                for (jest = 0; jest <= cbKrajOd.Items.Count - 1; jest++)
                {
                    cbKrajOd.SelectedIndex = jest;
                    if (cbKrajOd.SelectedValue.ToString() == mKrajId.ToString())
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Picks a contractor from the list and copies name, address, country and both tax-number
        /// parts into the buyer block.
        /// </summary>
        private void btNabywca_Click(object sender, System.EventArgs e)
        {
            fListKontrahentow fKontr = new fListKontrahentow();
            fKontr.Uzyj = true;
            fKontr.ShowDialog(this);
            if (fKontr.mId_ != 0)
            {
                cKontrahent mKontrahent = new cKontrahent();
                mKontrahent.id = fKontr.mId_;
                mKontrahent.CzyJest();

                //Przepisanie danych
                txtNazwaK.Text = mKontrahent.nazwa;
                txtUlica.Text = mKontrahent.ulicaPelna;
                txtKodPoczt.Text = mKontrahent.KodPocztowy;
                txtMiasto.Text = mKontrahent.miejscowosc;

                // kraj
                int jest = 0;
                for (jest = 0; jest <= cbKraj.Items.Count - 1; jest++)
                {
                    cbKraj.SelectedIndex = jest;
                    if (cbKraj.SelectedValue.ToString() == mKontrahent.kraj_id.ToString())
                    {
                        break;
                    }
                }

                txtNip.Text = mKontrahent.nip;
                txtNip2.Text = mKontrahent.nipPrefixUE;
            }
        }

        /// <summary>
        /// Enter moves focus to the next control by sending a Tab key; the same pattern is used by
        /// the other KeyPress handlers below.
        /// </summary>
        private void txtMiejscowosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Saves window position and the widths of the three visible columns in the format
        /// StylTabeli reads; the hidden id column is left out.
        /// </summary>
        private void fPotwierzdzenieWywozu_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy o = new ObslugaFormy(this, nazwaFormy);
            o.ZapiszPozycji();

            var kolumny = new System.Collections.Generic.List<string>()
            {
                "colNazwa:" + Grid.Columns["colNazwa"].Width.ToString(),
                "colIlosc:" + Grid.Columns["colIlosc"].Width.ToString(),
                "colJm:" + Grid.Columns["colJm"].Width.ToString()
            };

            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", kolumny.ToArray()), mDanePodstawowe.idUzytkownik);
            // Reloading the parameters lets the next form opened read the widths just saved.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Rebuilds the number from the typed counter, then checks it against existing documents; a
        /// blank or non-numeric counter becomes 0, and the issue date field must already hold a
        /// parseable date.
        /// </summary>
        private void txtNr_Leave(object sender, EventArgs e)
        {
            int nr = NumerZPolaTeksowego();

            NowyNumerDokumemtu(Convert.ToDateTime(txtWyst.Text), nr);
            SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }

        /// <summary>
        /// Builds the full number for the given counter and date; with the default 0 the numbering
        /// class chooses the counter.
        /// </summary>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            KolejnyNumerDokumentu knd = new KolejnyNumerDokumentu(Typ, dataWystawienia);
            knd.NowyNumerDokumentu(nowyNr);

            txtNrDok.Text = knd.NumerDokumentu;
            txtNr.Text = knd.NumerBierzacy;
        }

        /// <summary>
        /// When the full number already belongs to a stored document, warns and advances to the
        /// next free number after the typed counter.
        /// </summary>
        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            int nr = NumerZPolaTeksowego();

            cCMR kmr = new cCMR();

            // The lookup is done by document number text; a non-zero result is the id of the
            // document already holding it.
            if (kmr.CzyJestIdPoNumerze(txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                KolejnyNumerDokumentu(nr);
            }
        }

        /// <summary>
        /// Asks the CMR numbering for the next number after the given counter and shows both the
        /// full number and its counter.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            KolejnyNumerCMR aknd = new KolejnyNumerCMR(Typ, Convert.ToDateTime(txtWyst.Text));
            aknd.KolejnyNumer(numerDokumentu);

            txtNrDok.Text = aknd.NumerDokumentu;
            txtNr.Text = aknd.NumerBierzacy;
        }

        /// <summary>
        /// Returns the counter typed in txtNr, or 0 when the text is empty or not an integer, for
        /// example "12a".
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int nr = 0;

            try
            {
                nr = Convert.ToInt32(txtNr.Text);
            }
            catch
            {
            }

            return nr;
        }

        private void txtNip2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// The button is disabled first so that a second click cannot save the document twice
        /// before the form closes.
        /// </summary>
        private void btZapisz_Click(object sender, System.EventArgs e)
        {
            btZapisz.Enabled = false;
            Zapisz();
            Zapisane = true;
            Close();
        }

        /// <summary>
        /// Writes the header, replaces the goods lines, then links, prints and refreshes the
        /// caller.
        /// </summary>
        private void Zapisz()
        {
            cDok dok = new cDok();
            cTypDok typ_dok = new cTypDok("PWYT");

            // An existing document keeps the number it was stored with: Przepisz puts it in the
            // number field, which is locked then.
            if (ID != 0)
            {
                dok.id = ID;
            }
            // txtNr must hold an integer here; for a new document Load and the numbering handlers
            // fill it.
            dok.Nr = Convert.ToInt32(txtNr.Text);

            dok.typ = typ_dok.id;
            dok.nazwa = txtNrDok.Text;

            dok.miejsce = txtMiejsce.Text;
            dok.wyst = Convert.ToDateTime(txtWyst.Text);

            dok.nazwaKontrahent = txtNazwaK.Text;
            dok.ulica = txtUlica.Text;
            dok.kodPocztowy = txtKodPoczt.Text;
            dok.miasto = txtMiasto.Text;
            // The placeholder item has value 0, so no country selected stores an empty name with
            // id 0.
            dok.kraj = Convert.ToInt32(cbKraj.SelectedValue) > 0 ? cbKraj.Text : "";
            dok.kraj_id = Convert.ToInt32(cbKraj.SelectedValue);

            dok.nip = txtNip.Text;
            dok.nipPrefixUE = txtNip2.Text;

            dok.odbiorca = txtOdbiorca.Text;
            dok.ulicaOdbiorca = txtUlicaOd.Text;
            dok.kodPocztowyOdbiorca = txtKodPocztowyOd.Text;
            dok.miejscowoscOdbiorca = txtMiejscowoscOd.Text;
            dok.krajOdbiorca = Convert.ToInt32(cbKrajOd.SelectedValue) > 0 ? cbKrajOd.Text : "";
            dok.krajIdOdbiorca = Convert.ToInt32(cbKrajOd.SelectedValue);

            dok.przyczyna = txtPrzyczyna.Text;

            dok.notatka = mNotatka;

            cPozycja asort = new cPozycja();
            // For an existing document all stored lines are deleted before the header update, and
            // every grid row is inserted again below; a new document is inserted and its id
            // captured.
            if (ID != 0)
            {
                asort.Usun(ID);
                dok.Zapisz(ID);
            }
            else
            {
                dok.Dodaj();
                mId_insert = dok.id_insert;
            }

            // Every grid row is saved as a new line of the document; the row's own id is not
            // written.
            for (int i = 0; i <= ds_dane.Rows.Count - 1; i++)
            {
                // A new document owns its lines through the id returned by the insert, an updated
                // one through ID.
                if (mId_insert != 0)
                {
                    asort.nrDok = mId_insert;
                }
                else
                {
                    asort.nrDok = ID;
                }
                asort.nazwa = Grid.Rows[i].Cells["colNazwa"].Value.ToString();
                // Quantity text such as "2.5" is converted to decimal with the current culture.
                asort.ilosc = Convert.ToDecimal(Grid.Rows[i].Cells["colIlosc"].Value);
                asort.jm = Grid.Rows[i].Cells["colJm"].Value.ToString();

                asort.Dodaj(typ_dok.rodzaj, typ_dok.stan, 0);
            }

            // Links, preview and printing run only after an insert, never when an existing
            // document is updated.
            if (mId_insert > 0)
            {
                if (IdCMR != 0)
                {
                    cPowiazanie pow1 = new cPowiazanie();
                    pow1.DOKzCMR(mId_insert, IdCMR);
                }

                if (IdDok != 0)
                {
                    cPowiazanie pow3 = new cPowiazanie();
                    pow3.DOKzDOK(mId_insert, IdDok);
                }

                wPotwierdzenieWywozu frmWydruk = new wPotwierdzenieWywozu(mId_insert, "potw", false);
                frmWydruk.MdiParent = mDanePodstawowe._MDI;

                // When PodgladD is false a preview is built and shown if Podglad reports success;
                // otherwise the document goes straight to the printer.
                if (!mDanePodstawowe.PodgladD)
                {
                    if (frmWydruk.Podglad())
                    {
                        frmWydruk.Show();
                    }
                }
                else
                {
                    frmWydruk.Drukuj();
                }
            }

            // Refreshes the caller's list on the saved row; when no caller was assigned the call
            // throws and the failure is ignored.
            try
            {
                if (ID > 0)
                {
                    mWywolanie_dok.Odswiez(ID);
                }
                else
                {
                    mWywolanie_dok.Odswiez(mId_insert);
                }
            }
            catch
            {
            }
        }

        private void TxtUlica_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtKodPoczt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtMiejscowosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtUlicaOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtKodPocztOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void TxtMiejscowoscOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void btUsun_Click(object sender, System.EventArgs e)
        {
            UsunC();
        }

        /// <summary>
        /// Removes the selected goods line from ds_dane after the user confirms; an empty grid does
        /// nothing.
        /// </summary>
        private void UsunC()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć tą pozycję z dokumentu?") == DialogResult.Yes)
            {
                // The bound DataRow is removed from the table rather than the grid row, and the
                // grid follows the table.
                ds_dane.Rows.Remove(((DataRowView)Grid.CurrentRow.DataBoundItem).Row);
            }
        }

        private void btZmien_Click(object sender, System.EventArgs e)
        {
            ZmienKlik();
        }

        /// <summary>
        /// Opens the line editor with the selected row's values and writes them back only if the
        /// dialog reports a save.
        /// </summary>
        protected virtual void ZmienKlik()
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }

            fDodajAsortymentPotwierdzenieWywozu fDoda = new fDodajAsortymentPotwierdzenieWywozu();
            // The hidden id column travels with the row so that the dialog receives it and its
            // returned value replaces it.
            fDoda.mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            fDoda.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            fDoda.Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value);
            fDoda.Jm = Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();

            fDoda.ShowDialog(this);
            fDoda.Focus();
            if (fDoda.Zapisane)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = fDoda.mId;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = fDoda.Nazwa;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = fDoda.Ilosc;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = fDoda.Jm;
            }
        }

        private void btDodaj_Click(object sender, System.EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Opens an empty line editor and appends its result as a new row; the change and delete
        /// buttons are then enabled.
        /// </summary>
        private void DodajC()
        {
            fDodajAsortymentPotwierdzenieWywozu fDoda = new fDodajAsortymentPotwierdzenieWywozu();
            fDoda.Focus();
            fDoda.ShowDialog(this);
            if (fDoda.Zapisane)
            {
                DataRow row = null;

                row = ds_dane.NewRow();
                row["id"] = fDoda.mId;
                row["nazwa"] = fDoda.Nazwa;
                row["ilosc"] = fDoda.Ilosc;
                row["jm"] = fDoda.Jm;
                ds_dane.Rows.Add(row);
                btUsun.Enabled = true;
                btZmien.Enabled = true;
            }
        }

        /// <summary>
        /// F2 adds, F4 edits and F8 deletes a line; F4 and F8 do nothing while the table is empty.
        /// </summary>
        private void fPotwierdzenieWywozu_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    DodajC();
                    break;

                case Keys.F4:
                    {
                        if (ds_dane.Rows.Count < 1)
                            return;
                        ZmienKlik();
                    }

                    break;

                case Keys.F8:
                    {
                        if (ds_dane.Rows.Count < 1)
                            return;
                        UsunC();
                    }

                    break;
            }
        }

        /// <summary>
        /// Double-click edits the current row, but not when the grid is empty or the row's id cell
        /// is 0.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (Grid.Rows.Count < 1)
            {
                return;
            }
            if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
            {
                return;
            }
            ZmienKlik();
        }

        private void TxtNazwa_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbKrajOd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void cbKraj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Edits the note in a modal dialog titled with the document number; the text is kept only
        /// if the dialog reports a save.
        /// </summary>
        private void btNotatka_Click(object sender, EventArgs e)
        {
            fNotatka fNotatka = new fNotatka();
            fNotatka.Notatka = mNotatka;
            fNotatka.Tytul = txtNrDok.Text;

            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }

            fNotatka.ShowDialog();

            // The icon is set again after the dialog because the note may have become empty or
            // non-empty.
            if (fNotatka.Zapisane)
            {
                mNotatka = fNotatka.Notatka;

                if (mNotatka != "")
                {
                    btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                }
                else
                {
                    btNotatka.Image = cFunkcje.Icona("icon_notatka");
                }
            }
        }

        /// <summary>
        /// While the button is pressed the pressed variant of the current icon is shown; MouseUp
        /// restores the normal one.
        /// </summary>
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka2");
            }
        }

        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (mNotatka != "")
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            }
            else
            {
                btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }

        /// <summary>
        /// Lets only digits, '-', '.', Backspace and the control codes of Ctrl+V, Ctrl+A and Ctrl+X
        /// through to the date field; Enter jumps to the buyer button and any other key is
        /// swallowed.
        /// </summary>
        private void txtWyst_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' | e.KeyChar > '9') &&
                     e.KeyChar != '-' &&
                     e.KeyChar != '.' &&
                     e.KeyChar != (char)8 &&
                     e.KeyChar != (char)22 &&
                     e.KeyChar != (char)1 &&
                     e.KeyChar != (char)24)
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    btNabywca.Focus();
                    return;
                }

                e.Handled = true;
            }
        }
    }
}
