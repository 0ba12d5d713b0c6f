/*
 * Edits one CMR consignment note: the header (full number, sequence number, issue place and date),
 * the numbered boxes 1–21, and a goods grid bound to the in-memory table ds_dane. A caller
 * prepares the form in one of four ways before showing it. Setting ID and calling Odpal loads a
 * saved CMR, CMR_na_CMR copies another CMR, DOK_na_CMR builds one from a sales document, and
 * leaving ID at 0 starts a blank note. NoweDane rebuilds ds_dane and rebinds the grid, so it must
 * run before any Przepisz method appends rows. Zapisz writes the header through cCMR and rewrites
 * every position through cCMRPozycje. For a new note it also links the source document and prints
 * or previews it, and for every save it refreshes the calling list. Grid column widths are saved
 * per user when the form closes and read back by StylTabeli.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// One instance edits one CMR; the caller reads Zapisane after the form closes to learn whether
    /// the save path ran.
    /// </summary>
    internal class fCMR : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key used by ObslugaFormy for window position and, with "_columns" appended, as the
        /// per-user parameter name for grid column widths.
        /// </summary>
        private string nazwaFormy = "CMR"; 

        /// <summary>
        /// Backing value of ID; 0 marks a note that has not been saved yet, and several handlers
        /// branch on it (numbering, txtNr enabling, insert versus update).
        /// </summary>
        private int m_Id = 0;
        //--- Czy dokument jest zapisany i zmiana ma zostać zatwierdzona
        private bool mZapisane = false;

        /// <summary>
        /// Document-type id looked up by cTypDok("CMR"); the numbering classes need it, so it is
        /// set both in the ID setter (for 0) and in fCMR_Load before any number is generated.
        /// </summary>
        public int Typ { get => mTyp; set => mTyp = value; }
        /// <summary>
        /// Id of the sales document this note was built from (set by DOK_na_CMR); when nonzero,
        /// Zapisz records a CMR-to-document link after inserting a new note.
        /// </summary>
        private int IdDok;
        /// <summary>
        /// Id of the CMR this note was copied from (set by CMR_na_CMR); when nonzero, Zapisz
        /// records a CMR-to-CMR link after inserting a new note.
        /// </summary>
        private int IdCMR;
        private int mTyp;
        /// <summary>
        /// Id returned by cCMR.Dodaj for a newly inserted note; it stays 0 while an existing note
        /// is updated. Zapisz uses it as the positions' cmr_id when nonzero and falls back to ID
        /// otherwise.
        /// </summary>
        private int mId_insert;

        /// <summary>
        /// Goods rows shown in Grid; replaced by a fresh table on every NoweDane call, so rows
        /// added before that call are discarded.
        /// </summary>
        protected DataTable ds_dane;

        // Notatka do dokumentu
        protected string mNotatka = "";

        /// <summary>
        /// List form refreshed after a save with the saved note's id.
        /// </summary>
        private fListaCMR mWywolanie_dok;
        public fListaCMR Wywolanie_dok
        {
            get { return mWywolanie_dok; }
            set { mWywolanie_dok = value; }
        }


        /// <summary>
        /// Read by the caller after closing; true means the header and positions were written.
        /// </summary>
        public bool Zapisane { get => mZapisane; set => mZapisane = value; }

        /// <summary>
        /// Only builds the controls; data is loaded by the caller through ID, Odpal, CMR_na_CMR or
        /// DOK_na_CMR.
        /// </summary>
        internal fCMR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies grid styling, then restores saved column widths. The stored value has the form
        /// "colNazwa:150;colIlosc:60;…", matching what fCMR_FormClosed writes, and each pair sets
        /// the width of the named column.
        /// </summary>
        protected void StylTabeli()
        {
            // Alternating grey rows are a global user setting.
            if (mDanePodstawowe.KolowanieTabeli)
            {

                Grid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            }

            Grid.Columns["colId"].Visible = false;
            Grid.Columns["colNazwa"].Visible = true;
            Grid.Columns["colIlosc"].Visible = true;
            Grid.Columns["colOpakowanie"].Visible = true;
            Grid.Columns["colRodzaj"].Visible = true;
            Grid.Columns["colNumer_stat"].Visible = true;
            Grid.Columns["colWaga"].Visible = true;
            Grid.Columns["colObjetosc"].Visible = true;
            Grid.Columns["colIlosc"].DefaultCellStyle.Format = "0.00";
            Grid.Columns["colWaga"].DefaultCellStyle.Format = "0.00";
            Grid.Columns["colObjetosc"].DefaultCellStyle.Format = "0.00";

            // Szerokość kolumn 
            string kolumny = mDanePodstawowe.mParametry.CzyJest(nazwaFormy + "_columns", mDanePodstawowe.idUzytkownik);

            // With no stored value the widths from InitializeComponent stay.
            if (kolumny != "")
            {
                string[] kolumnyArray = kolumny.Split(';');

                foreach (string wartosc in kolumnyArray)
                {
                    // A pair without a colon, a non-numeric width or an unknown column name throws
                    // inside the try below and that pair is skipped; the remaining pairs still
                    // apply. For "colWaga:90;bad", colWaga gets 90 and "bad" fails on para[1].
                    string[] para = wartosc.Split(':');

                    try
                    {
                        Grid.Columns[para[0]].Width = Convert.ToInt32(para[1]);
                    }
                    catch
                    {
                    }

                }
            }

        }



        #region Przepisz
        /// <summary>
        /// Loads a saved CMR into every control, including its own number, issue date, loading date
        /// and note, then appends its goods to ds_dane. It adds rows without clearing, so NoweDane
        /// must run first (Odpal does this).
        /// </summary>
        private void Przepisz(int id)
        {
            // -- Dane okreslone
            cCMR CMR = new cCMR();
            // Loads the header record; the fields below are read from the cCMR object after this
            // call.
            CMR.CzyJestDokumentPoId(id);

            txtNrDok.Text = CMR.nazwa;
            // txtNr shows the sequence part and txtNrDok the full number text; Zapisz reads them
            // back separately.
            txtNr.Text = CMR.nr.ToString();

            txtMiejscowosc.Text = CMR.miejsce_21;
            // Dates are shown as culture short dates; TxtWyst_21_Leave and Zapisz parse them back
            // with Convert.ToDateTime under the same culture.
            TxtWyst_21.Text = CMR.wyst_21.ToShortDateString();
            TxtNazwa_1.Text = CMR.nazwa_1;
            TxtUlica_1.Text = CMR.ulica_1;
            TxtKod_1.Text = CMR.kod_1;
            TxtMiasto_1.Text = CMR.miasto_1;
            TxtKraj_1.Text = CMR.kraj_1;

            TxtNazwa_2.Text = CMR.nazwa_2;
            TxtUlica_2.Text = CMR.ulica_2;
            TxtKod_2.Text = CMR.kod_2;
            TxtMiasto_2.Text = CMR.miasto_2;
            TxtKraj_2.Text = CMR.kraj_2;

            TxtMiejscowosc_3.Text = CMR.miejscowosc_3;
            txtKraj_3.Text = CMR.kraj_3;
            txtMiejscowosc_4.Text = CMR.miejscowosc_4;
            txtKraj_4.Text = CMR.kraj_4;
            // Overwrites the today's date NoweDane put in txtData_4.
            txtData_4.Text = CMR.data_4.ToShortDateString();
            txtDokumenty_5.Text = CMR.dokumenty_5;

            txtKlasa.Text = CMR.klasa;
            txtLiczba.Text = CMR.liczba;
            txtLitera.Text = CMR.litera;
            txtAdr.Text = CMR.adr;

            txtInstrukcja_13.Text = CMR.instrukcja_13;
            txtPostanowienia_14.Text = CMR.postanowienia_14;
            // Stored value 1 selects "tak" and any other value selects "nie"; Zapisz writes 1 or 0
            // back.
            if (CMR.zaplacone_14 == 1) rbZaplacone_14.Checked = true; else rbZaplacone_14_2.Checked = true;
            txtZaplata_15.Text = CMR.zaplata_15;

            txtNazwa_16.Text = CMR.nazwa_16;
            txtUlica_16.Text = CMR.ulica_16;
            txtKod_16.Text = CMR.kod_16;
            txtMiasto_16.Text = CMR.miasto_16;
            txtKraj_16.Text = CMR.kraj_16;
            txtNrrej_16.Text = CMR.nrRej_16;

            txtNazwa_17.Text = CMR.nazwa_17;
            txtUlica_17.Text = CMR.ulica_17;
            txtKod_17.Text = CMR.kod_17;
            txtKraj_17.Text = CMR.kraj_17;
            txtNrrej_17.Text = CMR.nrRej_17;

            txtUwagi_18.Text = CMR.uwagi_18;
            txtSpecjalne_19.Text = CMR.specjalne_19;

            txtPrzewozne_nad_20.Text = CMR.przewozne_nad_20;
            txtBonifikaty_nad_20.Text = CMR.bonifikaty_nad_20;
            txtSaldo_nad_20.Text = CMR.saldo_nad_20;
            txtDoplaty_nad_20.Text = CMR.doplaty_nad_20;
            txtKoszty_nad_20.Text = CMR.koszty_nad_20;
            txtUbezpieczenie_nad_20.Text = CMR.ubezpieczenie_nad_20;
            txtRazem_nad_20.Text = CMR.razem_nad_20;
            txtWaluta_nad_20.Text = CMR.waluta_nad_20;

            txtPrzewozne_odb_20.Text = CMR.przewozne_odb_20;
            txtBonifikaty_odb_20.Text = CMR.bonifikaty_odb_20;
            txtSaldo_odb_20.Text = CMR.saldo_odb_20;
            txtDoplaty_odb_20.Text = CMR.doplaty_odb_20;
            txtKoszty_odb_20.Text = CMR.koszty_odb_20;
            txtRazem_odb_20.Text = CMR.razem_odb_20;
            txtUbezpieczenie_odb_20.Text = CMR.ubezpieczenie_odb_20;
            txtWaluta_odb_20.Text = CMR.waluta_odb_20;

            // The note has no control of its own; it lives in mNotatka until Zapisz writes it back
            // or fNotatka edits it.
            mNotatka = CMR.notatka;

            // --- Towar
            cCMRPozycje CMRPozycje = new cCMRPozycje();

            DataRow sq = null;

            // Positions are fetched by the id of the loaded header record.
            CMRPozycje.CzyJestPoCmrID(CMR.id);

            // Reads the result set by building one row from the current record and then calling
            // nastepnyRekord, until czyPoczatek reports true. A CMR with no positions adds no
            // rows.
            while (!CMRPozycje.czyPoczatek())
            {
                // Column names used as keys here must match those created in NoweDane, or the
                // indexer throws.
                sq = ds_dane.NewRow();
                sq["id"] = CMRPozycje.id;
                sq["nazwa"] = CMRPozycje.nazwa;
                sq["ilosc"] = CMRPozycje.ilosc;
                sq["opakowanie"] = CMRPozycje.opakowanie;
                sq["rodzaj"] = CMRPozycje.rodzaj;
                sq["numer_stat"] = CMRPozycje.numer_stat;
                sq["waga"] = CMRPozycje.waga;
                sq["objetosc"] = CMRPozycje.objetosc;

                ds_dane.Rows.Add(sq);

                CMRPozycje.nastepnyRekord();
            }

            // Notatka
            if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else btNotatka.Image = cFunkcje.Icona("icon_notatka");

        }

        /// <summary>
        /// Fills the form from another CMR for copying. Unlike Przepisz it leaves out the number,
        /// issue date, loading date and note, so the copy keeps the fresh number and dates set by
        /// the ID setter and fCMR_Load. Rows are appended, so NoweDane must run first.
        /// </summary>
        private void Przepisz_CMR(int id)
        {
            // -- Dane okreslone
            cCMR CMR = new cCMR();
            CMR.CzyJestDokumentPoId(id);

            txtMiejscowosc.Text = CMR.miejsce_21;
            TxtNazwa_1.Text = CMR.nazwa_1;
            TxtUlica_1.Text = CMR.ulica_1;
            TxtKod_1.Text = CMR.kod_1;
            TxtMiasto_1.Text = CMR.miasto_1;
            TxtKraj_1.Text = CMR.kraj_1;

            TxtNazwa_2.Text = CMR.nazwa_2;
            TxtUlica_2.Text = CMR.ulica_2;
            TxtKod_2.Text = CMR.kod_2;
            TxtMiasto_2.Text = CMR.miasto_2;
            TxtKraj_2.Text = CMR.kraj_2;

            TxtMiejscowosc_3.Text = CMR.miejscowosc_3;
            txtKraj_3.Text = CMR.kraj_3;
            txtMiejscowosc_4.Text = CMR.miejscowosc_4;
            txtKraj_4.Text = CMR.kraj_4;
            txtDokumenty_5.Text = CMR.dokumenty_5;

            txtKlasa.Text = CMR.klasa;
            txtLiczba.Text = CMR.liczba;
            txtLitera.Text = CMR.litera;
            txtAdr.Text = CMR.adr;

            txtInstrukcja_13.Text = CMR.instrukcja_13;
            txtPostanowienia_14.Text = CMR.postanowienia_14;
            if (CMR.zaplacone_14 == 1) rbZaplacone_14.Checked = true; else rbZaplacone_14_2.Checked = true;
            txtZaplata_15.Text = CMR.zaplata_15;

            txtNazwa_16.Text = CMR.nazwa_16;
            txtUlica_16.Text = CMR.ulica_16;
            txtKod_16.Text = CMR.kod_16;
            txtMiasto_16.Text = CMR.miasto_16;
            txtKraj_16.Text = CMR.kraj_16;
            txtNrrej_16.Text = CMR.nrRej_16;

            txtNazwa_17.Text = CMR.nazwa_17;
            txtUlica_17.Text = CMR.ulica_17;
            txtKod_17.Text = CMR.kod_17;
            txtKraj_17.Text = CMR.kraj_17;
            txtNrrej_17.Text = CMR.nrRej_17;

            txtUwagi_18.Text = CMR.uwagi_18;
            txtSpecjalne_19.Text = CMR.specjalne_19;

            txtPrzewozne_nad_20.Text = CMR.przewozne_nad_20;
            txtBonifikaty_nad_20.Text = CMR.bonifikaty_nad_20;
            txtSaldo_nad_20.Text = CMR.saldo_nad_20;
            txtDoplaty_nad_20.Text = CMR.doplaty_nad_20;
            txtKoszty_nad_20.Text = CMR.koszty_nad_20;
            txtUbezpieczenie_nad_20.Text = CMR.ubezpieczenie_nad_20;
            txtRazem_nad_20.Text = CMR.razem_nad_20;
            txtWaluta_nad_20.Text = CMR.waluta_nad_20;

            txtPrzewozne_odb_20.Text = CMR.przewozne_odb_20;
            txtBonifikaty_odb_20.Text = CMR.bonifikaty_odb_20;
            txtSaldo_odb_20.Text = CMR.saldo_odb_20;
            txtDoplaty_odb_20.Text = CMR.doplaty_odb_20;
            txtKoszty_odb_20.Text = CMR.koszty_odb_20;
            txtRazem_odb_20.Text = CMR.razem_odb_20;
            txtUbezpieczenie_odb_20.Text = CMR.ubezpieczenie_odb_20;
            txtWaluta_odb_20.Text = CMR.waluta_odb_20;


            // --- Towar
            cCMRPozycje CMRPozycje = new cCMRPozycje();

            // The positions' id values are copied into the rows, but Zapisz re-adds every position
            // from the grid cells under the new note's id.
            DataRow sq = null;

            CMRPozycje.CzyJestPoCmrID(CMR.id);

            while (!CMRPozycje.czyPoczatek())
            {
                sq = ds_dane.NewRow();
                sq["id"] = CMRPozycje.id;
                sq["nazwa"] = CMRPozycje.nazwa;
                sq["ilosc"] = CMRPozycje.ilosc;
                sq["opakowanie"] = CMRPozycje.opakowanie;
                sq["rodzaj"] = CMRPozycje.rodzaj;
                sq["numer_stat"] = CMRPozycje.numer_stat;
                sq["waga"] = CMRPozycje.waga;
                sq["objetosc"] = CMRPozycje.objetosc;

                ds_dane.Rows.Add(sq);

                CMRPozycje.nastepnyRekord();
            }



        }

        /// <summary>
        /// Builds a new CMR from a sales document. The sender and loading place come from the own
        /// company (cFirma), and the consignee and destination come from the document. Only the
        /// name, quantity and id of each goods row are filled.
        /// </summary>
        private void Przepisz_dok(int id)
        {
            // -- Dane okreslone
            cDok CMR = new cDok();
            CMR.id = id;
            CMR.CzyJestDokumentPoId(id);

            // cFirma is read without arguments, so these values are the own company's data, the
            // same source used by the "Nasze dane" buttons.
            cFirma firma = new cFirma();

            txtMiejscowosc.Text = firma.wystawienie;
            TxtNazwa_1.Text = firma.nazwa;
            TxtUlica_1.Text = firma.ulicaPelna;
            TxtKod_1.Text =  firma.kodPocztowy;
            TxtMiasto_1.Text = firma.miejscowosc;
            TxtKraj_1.Text = firma.kraj;

            // A separate receiver on the document takes priority. With odbiorca "A" and odbiorca2
            // "B" the name becomes "A\nB"; with odbiorca2 empty it is just "A". With no receiver
            // the buyer's name and address are used instead.
            if(CMR.odbiorca != "")
            {
                TxtNazwa_2.Text = CMR.odbiorca + (CMR.odbiorca2 != "" ? "\n" : "") + CMR.odbiorca2;
                TxtUlica_2.Text = CMR.ulicaPelnaOdbiorca;
                TxtKod_2.Text = CMR.kodPocztowyOdbiorca;
                TxtMiasto_2.Text = CMR.miejscowoscOdbiorca;
                TxtKraj_2.Text = CMR.krajOdbiorca;
            }
            else
            { 
            TxtNazwa_2.Text = CMR.nazwaKontrahent;
            TxtUlica_2.Text = CMR.ulicaPelna;
            TxtKod_2.Text = CMR.kodPocztowy;
            TxtMiasto_2.Text = CMR.miasto;
            TxtKraj_2.Text = CMR.kraj;
            }

            // Box 3 follows the same choice as box 2, so the destination is the receiver's town
            // and country when a receiver is set.
            if (CMR.odbiorca != "")
            {
                TxtMiejscowosc_3.Text = CMR.miejscowoscOdbiorca;
                txtKraj_3.Text = CMR.krajOdbiorca;
            }
            else
            {
                TxtMiejscowosc_3.Text = CMR.miasto;
                txtKraj_3.Text = CMR.kraj;
            }

            txtMiejscowosc_4.Text = firma.wystawienie;
            txtKraj_4.Text = firma.kraj;
            // Box 5 lists the source document's name as the attached document.
            txtDokumenty_5.Text = CMR.nazwa;
            
            // --- Towar
            cPozycja POZ = new cPozycja();

            DataRow sq = null;

            // Filters positions by the source document id before CzyJest loads them.
            POZ.nrDok = id;

            POZ.CzyJest();

            while (!POZ.czyPoczatek())
            {
                sq = ds_dane.NewRow();
                sq["id"] = POZ.id;
                sq["nazwa"] = POZ.nazwa;
                // Quantity is passed through myMath.UsuwanieZerZKonca and stored as text, like
                // every non-id column of ds_dane.
                sq["ilosc"] = myMath.UsuwanieZerZKonca(POZ.ilosc).ToString();
                ds_dane.Rows.Add(sq);

                POZ.nastepnyRekord();
            }
        }

        #endregion

        /// <summary>
        /// Prepares a copy of CMR id. NoweDane clears the grid first, Przepisz_CMR fills it, and
        /// IdCMR is remembered so the first save links the new note to its source. ID is not
        /// changed, so the note is saved as a new record.
        /// </summary>
        public void CMR_na_CMR(int id)
        {
            NoweDane();

            Przepisz_CMR(id);

            IdCMR = id;

        }

        /// <summary>
        /// Prepares a CMR from sales document id in the same order as CMR_na_CMR. IdDok triggers
        /// the CMR-to-document link when a new note is first saved.
        /// </summary>
        public void DOK_na_CMR(int id)
        {
            NoweDane();

            Przepisz_dok(id);

            IdDok = id;

        }

        /// <summary>
        /// Reloads an existing note: it resets the grid, then fills everything through Przepisz
        /// when ID is positive. For ID 0 only the reset happens.
        /// </summary>
        public void Odpal()
        {
            NoweDane();

            if (ID > 0)
            {
                Przepisz(ID);
            }
        }

        /// <summary>
        /// Setting ID always clears the goods table through NoweDane, so rows added before the
        /// assignment are lost.
        /// </summary>
        public int ID
        {
            get
            {
                return m_Id;
            }
            set
            {
                NoweDane();
                // ToInt32 on an int returns the same value.
                m_Id = System.Convert.ToInt32(value);

                // Zero means a new note: the setter looks up the type, generates the next number
                // for today's date, and fills the issue date and place. fCMR_Load repeats this for
                // any ID below 1.
                if (value == 0)
                {
                    cTypDok TD = new cTypDok("CMR");
                    Typ = TD.id;

                    cNumeracja numeracja = new cNumeracja(Typ, DateTime.Now.Date);
                    // GenerujNumerDokumentu fills both numerDokumentu (full text) and Nr
                    // (sequence), shown in txtNrDok and txtNr.
                    numeracja.GenerujNumerDokumentu();

                    cFirma firma = new cFirma();

                    txtNrDok.Text = numeracja.numerDokumentu;
                    txtNr.Text = numeracja.Nr.ToString();
                    TxtWyst_21.Text = DateTime.Now.Date.ToShortDateString();
                    txtMiejscowosc.Text = firma.wystawienie;
                }

            }
        }

        /// <summary>
        /// Replaces ds_dane with an empty table of eight columns and rebinds Grid to it. The column
        /// names match the DataPropertyName of the grid columns (colId→id, colNazwa→nazwa, and so
        /// on). It also resets the loading date to today.
        /// </summary>
        protected void NoweDane()
        {
            ds_dane = new DataTable("Customers");

            // Only id is typed (Int32); the other columns keep the DataColumn default of string,
            // so quantity, weight and volume are held as text.
            DataColumn col0 = new DataColumn("id", typeof(System.Int32));
            DataColumn col1 = new DataColumn("nazwa");
            DataColumn col2 = new DataColumn("ilosc");
            DataColumn col3 = new DataColumn("opakowanie");
            DataColumn col4 = new DataColumn("rodzaj");
            DataColumn col5 = new DataColumn("numer_stat");
            DataColumn col6 = new DataColumn("waga");
            DataColumn col7 = new DataColumn("objetosc");

            ds_dane.Columns.Add(col0);
            ds_dane.Columns.Add(col1);
            ds_dane.Columns.Add(col2);
            ds_dane.Columns.Add(col3);
            ds_dane.Columns.Add(col4);
            ds_dane.Columns.Add(col5);
            ds_dane.Columns.Add(col6);
            ds_dane.Columns.Add(col7);

            // Rebinding here makes the grid show the new, empty table; the old table's rows are no
            // longer displayed.
            Grid.DataSource = ds_dane;


            // The Przepisz method overwrites this for a saved note; the copy paths keep today's
            // date.
            txtData_4.Text = DateTime.Now.ToShortDateString();

        }

        /// <summary>
        /// Closes without writing anything; Zapisane false tells the caller nothing was saved.
        /// </summary>
        private void btAnuluj_Click(System.Object sender, System.EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        /// <summary>
        /// Restores the saved window position, enforces a minimum size, and sets Typ. For a new
        /// note it generates the number and lets the user type a sequence number; for a saved note
        /// it locks txtNr so the number cannot change.
        /// </summary>
        private void fCMR_Load(object sender, EventArgs e)
        {
           
            ObslugaFormy fa1 = new ObslugaFormy(this, nazwaFormy);
            fa1.OdczytaniePozycji();

            UstawMinimalnyRozmiarOkna();

            // Typ must be set before cNumeracja or the number check handlers use it.
            cTypDok TD = new cTypDok("CMR");
            Typ = TD.id;

            cFirma firma = new cFirma();

            // Runs for ID 0 and any negative ID, and repeats what the ID setter did, so a new note
            // always leaves Load with a number for today's date.
            if (ID < 1)
            {
                cNumeracja numeracja = new cNumeracja(Typ, DateTime.Now.Date);
                numeracja.GenerujNumerDokumentu();

                txtNrDok.Text = numeracja.numerDokumentu;
                txtNr.Text = numeracja.Nr.ToString();
                TxtWyst_21.Text = DateTime.Now.Date.ToShortDateString();
                txtMiejscowosc.Text = firma.wystawienie;

                // Typing in txtNr and leaving it runs txtNr_Leave, which renumbers and checks for
                // duplicates.
                txtNr.Enabled = true;
            }
            else
            {
                txtNr.Enabled = false;
            }

            // Starting on the date field means leaving it runs TxtWyst_21_Leave, which renumbers a
            // new note for the chosen date.
            TxtWyst_21.Focus();
        }

        /// <summary>
        /// Guards against a restored window that is nearly collapsed. A width at or below 200 units
        /// is raised to 460, and a height at or below 50 is raised to 456, all multiplied by the
        /// scale factor. At scale 1.5 the thresholds are 300 and 75, and the replacements are 690
        /// and 684.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);

            // Oblicz minimalne wymiary okna
            int minWidth = (int)(460f * scaleFactor);
            int minHeight = (int)(456f * scaleFactor);

            // Ustaw minimalny rozmiar okna
            if (this.Width <= (int)(200f * scaleFactor))
                this.Width = minWidth;
            if (this.Height <= (int)(50f * scaleFactor))
                this.Height = minHeight;
        }

        /// <summary>
        /// Key filter for txtNrDok and TxtWyst_21. It allows digits (codes 48–57), '-', '.',
        /// backspace and the control codes 22, 1 and 24 (Ctrl+V, Ctrl+A, Ctrl+X). Enter moves focus
        /// to the sender button, and every other key is swallowed by setting Handled.
        /// </summary>
        private void TxtNazwa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The single '&' and '|' evaluate both sides but give the same boolean result as '&&'
            // and '||'.
            if (System.Convert.ToInt32(e.KeyChar) >= 48 & System.Convert.ToInt32(e.KeyChar) <= 57)
                return;

            if (e.KeyChar == '-' | e.KeyChar == '.' | e.KeyChar == '\b' |  e.KeyChar == 22 |  e.KeyChar == 1 | e.KeyChar == 24)
                return;

            // Code 13 is Enter; Handled stops the character from reaching the box before focus
            // moves.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btNadawca.Focus();

                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Normalises the issue date text and renumbers a new note for that date. Unparsable text
        /// is replaced by today, so the field always holds a valid short date afterwards.
        /// </summary>
        private void TxtWyst_21_Leave(object sender, System.EventArgs e)
        {
            DateTime t = new DateTime();

            try
            {
                t = Convert.ToDateTime(TxtWyst_21.Text);
                TxtWyst_21.Text = t.ToShortDateString();
            }
            catch
            {
                TxtWyst_21.Text = DateTime.Now.Date.ToShortDateString(); 
            }

            cNumeracja numeracja = null;
            // Only unsaved notes are renumbered, because numbering depends on the date. This
            // replaces any sequence number typed into txtNr earlier with the generated one.
            if (m_Id == 0)
            {
                // Cannot fail here, since the text was just set to a valid short date above.
                t = Convert.ToDateTime(TxtWyst_21.Text);

                numeracja = new cNumeracja(Typ, t);
                numeracja.GenerujNumerDokumentu();
                txtNrDok.Text = numeracja.numerDokumentu;
                txtNr.Text = numeracja.Nr.ToString();
            }

        }

        /// <summary>
        /// Fills box 1 (sender) with the own company's data.
        /// </summary>
        private void btFirma_Click(System.Object sender, System.EventArgs e)
        {
            cFirma firma = new cFirma();

            TxtNazwa_1.Text = firma.nazwa;
            TxtUlica_1.Text = firma.ulicaPelna;
            TxtKod_1.Text = firma.kodPocztowy;
            TxtMiasto_1.Text = firma.miejscowosc;
            TxtKraj_1.Text = firma.kraj;
        }

        /// <summary>
        /// Opens the contractor picker modally and fills box 2 (consignee). mId_ 0 means nothing
        /// was chosen and the fields stay unchanged.
        /// </summary>
        private void btOdbiorca_Click(System.Object sender, System.EventArgs e)
        {
            Kontrahenci.fListKontrahentow Lista = new Kontrahenci.fListKontrahentow();
            Lista.Uzyj = true;
            Lista.ShowDialog(this);

            if (Lista.mId_ != 0)
            {
                // mamy id
                cKontrahent KON = new cKontrahent();
                KON.id = Lista.mId_;  
                KON.CzyJest();

                // Each field prefers the contractor's separate receiver value and falls back to
                // the main address when that value is empty. Only the street is trimmed before the
                // test, so a street of spaces also falls back.
                TxtNazwa_2.Text = KON.odbiorca != "" ? KON.odbiorca : KON.nazwa;
                TxtUlica_2.Text = (KON.ulicaPelnaOdbiorca.Trim() != "") ? KON.ulicaPelnaOdbiorca : KON.ulicaPelna;
                TxtKod_2.Text = (KON.kodPocztowyOdbiorca != "") ? KON.kodPocztowyOdbiorca : KON.KodPocztowy;
                TxtMiasto_2.Text = (KON.miejscowoscOdbiorca != "") ? KON.miejscowoscOdbiorca : KON.miejscowosc;
                TxtKraj_2.Text = (KON.krajOdbiorca != "") ? KON.krajOdbiorca : KON.kraj;
            }

           
        }

        /// <summary>
        /// Enter acts like Tab: Handled suppresses the key in the box and SendKeys moves focus to
        /// the next control in tab order. The other Enter-to-Tab handlers below work the same way.
        /// </summary>
        private void TxtNazwa_1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtNumer_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        /// <summary>
        /// Fills box 1 from a picked contractor's main name and address, with no receiver fallback.
        /// </summary>
        private void btNadawca_Click(System.Object sender, System.EventArgs e)
        {
            Kontrahenci.fListKontrahentow Lista = new Kontrahenci.fListKontrahentow();
            Lista.Uzyj = true;
            Lista.ShowDialog(this);

            if (Lista.mId_ != 0)
            {
                // mamy id
                cKontrahent KON = new cKontrahent();
                KON.id = Lista.mId_;
                KON.CzyJest();

                TxtNazwa_1.Text = KON.nazwa;
                TxtUlica_1.Text = KON.ulicaPelna;
                TxtKod_1.Text = KON.KodPocztowy;
                TxtMiasto_1.Text = KON.miejscowosc;
                TxtKraj_1.Text = KON.kraj;
            }


        }

        /// <summary>
        /// Fills box 2 (consignee) with the own company's data.
        /// </summary>
        private void btFirma2_Click(System.Object sender, System.EventArgs e)
        {
            cFirma fi = new cFirma();

            TxtNazwa_2.Text = fi.nazwa;
            TxtUlica_2.Text = fi.ulicaPelna;
            TxtKod_2.Text = fi.kodPocztowy;
            TxtMiasto_2.Text = fi.miejscowosc;
            TxtKraj_2.Text = fi.kraj;
        }

        private void txtMiejscowosc_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        /// <summary>
        /// Saves the window position and grid column widths. It is wired to the Closed event with
        /// null event arguments, which it does not read.
        /// </summary>
        private void fCMR_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ObslugaFormy mo = new ObslugaFormy(this, nazwaFormy);
            mo.ZapiszPozycji();
  
            // Szerokość kolumn 
            List<string> sz_kolumn = new List<string>() {
                        "colNazwa:" + this.Grid.Columns["colNazwa"].Width.ToString(), "colIlosc:" + this.Grid.Columns["colIlosc"].Width.ToString(),
                        "colOpakowanie:" + this.Grid.Columns["colOpakowanie"].Width.ToString(), "colRodzaj:" + this.Grid.Columns["colRodzaj"].Width.ToString(),
                        "colNumer_stat:" + this.Grid.Columns["colNumer_stat"].Width.ToString(), "colWaga:" + this.Grid.Columns["colWaga"].Width.ToString(),
                        "colObjetosc:" + this.Grid.Columns["colObjetosc"].Width.ToString()};

            // Stored per user under "CMR_columns", for example
            // "colNazwa:150;colIlosc:60;colOpakowanie:100;…".
            mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", String.Join(";", sz_kolumn.ToArray()), mDanePodstawowe.idUzytkownik);

            // Reloads the parameter cache so the next form reads the width just written.
            mDanePodstawowe.mParametry.Odswiez();
        }

        /// <summary>
        /// Applies a typed sequence number. The text becomes an int (0 if it is not a number), the
        /// full number is rebuilt for the issue date, and a duplicate check follows. The order
        /// matters: the check reads txtNrDok, which must already hold the rebuilt number.
        /// </summary>
        private void txtNr_Leave(System.Object sender, System.EventArgs e)
        {
            int nowyNrZDokumentu = NumerZPolaTeksowego(); 
            // Parses the issue date field, which TxtWyst_21_Leave normalises whenever it loses
            // focus.
            NowyNumerDokumemtu(Convert.ToDateTime(TxtWyst_21.Text), nowyNrZDokumentu);
            SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();
        }

        /// <summary>
        /// With nowyNr 0 (the default) KolejnyNumerDokumentu receives 0; the full number and
        /// sequence text it produces are copied into the two header boxes.
        /// </summary>
        private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
        {
            KolejnyNumerDokumentu numer = new KolejnyNumerDokumentu(Typ, dataWystawienia);
            numer.NowyNumerDokumentu(nowyNr);
            txtNrDok.Text = numer.NumerDokumentu;
            txtNr.Text = numer.NumerBierzacy;
        }

        /// <summary>
        /// Looks up a CMR with the same full number. A nonzero id means the number is taken: the
        /// user is warned and the next number after the typed one is generated.
        /// </summary>
        private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
        {
            // Read before the lookup so the replacement starts from the number the user typed.
            int obecnenNumerDokumentu = NumerZPolaTeksowego();
            cCMR cmr = new cCMR();

            if (cmr.CzyJestIdPoNumerze(txtNrDok.Text) != 0)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                KolejnyNumerDokumentu(obecnenNumerDokumentu);
            }
        }

        /// <summary>
        /// Shares its name with the numbering class used in NowyNumerDokumemtu; C# tells them apart
        /// because one is a method call and the other a type in a new expression. Here the next
        /// number after numerDokumentu comes from KolejnyNumerCMR for the current issue date.
        /// </summary>
        private void KolejnyNumerDokumentu(int numerDokumentu)
        {
            KolejnyNumerCMR kolejnyNrDok = new KolejnyNumerCMR(Typ, Convert.ToDateTime(TxtWyst_21.Text));
            kolejnyNrDok.KolejnyNumer(numerDokumentu);
            txtNrDok.Text = kolejnyNrDok.NumerDokumentu;
            txtNr.Text = kolejnyNrDok.NumerBierzacy;
        }

        /// <summary>
        /// Returns 0 for empty, non-numeric or out-of-range text, because the conversion exception
        /// is swallowed.
        /// </summary>
        private int NumerZPolaTeksowego()
        {
            int nowyNrZDokumentu = 0;
            try
            {
                nowyNrZDokumentu = Convert.ToInt32(txtNr.Text);
            }
            catch { }

            return nowyNrZDokumentu;
        }

        private void txtKrajS_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKraj_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        /// <summary>
        /// Disabling the button first stops a second click from starting another save while Zapisz
        /// runs. Zapisane is set only after Zapisz returns, and the form then closes.
        /// </summary>
        private void btZapisz_Click(System.Object sender, System.EventArgs e)
        {
            btZapisz.Enabled = false;
            Zapisz();
            Zapisane = true;
            Close();
        }

        /// <summary>
        /// Copies every control into a cCMR and saves it, then rewrites the positions. For a saved
        /// note the header is updated and all old positions are deleted. For a new note the header
        /// is inserted and its new id kept in mId_insert. Every grid row is then added as a
        /// position, so edits and removals in the grid are carried over.
        /// </summary>
        private void Zapisz()
        {
            cCMR CMR = new cCMR();
            cCMRPozycje CMRPozycje;

            // A saved note keeps its stored sequence number and type; only a new note sends nr and
            // typ.
            if (ID != 0)
            {
                CMR.id = ID;
            }
            else
            {
                // Throws when txtNr holds non-numeric text.
                CMR.nr = Convert.ToInt32(txtNr.Text);
                cTypDok TD = new cTypDok("CMR");
                CMR.typ = TD.id;
            }
            CMR.nazwa = txtNrDok.Text;
            CMR.miejsce_21 = txtMiejscowosc.Text;
            CMR.wyst_21 = Convert.ToDateTime(TxtWyst_21.Text);
            CMR.nazwa_1 = TxtNazwa_1.Text;
            CMR.ulica_1 = TxtUlica_1.Text;
            CMR.kod_1 = TxtKod_1.Text;
            CMR.miasto_1 = TxtMiasto_1.Text;
            CMR.kraj_1 = TxtKraj_1.Text;

            CMR.nazwa_2 = TxtNazwa_2.Text;
            CMR.ulica_2 = TxtUlica_2.Text;
            CMR.kod_2 = TxtKod_2.Text;
            CMR.miasto_2 = TxtMiasto_2.Text;
            CMR.kraj_2 = TxtKraj_2.Text;

            CMR.miejscowosc_3 = TxtMiejscowosc_3.Text;
            CMR.kraj_3 = txtKraj_3.Text;
            CMR.miejscowosc_4 = txtMiejscowosc_4.Text;
            CMR.kraj_4 = txtKraj_4.Text;
            // The loading date is parsed here; txtData_4_Leave and NoweDane keep it a valid date.
            CMR.data_4 = Convert.ToDateTime(txtData_4.Text);
            CMR.dokumenty_5 = txtDokumenty_5.Text;

            CMR.klasa = txtKlasa.Text;
            CMR.liczba = txtLiczba.Text;
            CMR.litera = txtLitera.Text;
            CMR.adr = txtAdr.Text;

            CMR.instrukcja_13 = txtInstrukcja_13.Text;
            CMR.postanowienia_14 = txtPostanowienia_14.Text;
            // Mirrors the radio choice as 1 ("tak") or 0 ("nie"), the same encoding Przepisz
            // reads.
            if (rbZaplacone_14.Checked) CMR.zaplacone_14 = 1; else CMR.zaplacone_14 = 0;
            CMR.zaplata_15 = txtZaplata_15.Text;

            CMR.nazwa_16 = txtNazwa_16.Text;
            CMR.ulica_16 = txtUlica_16.Text;
            CMR.kod_16 = txtKod_16.Text;
            CMR.miasto_16 = txtMiasto_16.Text;
            CMR.kraj_16 = txtKraj_16.Text;
            CMR.nrRej_16 = txtNrrej_16.Text;

            CMR.nazwa_17 = txtNazwa_17.Text;
            CMR.ulica_17 = txtUlica_17.Text;
            CMR.kod_17 = txtKod_17.Text;
            CMR.kraj_17 = txtKraj_17.Text;
            CMR.nrRej_17 = txtNrrej_17.Text;

            CMR.uwagi_18 = txtUwagi_18.Text;
            CMR.specjalne_19 = txtSpecjalne_19.Text;

            CMR.przewozne_nad_20 = txtPrzewozne_nad_20.Text;
            CMR.bonifikaty_nad_20 = txtBonifikaty_nad_20.Text;
            CMR.saldo_nad_20 = txtSaldo_nad_20.Text;
            CMR.doplaty_nad_20 = txtDoplaty_nad_20.Text;
            CMR.koszty_nad_20 = txtKoszty_nad_20.Text;
            CMR.razem_nad_20 = txtRazem_nad_20.Text;
            CMR.ubezpieczenie_nad_20 = txtUbezpieczenie_nad_20.Text;
            CMR.waluta_nad_20 = txtWaluta_nad_20.Text;

            CMR.przewozne_odb_20 = txtPrzewozne_odb_20.Text;
            CMR.bonifikaty_odb_20 = txtBonifikaty_odb_20.Text;
            CMR.saldo_odb_20 = txtSaldo_odb_20.Text;
            CMR.doplaty_odb_20 = txtDoplaty_odb_20.Text;
            CMR.koszty_odb_20 = txtKoszty_odb_20.Text;
            CMR.razem_odb_20 = txtRazem_odb_20.Text;
            CMR.ubezpieczenie_odb_20 = txtUbezpieczenie_odb_20.Text;
            CMR.waluta_odb_20 = txtWaluta_odb_20.Text;

            CMR.notatka = mNotatka;

            // Pozycje
            CMRPozycje = new cCMRPozycje();

            // For an existing note the old positions are deleted before the loop adds the grid
            // rows again; otherwise the note would hold both old and new copies.
            if (ID != 0)
            {
                CMR.Zapisz(ID);
                CMRPozycje.UsunWszystkiePozycjePoIdCMR(ID);
            }
            else
            {
                CMR.Dodaj();
                mId_insert = CMR.id_insert;
            }


            // Iterates over ds_dane's row count but reads values from Grid rows by the same index.
            // Grid is bound to ds_dane with user-added rows disabled, so both counts match.
            for (int x = 0; x <= ds_dane.Rows.Count - 1; x++)
            {
                // mId_insert is nonzero only after an insert in this call, so new positions go to
                // the new note and edited ones to ID.
                if (mId_insert != 0)
                {
                    CMRPozycje.cmr_id = mId_insert;
                }
                else
                {
                    CMRPozycje.cmr_id = ID;
                }

                // A DBNull cell gives an empty string from ToString, so empty grid cells are saved
                // as "".
                CMRPozycje.nazwa = Grid.Rows[x].Cells["colNazwa"].Value.ToString();
                CMRPozycje.ilosc = Grid.Rows[x].Cells["colIlosc"].Value.ToString();
                CMRPozycje.opakowanie = Grid.Rows[x].Cells["colOpakowanie"].Value.ToString();
                CMRPozycje.rodzaj = Grid.Rows[x].Cells["colRodzaj"].Value.ToString();
                CMRPozycje.numer_stat = Grid.Rows[x].Cells["colNumer_stat"].Value.ToString();
                CMRPozycje.waga = Grid.Rows[x].Cells["colWaga"].Value.ToString();
                CMRPozycje.objetosc = Grid.Rows[x].Cells["colObjetosc"].Value.ToString();
         
                // The same cCMRPozycje object is reused; each Dodaj saves the fields just
                // assigned.
                CMRPozycje.Dodaj();
            }

            // Linking and printing happen only for a newly inserted note, not when an existing one
            // is updated.
            if (mId_insert > 0)
            {
                if (IdCMR != 0)
                {
                    cPowiazanie po = new cPowiazanie();
                    po.CMRzCMR(mId_insert, IdCMR);
                    po = null;
                }

                if (IdDok != 0)
                {
                    cPowiazanie po = new cPowiazanie();
                    po.CMRzDOK(mId_insert, IdDok);
                    po = null;
                }

                // When PodgladD is false the note opens as an MDI preview window; when it is true
                // it is printed directly and no window is shown.
                if (!mDanePodstawowe.PodgladD)
                {
                    wCMR WK = new wCMR(mId_insert, "cmr");
                    WK.MdiParent = mDanePodstawowe._MDI;
                    WK.Drukuj(ZaldeVel.cWydrukTyp.TYP_PODGLAD);
                    WK.Show();
                }
                else
                {
                    wCMR wk = new wCMR(mId_insert, "cmr");
                    wk.MdiParent = mDanePodstawowe._MDI;
                    wk.Drukuj(ZaldeVel.cWydrukTyp.TYP_DRUKUJ);
                }
            }

            // Refreshes the calling list with the saved note's id; any exception is swallowed so
            // the save still finishes when no list form was assigned.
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

        private void TxtUlica_1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtKod_1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtMiasto_1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtKraj_1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtNazwa_2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtUlica_2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtKod_2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtMiasto_2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtKraj_2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void TxtMiejscowosc_3_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKraj_3_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtMiejscowosc_4_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKraj_4_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        /// <summary>
        /// Key filter for the loading date: same allowed keys as TxtNazwa_KeyPress, and Enter also
        /// moves focus to the sender button.
        /// </summary>
        private void txtData_4_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt32(e.KeyChar) >= 48 & System.Convert.ToInt32(e.KeyChar) <= 57)
                return;

            if (e.KeyChar == '-' | e.KeyChar == '.' | e.KeyChar == '\b' || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24)
                return;

            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btNadawca.Focus();

                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Normalises the loading date text to a culture short date; unparsable text becomes today.
        /// Unlike the issue date, this does not renumber.
        /// </summary>
        private void txtData_4_Leave(System.Object sender, System.EventArgs e)
        {
            DateTime t = new DateTime();

            try
            {
                t = Convert.ToDateTime(txtData_4.Text);
                txtData_4.Text = t.ToShortDateString();
            }
            catch
            {
                txtData_4.Text = DateTime.Now.Date.ToShortDateString();
            }
        }

        private void txtDokumenty_5_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKlasa_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtPostanowienia_14_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtZaplata_15_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtNazwa_16_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtUlica_16_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKod_16_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtMiasto_16_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKraj_16_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtNrrej_16_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        /// <summary>
        /// Fills box 16 (carrier) from a picked contractor's main address; the registration number
        /// is left for the user.
        /// </summary>
        private void btPrzewonik_Click(System.Object sender, System.EventArgs e)
        {
            Kontrahenci.fListKontrahentow Lista = new Kontrahenci.fListKontrahentow();
            Lista.Uzyj = true;
            Lista.ShowDialog(this);

            if (Lista.mId_ != 0)
            {
                // mamy id
                cKontrahent KON = new cKontrahent();
                KON.id = Lista.mId_;
                KON.CzyJest();

                txtNazwa_16.Text = KON.nazwa;
                txtUlica_16.Text = KON.ulicaPelna;
                txtKod_16.Text = KON.KodPocztowy;
                txtMiasto_16.Text = KON.miejscowosc;
                txtKraj_16.Text = KON.kraj;
            }


        }

        /// <summary>
        /// Fills box 16 with the own company's data.
        /// </summary>
        private void btFirma3_Click(System.Object sender, System.EventArgs e)
        {
            cFirma fi = new cFirma();

            txtNazwa_16.Text = fi.nazwa;
            txtUlica_16.Text = fi.ulicaPelna;
            txtKod_16.Text = fi.kodPocztowy;
            txtMiasto_16.Text = fi.miejscowosc;
            txtKraj_16.Text = fi.kraj;
        }

        /// <summary>
        /// Fills box 17 (next carrier) from a picked contractor, like btPrzewonik_Click.
        /// </summary>
        private void btPrzewonikkolejny_Click(System.Object sender, System.EventArgs e)
        {
            Kontrahenci.fListKontrahentow Lista = new Kontrahenci.fListKontrahentow();
            Lista.Uzyj = true;
            Lista.ShowDialog(this);

            if (Lista.mId_ != 0)
            {
                cKontrahent KON = new cKontrahent();
                KON.id = Lista.mId_;
                KON.CzyJest();

                txtNazwa_17.Text = KON.nazwa;
                txtUlica_17.Text = KON.ulicaPelna;
                txtKod_17.Text = KON.KodPocztowy;
                txtMiasto_17.Text = KON.miejscowosc;
                txtKraj_17.Text = KON.kraj;
                KON = null;
            }
            Lista = null;
        }

        /// <summary>
        /// Fills box 17 with the own company's data.
        /// </summary>
        private void btFirma4_Click(System.Object sender, System.EventArgs e)
        {
            cFirma fi = new cFirma();

            txtNazwa_17.Text = fi.nazwa;
            txtUlica_17.Text = fi.ulicaPelna;
            txtKod_17.Text = fi.kodPocztowy;
            txtMiasto_17.Text = fi.miejscowosc;
            txtKraj_17.Text = fi.kraj;
        }

        private void txtNazwa_17_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtUlica_17_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKod_17_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtMiasto_17_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtKraj_17_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtNrrej_17_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtUwagi_18_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtSpecjalne_19_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtWaluta_nad_20_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void txtWaluta_odb_20_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
                return;
            }
        }

        private void btUsun_Click(System.Object sender, System.EventArgs e)
        {
            UsunC();
        }
       
        /// <summary>
        /// Removes the selected goods row after confirmation and does nothing on an empty grid. The
        /// row is removed from ds_dane through the DataRowView behind the current grid row, and the
        /// binding drops it from the grid.
        /// </summary>
        private void UsunC()
        {
            if (this.Grid.Rows.Count < 1)
                return;

            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien, że chcesz usunąć tą pozycję z dokumentu?") == DialogResult.Yes)
                ds_dane.Rows.Remove(((DataRowView)Grid.CurrentRow.DataBoundItem).Row);
        }

        private void btZmien_Click(object sender, EventArgs e)
        {
            ZmienKlik();
        }

        /// <summary>
        /// Opens fDodajAsortyment with the current row's values and writes the edited values back
        /// into the same cells when the dialog reports Zapisane. Cell edits flow into ds_dane
        /// through the binding. Cancelling leaves the row unchanged.
        /// </summary>
        protected virtual void ZmienKlik()
        {
            if (this.Grid.Rows.Count < 1)
                return;

            fDodajAsortyment EW = new fDodajAsortyment();
            // colId holds the Int32 id column; rows from sales documents carry the position id,
            // and rows added by DodajC carry the dialog's mId.
            EW.mId = System.Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            EW.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            // Quantity is stored as text, so it is parsed under the current culture; text that is
            // not a number throws here.
            EW.Ilosc = System.Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value);
            EW.Opakowanie = Grid.Rows[Grid.CurrentRow.Index].Cells["colOpakowanie"].Value.ToString();
            EW.Rodzaj = Grid.Rows[Grid.CurrentRow.Index].Cells["colRodzaj"].Value.ToString();
            EW.Numer_stat = Grid.Rows[Grid.CurrentRow.Index].Cells["colNumer_stat"].Value.ToString();
            EW.Waga = Grid.Rows[Grid.CurrentRow.Index].Cells["colWaga"].Value.ToString();
            EW.Objetosc = Grid.Rows[Grid.CurrentRow.Index].Cells["colObjetosc"].Value.ToString();
            EW.ShowDialog(this);
            EW.Focus();

            if (EW.Zapisane)
            {
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = EW.mId;
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = EW.Nazwa;
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = EW.Ilosc;
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colOpakowanie"].Value = EW.Opakowanie;
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colRodzaj"].Value = EW.Rodzaj;
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colNumer_stat"].Value = EW.Numer_stat;
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colWaga"].Value = EW.Waga;
                this.Grid.Rows[Grid.CurrentRow.Index].Cells["colObjetosc"].Value = EW.Objetosc;
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            DodajC();
        }

        /// <summary>
        /// Adds a goods row from fDodajAsortyment when the dialog reports Zapisane and enables Usuń
        /// and Zmień now that a row exists. Closing the dialog without saving adds nothing.
        /// </summary>
        private void DodajC()
        {
            fDodajAsortyment NW = new fDodajAsortyment();
            NW.Focus();
            NW.ShowDialog(this);
            
            if(NW.Zapisane)
            {
                DataRow sq = null;
                sq = ds_dane.NewRow();
                sq["id"] = NW.mId;
                sq["nazwa"] = NW.Nazwa;
                sq["ilosc"] = NW.Ilosc;
                sq["opakowanie"] = NW.Opakowanie;
                sq["rodzaj"] = NW.Rodzaj;
                sq["numer_stat"] = NW.Numer_stat;
                sq["waga"] = NW.Waga;
                sq["objetosc"] = NW.Objetosc;

                ds_dane.Rows.Add(sq);

                btUsun.Enabled = true;
                btZmien.Enabled = true;
            }
        }

        /// <summary>
        /// Shortcuts matching the button captions: F2 adds a row, F4 edits the current one, F8
        /// removes it. F4 and F8 do nothing while ds_dane is empty.
        /// </summary>
        private void fCMR_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            { 
                case Keys.F2:
                    DodajC();
                    break;
                case Keys.F4:
                    if (ds_dane.Rows.Count < 1)
                        return;

                    ZmienKlik();
                    break;
                case Keys.F8:
                    if (ds_dane.Rows.Count < 1)
                        return;

                    UsunC();

                    break;
            }
        }

        /// <summary>
        /// Double-click edits the current row, except on an empty grid or when the row's id is 0.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (this.Grid.Rows.Count < 1)
                return;
            if (System.Convert.ToInt32(this.Grid.Rows[this.Grid.CurrentRow.Index].Cells["colId"].Value) == 0)
                return;
            ZmienKlik();
        }

        /// <summary>
        /// Edits the note in a modal fNotatka titled with the document number. The icon is
        /// refreshed before the dialog opens and again after a saved edit. A cancelled dialog
        /// leaves mNotatka unchanged, and the text is stored only by the next Zapisz.
        /// </summary>
        private void btNotatka_Click(object sender, EventArgs e)
        {

            fNotatka fr = new fNotatka();

            fr.Notatka = mNotatka;
            fr.Tytul = txtNrDok.Text;


            if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else btNotatka.Image = cFunkcje.Icona("icon_notatka");

            fr.ShowDialog();

            if (fr.Zapisane == true)
            {
                mNotatka = fr.Notatka;

                if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                else btNotatka.Image = cFunkcje.Icona("icon_notatka");
            }
        }

        /// <summary>
        /// While pressed, the button shows the "2" variant of whichever icon matches the note
        /// state; MouseUp restores the normal one.
        /// </summary>
        private void btNotatka_MouseDown(object sender, MouseEventArgs e)
        {
            if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
            else btNotatka.Image = cFunkcje.Icona("icon_notatka2");
        }

        private void btNotatka_MouseUp(object sender, MouseEventArgs e)
        {
            if (mNotatka != "") btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
            else btNotatka.Image = cFunkcje.Icona("icon_notatka");
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the handlers. TxtNazwa_KeyPress serves both
        /// txtNrDok and TxtWyst_21, Enter-to-Tab handlers serve most text boxes, and Closed is
        /// routed to fCMR_FormClosed. The goods grid is read-only and edited only through the
        /// dialogs. Its columns carry DataPropertyName values that NoweDane's table must match.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCMR));
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtNrDok = new TextBoxPlaceholder();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtMiejscowosc = new TextBoxPlaceholder();
            this.TxtWyst_21 = new TextBoxPlaceholder();
            this.Label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb20 = new System.Windows.Forms.GroupBox();
            this.txtRazem_odb_20 = new TextBoxWartosc();
            this.label23 = new System.Windows.Forms.Label();
            this.txtRazem_nad_20 = new TextBoxWartosc();
            this.txtUbezpieczenie_odb_20 = new TextBoxWartosc();
            this.label29 = new System.Windows.Forms.Label();
            this.txtUbezpieczenie_nad_20 = new TextBoxWartosc();
            this.label27 = new System.Windows.Forms.Label();
            this.txtKoszty_odb_20 = new TextBoxWartosc();
            this.label34 = new System.Windows.Forms.Label();
            this.txtKoszty_nad_20 = new TextBoxWartosc();
            this.txtDoplaty_odb_20 = new TextBoxWartosc();
            this.label32 = new System.Windows.Forms.Label();
            this.txtDoplaty_nad_20 = new TextBoxWartosc();
            this.txtSaldo_odb_20 = new TextBoxWartosc();
            this.label30 = new System.Windows.Forms.Label();
            this.txtSaldo_nad_20 = new TextBoxWartosc();
            this.txtBonifikaty_odb_20 = new TextBoxWartosc();
            this.label28 = new System.Windows.Forms.Label();
            this.txtBonifikaty_nad_20 = new TextBoxWartosc();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtWaluta_odb_20 = new TextBoxPlaceholder();
            this.txtPrzewozne_odb_20 = new TextBoxWartosc();
            this.label24 = new System.Windows.Forms.Label();
            this.txtWaluta_nad_20 = new TextBoxPlaceholder();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPrzewozne_nad_20 = new TextBoxWartosc();
            this.gb19 = new System.Windows.Forms.GroupBox();
            this.txtSpecjalne_19 = new TextBoxPlaceholder();
            this.gb18 = new System.Windows.Forms.GroupBox();
            this.txtUwagi_18 = new TextBoxPlaceholder();
            this.gb17 = new System.Windows.Forms.GroupBox();
            this.txtNrrej_17 = new TextBoxPlaceholder();
            this.txtKraj_17 = new TextBoxPlaceholder();
            this.btPrzewonikkolejny = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtNazwa_17 = new TextBoxPlaceholder();
            this.txtUlica_17 = new TextBoxPlaceholder();
            this.label17 = new System.Windows.Forms.Label();
            this.txtKod_17 = new TextBoxPlaceholder();
            this.txtMiasto_17 = new TextBoxPlaceholder();
            this.btFirma4 = new System.Windows.Forms.Button();
            this.gb16 = new System.Windows.Forms.GroupBox();
            this.txtNrrej_16 = new TextBoxPlaceholder();
            this.txtKraj_16 = new TextBoxPlaceholder();
            this.btPrzewonik = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNazwa_16 = new TextBoxPlaceholder();
            this.txtUlica_16 = new TextBoxPlaceholder();
            this.label14 = new System.Windows.Forms.Label();
            this.txtKod_16 = new TextBoxPlaceholder();
            this.txtMiasto_16 = new TextBoxPlaceholder();
            this.btFirma3 = new System.Windows.Forms.Button();
            this.gb15 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtZaplata_15 = new TextBoxPlaceholder();
            this.gb14 = new System.Windows.Forms.GroupBox();
            this.rbZaplacone_14_2 = new System.Windows.Forms.RadioButton();
            this.rbZaplacone_14 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPostanowienia_14 = new TextBoxPlaceholder();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.txtInstrukcja_13 = new System.Windows.Forms.TextBox();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAdr = new TextBoxPlaceholder();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLitera = new TextBoxPlaceholder();
            this.label9 = new System.Windows.Forms.Label();
            this.txtLiczba = new TextBoxPlaceholder();
            this.label8 = new System.Windows.Forms.Label();
            this.txtKlasa = new TextBoxPlaceholder();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.btUsun = new System.Windows.Forms.Button();
            this.btZmien = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpakowanie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumer_stat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWaga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObjetosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.txtDokumenty_5 = new TextBoxPlaceholder();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.txtData_4 = new TextBoxPlaceholder();
            this.label7 = new System.Windows.Forms.Label();
            this.txtKraj_4 = new TextBoxPlaceholder();
            this.txtMiejscowosc_4 = new TextBoxPlaceholder();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.txtKraj_3 = new TextBoxPlaceholder();
            this.TxtMiejscowosc_3 = new TextBoxPlaceholder();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.TxtKraj_2 = new TextBoxPlaceholder();
            this.BOdbiorca = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtNazwa_2 = new TextBoxPlaceholder();
            this.TxtUlica_2 = new TextBoxPlaceholder();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtKod_2 = new TextBoxPlaceholder();
            this.TxtMiasto_2 = new TextBoxPlaceholder();
            this.btFirma2 = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.TxtKraj_1 = new TextBoxPlaceholder();
            this.btNadawca = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.TxtNazwa_1 = new TextBoxPlaceholder();
            this.TxtUlica_1 = new TextBoxPlaceholder();
            this.Label4 = new System.Windows.Forms.Label();
            this.TxtKod_1 = new TextBoxPlaceholder();
            this.TxtMiasto_1 = new TextBoxPlaceholder();
            this.btFirma = new System.Windows.Forms.Button();
            this.txtNr = new TextBoxIntegerBezMinus();
            this.btNotatka = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gb20.SuspendLayout();
            this.gb19.SuspendLayout();
            this.gb18.SuspendLayout();
            this.gb17.SuspendLayout();
            this.gb16.SuspendLayout();
            this.gb15.SuspendLayout();
            this.gb14.SuspendLayout();
            this.gb13.SuspendLayout();
            this.gb10.SuspendLayout();
            this.gb6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.gb5.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(669, 519);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 101;
            this.btAnuluj.Text = "&Anuluj";
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.AccessibleDescription = "";
            this.btZapisz.AccessibleName = "";
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(588, 519);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 100;
            this.btZapisz.Tag = "";
            this.btZapisz.Text = "&Zapisz";
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(7, 16);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(26, 21);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "Nr";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNrDok
            // 
            this.txtNrDok.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrDok.Enabled = false;
            this.txtNrDok.Location = new System.Drawing.Point(80, 12);
            this.txtNrDok.Mask = null;
            this.txtNrDok.MaxLength = 20;
            this.txtNrDok.Mulitiline = false;
            this.txtNrDok.Name = "txtNrDok";
            this.txtNrDok.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrDok.SelectionLength = 0;
            this.txtNrDok.SelectionStart = 0;
            this.txtNrDok.Size = new System.Drawing.Size(83, 20);
            this.txtNrDok.TabIndex = 1;
            this.txtNrDok.Placeholder = "";
            this.txtNrDok.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrDok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_KeyPress);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(158, 12);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(112, 18);
            this.Label2.TabIndex = 22;
            this.Label2.Text = "Miejsce wystawienia";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiejscowosc
            // 
            this.txtMiejscowosc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiejscowosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiejscowosc.Location = new System.Drawing.Point(276, 12);
            this.txtMiejscowosc.Mask = null;
            this.txtMiejscowosc.MaxLength = 70;
            this.txtMiejscowosc.Mulitiline = false;
            this.txtMiejscowosc.Name = "txtMiejscowosc";
            this.txtMiejscowosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiejscowosc.SelectionLength = 0;
            this.txtMiejscowosc.SelectionStart = 0;
            this.txtMiejscowosc.Size = new System.Drawing.Size(268, 20);
            this.txtMiejscowosc.TabIndex = 2;
            this.txtMiejscowosc.Tag = "";
            this.txtMiejscowosc.Placeholder = "Miejsce wystawienia";
            this.txtMiejscowosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiejscowosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiejscowosc_KeyPress);
            // 
            // TxtWyst_21
            // 
            this.TxtWyst_21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtWyst_21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtWyst_21.Location = new System.Drawing.Point(648, 12);
            this.TxtWyst_21.Mask = null;
            this.TxtWyst_21.MaxLength = 255;
            this.TxtWyst_21.Mulitiline = false;
            this.TxtWyst_21.Name = "TxtWyst_21";
            this.TxtWyst_21.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtWyst_21.SelectionLength = 0;
            this.TxtWyst_21.SelectionStart = 0;
            this.TxtWyst_21.Size = new System.Drawing.Size(78, 20);
            this.TxtWyst_21.TabIndex = 3;
            this.TxtWyst_21.Tag = "";
            this.TxtWyst_21.Placeholder = "";
            this.TxtWyst_21.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtWyst_21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_KeyPress);
            this.TxtWyst_21.Leave += new System.EventHandler(this.TxtWyst_21_Leave);
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label3.Location = new System.Drawing.Point(550, 13);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(95, 18);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "Data wystawienia";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gb20);
            this.panel1.Controls.Add(this.gb19);
            this.panel1.Controls.Add(this.gb18);
            this.panel1.Controls.Add(this.gb17);
            this.panel1.Controls.Add(this.gb16);
            this.panel1.Controls.Add(this.gb15);
            this.panel1.Controls.Add(this.gb14);
            this.panel1.Controls.Add(this.gb13);
            this.panel1.Controls.Add(this.gb10);
            this.panel1.Controls.Add(this.gb6);
            this.panel1.Controls.Add(this.gb5);
            this.panel1.Controls.Add(this.gb4);
            this.panel1.Controls.Add(this.gb3);
            this.panel1.Controls.Add(this.gb2);
            this.panel1.Controls.Add(this.gb1);
            this.panel1.Location = new System.Drawing.Point(0, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(756, 480);
            this.panel1.TabIndex = 0;
            // 
            // gb20
            // 
            this.gb20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb20.Controls.Add(this.txtRazem_odb_20);
            this.gb20.Controls.Add(this.label23);
            this.gb20.Controls.Add(this.txtRazem_nad_20);
            this.gb20.Controls.Add(this.txtUbezpieczenie_odb_20);
            this.gb20.Controls.Add(this.label29);
            this.gb20.Controls.Add(this.txtUbezpieczenie_nad_20);
            this.gb20.Controls.Add(this.label27);
            this.gb20.Controls.Add(this.txtKoszty_odb_20);
            this.gb20.Controls.Add(this.label34);
            this.gb20.Controls.Add(this.txtKoszty_nad_20);
            this.gb20.Controls.Add(this.txtDoplaty_odb_20);
            this.gb20.Controls.Add(this.label32);
            this.gb20.Controls.Add(this.txtDoplaty_nad_20);
            this.gb20.Controls.Add(this.txtSaldo_odb_20);
            this.gb20.Controls.Add(this.label30);
            this.gb20.Controls.Add(this.txtSaldo_nad_20);
            this.gb20.Controls.Add(this.txtBonifikaty_odb_20);
            this.gb20.Controls.Add(this.label28);
            this.gb20.Controls.Add(this.txtBonifikaty_nad_20);
            this.gb20.Controls.Add(this.label26);
            this.gb20.Controls.Add(this.groupBox17);
            this.gb20.Controls.Add(this.label22);
            this.gb20.Controls.Add(this.txtWaluta_odb_20);
            this.gb20.Controls.Add(this.txtPrzewozne_odb_20);
            this.gb20.Controls.Add(this.label24);
            this.gb20.Controls.Add(this.txtWaluta_nad_20);
            this.gb20.Controls.Add(this.label25);
            this.gb20.Controls.Add(this.txtPrzewozne_nad_20);
            this.gb20.Location = new System.Drawing.Point(12, 1362);
            this.gb20.Name = "gb20";
            this.gb20.Size = new System.Drawing.Size(719, 234);
            this.gb20.TabIndex = 19;
            this.gb20.TabStop = false;
            this.gb20.Text = "20 - Do zapłacenia";
            // 
            // txtRazem_odb_20
            // 
            this.txtRazem_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRazem_odb_20.Location = new System.Drawing.Point(422, 202);
            this.txtRazem_odb_20.Mask = null;
            this.txtRazem_odb_20.MaxLength = 15;
            this.txtRazem_odb_20.Mulitiline = false;
            this.txtRazem_odb_20.Name = "txtRazem_odb_20";
            this.txtRazem_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRazem_odb_20.SelectionLength = 0;
            this.txtRazem_odb_20.SelectionStart = 0;
            this.txtRazem_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtRazem_odb_20.TabIndex = 14;
            this.txtRazem_odb_20.Placeholder = "";
            this.txtRazem_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 202);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(126, 18);
            this.label23.TabIndex = 66;
            this.label23.Text = "Razem";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRazem_nad_20
            // 
            this.txtRazem_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRazem_nad_20.Location = new System.Drawing.Point(138, 202);
            this.txtRazem_nad_20.Mask = null;
            this.txtRazem_nad_20.MaxLength = 15;
            this.txtRazem_nad_20.Mulitiline = false;
            this.txtRazem_nad_20.Name = "txtRazem_nad_20";
            this.txtRazem_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRazem_nad_20.SelectionLength = 0;
            this.txtRazem_nad_20.SelectionStart = 0;
            this.txtRazem_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtRazem_nad_20.TabIndex = 6;
            this.txtRazem_nad_20.Placeholder = "";
            this.txtRazem_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUbezpieczenie_odb_20
            // 
            this.txtUbezpieczenie_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUbezpieczenie_odb_20.Location = new System.Drawing.Point(422, 167);
            this.txtUbezpieczenie_odb_20.Mask = null;
            this.txtUbezpieczenie_odb_20.MaxLength = 15;
            this.txtUbezpieczenie_odb_20.Mulitiline = false;
            this.txtUbezpieczenie_odb_20.Name = "txtUbezpieczenie_odb_20";
            this.txtUbezpieczenie_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUbezpieczenie_odb_20.SelectionLength = 0;
            this.txtUbezpieczenie_odb_20.SelectionStart = 0;
            this.txtUbezpieczenie_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtUbezpieczenie_odb_20.TabIndex = 13;
            this.txtUbezpieczenie_odb_20.Placeholder = "";
            this.txtUbezpieczenie_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 167);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(126, 18);
            this.label29.TabIndex = 63;
            this.label29.Text = "Ubezpieczenie";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUbezpieczenie_nad_20
            // 
            this.txtUbezpieczenie_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUbezpieczenie_nad_20.Location = new System.Drawing.Point(138, 167);
            this.txtUbezpieczenie_nad_20.Mask = null;
            this.txtUbezpieczenie_nad_20.MaxLength = 15;
            this.txtUbezpieczenie_nad_20.Mulitiline = false;
            this.txtUbezpieczenie_nad_20.Name = "txtUbezpieczenie_nad_20";
            this.txtUbezpieczenie_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUbezpieczenie_nad_20.SelectionLength = 0;
            this.txtUbezpieczenie_nad_20.SelectionStart = 0;
            this.txtUbezpieczenie_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtUbezpieczenie_nad_20.TabIndex = 5;
            this.txtUbezpieczenie_nad_20.Placeholder = "";
            this.txtUbezpieczenie_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(419, 16);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(126, 18);
            this.label27.TabIndex = 61;
            this.label27.Text = "Odbiorca";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKoszty_odb_20
            // 
            this.txtKoszty_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKoszty_odb_20.Location = new System.Drawing.Point(422, 141);
            this.txtKoszty_odb_20.Mask = null;
            this.txtKoszty_odb_20.MaxLength = 15;
            this.txtKoszty_odb_20.Mulitiline = false;
            this.txtKoszty_odb_20.Name = "txtKoszty_odb_20";
            this.txtKoszty_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKoszty_odb_20.SelectionLength = 0;
            this.txtKoszty_odb_20.SelectionStart = 0;
            this.txtKoszty_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtKoszty_odb_20.TabIndex = 12;
            this.txtKoszty_odb_20.Placeholder = "";
            this.txtKoszty_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(6, 141);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(126, 18);
            this.label34.TabIndex = 59;
            this.label34.Text = "Koszty dodatkowe";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKoszty_nad_20
            // 
            this.txtKoszty_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKoszty_nad_20.Location = new System.Drawing.Point(138, 141);
            this.txtKoszty_nad_20.Mask = null;
            this.txtKoszty_nad_20.MaxLength = 15;
            this.txtKoszty_nad_20.Mulitiline = false;
            this.txtKoszty_nad_20.Name = "txtKoszty_nad_20";
            this.txtKoszty_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKoszty_nad_20.SelectionLength = 0;
            this.txtKoszty_nad_20.SelectionStart = 0;
            this.txtKoszty_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtKoszty_nad_20.TabIndex = 4;
            this.txtKoszty_nad_20.Placeholder = "";
            this.txtKoszty_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDoplaty_odb_20
            // 
            this.txtDoplaty_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDoplaty_odb_20.Location = new System.Drawing.Point(422, 115);
            this.txtDoplaty_odb_20.Mask = null;
            this.txtDoplaty_odb_20.MaxLength = 15;
            this.txtDoplaty_odb_20.Mulitiline = false;
            this.txtDoplaty_odb_20.Name = "txtDoplaty_odb_20";
            this.txtDoplaty_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDoplaty_odb_20.SelectionLength = 0;
            this.txtDoplaty_odb_20.SelectionStart = 0;
            this.txtDoplaty_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtDoplaty_odb_20.TabIndex = 11;
            this.txtDoplaty_odb_20.Placeholder = "";
            this.txtDoplaty_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(6, 115);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(126, 18);
            this.label32.TabIndex = 55;
            this.label32.Text = "Dopłaty";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDoplaty_nad_20
            // 
            this.txtDoplaty_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDoplaty_nad_20.Location = new System.Drawing.Point(138, 115);
            this.txtDoplaty_nad_20.Mask = null;
            this.txtDoplaty_nad_20.MaxLength = 15;
            this.txtDoplaty_nad_20.Mulitiline = false;
            this.txtDoplaty_nad_20.Name = "txtDoplaty_nad_20";
            this.txtDoplaty_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDoplaty_nad_20.SelectionLength = 0;
            this.txtDoplaty_nad_20.SelectionStart = 0;
            this.txtDoplaty_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtDoplaty_nad_20.TabIndex = 3;
            this.txtDoplaty_nad_20.Placeholder = "";
            this.txtDoplaty_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSaldo_odb_20
            // 
            this.txtSaldo_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSaldo_odb_20.Location = new System.Drawing.Point(422, 89);
            this.txtSaldo_odb_20.Mask = null;
            this.txtSaldo_odb_20.MaxLength = 15;
            this.txtSaldo_odb_20.Mulitiline = false;
            this.txtSaldo_odb_20.Name = "txtSaldo_odb_20";
            this.txtSaldo_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSaldo_odb_20.SelectionLength = 0;
            this.txtSaldo_odb_20.SelectionStart = 0;
            this.txtSaldo_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtSaldo_odb_20.TabIndex = 10;
            this.txtSaldo_odb_20.Placeholder = "";
            this.txtSaldo_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(6, 89);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(126, 18);
            this.label30.TabIndex = 51;
            this.label30.Text = "Saldo";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSaldo_nad_20
            // 
            this.txtSaldo_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSaldo_nad_20.Location = new System.Drawing.Point(138, 89);
            this.txtSaldo_nad_20.Mask = null;
            this.txtSaldo_nad_20.MaxLength = 15;
            this.txtSaldo_nad_20.Mulitiline = false;
            this.txtSaldo_nad_20.Name = "txtSaldo_nad_20";
            this.txtSaldo_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSaldo_nad_20.SelectionLength = 0;
            this.txtSaldo_nad_20.SelectionStart = 0;
            this.txtSaldo_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtSaldo_nad_20.TabIndex = 2;
            this.txtSaldo_nad_20.Placeholder = "";
            this.txtSaldo_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBonifikaty_odb_20
            // 
            this.txtBonifikaty_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtBonifikaty_odb_20.Location = new System.Drawing.Point(422, 63);
            this.txtBonifikaty_odb_20.Mask = null;
            this.txtBonifikaty_odb_20.MaxLength = 15;
            this.txtBonifikaty_odb_20.Mulitiline = false;
            this.txtBonifikaty_odb_20.Name = "txtBonifikaty_odb_20";
            this.txtBonifikaty_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBonifikaty_odb_20.SelectionLength = 0;
            this.txtBonifikaty_odb_20.SelectionStart = 0;
            this.txtBonifikaty_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtBonifikaty_odb_20.TabIndex = 9;
            this.txtBonifikaty_odb_20.Placeholder = "";
            this.txtBonifikaty_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 63);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(126, 18);
            this.label28.TabIndex = 47;
            this.label28.Text = "Bonifikaty";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBonifikaty_nad_20
            // 
            this.txtBonifikaty_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtBonifikaty_nad_20.Location = new System.Drawing.Point(138, 63);
            this.txtBonifikaty_nad_20.Mask = null;
            this.txtBonifikaty_nad_20.MaxLength = 15;
            this.txtBonifikaty_nad_20.Mulitiline = false;
            this.txtBonifikaty_nad_20.Name = "txtBonifikaty_nad_20";
            this.txtBonifikaty_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBonifikaty_nad_20.SelectionLength = 0;
            this.txtBonifikaty_nad_20.SelectionStart = 0;
            this.txtBonifikaty_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtBonifikaty_nad_20.TabIndex = 1;
            this.txtBonifikaty_nad_20.Placeholder = "";
            this.txtBonifikaty_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(135, 16);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(126, 18);
            this.label26.TabIndex = 45;
            this.label26.Text = "Nadawca";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox17.Location = new System.Drawing.Point(12, 1362);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(719, 188);
            this.groupBox17.TabIndex = 44;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "20 - Do zapłacenia";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(508, 37);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 18);
            this.label22.TabIndex = 43;
            this.label22.Text = "Waluta";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWaluta_odb_20
            // 
            this.txtWaluta_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWaluta_odb_20.Location = new System.Drawing.Point(564, 37);
            this.txtWaluta_odb_20.Mask = null;
            this.txtWaluta_odb_20.MaxLength = 15;
            this.txtWaluta_odb_20.Mulitiline = false;
            this.txtWaluta_odb_20.Name = "txtWaluta_odb_20";
            this.txtWaluta_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWaluta_odb_20.SelectionLength = 0;
            this.txtWaluta_odb_20.SelectionStart = 0;
            this.txtWaluta_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtWaluta_odb_20.TabIndex = 15;
            this.txtWaluta_odb_20.Placeholder = "";
            this.txtWaluta_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtPrzewozne_odb_20
            // 
            this.txtPrzewozne_odb_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPrzewozne_odb_20.Location = new System.Drawing.Point(422, 37);
            this.txtPrzewozne_odb_20.Mask = null;
            this.txtPrzewozne_odb_20.MaxLength = 15;
            this.txtPrzewozne_odb_20.Mulitiline = false;
            this.txtPrzewozne_odb_20.Name = "txtPrzewozne_odb_20";
            this.txtPrzewozne_odb_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPrzewozne_odb_20.SelectionLength = 0;
            this.txtPrzewozne_odb_20.SelectionStart = 0;
            this.txtPrzewozne_odb_20.Size = new System.Drawing.Size(80, 20);
            this.txtPrzewozne_odb_20.TabIndex = 8;
            this.txtPrzewozne_odb_20.Placeholder = "";
            this.txtPrzewozne_odb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(224, 37);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(50, 18);
            this.label24.TabIndex = 39;
            this.label24.Text = "Waluta";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWaluta_nad_20
            // 
            this.txtWaluta_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWaluta_nad_20.Location = new System.Drawing.Point(280, 37);
            this.txtWaluta_nad_20.Mask = null;
            this.txtWaluta_nad_20.MaxLength = 15;
            this.txtWaluta_nad_20.Mulitiline = false;
            this.txtWaluta_nad_20.Name = "txtWaluta_nad_20";
            this.txtWaluta_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWaluta_nad_20.SelectionLength = 0;
            this.txtWaluta_nad_20.SelectionStart = 0;
            this.txtWaluta_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtWaluta_nad_20.TabIndex = 7;
            this.txtWaluta_nad_20.Placeholder = "";
            this.txtWaluta_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 37);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(126, 18);
            this.label25.TabIndex = 37;
            this.label25.Text = "Przewoźne";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrzewozne_nad_20
            // 
            this.txtPrzewozne_nad_20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPrzewozne_nad_20.Location = new System.Drawing.Point(138, 37);
            this.txtPrzewozne_nad_20.Mask = null;
            this.txtPrzewozne_nad_20.MaxLength = 15;
            this.txtPrzewozne_nad_20.Mulitiline = false;
            this.txtPrzewozne_nad_20.Name = "txtPrzewozne_nad_20";
            this.txtPrzewozne_nad_20.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPrzewozne_nad_20.SelectionLength = 0;
            this.txtPrzewozne_nad_20.SelectionStart = 0;
            this.txtPrzewozne_nad_20.Size = new System.Drawing.Size(80, 20);
            this.txtPrzewozne_nad_20.TabIndex = 0;
            this.txtPrzewozne_nad_20.Placeholder = "";
            this.txtPrzewozne_nad_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gb19
            // 
            this.gb19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb19.Controls.Add(this.txtSpecjalne_19);
            this.gb19.Location = new System.Drawing.Point(12, 1304);
            this.gb19.Name = "gb19";
            this.gb19.Size = new System.Drawing.Size(719, 52);
            this.gb19.TabIndex = 18;
            this.gb19.TabStop = false;
            this.gb19.Text = "19 - Postanowienia specjalne";
            // 
            // txtSpecjalne_19
            // 
            this.txtSpecjalne_19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpecjalne_19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSpecjalne_19.Location = new System.Drawing.Point(138, 19);
            this.txtSpecjalne_19.Mask = null;
            this.txtSpecjalne_19.MaxLength = 255;
            this.txtSpecjalne_19.Mulitiline = false;
            this.txtSpecjalne_19.Name = "txtSpecjalne_19";
            this.txtSpecjalne_19.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSpecjalne_19.SelectionLength = 0;
            this.txtSpecjalne_19.SelectionStart = 0;
            this.txtSpecjalne_19.Size = new System.Drawing.Size(574, 20);
            this.txtSpecjalne_19.TabIndex = 10;
            this.txtSpecjalne_19.Placeholder = "";
            this.txtSpecjalne_19.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSpecjalne_19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpecjalne_19_KeyPress);
            // 
            // gb18
            // 
            this.gb18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb18.Controls.Add(this.txtUwagi_18);
            this.gb18.Location = new System.Drawing.Point(12, 1244);
            this.gb18.Name = "gb18";
            this.gb18.Size = new System.Drawing.Size(719, 54);
            this.gb18.TabIndex = 17;
            this.gb18.TabStop = false;
            this.gb18.Text = "18 - Zastrzeżenia i uwagi przewoźnika";
            // 
            // txtUwagi_18
            // 
            this.txtUwagi_18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUwagi_18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUwagi_18.Location = new System.Drawing.Point(138, 19);
            this.txtUwagi_18.Mask = null;
            this.txtUwagi_18.MaxLength = 255;
            this.txtUwagi_18.Mulitiline = false;
            this.txtUwagi_18.Name = "txtUwagi_18";
            this.txtUwagi_18.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUwagi_18.SelectionLength = 0;
            this.txtUwagi_18.SelectionStart = 0;
            this.txtUwagi_18.Size = new System.Drawing.Size(574, 20);
            this.txtUwagi_18.TabIndex = 10;
            this.txtUwagi_18.Placeholder = "";
            this.txtUwagi_18.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUwagi_18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUwagi_18_KeyPress);
            // 
            // gb17
            // 
            this.gb17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb17.Controls.Add(this.txtNrrej_17);
            this.gb17.Controls.Add(this.txtKraj_17);
            this.gb17.Controls.Add(this.btPrzewonikkolejny);
            this.gb17.Controls.Add(this.label15);
            this.gb17.Controls.Add(this.txtNazwa_17);
            this.gb17.Controls.Add(this.txtUlica_17);
            this.gb17.Controls.Add(this.label17);
            this.gb17.Controls.Add(this.txtKod_17);
            this.gb17.Controls.Add(this.txtMiasto_17);
            this.gb17.Controls.Add(this.btFirma4);
            this.gb17.Location = new System.Drawing.Point(12, 1109);
            this.gb17.Name = "gb17";
            this.gb17.Size = new System.Drawing.Size(719, 129);
            this.gb17.TabIndex = 16;
            this.gb17.TabStop = false;
            this.gb17.Text = "17 - Kolejny przewoźnik";
            // 
            // txtNrrej_17
            // 
            this.txtNrrej_17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNrrej_17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrrej_17.Location = new System.Drawing.Point(138, 97);
            this.txtNrrej_17.Mask = null;
            this.txtNrrej_17.MaxLength = 30;
            this.txtNrrej_17.Mulitiline = false;
            this.txtNrrej_17.Name = "txtNrrej_17";
            this.txtNrrej_17.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrrej_17.SelectionLength = 0;
            this.txtNrrej_17.SelectionStart = 0;
            this.txtNrrej_17.Size = new System.Drawing.Size(452, 20);
            this.txtNrrej_17.TabIndex = 16;
            this.txtNrrej_17.Placeholder = "Numer rejestracyjny";
            this.txtNrrej_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrrej_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrrej_17_KeyPress);
            // 
            // txtKraj_17
            // 
            this.txtKraj_17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKraj_17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKraj_17.Location = new System.Drawing.Point(541, 71);
            this.txtKraj_17.Mask = null;
            this.txtKraj_17.MaxLength = 50;
            this.txtKraj_17.Mulitiline = false;
            this.txtKraj_17.Name = "txtKraj_17";
            this.txtKraj_17.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKraj_17.SelectionLength = 0;
            this.txtKraj_17.SelectionStart = 0;
            this.txtKraj_17.Size = new System.Drawing.Size(171, 20);
            this.txtKraj_17.TabIndex = 10;
            this.txtKraj_17.Placeholder = "Kraj";
            this.txtKraj_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKraj_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_17_KeyPress);
            // 
            // btPrzewonikkolejny
            // 
            this.btPrzewonikkolejny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrzewonikkolejny.Location = new System.Drawing.Point(596, 17);
            this.btPrzewonikkolejny.Name = "btPrzewonikkolejny";
            this.btPrzewonikkolejny.Size = new System.Drawing.Size(116, 23);
            this.btPrzewonikkolejny.TabIndex = 4;
            this.btPrzewonikkolejny.Text = "Wstaw przewoźnika";
            this.btPrzewonikkolejny.UseVisualStyleBackColor = true;
            this.btPrzewonikkolejny.Click += new System.EventHandler(this.btPrzewonikkolejny_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 18);
            this.label15.TabIndex = 14;
            this.label15.Text = "Nazwa";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNazwa_17
            // 
            this.txtNazwa_17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwa_17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNazwa_17.Location = new System.Drawing.Point(138, 19);
            this.txtNazwa_17.Mask = null;
            this.txtNazwa_17.MaxLength = 255;
            this.txtNazwa_17.Mulitiline = false;
            this.txtNazwa_17.Name = "txtNazwa_17";
            this.txtNazwa_17.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNazwa_17.SelectionLength = 0;
            this.txtNazwa_17.SelectionStart = 0;
            this.txtNazwa_17.Size = new System.Drawing.Size(452, 20);
            this.txtNazwa_17.TabIndex = 6;
            this.txtNazwa_17.Tag = "";
            this.txtNazwa_17.Placeholder = "Nazwa";
            this.txtNazwa_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNazwa_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_17_KeyPress);
            // 
            // txtUlica_17
            // 
            this.txtUlica_17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUlica_17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUlica_17.Location = new System.Drawing.Point(138, 45);
            this.txtUlica_17.Mask = null;
            this.txtUlica_17.MaxLength = 70;
            this.txtUlica_17.Mulitiline = false;
            this.txtUlica_17.Name = "txtUlica_17";
            this.txtUlica_17.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUlica_17.SelectionLength = 0;
            this.txtUlica_17.SelectionStart = 0;
            this.txtUlica_17.Size = new System.Drawing.Size(452, 20);
            this.txtUlica_17.TabIndex = 7;
            this.txtUlica_17.Placeholder = "Ulica";
            this.txtUlica_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUlica_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUlica_17_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(50, 45);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 18);
            this.label17.TabIndex = 15;
            this.label17.Text = "ul.";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod_17
            // 
            this.txtKod_17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKod_17.Location = new System.Drawing.Point(138, 71);
            this.txtKod_17.Mask = null;
            this.txtKod_17.MaxLength = 10;
            this.txtKod_17.Mulitiline = false;
            this.txtKod_17.Name = "txtKod_17";
            this.txtKod_17.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKod_17.SelectionLength = 0;
            this.txtKod_17.SelectionStart = 0;
            this.txtKod_17.Size = new System.Drawing.Size(80, 20);
            this.txtKod_17.TabIndex = 8;
            this.txtKod_17.Placeholder = "Kod pocztowy";
            this.txtKod_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKod_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_17_KeyPress);
            // 
            // txtMiasto_17
            // 
            this.txtMiasto_17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiasto_17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiasto_17.Location = new System.Drawing.Point(224, 71);
            this.txtMiasto_17.Mask = null;
            this.txtMiasto_17.MaxLength = 50;
            this.txtMiasto_17.Mulitiline = false;
            this.txtMiasto_17.Name = "txtMiasto_17";
            this.txtMiasto_17.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiasto_17.SelectionLength = 0;
            this.txtMiasto_17.SelectionStart = 0;
            this.txtMiasto_17.Size = new System.Drawing.Size(308, 20);
            this.txtMiasto_17.TabIndex = 9;
            this.txtMiasto_17.Placeholder = "Miejscowość";
            this.txtMiasto_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiasto_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiasto_17_KeyPress);
            // 
            // btFirma4
            // 
            this.btFirma4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFirma4.Location = new System.Drawing.Point(596, 43);
            this.btFirma4.Name = "btFirma4";
            this.btFirma4.Size = new System.Drawing.Size(116, 23);
            this.btFirma4.TabIndex = 5;
            this.btFirma4.Text = "Nasze dane";
            this.btFirma4.Click += new System.EventHandler(this.btFirma4_Click);
            // 
            // gb16
            // 
            this.gb16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb16.Controls.Add(this.txtNrrej_16);
            this.gb16.Controls.Add(this.txtKraj_16);
            this.gb16.Controls.Add(this.btPrzewonik);
            this.gb16.Controls.Add(this.label13);
            this.gb16.Controls.Add(this.txtNazwa_16);
            this.gb16.Controls.Add(this.txtUlica_16);
            this.gb16.Controls.Add(this.label14);
            this.gb16.Controls.Add(this.txtKod_16);
            this.gb16.Controls.Add(this.txtMiasto_16);
            this.gb16.Controls.Add(this.btFirma3);
            this.gb16.Location = new System.Drawing.Point(12, 975);
            this.gb16.Name = "gb16";
            this.gb16.Size = new System.Drawing.Size(719, 128);
            this.gb16.TabIndex = 15;
            this.gb16.TabStop = false;
            this.gb16.Text = "16 - Przewoźnik";
            // 
            // txtNrrej_16
            // 
            this.txtNrrej_16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNrrej_16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNrrej_16.Location = new System.Drawing.Point(138, 97);
            this.txtNrrej_16.Mask = null;
            this.txtNrrej_16.MaxLength = 30;
            this.txtNrrej_16.Mulitiline = false;
            this.txtNrrej_16.Name = "txtNrrej_16";
            this.txtNrrej_16.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNrrej_16.SelectionLength = 0;
            this.txtNrrej_16.SelectionStart = 0;
            this.txtNrrej_16.Size = new System.Drawing.Size(452, 20);
            this.txtNrrej_16.TabIndex = 16;
            this.txtNrrej_16.Placeholder = "Numer rejestracyjny";
            this.txtNrrej_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNrrej_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrrej_16_KeyPress);
            // 
            // txtKraj_16
            // 
            this.txtKraj_16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKraj_16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKraj_16.Location = new System.Drawing.Point(541, 71);
            this.txtKraj_16.Mask = null;
            this.txtKraj_16.MaxLength = 50;
            this.txtKraj_16.Mulitiline = false;
            this.txtKraj_16.Name = "txtKraj_16";
            this.txtKraj_16.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKraj_16.SelectionLength = 0;
            this.txtKraj_16.SelectionStart = 0;
            this.txtKraj_16.Size = new System.Drawing.Size(171, 20);
            this.txtKraj_16.TabIndex = 10;
            this.txtKraj_16.Placeholder = "Kraj";
            this.txtKraj_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKraj_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_16_KeyPress);
            // 
            // btPrzewonik
            // 
            this.btPrzewonik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrzewonik.Location = new System.Drawing.Point(596, 17);
            this.btPrzewonik.Name = "btPrzewonik";
            this.btPrzewonik.Size = new System.Drawing.Size(116, 23);
            this.btPrzewonik.TabIndex = 4;
            this.btPrzewonik.Text = "Wstaw przewoźnika";
            this.btPrzewonik.UseVisualStyleBackColor = true;
            this.btPrzewonik.Click += new System.EventHandler(this.btPrzewonik_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(126, 18);
            this.label13.TabIndex = 14;
            this.label13.Text = "Nazwa";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNazwa_16
            // 
            this.txtNazwa_16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwa_16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNazwa_16.Location = new System.Drawing.Point(138, 19);
            this.txtNazwa_16.Mask = null;
            this.txtNazwa_16.MaxLength = 255;
            this.txtNazwa_16.Mulitiline = false;
            this.txtNazwa_16.Name = "txtNazwa_16";
            this.txtNazwa_16.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNazwa_16.SelectionLength = 0;
            this.txtNazwa_16.SelectionStart = 0;
            this.txtNazwa_16.Size = new System.Drawing.Size(452, 20);
            this.txtNazwa_16.TabIndex = 6;
            this.txtNazwa_16.Tag = "";
            this.txtNazwa_16.Placeholder = "Nazwa";
            this.txtNazwa_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNazwa_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_16_KeyPress);
            // 
            // txtUlica_16
            // 
            this.txtUlica_16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUlica_16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUlica_16.Location = new System.Drawing.Point(138, 45);
            this.txtUlica_16.Mask = null;
            this.txtUlica_16.MaxLength = 70;
            this.txtUlica_16.Mulitiline = false;
            this.txtUlica_16.Name = "txtUlica_16";
            this.txtUlica_16.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUlica_16.SelectionLength = 0;
            this.txtUlica_16.SelectionStart = 0;
            this.txtUlica_16.Size = new System.Drawing.Size(452, 20);
            this.txtUlica_16.TabIndex = 7;
            this.txtUlica_16.Placeholder = "Ulica";
            this.txtUlica_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUlica_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUlica_16_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(50, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 18);
            this.label14.TabIndex = 15;
            this.label14.Text = "ul.";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod_16
            // 
            this.txtKod_16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKod_16.Location = new System.Drawing.Point(138, 71);
            this.txtKod_16.Mask = null;
            this.txtKod_16.MaxLength = 10;
            this.txtKod_16.Mulitiline = false;
            this.txtKod_16.Name = "txtKod_16";
            this.txtKod_16.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKod_16.SelectionLength = 0;
            this.txtKod_16.SelectionStart = 0;
            this.txtKod_16.Size = new System.Drawing.Size(80, 20);
            this.txtKod_16.TabIndex = 8;
            this.txtKod_16.Placeholder = "Kod pocztowy";
            this.txtKod_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKod_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_16_KeyPress);
            // 
            // txtMiasto_16
            // 
            this.txtMiasto_16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiasto_16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiasto_16.Location = new System.Drawing.Point(224, 71);
            this.txtMiasto_16.Mask = null;
            this.txtMiasto_16.MaxLength = 50;
            this.txtMiasto_16.Mulitiline = false;
            this.txtMiasto_16.Name = "txtMiasto_16";
            this.txtMiasto_16.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiasto_16.SelectionLength = 0;
            this.txtMiasto_16.SelectionStart = 0;
            this.txtMiasto_16.Size = new System.Drawing.Size(308, 20);
            this.txtMiasto_16.TabIndex = 9;
            this.txtMiasto_16.Placeholder = "Miejscowość";
            this.txtMiasto_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiasto_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiasto_16_KeyPress);
            // 
            // btFirma3
            // 
            this.btFirma3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFirma3.Location = new System.Drawing.Point(596, 43);
            this.btFirma3.Name = "btFirma3";
            this.btFirma3.Size = new System.Drawing.Size(116, 23);
            this.btFirma3.TabIndex = 5;
            this.btFirma3.Text = "Nasze dane";
            this.btFirma3.Click += new System.EventHandler(this.btFirma3_Click);
            // 
            // gb15
            // 
            this.gb15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb15.Controls.Add(this.label16);
            this.gb15.Controls.Add(this.txtZaplata_15);
            this.gb15.Location = new System.Drawing.Point(12, 917);
            this.gb15.Name = "gb15";
            this.gb15.Size = new System.Drawing.Size(719, 52);
            this.gb15.TabIndex = 14;
            this.gb15.TabStop = false;
            this.gb15.Text = "15 - Zapłata";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(126, 18);
            this.label16.TabIndex = 16;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZaplata_15
            // 
            this.txtZaplata_15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZaplata_15.Location = new System.Drawing.Point(138, 19);
            this.txtZaplata_15.Mask = null;
            this.txtZaplata_15.MaxLength = 20;
            this.txtZaplata_15.Mulitiline = false;
            this.txtZaplata_15.Name = "txtZaplata_15";
            this.txtZaplata_15.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtZaplata_15.SelectionLength = 0;
            this.txtZaplata_15.SelectionStart = 0;
            this.txtZaplata_15.Size = new System.Drawing.Size(80, 20);
            this.txtZaplata_15.TabIndex = 9;
            this.txtZaplata_15.Placeholder = "";
            this.txtZaplata_15.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZaplata_15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZaplata_15_KeyPress);
            // 
            // gb14
            // 
            this.gb14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb14.Controls.Add(this.rbZaplacone_14_2);
            this.gb14.Controls.Add(this.rbZaplacone_14);
            this.gb14.Controls.Add(this.label18);
            this.gb14.Controls.Add(this.txtPostanowienia_14);
            this.gb14.Location = new System.Drawing.Point(12, 857);
            this.gb14.Name = "gb14";
            this.gb14.Size = new System.Drawing.Size(719, 54);
            this.gb14.TabIndex = 13;
            this.gb14.TabStop = false;
            this.gb14.Text = "14 - Postanowienia odnośnie przewoźnego";
            // 
            // rbZaplacone_14_2
            // 
            this.rbZaplacone_14_2.AutoSize = true;
            this.rbZaplacone_14_2.Location = new System.Drawing.Point(602, 21);
            this.rbZaplacone_14_2.Name = "rbZaplacone_14_2";
            this.rbZaplacone_14_2.Size = new System.Drawing.Size(39, 17);
            this.rbZaplacone_14_2.TabIndex = 17;
            this.rbZaplacone_14_2.TabStop = true;
            this.rbZaplacone_14_2.Text = "nie";
            this.rbZaplacone_14_2.UseVisualStyleBackColor = true;
            // 
            // rbZaplacone_14
            // 
            this.rbZaplacone_14.AutoSize = true;
            this.rbZaplacone_14.Location = new System.Drawing.Point(548, 21);
            this.rbZaplacone_14.Name = "rbZaplacone_14";
            this.rbZaplacone_14.Size = new System.Drawing.Size(40, 17);
            this.rbZaplacone_14.TabIndex = 16;
            this.rbZaplacone_14.TabStop = true;
            this.rbZaplacone_14.Text = "tak";
            this.rbZaplacone_14.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(422, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(119, 18);
            this.label18.TabIndex = 15;
            this.label18.Text = "Przewoźne zapłacone";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPostanowienia_14
            // 
            this.txtPostanowienia_14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPostanowienia_14.Location = new System.Drawing.Point(138, 19);
            this.txtPostanowienia_14.Mask = null;
            this.txtPostanowienia_14.MaxLength = 255;
            this.txtPostanowienia_14.Mulitiline = false;
            this.txtPostanowienia_14.Name = "txtPostanowienia_14";
            this.txtPostanowienia_14.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPostanowienia_14.SelectionLength = 0;
            this.txtPostanowienia_14.SelectionStart = 0;
            this.txtPostanowienia_14.Size = new System.Drawing.Size(278, 20);
            this.txtPostanowienia_14.TabIndex = 10;
            this.txtPostanowienia_14.Placeholder = "";
            this.txtPostanowienia_14.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPostanowienia_14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostanowienia_14_KeyPress);
            // 
            // gb13
            // 
            this.gb13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb13.Controls.Add(this.txtInstrukcja_13);
            this.gb13.Location = new System.Drawing.Point(12, 759);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(719, 92);
            this.gb13.TabIndex = 12;
            this.gb13.TabStop = false;
            this.gb13.Text = "13 - Instrukcje nadawcy";
            // 
            // txtInstrukcja_13
            // 
            this.txtInstrukcja_13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstrukcja_13.Location = new System.Drawing.Point(138, 19);
            this.txtInstrukcja_13.Multiline = true;
            this.txtInstrukcja_13.Name = "txtInstrukcja_13";
            this.txtInstrukcja_13.Size = new System.Drawing.Size(574, 54);
            this.txtInstrukcja_13.TabIndex = 29;
            // 
            // gb10
            // 
            this.gb10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb10.Controls.Add(this.label12);
            this.gb10.Controls.Add(this.txtAdr);
            this.gb10.Controls.Add(this.label11);
            this.gb10.Controls.Add(this.txtLitera);
            this.gb10.Controls.Add(this.label9);
            this.gb10.Controls.Add(this.txtLiczba);
            this.gb10.Controls.Add(this.label8);
            this.gb10.Controls.Add(this.txtKlasa);
            this.gb10.Location = new System.Drawing.Point(12, 702);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(719, 51);
            this.gb10.TabIndex = 11;
            this.gb10.TabStop = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(508, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 18);
            this.label12.TabIndex = 22;
            this.label12.Text = "ADR";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdr
            // 
            this.txtAdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtAdr.Location = new System.Drawing.Point(564, 19);
            this.txtAdr.Mask = null;
            this.txtAdr.MaxLength = 20;
            this.txtAdr.Mulitiline = false;
            this.txtAdr.Name = "txtAdr";
            this.txtAdr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAdr.SelectionLength = 0;
            this.txtAdr.SelectionStart = 0;
            this.txtAdr.Size = new System.Drawing.Size(80, 20);
            this.txtAdr.TabIndex = 21;
            this.txtAdr.Placeholder = "ADR";
            this.txtAdr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(366, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 18);
            this.label11.TabIndex = 20;
            this.label11.Text = "Litera";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLitera
            // 
            this.txtLitera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLitera.Location = new System.Drawing.Point(422, 19);
            this.txtLitera.Mask = null;
            this.txtLitera.MaxLength = 20;
            this.txtLitera.Mulitiline = false;
            this.txtLitera.Name = "txtLitera";
            this.txtLitera.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLitera.SelectionLength = 0;
            this.txtLitera.SelectionStart = 0;
            this.txtLitera.Size = new System.Drawing.Size(80, 20);
            this.txtLitera.TabIndex = 19;
            this.txtLitera.Placeholder = "Litera";
            this.txtLitera.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(224, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 18);
            this.label9.TabIndex = 18;
            this.label9.Text = "Liczba";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLiczba
            // 
            this.txtLiczba.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLiczba.Location = new System.Drawing.Point(280, 19);
            this.txtLiczba.Mask = null;
            this.txtLiczba.MaxLength = 20;
            this.txtLiczba.Mulitiline = false;
            this.txtLiczba.Name = "txtLiczba";
            this.txtLiczba.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLiczba.SelectionLength = 0;
            this.txtLiczba.SelectionStart = 0;
            this.txtLiczba.Size = new System.Drawing.Size(80, 20);
            this.txtLiczba.TabIndex = 17;
            this.txtLiczba.Placeholder = "Liczba";
            this.txtLiczba.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 18);
            this.label8.TabIndex = 16;
            this.label8.Text = "Klasa";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKlasa
            // 
            this.txtKlasa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKlasa.Location = new System.Drawing.Point(138, 19);
            this.txtKlasa.Mask = null;
            this.txtKlasa.MaxLength = 20;
            this.txtKlasa.Mulitiline = false;
            this.txtKlasa.Name = "txtKlasa";
            this.txtKlasa.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKlasa.SelectionLength = 0;
            this.txtKlasa.SelectionStart = 0;
            this.txtKlasa.Size = new System.Drawing.Size(80, 20);
            this.txtKlasa.TabIndex = 9;
            this.txtKlasa.Placeholder = "Klasa";
            this.txtKlasa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKlasa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKlasa_KeyPress);
            // 
            // gb6
            // 
            this.gb6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb6.Controls.Add(this.btUsun);
            this.gb6.Controls.Add(this.btZmien);
            this.gb6.Controls.Add(this.btDodaj);
            this.gb6.Controls.Add(this.Grid);
            this.gb6.Location = new System.Drawing.Point(12, 433);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(719, 263);
            this.gb6.TabIndex = 10;
            this.gb6.TabStop = false;
            this.gb6.Text = "6 - 12 Dane towaru";
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUsun.Location = new System.Drawing.Point(168, 234);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 61;
            this.btUsun.Text = "Usuń (F8)";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // btZmien
            // 
            this.btZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btZmien.Location = new System.Drawing.Point(87, 234);
            this.btZmien.Name = "btZmien";
            this.btZmien.Size = new System.Drawing.Size(75, 23);
            this.btZmien.TabIndex = 60;
            this.btZmien.Text = "Zmień (F4)";
            this.btZmien.Click += new System.EventHandler(this.btZmien_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDodaj.Location = new System.Drawing.Point(6, 234);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 59;
            this.btDodaj.Text = "Dodaj (F2)";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNazwa,
            this.colIlosc,
            this.colOpakowanie,
            this.colRodzaj,
            this.colNumer_stat,
            this.colWaga,
            this.colObjetosc});
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Grid.Location = new System.Drawing.Point(6, 18);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(706, 210);
            this.Grid.TabIndex = 58;
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "id";
            this.colId.MinimumWidth = 2;
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 2;
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Cechy i numery";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            this.colNazwa.Width = 150;
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.NullValue = "0";
            this.colIlosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.ReadOnly = true;
            this.colIlosc.Width = 60;
            // 
            // colOpakowanie
            // 
            this.colOpakowanie.DataPropertyName = "opakowanie";
            this.colOpakowanie.HeaderText = "Sposób opak.";
            this.colOpakowanie.Name = "colOpakowanie";
            this.colOpakowanie.ReadOnly = true;
            // 
            // colRodzaj
            // 
            this.colRodzaj.DataPropertyName = "rodzaj";
            this.colRodzaj.HeaderText = "Rodzaj";
            this.colRodzaj.Name = "colRodzaj";
            this.colRodzaj.ReadOnly = true;
            // 
            // colNumer_stat
            // 
            this.colNumer_stat.DataPropertyName = "numer_stat";
            this.colNumer_stat.HeaderText = "Nr. stat.";
            this.colNumer_stat.Name = "colNumer_stat";
            this.colNumer_stat.ReadOnly = true;
            // 
            // colWaga
            // 
            this.colWaga.DataPropertyName = "waga";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.colWaga.DefaultCellStyle = dataGridViewCellStyle3;
            this.colWaga.HeaderText = "W. brutto kg";
            this.colWaga.Name = "colWaga";
            this.colWaga.ReadOnly = true;
            this.colWaga.Width = 90;
            // 
            // colObjetosc
            // 
            this.colObjetosc.DataPropertyName = "objetosc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.colObjetosc.DefaultCellStyle = dataGridViewCellStyle4;
            this.colObjetosc.HeaderText = "Objętość w m3";
            this.colObjetosc.Name = "colObjetosc";
            this.colObjetosc.ReadOnly = true;
            this.colObjetosc.Width = 90;
            // 
            // gb5
            // 
            this.gb5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb5.Controls.Add(this.txtDokumenty_5);
            this.gb5.Location = new System.Drawing.Point(12, 372);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(719, 55);
            this.gb5.TabIndex = 9;
            this.gb5.TabStop = false;
            this.gb5.Text = "5 - Załączone dokumenty";
            // 
            // txtDokumenty_5
            // 
            this.txtDokumenty_5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDokumenty_5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDokumenty_5.Location = new System.Drawing.Point(138, 19);
            this.txtDokumenty_5.Mask = null;
            this.txtDokumenty_5.MaxLength = 255;
            this.txtDokumenty_5.Mulitiline = false;
            this.txtDokumenty_5.Name = "txtDokumenty_5";
            this.txtDokumenty_5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDokumenty_5.SelectionLength = 0;
            this.txtDokumenty_5.SelectionStart = 0;
            this.txtDokumenty_5.Size = new System.Drawing.Size(574, 20);
            this.txtDokumenty_5.TabIndex = 10;
            this.txtDokumenty_5.Placeholder = "Dokumenty";
            this.txtDokumenty_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDokumenty_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDokumenty_5_KeyPress);
            // 
            // gb4
            // 
            this.gb4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb4.Controls.Add(this.txtData_4);
            this.gb4.Controls.Add(this.label7);
            this.gb4.Controls.Add(this.txtKraj_4);
            this.gb4.Controls.Add(this.txtMiejscowosc_4);
            this.gb4.Location = new System.Drawing.Point(12, 289);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(719, 77);
            this.gb4.TabIndex = 8;
            this.gb4.TabStop = false;
            this.gb4.Text = "4 - Miejsce i data załadowania";
            // 
            // txtData_4
            // 
            this.txtData_4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtData_4.Location = new System.Drawing.Point(138, 45);
            this.txtData_4.Mask = null;
            this.txtData_4.MaxLength = 255;
            this.txtData_4.Mulitiline = false;
            this.txtData_4.Name = "txtData_4";
            this.txtData_4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtData_4.SelectionLength = 0;
            this.txtData_4.SelectionStart = 0;
            this.txtData_4.Size = new System.Drawing.Size(78, 20);
            this.txtData_4.TabIndex = 16;
            this.txtData_4.Tag = "";
            this.txtData_4.Placeholder = "";
            this.txtData_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtData_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtData_4_KeyPress);
            this.txtData_4.Leave += new System.EventHandler(this.txtData_4_Leave);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 18);
            this.label7.TabIndex = 15;
            this.label7.Text = "Data";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKraj_4
            // 
            this.txtKraj_4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKraj_4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKraj_4.Location = new System.Drawing.Point(541, 19);
            this.txtKraj_4.Mask = null;
            this.txtKraj_4.MaxLength = 50;
            this.txtKraj_4.Mulitiline = false;
            this.txtKraj_4.Name = "txtKraj_4";
            this.txtKraj_4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKraj_4.SelectionLength = 0;
            this.txtKraj_4.SelectionStart = 0;
            this.txtKraj_4.Size = new System.Drawing.Size(171, 20);
            this.txtKraj_4.TabIndex = 10;
            this.txtKraj_4.Placeholder = "Kraj";
            this.txtKraj_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKraj_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_4_KeyPress);
            // 
            // txtMiejscowosc_4
            // 
            this.txtMiejscowosc_4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiejscowosc_4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMiejscowosc_4.Location = new System.Drawing.Point(138, 19);
            this.txtMiejscowosc_4.Mask = null;
            this.txtMiejscowosc_4.MaxLength = 50;
            this.txtMiejscowosc_4.Mulitiline = false;
            this.txtMiejscowosc_4.Name = "txtMiejscowosc_4";
            this.txtMiejscowosc_4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMiejscowosc_4.SelectionLength = 0;
            this.txtMiejscowosc_4.SelectionStart = 0;
            this.txtMiejscowosc_4.Size = new System.Drawing.Size(394, 20);
            this.txtMiejscowosc_4.TabIndex = 9;
            this.txtMiejscowosc_4.Placeholder = "Miejscowość";
            this.txtMiejscowosc_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiejscowosc_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiejscowosc_4_KeyPress);
            // 
            // gb3
            // 
            this.gb3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb3.Controls.Add(this.txtKraj_3);
            this.gb3.Controls.Add(this.TxtMiejscowosc_3);
            this.gb3.Location = new System.Drawing.Point(12, 229);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(719, 54);
            this.gb3.TabIndex = 7;
            this.gb3.TabStop = false;
            this.gb3.Text = "3 - Miejsce przeznaczenia";
            // 
            // txtKraj_3
            // 
            this.txtKraj_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKraj_3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKraj_3.Location = new System.Drawing.Point(541, 19);
            this.txtKraj_3.Mask = null;
            this.txtKraj_3.MaxLength = 50;
            this.txtKraj_3.Mulitiline = false;
            this.txtKraj_3.Name = "txtKraj_3";
            this.txtKraj_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKraj_3.SelectionLength = 0;
            this.txtKraj_3.SelectionStart = 0;
            this.txtKraj_3.Size = new System.Drawing.Size(171, 20);
            this.txtKraj_3.TabIndex = 10;
            this.txtKraj_3.Placeholder = "Kraj";
            this.txtKraj_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKraj_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKraj_3_KeyPress);
            // 
            // TxtMiejscowosc_3
            // 
            this.TxtMiejscowosc_3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtMiejscowosc_3.Location = new System.Drawing.Point(138, 19);
            this.TxtMiejscowosc_3.Mask = null;
            this.TxtMiejscowosc_3.MaxLength = 50;
            this.TxtMiejscowosc_3.Mulitiline = false;
            this.TxtMiejscowosc_3.Name = "TxtMiejscowosc_3";
            this.TxtMiejscowosc_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtMiejscowosc_3.SelectionLength = 0;
            this.TxtMiejscowosc_3.SelectionStart = 0;
            this.TxtMiejscowosc_3.Size = new System.Drawing.Size(254, 20);
            this.TxtMiejscowosc_3.TabIndex = 9;
            this.TxtMiejscowosc_3.Placeholder = "Miejscowość";
            this.TxtMiejscowosc_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtMiejscowosc_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiejscowosc_3_KeyPress);
            // 
            // gb2
            // 
            this.gb2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb2.Controls.Add(this.TxtKraj_2);
            this.gb2.Controls.Add(this.BOdbiorca);
            this.gb2.Controls.Add(this.label5);
            this.gb2.Controls.Add(this.TxtNazwa_2);
            this.gb2.Controls.Add(this.TxtUlica_2);
            this.gb2.Controls.Add(this.label6);
            this.gb2.Controls.Add(this.TxtKod_2);
            this.gb2.Controls.Add(this.TxtMiasto_2);
            this.gb2.Controls.Add(this.btFirma2);
            this.gb2.Location = new System.Drawing.Point(12, 118);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(719, 105);
            this.gb2.TabIndex = 6;
            this.gb2.TabStop = false;
            this.gb2.Text = "2 - Obiorca";
            // 
            // TxtKraj_2
            // 
            this.TxtKraj_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtKraj_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtKraj_2.Location = new System.Drawing.Point(541, 71);
            this.TxtKraj_2.Mask = null;
            this.TxtKraj_2.MaxLength = 50;
            this.TxtKraj_2.Mulitiline = false;
            this.TxtKraj_2.Name = "TxtKraj_2";
            this.TxtKraj_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtKraj_2.SelectionLength = 0;
            this.TxtKraj_2.SelectionStart = 0;
            this.TxtKraj_2.Size = new System.Drawing.Size(171, 20);
            this.TxtKraj_2.TabIndex = 10;
            this.TxtKraj_2.Placeholder = "Kraj";
            this.TxtKraj_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtKraj_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKraj_2_KeyPress);
            // 
            // BOdbiorca
            // 
            this.BOdbiorca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BOdbiorca.Location = new System.Drawing.Point(596, 17);
            this.BOdbiorca.Name = "BOdbiorca";
            this.BOdbiorca.Size = new System.Drawing.Size(116, 23);
            this.BOdbiorca.TabIndex = 4;
            this.BOdbiorca.Text = "Wstaw odbiorce";
            this.BOdbiorca.UseVisualStyleBackColor = true;
            this.BOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 18);
            this.label5.TabIndex = 14;
            this.label5.Text = "Nazwa";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtNazwa_2
            // 
            this.TxtNazwa_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtNazwa_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtNazwa_2.Location = new System.Drawing.Point(138, 19);
            this.TxtNazwa_2.Mask = null;
            this.TxtNazwa_2.MaxLength = 255;
            this.TxtNazwa_2.Mulitiline = false;
            this.TxtNazwa_2.Name = "TxtNazwa_2";
            this.TxtNazwa_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtNazwa_2.SelectionLength = 0;
            this.TxtNazwa_2.SelectionStart = 0;
            this.TxtNazwa_2.Size = new System.Drawing.Size(452, 20);
            this.TxtNazwa_2.TabIndex = 6;
            this.TxtNazwa_2.Tag = "";
            this.TxtNazwa_2.Placeholder = "Nazwa Odborcy";
            this.TxtNazwa_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtNazwa_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_2_KeyPress);
            // 
            // TxtUlica_2
            // 
            this.TxtUlica_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtUlica_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtUlica_2.Location = new System.Drawing.Point(138, 45);
            this.TxtUlica_2.Mask = null;
            this.TxtUlica_2.MaxLength = 70;
            this.TxtUlica_2.Mulitiline = false;
            this.TxtUlica_2.Name = "TxtUlica_2";
            this.TxtUlica_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtUlica_2.SelectionLength = 0;
            this.TxtUlica_2.SelectionStart = 0;
            this.TxtUlica_2.Size = new System.Drawing.Size(452, 20);
            this.TxtUlica_2.TabIndex = 7;
            this.TxtUlica_2.Placeholder = "Ulica";
            this.TxtUlica_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtUlica_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUlica_2_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(50, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 18);
            this.label6.TabIndex = 15;
            this.label6.Text = "ul.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtKod_2
            // 
            this.TxtKod_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtKod_2.Location = new System.Drawing.Point(138, 71);
            this.TxtKod_2.Mask = null;
            this.TxtKod_2.MaxLength = 10;
            this.TxtKod_2.Mulitiline = false;
            this.TxtKod_2.Name = "TxtKod_2";
            this.TxtKod_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtKod_2.SelectionLength = 0;
            this.TxtKod_2.SelectionStart = 0;
            this.TxtKod_2.Size = new System.Drawing.Size(80, 20);
            this.TxtKod_2.TabIndex = 8;
            this.TxtKod_2.Placeholder = "Kod pocztowy";
            this.TxtKod_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtKod_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKod_2_KeyPress);
            // 
            // TxtMiasto_2
            // 
            this.TxtMiasto_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtMiasto_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtMiasto_2.Location = new System.Drawing.Point(224, 71);
            this.TxtMiasto_2.Mask = null;
            this.TxtMiasto_2.MaxLength = 50;
            this.TxtMiasto_2.Mulitiline = false;
            this.TxtMiasto_2.Name = "TxtMiasto_2";
            this.TxtMiasto_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtMiasto_2.SelectionLength = 0;
            this.TxtMiasto_2.SelectionStart = 0;
            this.TxtMiasto_2.Size = new System.Drawing.Size(308, 20);
            this.TxtMiasto_2.TabIndex = 9;
            this.TxtMiasto_2.Placeholder = "Miejscowość";
            this.TxtMiasto_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtMiasto_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiasto_2_KeyPress);
            // 
            // btFirma2
            // 
            this.btFirma2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFirma2.Location = new System.Drawing.Point(596, 43);
            this.btFirma2.Name = "btFirma2";
            this.btFirma2.Size = new System.Drawing.Size(116, 23);
            this.btFirma2.TabIndex = 5;
            this.btFirma2.Text = "Nasze dane";
            this.btFirma2.Click += new System.EventHandler(this.btFirma2_Click);
            // 
            // gb1
            // 
            this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb1.Controls.Add(this.TxtKraj_1);
            this.gb1.Controls.Add(this.btNadawca);
            this.gb1.Controls.Add(this.Label1);
            this.gb1.Controls.Add(this.TxtNazwa_1);
            this.gb1.Controls.Add(this.TxtUlica_1);
            this.gb1.Controls.Add(this.Label4);
            this.gb1.Controls.Add(this.TxtKod_1);
            this.gb1.Controls.Add(this.TxtMiasto_1);
            this.gb1.Controls.Add(this.btFirma);
            this.gb1.Location = new System.Drawing.Point(12, 7);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(719, 105);
            this.gb1.TabIndex = 5;
            this.gb1.TabStop = false;
            this.gb1.Text = "1 - Nadawca";
            // 
            // TxtKraj_1
            // 
            this.TxtKraj_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtKraj_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtKraj_1.Location = new System.Drawing.Point(541, 71);
            this.TxtKraj_1.Mask = null;
            this.TxtKraj_1.MaxLength = 50;
            this.TxtKraj_1.Mulitiline = false;
            this.TxtKraj_1.Name = "TxtKraj_1";
            this.TxtKraj_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtKraj_1.SelectionLength = 0;
            this.TxtKraj_1.SelectionStart = 0;
            this.TxtKraj_1.Size = new System.Drawing.Size(171, 20);
            this.TxtKraj_1.TabIndex = 10;
            this.TxtKraj_1.Placeholder = "Kraj";
            this.TxtKraj_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtKraj_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKraj_1_KeyPress);
            // 
            // btNadawca
            // 
            this.btNadawca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNadawca.Location = new System.Drawing.Point(596, 17);
            this.btNadawca.Name = "btNadawca";
            this.btNadawca.Size = new System.Drawing.Size(116, 23);
            this.btNadawca.TabIndex = 4;
            this.btNadawca.Text = "Wstaw nadawce";
            this.btNadawca.UseVisualStyleBackColor = true;
            this.btNadawca.Click += new System.EventHandler(this.btNadawca_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(6, 19);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(126, 18);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Nazwa";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtNazwa_1
            // 
            this.TxtNazwa_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtNazwa_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtNazwa_1.Location = new System.Drawing.Point(138, 19);
            this.TxtNazwa_1.Mask = null;
            this.TxtNazwa_1.MaxLength = 255;
            this.TxtNazwa_1.Mulitiline = false;
            this.TxtNazwa_1.Name = "TxtNazwa_1";
            this.TxtNazwa_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtNazwa_1.SelectionLength = 0;
            this.TxtNazwa_1.SelectionStart = 0;
            this.TxtNazwa_1.Size = new System.Drawing.Size(452, 20);
            this.TxtNazwa_1.TabIndex = 6;
            this.TxtNazwa_1.Tag = "";
            this.TxtNazwa_1.Placeholder = "Nazwa Nadawcy";
            this.TxtNazwa_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtNazwa_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNazwa_1_KeyPress);
            // 
            // TxtUlica_1
            // 
            this.TxtUlica_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtUlica_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtUlica_1.Location = new System.Drawing.Point(138, 45);
            this.TxtUlica_1.Mask = null;
            this.TxtUlica_1.MaxLength = 70;
            this.TxtUlica_1.Mulitiline = false;
            this.TxtUlica_1.Name = "TxtUlica_1";
            this.TxtUlica_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtUlica_1.SelectionLength = 0;
            this.TxtUlica_1.SelectionStart = 0;
            this.TxtUlica_1.Size = new System.Drawing.Size(452, 20);
            this.TxtUlica_1.TabIndex = 7;
            this.TxtUlica_1.Placeholder = "Ulica";
            this.TxtUlica_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtUlica_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUlica_1_KeyPress);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(50, 45);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(82, 18);
            this.Label4.TabIndex = 15;
            this.Label4.Text = "ul.";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtKod_1
            // 
            this.TxtKod_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtKod_1.Location = new System.Drawing.Point(138, 71);
            this.TxtKod_1.Mask = null;
            this.TxtKod_1.MaxLength = 10;
            this.TxtKod_1.Mulitiline = false;
            this.TxtKod_1.Name = "TxtKod_1";
            this.TxtKod_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtKod_1.SelectionLength = 0;
            this.TxtKod_1.SelectionStart = 0;
            this.TxtKod_1.Size = new System.Drawing.Size(80, 20);
            this.TxtKod_1.TabIndex = 8;
            this.TxtKod_1.Placeholder = "Kod pocztowy";
            this.TxtKod_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtKod_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKod_1_KeyPress);
            // 
            // TxtMiasto_1
            // 
            this.TxtMiasto_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtMiasto_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TxtMiasto_1.Location = new System.Drawing.Point(224, 71);
            this.TxtMiasto_1.Mask = null;
            this.TxtMiasto_1.MaxLength = 50;
            this.TxtMiasto_1.Mulitiline = false;
            this.TxtMiasto_1.Name = "TxtMiasto_1";
            this.TxtMiasto_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TxtMiasto_1.SelectionLength = 0;
            this.TxtMiasto_1.SelectionStart = 0;
            this.TxtMiasto_1.Size = new System.Drawing.Size(308, 20);
            this.TxtMiasto_1.TabIndex = 9;
            this.TxtMiasto_1.Placeholder = "Miejscowość";
            this.TxtMiasto_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtMiasto_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMiasto_1_KeyPress);
            // 
            // btFirma
            // 
            this.btFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFirma.Location = new System.Drawing.Point(596, 43);
            this.btFirma.Name = "btFirma";
            this.btFirma.Size = new System.Drawing.Size(116, 23);
            this.btFirma.TabIndex = 5;
            this.btFirma.Text = "Nasze dane";
            this.btFirma.Click += new System.EventHandler(this.btFirma_Click);
            // 
            // txtNr
            // 
            this.txtNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNr.Location = new System.Drawing.Point(39, 12);
            this.txtNr.Mask = null;
            this.txtNr.MaxLength = 10;
            this.txtNr.Mulitiline = false;
            this.txtNr.Name = "txtNr";
            this.txtNr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNr.SelectionLength = 0;
            this.txtNr.SelectionStart = 0;
            this.txtNr.Size = new System.Drawing.Size(35, 20);
            this.txtNr.TabIndex = 0;
            this.txtNr.Placeholder = "";
            this.txtNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNr.Leave += new System.EventHandler(this.txtNr_Leave);
            // 
            // btNotatka
            // 
            this.btNotatka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNotatka.FlatAppearance.BorderSize = 0;
            this.btNotatka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btNotatka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNotatka.Image = cFunkcje.Icona("icon_notatka");
            this.btNotatka.Location = new System.Drawing.Point(563, 519);
            this.btNotatka.Name = "btNotatka";
            this.btNotatka.Size = new System.Drawing.Size(19, 24);
            this.btNotatka.TabIndex = 102;
            this.btNotatka.Tag = "";
            this.btNotatka.UseVisualStyleBackColor = true;
            this.btNotatka.Click += new System.EventHandler(this.btNotatka_Click);
            this.btNotatka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseDown);
            this.btNotatka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btNotatka_MouseUp);
            // 
            // fCMR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(756, 554);
            this.Controls.Add(this.btNotatka);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNr);
            this.Controls.Add(this.TxtWyst_21);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtNrDok);
            this.Controls.Add(this.txtMiejscowosc);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = global::ZaldeVel.Properties.Resources.a2;
            this.Name = "fCMR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "List przewozowy CMR";
            this.Closed += (s, e) => this.fCMR_FormClosed(s, null); // Closed: before Mono disposes an MDI child's controls
            this.Load += new System.EventHandler(this.fCMR_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fCMR_KeyDown);
            this.panel1.ResumeLayout(false);
            this.gb20.ResumeLayout(false);
            this.gb19.ResumeLayout(false);
            this.gb18.ResumeLayout(false);
            this.gb17.ResumeLayout(false);
            this.gb16.ResumeLayout(false);
            this.gb15.ResumeLayout(false);
            this.gb14.ResumeLayout(false);
            this.gb14.PerformLayout();
            this.gb13.ResumeLayout(false);
            this.gb13.PerformLayout();
            this.gb10.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.gb5.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button btAnuluj;
        internal System.Windows.Forms.Button btZapisz;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label2;
        /// <summary>
        /// Issue place; filled from the company data for new notes and from the record otherwise.
        /// </summary>
        internal TextBoxPlaceholder txtMiejscowosc;
        /// <summary>
        /// Issue date as culture short-date text; its Leave handler normalises it and may renumber.
        /// </summary>
        internal TextBoxPlaceholder TxtWyst_21;
        internal System.Windows.Forms.Label Label3;
        /// <summary>
        /// Full document number; disabled, so it changes only through the numbering code.
        /// </summary>
        internal TextBoxPlaceholder txtNrDok;
        /// <summary>
        /// Sequence part of the number; enabled only for new notes, and leaving it runs the
        /// renumbering and duplicate check.
        /// </summary>
        protected TextBoxIntegerBezMinus txtNr;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.GroupBox gb1;
        internal TextBoxPlaceholder TxtKraj_1;
        internal System.Windows.Forms.Button btNadawca;
        internal System.Windows.Forms.Label Label1;
        internal TextBoxPlaceholder TxtNazwa_1;
        internal TextBoxPlaceholder TxtUlica_1;
        internal System.Windows.Forms.Label Label4;
        internal TextBoxPlaceholder TxtKod_1;
        internal TextBoxPlaceholder TxtMiasto_1;
        internal System.Windows.Forms.Button btFirma;
        internal System.Windows.Forms.GroupBox gb2;
        internal TextBoxPlaceholder TxtKraj_2;
        internal System.Windows.Forms.Button BOdbiorca;
        internal System.Windows.Forms.Label label5;
        internal TextBoxPlaceholder TxtNazwa_2;
        internal TextBoxPlaceholder TxtUlica_2;
        internal System.Windows.Forms.Label label6;
        internal TextBoxPlaceholder TxtKod_2;
        internal TextBoxPlaceholder TxtMiasto_2;
        internal System.Windows.Forms.Button btFirma2;
        internal System.Windows.Forms.GroupBox gb3;
        internal TextBoxPlaceholder txtKraj_3;
        internal TextBoxPlaceholder TxtMiejscowosc_3;
        internal System.Windows.Forms.GroupBox gb4;
        internal TextBoxPlaceholder txtData_4;
        internal System.Windows.Forms.Label label7;
        internal TextBoxPlaceholder txtKraj_4;
        internal TextBoxPlaceholder txtMiejscowosc_4;
        internal System.Windows.Forms.GroupBox gb5;
        internal TextBoxPlaceholder txtDokumenty_5;
        internal System.Windows.Forms.GroupBox gb6;
        /// <summary>
        /// Bound to ds_dane by NoweDane; Zapisz, ZmienKlik and UsunC read its current row or cell
        /// values by column name.
        /// </summary>
        protected System.Windows.Forms.DataGridView Grid;
        protected System.Windows.Forms.Button btUsun;
        protected System.Windows.Forms.Button btZmien;
        protected System.Windows.Forms.Button btDodaj;
        internal System.Windows.Forms.GroupBox gb10;
        internal System.Windows.Forms.Label label8;
        internal TextBoxPlaceholder txtKlasa;
        internal System.Windows.Forms.Label label12;
        internal TextBoxPlaceholder txtAdr;
        internal System.Windows.Forms.Label label11;
        internal TextBoxPlaceholder txtLitera;
        internal System.Windows.Forms.Label label9;
        internal TextBoxPlaceholder txtLiczba;
        internal System.Windows.Forms.GroupBox gb13;
        protected System.Windows.Forms.TextBox txtInstrukcja_13;
        internal System.Windows.Forms.GroupBox gb14;
        internal TextBoxPlaceholder txtPostanowienia_14;
        internal System.Windows.Forms.GroupBox gb15;
        internal System.Windows.Forms.Label label16;
        internal TextBoxPlaceholder txtZaplata_15;
        internal System.Windows.Forms.GroupBox gb16;
        internal TextBoxPlaceholder txtKraj_16;
        internal System.Windows.Forms.Button btPrzewonik;
        internal System.Windows.Forms.Label label13;
        internal TextBoxPlaceholder txtNazwa_16;
        internal TextBoxPlaceholder txtUlica_16;
        internal System.Windows.Forms.Label label14;
        internal TextBoxPlaceholder txtKod_16;
        internal TextBoxPlaceholder txtMiasto_16;
        internal System.Windows.Forms.Button btFirma3;
        internal TextBoxPlaceholder txtNrrej_16;
        internal System.Windows.Forms.GroupBox gb17;
        internal TextBoxPlaceholder txtNrrej_17;
        internal TextBoxPlaceholder txtKraj_17;
        internal System.Windows.Forms.Button btPrzewonikkolejny;
        internal System.Windows.Forms.Label label15;
        internal TextBoxPlaceholder txtNazwa_17;
        internal TextBoxPlaceholder txtUlica_17;
        internal System.Windows.Forms.Label label17;
        internal TextBoxPlaceholder txtKod_17;
        internal TextBoxPlaceholder txtMiasto_17;
        internal System.Windows.Forms.Button btFirma4;
        internal System.Windows.Forms.GroupBox gb19;
        internal TextBoxPlaceholder txtSpecjalne_19;
        internal System.Windows.Forms.GroupBox gb18;
        internal TextBoxPlaceholder txtUwagi_18;
        internal System.Windows.Forms.GroupBox gb20;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.GroupBox groupBox17;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.Label label25;
        internal System.Windows.Forms.Label label29;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.Label label32;
        internal System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Label label28;
        internal System.Windows.Forms.Label label23;
        internal TextBoxPlaceholder txtWaluta_odb_20;
        internal TextBoxWartosc txtPrzewozne_odb_20;
        internal TextBoxPlaceholder txtWaluta_nad_20;
        internal TextBoxWartosc txtPrzewozne_nad_20;
        internal TextBoxWartosc txtUbezpieczenie_odb_20;
        internal TextBoxWartosc txtUbezpieczenie_nad_20;
        internal TextBoxWartosc txtKoszty_odb_20;
        internal TextBoxWartosc txtKoszty_nad_20;
        internal TextBoxWartosc txtDoplaty_odb_20;
        internal TextBoxWartosc txtDoplaty_nad_20;
        internal TextBoxWartosc txtSaldo_odb_20;
        internal TextBoxWartosc txtSaldo_nad_20;
        internal TextBoxWartosc txtBonifikaty_odb_20;
        internal TextBoxWartosc txtBonifikaty_nad_20;
        internal TextBoxWartosc txtRazem_odb_20;
        internal TextBoxWartosc txtRazem_nad_20;
        /// <summary>
        /// The "nie" choice; together with rbZaplacone_14 it encodes zaplacone_14 as 0 or 1.
        /// </summary>
        private System.Windows.Forms.RadioButton rbZaplacone_14_2;
        private System.Windows.Forms.RadioButton rbZaplacone_14;
        internal System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIlosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOpakowanie;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumer_stat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWaga;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObjetosc;
        /// <summary>
        /// Its image reflects whether mNotatka is empty; the click, mouse-down and mouse-up
        /// handlers keep it in step.
        /// </summary>
        protected System.Windows.Forms.Button btNotatka;
    }
}
