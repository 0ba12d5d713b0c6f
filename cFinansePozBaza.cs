/*
 * Builds the eleven columns and three indexes of table finanse_poz, with one progres.Step() after
 * each column and none after the indexes.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Budowa tabeli "finanse_poz". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cFinansePozBaza : cFinansePozPola
    {
        /// <summary>
        /// Equals the 11 Kolumna/Step pairs below, so the count must change with any added or
        /// removed column.
        /// </summary>
        internal const int iloscPol = 11;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("finanse_poz", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_POZ_F_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            // dok_id and koszt_id link an item to a dok row, and PrzeliczDokument matches a
            // document id against either column.
            zapytanie.Kolumna("finanse_poz", Pole_DOK_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_KOSZT_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_TERMIN, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_KWOTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_ROZLICZONO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_SUMA_ODSETEK, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("finanse_poz", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // These indexes cover the columns cFinansePoz filters on: poz_f_id for the items of a
            // finance document, and dok_id and koszt_id for recounting and deleting.
            zapytanie.Indeks("finanse_poz", "ipozfid", Pole_POZ_F_ID);
            zapytanie.Indeks("finanse_poz", "idokid", Pole_DOK_ID);
            zapytanie.Indeks("finanse_poz", "ikosztid", Pole_KOSZT_ID);
        }
    }
}
