/*
 * Creates the columns and indexes of the towar table through cCreateDB and advances the given
 * progress bar once after each column. Column names come from the constants inherited from
 * cTowaryPola, so this list and those constants must change together.
 */
namespace ZaldeVel.Towary
{
    /// <summary>
    /// Struktura tabeli "towar" (towary i usługi).
    /// </summary>
    class cTowaryBaza : cTowaryPola
    {
        /// <summary>
        /// Musi być równe liczbie wywołań progres.Step w StrukturaBazy.
        /// </summary>
        internal const int iloscPol = 25;

        /// <summary>
        /// Each dodaj.Kolumna line is followed by exactly one progres.Step(), so adding or removing
        /// a column line also means changing iloscPol. A length is given only for varchar columns;
        /// every other type passes 0.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB dodaj = new cCreateDB();

            // The short name column is capped at 255, while the long name goes into a memo column;
            // the nazwa property reads the long one.
            dodaj.Kolumna("towar", Pole_NAZWA,               cCreateDB.TypZnaku.varchar,    255);     progres.Step();
            dodaj.Kolumna("towar", Pole_NAZWA_DLUGA,         cCreateDB.TypZnaku.memo,       0);       progres.Step();
            dodaj.Kolumna("towar", Pole_INDEKS,              cCreateDB.TypZnaku.varchar,    30);      progres.Step();
            dodaj.Kolumna("towar", Pole_JM,                  cCreateDB.TypZnaku.varchar,    15);      progres.Step();
            dodaj.Kolumna("towar", Pole_PKWIU,               cCreateDB.TypZnaku.varchar,    30);      progres.Step();
            dodaj.Kolumna("towar", Pole_EAN,                 cCreateDB.TypZnaku.varchar,    50);      progres.Step();
            dodaj.Kolumna("towar", Pole_GW,                  cCreateDB.TypZnaku.varchar,    50);      progres.Step();
            // VAT is stored as an integer id that points into the VAT rate dictionary, not as a
            // percentage. gtu, rodzaj, typ and status are integer codes as well.
            dodaj.Kolumna("towar", Pole_VAT,                 cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
            // Each of the four price levels has a net column and a gross column. The list form
            // builds their names as cena or cenab plus a level suffix, so these names follow that
            // pattern.
            dodaj.Kolumna("towar", Pole_CENA,                cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_CENA_BRUTTO,         cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_CENA2,               cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_CENA_BRUTTO2,        cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_CENA3,               cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_CENA_BRUTTO3,        cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_CENA4,               cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_CENA_BRUTTO4,        cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            // Stock uses the same waluta type as the prices and is read back as a decimal.
            dodaj.Kolumna("towar", Pole_STAN,                cCreateDB.TypZnaku.waluta,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_KOSZTOWY,            cCreateDB.TypZnaku.taknie,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_POLOWA_VAT,          cCreateDB.TypZnaku.taknie,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_PODZIELNA_PLATNOSC,  cCreateDB.TypZnaku.taknie,     0);       progres.Step();
            dodaj.Kolumna("towar", Pole_GTU,                 cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
            dodaj.Kolumna("towar", Pole_RODZAJ,              cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
            dodaj.Kolumna("towar", Pole_TYP,                 cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
            dodaj.Kolumna("towar", Pole_NOTATKA,             cCreateDB.TypZnaku.memo,       0);       progres.Step();
            dodaj.Kolumna("towar", Pole_STATUS,              cCreateDB.TypZnaku.calkowity,  0);       progres.Step();

            // The indexes cover the name, which the list sorts by, the code, which the import
            // looks rows up by, and EAN. No progress step follows them, so they are not counted in
            // iloscPol.
            dodaj.Indeks("towar", "inazwa", Pole_NAZWA);
            dodaj.Indeks("towar", "iindeks", Pole_INDEKS);
            dodaj.Indeks("towar", "iean", Pole_EAN);
        }
    }
}
