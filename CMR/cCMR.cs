/*
 * Stores international CMR consignment notes in the cmr table and creates that table. cCMRPola
 * names the 63 columns; its getters read the record currently held in daneZBazy, while its setters
 * buffer values in protected fields, and every string setter passes through
 * cFunkcje.KonwersjaDoSql. cCMR loads a row by id or by full number, and that lookup replaces
 * daneZBazy so the getters then return the row found. It inserts a note after checking its number
 * through KolejnyNumerCMR, and it updates the whole note, only its note text or only its print
 * date. It can also delete a note together with its positions, and it builds the list-window table
 * in one of two SQL dialects chosen by mDanePodstawowe.MySql. cCMRBaza creates the columns and
 * three indexes, so buffered values must be set before Dodaj or Zapisz, and a lookup must run
 * before the properties are read.
 */
using System;
using System.Data;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// Pola tabeli "cmr": międzynarodowe listy przewozowe CMR; przyrostek nazwy to numer pola
    /// formularza CMR. datadruk i dataemail zapisuje wydruk.
    /// </summary>
    class cCMRPola : cDane
    {
        /// <summary>
        /// The fir column is filled only in Dodaj, from mDanePodstawowe.IDFirmy. Like datadruk,
        /// dataemail and aktualizacja, it has no field or property in this class.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NR = "nr";
        internal const string Pole_NAZWA = "nazwa";
        /// <summary>
        /// Dodaj passes typ and wyst_21 to KolejnyNumerCMR, which hands the cmr table and the
        /// wyst_21 column to KolejnyNumerWTabeli for numbering.
        /// </summary>
        internal const string Pole_TYP = "typ";
        internal const string Pole_MIEJSCE_21 = "miejsce_21";
        internal const string Pole_WYST_21 = "wyst_21";
        internal const string Pole_NAZWA_1 = "nazwa_1";
        internal const string Pole_ULICA_1 = "ulica_1";
        internal const string Pole_KOD_1 = "kod_1";
        internal const string Pole_MIASTO_1 = "miasto_1";
        internal const string Pole_KRAJ_1 = "kraj_1";
        internal const string Pole_NAZWA_2 = "nazwa_2";
        internal const string Pole_ULICA_2 = "ulica_2";
        internal const string Pole_KOD_2 = "kod_2";
        internal const string Pole_MIASTO_2 = "miasto_2";
        internal const string Pole_KRAJ_2 = "kraj_2";
        internal const string Pole_MIEJSCOWOSC_3 = "miejscowosc_3";
        internal const string Pole_KRAJ_3 = "kraj_3";
        internal const string Pole_MIEJSCOWOSC_4 = "miejscowosc_4";
        internal const string Pole_KRAJ_4 = "kraj_4";
        /// <summary>
        /// data_4 and wyst_21 are the only columns created with TypZnaku.data. Both are converted
        /// with cZapytanieSql.Data before they are stored.
        /// </summary>
        internal const string Pole_DATA_4 = "data_4";
        internal const string Pole_DOKUMENTY_5 = "dokumenty_5";
        internal const string Pole_KLASA = "klasa";
        internal const string Pole_LICZBA = "liczba";
        internal const string Pole_LITERA = "litera";
        internal const string Pole_ADR = "adr";
        internal const string Pole_INSTRUKCJA_13 = "instrukcja_13";
        internal const string Pole_POSTANOWIENIA_14 = "postanowienia_14";
        /// <summary>
        /// zaplacone_14 is the only integer among the numbered form fields. The amounts under field
        /// 20 are kept as strings.
        /// </summary>
        internal const string Pole_ZAPLACONE_14 = "zaplacone_14";
        internal const string Pole_ZAPLATA_15 = "zaplata_15";
        internal const string Pole_NAZWA_16 = "nazwa_16";
        internal const string Pole_ULICA_16 = "ulica_16";
        internal const string Pole_KOD_16 = "kod_16";
        internal const string Pole_MIASTO_16 = "miasto_16";
        internal const string Pole_KRAJ_16 = "kraj_16";
        internal const string Pole_NRREJ_16 = "nrrej_16";
        internal const string Pole_NAZWA_17 = "nazwa_17";
        internal const string Pole_ULICA_17 = "ulica_17";
        internal const string Pole_KOD_17 = "kod_17";
        internal const string Pole_KRAJ_17 = "kraj_17";
        internal const string Pole_NRREJ_17 = "nrrej_17";
        internal const string Pole_UWAGI_18 = "uwagi_18";
        internal const string Pole_SPECJALNE_19 = "specjalne_19";
        /// <summary>
        /// Field 20 is split into two parallel groups of eight columns, one ending in nad_20 and
        /// one ending in odb_20. Each column is created as varchar(15) and mapped to a string
        /// property.
        /// </summary>
        internal const string Pole_PRZEWOZNE_NAD_20 = "przewozne_nad_20";
        internal const string Pole_BONIFIKATY_NAD_20 = "bonifikaty_nad_20";
        internal const string Pole_SALDO_NAD_20 = "saldo_nad_20";
        internal const string Pole_DOPLATY_NAD_20 = "doplaty_nad_20";
        internal const string Pole_KOSZTY_NAD_20 = "koszty_nad_20";
        internal const string Pole_RAZEM_NAD_20 = "razem_nad_20";
        internal const string Pole_UBEZPIECZENIE_NAD_20 = "ubezpieczenie_nad_20";
        internal const string Pole_WALUTA_NAD_20 = "waluta_nad_20";
        internal const string Pole_PRZEWOZNE_ODB_20 = "przewozne_odb_20";
        internal const string Pole_BONIFIKATY_ODB_20 = "bonifikaty_odb_20";
        internal const string Pole_SALDO_ODB_20 = "saldo_odb_20";
        internal const string Pole_DOPLATY_ODB_20 = "doplaty_odb_20";
        internal const string Pole_KOSZTY_ODB_20 = "koszty_odb_20";
        internal const string Pole_RAZEM_ODB_20 = "razem_odb_20";
        internal const string Pole_UBEZPIECZENIE_ODB_20 = "ubezpieczenie_odb_20";
        internal const string Pole_WALUTA_ODB_20 = "waluta_odb_20";
        internal const string Pole_NOTATKA = "notatka";
        /// <summary>
        /// datadruk, dataemail and aktualizacja are czas (time) columns with no setter.
        /// PoprawDataDruk writes datadruk, and every call to Pola() stamps aktualizacja.
        /// </summary>
        internal const string Pole_DATADRUK = "datadruk";
        internal const string Pole_DATAEMAIL = "dataemail";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// These buffers are read only by Pola() and Dodaj. A field that is never set keeps its C#
        /// default: 0, null or DateTime.MinValue for the dates.
        /// </summary>
        protected int _nr;
        protected int _typ;
        protected string _miejsce_21;
        protected DateTime _wyst_21;
        protected string _nazwa_1;
        protected string _ulica_1;
        protected string _kod_1;
        protected string _miasto_1;
        protected string _kraj_1;
        protected string _nazwa_2;
        protected string _ulica_2;
        protected string _kod_2;
        protected string _miasto_2;
        protected string _kraj_2;
        protected string _miejscowosc_3;
        protected string _kraj_3;
        protected string _miejscowosc_4;
        protected string _kraj_4;
        protected DateTime _data_4;
        protected string _dokumenty_5;
        protected string _klasa;
        protected string _liczba;
        protected string _litera;
        protected string _adr;
        protected string _instrukcja_13;
        protected string _postanowienia_14;
        protected int _zaplacone_14;
        protected string _zaplata_15;
        protected string _nazwa_16;
        protected string _ulica_16;
        protected string _kod_16;
        protected string _miasto_16;
        protected string _kraj_16;
        protected string _nrRej_16;
        protected string _nazwa_17;
        protected string _ulica_17;
        protected string _kod_17;
        protected string _kraj_17;
        protected string _nrRej_17;
        protected string _uwagi_18;
        protected string _specjalne_19;
        protected string _przewozne_nad_20;
        protected string _bonifikaty_nad_20;
        protected string _saldo_nad_20;
        protected string _doplaty_nad_20;
        protected string _koszty_nad_20;
        protected string _razem_nad_20;
        protected string _ubezpieczenie_nad_20;
        protected string _waluta_nad_20;
        protected string _przewozne_odb_20;
        protected string _bonifikaty_odb_20;
        protected string _saldo_odb_20;
        protected string _doplaty_odb_20;
        protected string _koszty_odb_20;
        protected string _razem_odb_20;
        protected string _ubezpieczenie_odb_20;
        protected string _waluta_odb_20;
        protected string _notatka;

        /// <summary>
        /// Every property follows one pattern: the getter reads the named column from the current
        /// record of daneZBazy, and the setter writes only the protected field. A getter therefore
        /// returns what was loaded, never the value just assigned. Dodaj overwrites _nr with the
        /// number KolejnyNumerCMR settles on.
        /// </summary>
        public int nr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NR); }
            set { _nr = value; }
        }
        /// <summary>
        /// The _nazwa field is also replaced in Dodaj by NumerDokumentu from KolejnyNumerCMR, so
        /// the name assigned here is only a proposal that the numbering check may change.
        /// </summary>
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // Like every string setter in this class, the value passes through
            // cFunkcje.KonwersjaDoSql before it is buffered. Integer and date setters store their
            // value unchanged.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Only Dodaj writes _typ to the table. Setting typ before Zapisz does not change the
        /// stored row.
        /// </summary>
        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
        public string miejsce_21
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCE_21); }
            set { _miejsce_21 = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// The issue date feeds three things: the stored wyst_21, the numbering check in Dodaj, and
        /// the descending order of the list query.
        /// </summary>
        public DateTime wyst_21
        {
            get { return daneZBazy.wartoscData(Pole_WYST_21); }
            set { _wyst_21 = value; }
        }
        public string nazwa_1
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_1); }
            set { _nazwa_1 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ulica_1
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA_1); }
            set { _ulica_1 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kod_1
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_1); }
            set { _kod_1 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miasto_1
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIASTO_1); }
            set { _miasto_1 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj_1
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_1); }
            set { _kraj_1 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nazwa_2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_2); }
            set { _nazwa_2 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ulica_2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA_2); }
            set { _ulica_2 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kod_2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_2); }
            set { _kod_2 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miasto_2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIASTO_2); }
            set { _miasto_2 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj_2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_2); }
            set { _kraj_2 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miejscowosc_3
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_3); }
            set { _miejscowosc_3 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj_3
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_3); }
            set { _kraj_3 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miejscowosc_4
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_4); }
            set { _miejscowosc_4 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj_4
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_4); }
            set { _kraj_4 = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// If data_4 is never set, it holds DateTime.MinValue and is passed to cZapytanieSql.Data
        /// in that form.
        /// </summary>
        public DateTime data_4
        {
            get { return daneZBazy.wartoscData(Pole_DATA_4); }
            set { _data_4 = value; }
        }
        public string dokumenty_5
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOKUMENTY_5); }
            set { _dokumenty_5 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string klasa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KLASA); }
            set { _klasa = cFunkcje.KonwersjaDoSql(value); }
        }
        public string liczba
        {
            get { return daneZBazy.wartoscTekstowa(Pole_LICZBA); }
            set { _liczba = cFunkcje.KonwersjaDoSql(value); }
        }
        public string litera
        {
            get { return daneZBazy.wartoscTekstowa(Pole_LITERA); }
            set { _litera = cFunkcje.KonwersjaDoSql(value); }
        }
        public string adr
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ADR); }
            set { _adr = cFunkcje.KonwersjaDoSql(value); }
        }
        public string instrukcja_13
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INSTRUKCJA_13); }
            set { _instrukcja_13 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string postanowienia_14
        {
            get { return daneZBazy.wartoscTekstowa(Pole_POSTANOWIENIA_14); }
            set { _postanowienia_14 = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// This integer is saved as it is, without cFunkcje.KonwersjaDoSql.
        /// </summary>
        public int zaplacone_14
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ZAPLACONE_14); }
            set { _zaplacone_14 = value; }
        }
        public string zaplata_15
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ZAPLATA_15); }
            set { _zaplata_15 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nazwa_16
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_16); }
            set { _nazwa_16 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ulica_16
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA_16); }
            set { _ulica_16 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kod_16
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_16); }
            set { _kod_16 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miasto_16
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIASTO_16); }
            set { _miasto_16 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj_16
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_16); }
            set { _kraj_16 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrRej_16
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRREJ_16); }
            set { _nrRej_16 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nazwa_17
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_17); }
            set { _nazwa_17 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ulica_17
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA_17); }
            set { _ulica_17 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kod_17
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_17); }
            set { _kod_17 = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Party 17 has name, street, postal code, country and registration columns but no town
        /// column, unlike parties 1, 2 and 16.
        /// </summary>
        public string kraj_17
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_17); }
            set { _kraj_17 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrRej_17
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRREJ_17); }
            set { _nrRej_17 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string uwagi_18
        {
            get { return daneZBazy.wartoscTekstowa(Pole_UWAGI_18); }
            set { _uwagi_18 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string specjalne_19
        {
            get { return daneZBazy.wartoscTekstowa(Pole_SPECJALNE_19); }
            set { _specjalne_19 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string przewozne_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PRZEWOZNE_NAD_20); }
            set { _przewozne_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string bonifikaty_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BONIFIKATY_NAD_20); }
            set { _bonifikaty_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string saldo_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_SALDO_NAD_20); }
            set { _saldo_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string doplaty_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOPLATY_NAD_20); }
            set { _doplaty_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string koszty_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOSZTY_NAD_20); }
            set { _koszty_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string razem_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RAZEM_NAD_20); }
            set { _razem_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ubezpieczenie_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_UBEZPIECZENIE_NAD_20); }
            set { _ubezpieczenie_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string waluta_nad_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WALUTA_NAD_20); }
            set { _waluta_nad_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string przewozne_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PRZEWOZNE_ODB_20); }
            set { _przewozne_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string bonifikaty_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BONIFIKATY_ODB_20); }
            set { _bonifikaty_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string saldo_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_SALDO_ODB_20); }
            set { _saldo_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string doplaty_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOPLATY_ODB_20); }
            set { _doplaty_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string koszty_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOSZTY_ODB_20); }
            set { _koszty_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string razem_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RAZEM_ODB_20); }
            set { _razem_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ubezpieczenie_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_UBEZPIECZENIE_ODB_20); }
            set { _ubezpieczenie_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        public string waluta_odb_20
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WALUTA_ODB_20); }
            set { _waluta_odb_20 = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Pola() includes _notatka, so every Zapisz writes this buffer over the note, including a
        /// note stored earlier by ZapiszNotatke.
        /// </summary>
        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = cFunkcje.KonwersjaDoSql(value); }
        }
    }

    /// <summary>
    /// Odczyt, zapis, notatka, usuwanie i lista listów przewozowych CMR.
    /// </summary>
    class cCMR : cCMRPola
    {
        /// <summary>
        /// Runs a parameterised query on id and stores the result in daneZBazy, replacing any
        /// record set held before. It returns true when a row came back, and from then on the
        /// getters read that row.
        /// </summary>
        public bool CzyJestDokumentPoId(int Id)
        {
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from cmr where id=?", Id));
            return !daneZBazy.czyKoniec();
        }

        /// <summary>
        /// Id listu o podanym pełnym numerze albo 0, gdy takiego nie ma.
        /// </summary>
        public int CzyJestIdPoNumerze(string numerDokumentu)
        {
            // Looks up the row by nazwa, the full document number. The row found stays loaded in
            // daneZBazy. If several rows share one nazwa, the id is taken from the record the set
            // is positioned on.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from cmr where nazwa=?", numerDokumentu));
            return daneZBazy.czyKoniec() ? 0 : daneZBazy.wartoscCalkowita("id");
        }

        /// <summary>
        /// Zajęty numer zamienia się na pierwszy wolny po nim; licznik typu idzie za nadanym numerem.
        /// </summary>
        public void Dodaj()
        {
            // The numbering check takes the type and issue date. SprawdzNumer receives both the
            // proposed counter and the proposed full number.
            KolejnyNumerCMR numer = new KolejnyNumerCMR(_typ, _wyst_21);
            numer.SprawdzNumer(_nr, _nazwa);
            // This must come before Pola(), which reads _nazwa. If the array were built first, the
            // row would store the name as proposed instead of the one KolejnyNumerCMR settled on.
            // Convert.ToInt32 requires NumerBierzacy to hold a value convertible to an int.
            _nr = Convert.ToInt32(numer.NumerBierzacy);
            _nazwa = numer.NumerDokumentu;
            // Pola() leaves out fir, nr and typ. They are appended only here, so the insert sets
            // them and later updates leave them as they are.
            object[,] pola = Pola();
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_NR, _nr);
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_TYP, _typ);
            // The value that ZapiszDoBazy returns is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("cmr", pola, "");
        }

        /// <summary>
        /// Numer bieżący i typ zostają takie, jak przy dodaniu.
        /// </summary>
        public void Zapisz(int Id)
        {
            // Writes every pair from Pola() to the row matching " id=" + Id. Any buffer never set
            // in this object is written as its default, null or DateTime.MinValue, over the stored
            // value. fir, datadruk and dataemail are not written, and aktualizacja becomes the
            // current time.
            mDanePodstawowe.mDB.ZapiszDoBazy("cmr", Pola(), " id=" + Id.ToString());
        }

        public void ZapiszNotatke(int Id, string notatka)
        {
            // Only notatka and aktualizacja change. The note text is passed as given, without the
            // cFunkcje.KonwersjaDoSql step the notatka setter applies. No buffered field is
            // needed, so this works on a fresh object.
            object[,] pola = {
                                 { Pole_NOTATKA, notatka },
                                 { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
                             };
            mDanePodstawowe.mDB.ZapiszDoBazy("cmr", pola, " id=" + Id.ToString());
        }

        /// <summary>
        /// Zapisuje datę wydruku listu (wCMR po wydruku).
        /// </summary>
        public void PoprawDataDruk(int Id)
        {
            // Only datadruk is written, with the current time, so aktualizacja keeps the time of
            // the last Zapisz or ZapiszNotatke.
            object[,] pola = { { Pole_DATADRUK, cZapytanieSql.Data(DateTime.Now) } };
            mDanePodstawowe.mDB.ZapiszDoBazy("cmr", pola, " id=" + Id.ToString());
        }

        /// <summary>
        /// Usuwa list razem z jego pozycjami.
        /// </summary>
        public bool UsunDokument(int Id)
        {
            // The positions are deleted first, by list id, through cCMRPozycje. The bool returned
            // reports only the delete of the cmr row itself.
            new cCMRPozycje().UsunWszystkiePozycjePoIdCMR(Id);
            return cZapytanieSql.Wykonaj("delete from cmr where id=?", Id);
        }

        /// <summary>
        /// Lista listów do okna listy. warunekOkresu to warunek dat z cOkresy (" and ..."); datadok
        /// ma "D" za każdy kierunek powiązania listu (typ 1 w tabeli powiazanie), czynotatka "N",
        /// gdy list ma notatkę.
        /// </summary>
        public static DataTable PobierzListePozycji(string warunekOkresu)
        {
            string sql;
            // When mDanePodstawowe.MySql is 1, the query uses if() and concat(); any other value
            // uses IIf, the bracketed [notatka] and the & operator. Both branches return the same
            // columns. warunekOkresu is appended after "where 1=1", so any condition must start
            // with " and". For datadok, a note that is dok_id in a typ 1 link and also dokz_id in
            // a typz 1 link shows "DD", and a link in one direction shows "D". Ordering by id
            // after wyst_21 keeps notes issued on the same day from newest to oldest insert.
            if (mDanePodstawowe.MySql == 1)
                sql = "select id, nazwa, wyst_21 as data, nazwa_2, kraj_2, nazwa_16, nrrej_16, typ, datadruk, dataemail, " +
                      " if(notatka<>'','N','') as czynotatka, " +
                      " concat(if(exists(select 1 from powiazanie where dok_id=cmr.id and typ=1),'D',''), " +
                      " if(exists(select 1 from powiazanie where dokz_id=cmr.id and typz=1),'D','')) as datadok " +
                      " from cmr where 1=1 " + warunekOkresu + " order by wyst_21 desc, id desc";
            else
                sql = "select id, nazwa, wyst_21 as data, nazwa_2, kraj_2, nazwa_16, nrrej_16, typ, datadruk, dataemail, " +
                      " IIf([notatka]<>'','N','') as czynotatka, " +
                      " (IIf(exists(select 1 from powiazanie where dok_id=cmr.id and typ=1),'D','') & " +
                      " IIf(exists(select 1 from powiazanie where dokz_id=cmr.id and typz=1),'D','')) as datadok " +
                      " from cmr where 1=1 " + warunekOkresu + " order by wyst_21 desc, id desc";
            // rs_datatabel runs the assembled SQL and returns the rows as a DataTable for the list
            // window.
            return mDanePodstawowe.mDB.rs_datatabel(sql);
        }

        /// <summary>
        /// Builds the name/value pairs that both Dodaj and Zapisz send, so a column added here is
        /// saved on insert and update alike. The two date fields go through cZapytanieSql.Data.
        /// Strings are already converted by their setters, and aktualizacja is set to DateTime.Now
        /// each time this runs.
        /// </summary>
        private object[,] Pola()
        {
            return new object[,] {
                { Pole_NAZWA, _nazwa },
                { Pole_MIEJSCE_21, _miejsce_21 },
                { Pole_WYST_21, cZapytanieSql.Data(_wyst_21) },
                { Pole_NAZWA_1, _nazwa_1 },
                { Pole_ULICA_1, _ulica_1 },
                { Pole_KOD_1, _kod_1 },
                { Pole_MIASTO_1, _miasto_1 },
                { Pole_KRAJ_1, _kraj_1 },
                { Pole_NAZWA_2, _nazwa_2 },
                { Pole_ULICA_2, _ulica_2 },
                { Pole_KOD_2, _kod_2 },
                { Pole_MIASTO_2, _miasto_2 },
                { Pole_KRAJ_2, _kraj_2 },
                { Pole_MIEJSCOWOSC_3, _miejscowosc_3 },
                { Pole_KRAJ_3, _kraj_3 },
                { Pole_MIEJSCOWOSC_4, _miejscowosc_4 },
                { Pole_KRAJ_4, _kraj_4 },
                { Pole_DATA_4, cZapytanieSql.Data(_data_4) },
                { Pole_DOKUMENTY_5, _dokumenty_5 },
                { Pole_KLASA, _klasa },
                { Pole_LICZBA, _liczba },
                { Pole_LITERA, _litera },
                { Pole_ADR, _adr },
                { Pole_INSTRUKCJA_13, _instrukcja_13 },
                { Pole_POSTANOWIENIA_14, _postanowienia_14 },
                { Pole_ZAPLACONE_14, _zaplacone_14 },
                { Pole_ZAPLATA_15, _zaplata_15 },
                { Pole_NAZWA_16, _nazwa_16 },
                { Pole_ULICA_16, _ulica_16 },
                { Pole_KOD_16, _kod_16 },
                { Pole_MIASTO_16, _miasto_16 },
                { Pole_KRAJ_16, _kraj_16 },
                { Pole_NRREJ_16, _nrRej_16 },
                { Pole_NAZWA_17, _nazwa_17 },
                { Pole_ULICA_17, _ulica_17 },
                { Pole_KOD_17, _kod_17 },
                { Pole_KRAJ_17, _kraj_17 },
                { Pole_NRREJ_17, _nrRej_17 },
                { Pole_UWAGI_18, _uwagi_18 },
                { Pole_SPECJALNE_19, _specjalne_19 },
                { Pole_PRZEWOZNE_NAD_20, _przewozne_nad_20 },
                { Pole_BONIFIKATY_NAD_20, _bonifikaty_nad_20 },
                { Pole_SALDO_NAD_20, _saldo_nad_20 },
                { Pole_DOPLATY_NAD_20, _doplaty_nad_20 },
                { Pole_KOSZTY_NAD_20, _koszty_nad_20 },
                { Pole_RAZEM_NAD_20, _razem_nad_20 },
                { Pole_UBEZPIECZENIE_NAD_20, _ubezpieczenie_nad_20 },
                { Pole_WALUTA_NAD_20, _waluta_nad_20 },
                { Pole_PRZEWOZNE_ODB_20, _przewozne_odb_20 },
                { Pole_BONIFIKATY_ODB_20, _bonifikaty_odb_20 },
                { Pole_SALDO_ODB_20, _saldo_odb_20 },
                { Pole_DOPLATY_ODB_20, _doplaty_odb_20 },
                { Pole_KOSZTY_ODB_20, _koszty_odb_20 },
                { Pole_RAZEM_ODB_20, _razem_odb_20 },
                { Pole_UBEZPIECZENIE_ODB_20, _ubezpieczenie_odb_20 },
                { Pole_WALUTA_ODB_20, _waluta_odb_20 },
                { Pole_NOTATKA, _notatka },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli "cmr". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cCMRBaza : cCMRPola
    {
        /// <summary>
        /// Sixty-three is one for each Pole constant and matches the 63 Kolumna calls, each
        /// followed by progres.Step(). The three indexes at the end are not counted.
        /// </summary>
        internal const int iloscPol = 63;

        /// <summary>
        /// Columns are created in the same order the constants are declared. Each Kolumna call is
        /// followed by one progress step, so adding a column means adding the constant, the call,
        /// the step and one to iloscPol.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("cmr", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_MIEJSCE_21, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_WYST_21, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NAZWA_1, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_ULICA_1, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KOD_1, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_MIASTO_1, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KRAJ_1, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NAZWA_2, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_ULICA_2, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KOD_2, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_MIASTO_2, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KRAJ_2, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_MIEJSCOWOSC_3, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KRAJ_3, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_MIEJSCOWOSC_4, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KRAJ_4, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_DATA_4, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_DOKUMENTY_5, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KLASA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_LICZBA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_LITERA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_ADR, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            // instrukcja_13 and notatka are the only memo columns; every other text column has a
            // fixed varchar length.
            zapytanie.Kolumna("cmr", Pole_INSTRUKCJA_13, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_POSTANOWIENIA_14, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_ZAPLACONE_14, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_ZAPLATA_15, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NAZWA_16, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_ULICA_16, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KOD_16, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_MIASTO_16, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KRAJ_16, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NRREJ_16, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NAZWA_17, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_ULICA_17, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KOD_17, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KRAJ_17, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NRREJ_17, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_UWAGI_18, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_SPECJALNE_19, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // The field 20 amounts are created as varchar(15), so they are stored and read back as
            // text, matching their string properties.
            zapytanie.Kolumna("cmr", Pole_PRZEWOZNE_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_BONIFIKATY_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_SALDO_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_DOPLATY_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KOSZTY_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_RAZEM_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_UBEZPIECZENIE_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_WALUTA_NAD_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_PRZEWOZNE_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_BONIFIKATY_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_SALDO_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_DOPLATY_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_KOSZTY_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_RAZEM_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_UBEZPIECZENIE_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_WALUTA_ODB_20, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            // These three stamps use the czas type, while the form dates wyst_21 and data_4 use
            // data.
            zapytanie.Kolumna("cmr", Pole_DATADRUK, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_DATAEMAIL, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            zapytanie.Kolumna("cmr", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // inazwa matches the "where nazwa=?" lookup in CzyJestIdPoNumerze, and iwyst21 matches
            // the "order by wyst_21" in PobierzListePozycji.
            zapytanie.Indeks("cmr", "ifir", Pole_FIRMA);
            zapytanie.Indeks("cmr", "inazwa", Pole_NAZWA);
            zapytanie.Indeks("cmr", "iwyst21", Pole_WYST_21);
        }
    }
}
