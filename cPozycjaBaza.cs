/*
 * Adds the 31 columns of table dane and three indexes, stepping the progress bar once per column.
 * The column list mirrors, in the same order, the row that cPozycja.Dodaj writes.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Budowa tabeli pozycji dokumentów (dane).
    /// </summary>
    class cPozycjaBaza : cPozycjaPola
    {
        /// <summary>
        /// Liczba wywołań progres.Step() w StrukturaBazy.
        /// </summary>
        internal const int iloscPol = 31;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB m = new cCreateDB();
            // Each row holds a name, a type and a size, where the size is the varchar length and 0
            // for the other types. A row added here also needs an entry in cPozycja.Dodaj, a
            // property in cPozycjaPola, and iloscPol raised by one.
            object[,] kolumny =
            {
                { Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0 },
                { Pole_NRDOK, cCreateDB.TypZnaku.calkowity, 0 },
                { Pole_IDTOW, cCreateDB.TypZnaku.calkowity, 0 },
                { Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255 },
                { Pole_INDEKS, cCreateDB.TypZnaku.varchar, 40 },
                { Pole_EAN, cCreateDB.TypZnaku.varchar, 20 },
                { Pole_PKWIU, cCreateDB.TypZnaku.varchar, 30 },
                { Pole_GTU, cCreateDB.TypZnaku.calkowity, 0 },
                { Pole_JM, cCreateDB.TypZnaku.varchar, 20 },
                { Pole_ILOSC, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_ILOSC_OLD, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_VAT, cCreateDB.TypZnaku.varchar, 30 },
                { Pole_VATW, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_RABAT, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_CENA, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_CENAB, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_NETTO, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_BRUTTO, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_CENA_WALUTA, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_CENAB_WALUTA, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_NETTO_WALUTA, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_BRUTTO_WALUTA, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_CENA_ZAKUP, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_CENAB_ZAKUP, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_BRUTTO_ZAKUP, cCreateDB.TypZnaku.waluta, 0 },
                { Pole_KOREKTA, cCreateDB.TypZnaku.calkowity, 0 },
                { Pole_KOSZTOWY, cCreateDB.TypZnaku.taknie, 0 },
                { Pole_POLOWAVAT, cCreateDB.TypZnaku.taknie, 0 },
                { Pole_ZAKUPOWY, cCreateDB.TypZnaku.taknie, 0 },
                { Pole_NRSERYJNY, cCreateDB.TypZnaku.varchar, 100 },
                { Pole_GW, cCreateDB.TypZnaku.varchar, 50 }
            };
            // Each cell is cast back to its type, so a row whose cells are in another order throws
            // InvalidCastException here.
            for (int i = 0; i < kolumny.GetLength(0); i++)
            {
                m.Kolumna("dane", (string)kolumny[i, 0], (cCreateDB.TypZnaku)kolumny[i, 1], (int)kolumny[i, 2]);
                progres.Step();
            }

            // nrdok is the filter of cPozycja.CzyJest and cPozycja.Usun, so this index serves
            // every read and delete of a document's rows.
            m.Indeks("dane", "inrdok", Pole_NRDOK);
            m.Indeks("dane", "iidtow", Pole_IDTOW);
            m.Indeks("dane", "ikorekta", Pole_KOREKTA);
        }
    }
}
