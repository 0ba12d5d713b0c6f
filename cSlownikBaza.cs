/*
 * Creates the seven columns of table slownik with an index on typ, and seeds VAT rates, payment
 * forms, currencies and one country. Seeding checks each entry by type and name first, so it can
 * run again on an existing database.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Budowa tabeli słowników i jej pierwsze dane.
    /// </summary>
    class cSlownikBaza : cSlownikPola
    {
        /// <summary>
        /// Liczba wywołań progres.Step() w StrukturaBazy.
        /// </summary>
        internal const int iloscPol = 7;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB m = new cCreateDB();
            // Each Kolumna call is followed by one Step, seven in all, matching iloscPol.
            m.Kolumna("slownik", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("slownik", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            m.Kolumna("slownik", Pole_KOD, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            m.Kolumna("slownik", Pole_WARTOSC, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            m.Kolumna("slownik", Pole_CZYUSUNAC, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("slownik", Pole_DOMYSLNY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            m.Kolumna("slownik", Pole_UE, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            // typ is the filter that Odswiez and CzyJestPoTypie in cSlownik use.
            m.Indeks("slownik", "ityp", Pole_TYP);
        }

        /// <summary>
        /// Pierwsze pozycje słowników nowej bazy; pozycja, która już jest (ten sam rodzaj i nazwa),
        /// nie jest dodawana drugi raz.
        /// </summary>
        internal static void InicjacjaDanychDoBazy()
        {
            // Rates are stored as fractions in wartosc, and 0%, zw, np and oo all carry 0.
            Dodaj(cSlownik.enTyp.vat, "23%", "23%", 0.23m);
            Dodaj(cSlownik.enTyp.vat, "8%", "8%", 0.08m);
            Dodaj(cSlownik.enTyp.vat, "5%", "5%", 0.05m);
            Dodaj(cSlownik.enTyp.vat, "0%", "0%", 0m);
            Dodaj(cSlownik.enTyp.vat, "zw", "zw", 0m);
            Dodaj(cSlownik.enTyp.vat, "np", "np", 0m);
            Dodaj(cSlownik.enTyp.vat, "oo", "oo", 0m);
            // Among the payment forms, only gotówka passes domyslny 1.
            Dodaj(cSlownik.enTyp.termin, "gotówka", "", 0m, 1);
            // przelew is the only payment form with a non-zero wartosc, which is 14.
            Dodaj(cSlownik.enTyp.termin, "przelew", "", 14m);
            Dodaj(cSlownik.enTyp.termin, "karta", "", 0m);
            Dodaj(cSlownik.enTyp.waluta, "EUR", "EUR", 0m);
            Dodaj(cSlownik.enTyp.waluta, "USD", "USD", 0m);
            Dodaj(cSlownik.enTyp.panstwo, "Polska", "PL", 0m, 0, 1);
        }

        private static void Dodaj(cSlownik.enTyp typ, string nazwa, string kod, decimal wartosc, int domyslny = 0, int krajUE = 0)
        {
            cSlownik s = new cSlownik((int)typ);
            s.subTyp = (int)typ;
            s.nazwa = nazwa;
            // An entry already present with this type and name is left as it is, so changing kod
            // or wartosc in the calls above does not reach existing databases.
            if (s.CzyJestPoTypie() > 0)
            {
                return;
            }
            s.kod = kod;
            s.wartosc = wartosc;
            s.domyslny = domyslny;
            s.krajUE = krajUE;
            // Every seeded entry gets czyUsunac 1.
            s.czyUsunac = 1;
            s.Dodaj();
        }
    }
}
