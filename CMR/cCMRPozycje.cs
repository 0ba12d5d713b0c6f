/*
 * Reads, adds and deletes the goods lines of a CMR note in cmr_poz, and creates that table.
 * Getters read the current record of daneZBazy, which CzyJestPoCmrID loads, while setters only
 * fill protected fields that Dodaj turns into a new row, so a value just set is not what its
 * getter returns. cCMRPozycjeBaza declares the same columns, so a new field needs a constant, a
 * property, a Pola entry and a column.
 */
using System;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// Pola tabeli "cmr_poz": towary listu przewozowego CMR (pola 6-12 formularza) jako tekst.
    /// </summary>
    class cCMRPozycjePola : cDane
    {
        /// <summary>
        /// Column names shared by the getters, Pola and StrukturaBazy; renaming one changes the
        /// table column each of them reaches.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_CMR_ID = "cmr_id";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_ILOSC = "ilosc";
        internal const string Pole_OPAKOWANIE = "opakowanie";
        internal const string Pole_RODZAJ = "rodzaj";
        internal const string Pole_NUMER_STAT = "numer_stat";
        internal const string Pole_WAGA = "waga";
        internal const string Pole_OBJETOSC = "objetosc";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// Values waiting for Dodaj; each setter writes here, never into daneZBazy.
        /// </summary>
        protected int _cmr_id;
        protected string _ilosc;
        protected string _opakowanie;
        protected string _rodzaj;
        protected string _numer_stat;
        protected string _waga;
        protected string _objetosc;

        public int cmr_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_CMR_ID); }
            // Stored as given, while the text setters below pass their value through
            // cFunkcje.KonwersjaDoSql first.
            set { _cmr_id = value; }
        }
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ilosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ILOSC); }
            set { _ilosc = cFunkcje.KonwersjaDoSql(value); }
        }
        public string opakowanie
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPAKOWANIE); }
            set { _opakowanie = cFunkcje.KonwersjaDoSql(value); }
        }
        public string rodzaj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RODZAJ); }
            set { _rodzaj = cFunkcje.KonwersjaDoSql(value); }
        }
        public string numer_stat
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NUMER_STAT); }
            set { _numer_stat = cFunkcje.KonwersjaDoSql(value); }
        }
        public string waga
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WAGA); }
            set { _waga = cFunkcje.KonwersjaDoSql(value); }
        }
        public string objetosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OBJETOSC); }
            set { _objetosc = cFunkcje.KonwersjaDoSql(value); }
        }
    }

    /// <summary>
    /// Odczyt, dodawanie i usuwanie towarów listu CMR.
    /// </summary>
    class cCMRPozycje : cCMRPozycjePola
    {
        public bool CzyJestPoCmrID(int idCMR)
        {
            // Replaces daneZBazy, so every getter afterwards reads the first line of this note,
            // lines being sorted by id.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from cmr_poz where cmr_id=? order by id", idCMR));
            // True when the note has at least one line; false for a note without goods or an
            // unknown id.
            return !daneZBazy.czyKoniec();
        }

        public void Dodaj()
        {
            // Built from the fields the setters filled, so set every property before calling; a
            // text field never set is passed as null.
            object[,] pola = Pola();
            // The company id is added here rather than in Pola, which lists only the line's own
            // fields.
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            // The setter fields are not cleared afterwards, so a second call saves another row
            // with the same values.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("cmr_poz", pola, "");
        }

        public void UsunWszystkiePozycjePoIdCMR(int idCMR)
        {
            // Removes every line of the note in one statement; a note with no lines is left
            // unchanged.
            cZapytanieSql.Wykonaj("delete from cmr_poz where cmr_id=?", idCMR);
        }

        private object[,] Pola()
        {
            // Pairs of column name and value; aktualizacja takes the time of this call, not of any
            // setter call.
            return new object[,] {
                { Pole_CMR_ID, _cmr_id },
                { Pole_NAZWA, _nazwa },
                { Pole_ILOSC, _ilosc },
                { Pole_OPAKOWANIE, _opakowanie },
                { Pole_RODZAJ, _rodzaj },
                { Pole_NUMER_STAT, _numer_stat },
                { Pole_WAGA, _waga },
                { Pole_OBJETOSC, _objetosc },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli "cmr_poz". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cCMRPozycjeBaza : cCMRPozycjePola
    {
        /// <summary>
        /// Ten, one per Kolumna call below; the two Indeks calls do not step the bar.
        /// </summary>
        internal const int iloscPol = 10;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("cmr_poz", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_CMR_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_ILOSC, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_OPAKOWANIE, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_RODZAJ, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_NUMER_STAT, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_WAGA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_OBJETOSC, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("cmr_poz", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // cmr_id is the column CzyJestPoCmrID and UsunWszystkiePozycjePoIdCMR filter by.
            zapytanie.Indeks("cmr_poz", "ifir", Pole_FIRMA);
            zapytanie.Indeks("cmr_poz", "icmrid", Pole_CMR_ID);
        }
    }
}
