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
    }

    /// <summary>
    /// Odczyt i usuwanie not.
    /// </summary>
    class cNota : cNotaPola
    {
        public bool CzyJest(int Id)
        {
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from nota where id=?", Id));
            return !daneZBazy.czyKoniec();
        }

        public bool Usun(int Id)
        {
            return cZapytanieSql.Wykonaj("delete from nota where id=?", Id);
        }
    }

    /// <summary>
    /// Budowa tabeli "nota". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cNotaBaza : cNotaPola
    {
        internal const int iloscPol = 13;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("nota", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("nota", Pole_NUMER, cCreateDB.TypZnaku.calkowity, 0);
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

            zapytanie.Indeks("nota", "ifir", Pole_FIRMA);
        }
    }
}
