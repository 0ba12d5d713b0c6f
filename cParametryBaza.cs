namespace ZaldeVel
{
    /// <summary>
    /// Struktura tabeli parametry.
    /// </summary>
    internal class cParametryBaza : cParametryPola
    {
        /// <summary>Liczba wywołań progres.Step() w StrukturaBazy.</summary>
        internal const int iloscPol = 3;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB utw = new cCreateDB();
            utw.Kolumna("parametry", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // Memo: listy kolumn tabel (np. "fListaCMR_columns") bywają długie.
            utw.Kolumna("parametry", Pole_WARTOSC, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            utw.Kolumna("parametry", Pole_UZYTKOWNIK_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            utw.Indeks("parametry", "inazwa", Pole_NAZWA);
        }
    }
}
