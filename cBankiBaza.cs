namespace ZaldeVel
{
    /// <summary>
    /// Struktura tabeli banki.
    /// </summary>
    internal class cBankiBaza : cBankiPola
    {
        /// <summary>Liczba wywołań progres.Step() w StrukturaBazy.</summary>
        internal const int iloscPol = 2;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB utw = new cCreateDB();
            // Szerokości jak w starych kolumnach banków tabeli firma.
            utw.Kolumna("banki", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            utw.Kolumna("banki", Pole_NR_KONTA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
        }
    }
}
