/*
 * Builds the columns and indexes of table finanse. StrukturaBazy asks cCreateDB for each of the 31
 * columns in turn, with one progres.Step() after each, then adds five single-column indexes. The
 * column names are the constants inherited from cFinansePola, so they match what cFinanse reads
 * and writes.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Budowa tabeli "finanse". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cFinanseBaza : cFinansePola
    {
        /// <summary>
        /// 31 matches the 31 Kolumna/Step pairs below. Adding or removing a column means changing
        /// this count too, or the progress bar will not end where the work ends.
        /// </summary>
        internal const int iloscPol = 31;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            // fir holds the company id, which cFinanse.Dodaj adds to each new row from
            // mDanePodstawowe.IDFirmy.
            zapytanie.Kolumna("finanse", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_NR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_SUBTYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_IDKONTRAHENT, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_KODKONTRAHENT, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_KOD, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_MIASTO, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            // Text widths limit what can be stored: the EU VAT prefix gets 3 characters and PESEL
            // gets 11.
            zapytanie.Kolumna("finanse", Pole_NIP_PREFIX_UE, cCreateDB.TypZnaku.varchar, 3);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_PESEL, cCreateDB.TypZnaku.varchar, 11);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_NRDOWODU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_REGON, cCreateDB.TypZnaku.varchar, 14);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_KRS, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_NRDOMU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_NRLOKALU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_NAZWAKONTRAHENT, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_MIEJSCE, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            // kwota, rozliczono and dorozliczenia use the currency type. dorozliczenia may be
            // negative, since the list of open payouts in cFinanse selects rows below zero.
            zapytanie.Kolumna("finanse", Pole_KWOTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_ROZLICZONO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_DOROZLICZENIA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            // taknie is the yes/no type, and cFinanse writes rozlicz into it as 1 or 0.
            zapytanie.Kolumna("finanse", Pole_ROZLICZ, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("finanse", Pole_WYSTAWIL, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            // notatka uses memo instead of a width-limited varchar, so no width is given.
            zapytanie.Kolumna("finanse", Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            // aktualizacja uses czas rather than data. Each write method in cFinanse stamps it
            // with DateTime.Now, and OstatniaAktualizacja reads its maximum.
            zapytanie.Kolumna("finanse", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // These indexes match filters used in cFinanse: fir by company, idkontr for the
            // contractor's open-item lists, nazwa for CzyJestIdPoNumerze and data for the ordering
            // of those lists. They add no progress steps.
            zapytanie.Indeks("finanse", "ifir", Pole_FIRMA);
            zapytanie.Indeks("finanse", "iidkontr", Pole_IDKONTRAHENT);
            zapytanie.Indeks("finanse", "ityp", Pole_TYP);
            zapytanie.Indeks("finanse", "inazwa", Pole_NAZWA);
            zapytanie.Indeks("finanse", "idata", Pole_DATA);
        }
    }
}
