/*
 * Keeps notes in the nota table; each row holds the note number (nazwa), the corrected document's
 * number (numer) and dates, and the buyer and seller with their countries. cNotaPola names the
 * columns and keeps two sides per value. Getters read the row that cNota.CzyJest loaded into
 * daneZBazy, while setters only fill protected fields that cNota.Pola turns into column-value
 * pairs for Dodaj and Zapisz. So a value set and then read back on the same object shows the
 * loaded row, not the new value. cNotaBaza adds the columns and the firm index, stepping a
 * progress bar once per column.
 */
using System;

namespace ZaldeVel.Noty
{
    /// <summary>
    /// Kolumny tabeli "nota" (noty księgowe): numer i daty noty, nabywca i sprzedawca z krajami.
    /// </summary>
    class cNotaPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NUMER = "numer";
        internal const string Pole_DATA = "data";
        internal const string Pole_WYSTAWIENIE = "wystawienie";
        internal const string Pole_SPRZEDAZ = "sprzedaz";
        internal const string Pole_NABYWCA = "nabywca";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_SPRZEDAWCA = "sprzedawca";
        internal const string Pole_KRAJ_SPRZEDAWCY = "krajs";
        internal const string Pole_KRAJ_SPRZEDAWCY_ID = "krajs_id";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// Values to be saved: the property setters fill them and only cNota.Pola reads them.
        /// </summary>
        protected string _numer;
        protected DateTime _data;
        protected DateTime _wystawienie;
        protected DateTime _sprzedaz;
        protected string _nabywca;
        protected string _kraj;
        protected int _krajId;
        protected string _sprzedawca;
        protected string _krajSprzedawcy;
        protected int _krajSprzedawcyId;

        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = value; } }
        public string numer { get { return daneZBazy.wartoscTekstowa(Pole_NUMER); } set { _numer = value; } }
        public DateTime data { get { return daneZBazy.wartoscData(Pole_DATA); } set { _data = value; } }
        public DateTime wystawienie { get { return daneZBazy.wartoscData(Pole_WYSTAWIENIE); } set { _wystawienie = value; } }
        public DateTime sprzedaz { get { return daneZBazy.wartoscData(Pole_SPRZEDAZ); } set { _sprzedaz = value; } }
        public string nabywca { get { return daneZBazy.wartoscTekstowa(Pole_NABYWCA); } set { _nabywca = value; } }
        public string kraj { get { return daneZBazy.wartoscTekstowa(Pole_KRAJ); } set { _kraj = value; } }
        public int krajId { get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID); } set { _krajId = value; } }
        public string sprzedawca { get { return daneZBazy.wartoscTekstowa(Pole_SPRZEDAWCA); } set { _sprzedawca = value; } }
        public string krajSprzedawcy { get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_SPRZEDAWCY); } set { _krajSprzedawcy = value; } }
        public int krajSprzedawcyId { get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_SPRZEDAWCY_ID); } set { _krajSprzedawcyId = value; } }
    }

    /// <summary>
    /// Odczyt, zapis i usuwanie not.
    /// </summary>
    class cNota : cNotaPola
    {
        public bool CzyJest(int Id)
        {
            // Replaces the loaded row, which the property getters read afterwards, so call this
            // before reading a note. It returns false when no row has this id.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from nota where id=?", Id));
            return !daneZBazy.czyKoniec();
        }

        public bool Usun(int Id)
        {
            // Returns the result of Wykonaj for the delete, which matches on id only, not on the
            // firm column.
            return cZapytanieSql.Wykonaj("delete from nota where id=?", Id);
        }

        public void Dodaj()
        {
            object[,] pola = Pola();
            // Only an insert sets the firm column, taken from the current firm; Zapisz leaves the
            // stored value as it is.
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            // The new row's id is kept in mId_insert for the caller.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("nota", pola, "");
        }

        public void Zapisz(int Id)
        {
            // Updates the row with this id using the same pairs as Dodaj, so every column except
            // the firm is overwritten with whatever the fields hold, including fields never set.
            mDanePodstawowe.mDB.ZapiszDoBazy("nota", Pola(), " id=" + Id.ToString());
        }

        private object[,] Pola()
        {
            // Dates go through cZapytanieSql.Data, and aktualizacja is always the current time, so
            // each insert and update stamps it.
            return new object[,] {
                { Pole_NAZWA, _nazwa },
                { Pole_NUMER, _numer },
                { Pole_DATA, cZapytanieSql.Data(_data) },
                { Pole_WYSTAWIENIE, cZapytanieSql.Data(_wystawienie) },
                { Pole_SPRZEDAZ, cZapytanieSql.Data(_sprzedaz) },
                { Pole_NABYWCA, _nabywca },
                { Pole_KRAJ, _kraj },
                { Pole_KRAJ_ID, _krajId },
                { Pole_SPRZEDAWCA, _sprzedawca },
                { Pole_KRAJ_SPRZEDAWCY, _krajSprzedawcy },
                { Pole_KRAJ_SPRZEDAWCY_ID, _krajSprzedawcyId },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli "nota". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cNotaBaza : cNotaPola
    {
        /// <summary>
        /// Thirteen columns are added below, each followed by one Step, and iloscPol must match so
        /// that a bar sized by it fills exactly; adding a column means adding a Step and raising
        /// this value.
        /// </summary>
        internal const int iloscPol = 13;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("nota", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_NUMER, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_WYSTAWIENIE, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_SPRZEDAZ, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_NABYWCA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_SPRZEDAWCA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_KRAJ_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_KRAJ_SPRZEDAWCY_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // The index on the firm column comes after the last Step and is not counted in
            // iloscPol.
            zapytanie.Indeks("nota", "ifir", Pole_FIRMA);
        }
    }
}
