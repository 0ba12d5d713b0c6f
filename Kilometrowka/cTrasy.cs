/*
 * Maps the trasy table of fixed routes, each with a description, destination and distance, and
 * builds that table. Getters read the record loaded by Odswiez or CzyJestPoId, and setters fill
 * backing fields. Pola turns those fields into the pairs that Dodaj inserts with the firm id and
 * that Zapisz writes over the row with the given id. Usun deletes a route by id.
 */
using System;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Pola tabeli "trasy": stałe trasy przejazdów z celem i liczbą kilometrów.
    /// </summary>
    class cTrasyPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_CEL = "cel";
        internal const string Pole_KM = "km";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        protected string _opis;
        protected string _cel;
        protected decimal _km;

        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            // Text setters pass the value through cFunkcje.KonwersjaDoSql. km is kept as a decimal
            // and formatted with Kwota on save.
            set { _opis = cFunkcje.KonwersjaDoSql(value); }
        }
        public string cel
        {
            get { return daneZBazy.wartoscTekstowa(Pole_CEL); }
            set { _cel = cFunkcje.KonwersjaDoSql(value); }
        }
        public decimal km
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KM); }
            set { _km = value; }
        }
    }

    /// <summary>
    /// Odczyt, zapis i usuwanie tras.
    /// </summary>
    class cTrasy : cTrasyPola
    {
        /// <summary>
        /// Ładuje wszystkie trasy według opisu.
        /// </summary>
        public void Odswiez()
        {
            // Loads all rows ordered by opis, with no firm condition.
            daneZBazy = new ZestawRekordowService("select * from trasy order by opis");
        }

        /// <summary>
        /// Ładuje trasę o id ustawionym wcześniej we właściwości id.
        /// </summary>
        public bool CzyJestPoId()
        {
            // Needs id set beforehand. True means the row exists.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from trasy where id=?", _mId));
            return !daneZBazy.czyKoniec();
        }

        public void Dodaj()
        {
            object[,] pola = Pola();
            // Only inserts set fir.
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("trasy", pola, "");
        }

        public void Zapisz(int Id)
        {
            mDanePodstawowe.mDB.ZapiszDoBazy("trasy", Pola(), " id=" + Id.ToString());
        }

        public bool Usun(int Id)
        {
            // Returns the result of cZapytanieSql.Wykonaj.
            return cZapytanieSql.Wykonaj("delete from trasy where id=?", Id);
        }

        private object[,] Pola()
        {
            // Four pairs, with aktualizacja stamped at save time. Dodaj adds fir to make the five
            // columns of cTrasyBaza.
            return new object[,] {
                { Pole_OPIS, _opis },
                { Pole_CEL, _cel },
                { Pole_KM, cZapytanieSql.Kwota(_km) },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli "trasy". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cTrasyBaza : cTrasyPola
    {
        /// <summary>
        /// Five columns and five Step calls: fir, opis, cel, km, aktualizacja.
        /// </summary>
        internal const int iloscPol = 5;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("trasy", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("trasy", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("trasy", Pole_CEL, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("trasy", Pole_KM, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("trasy", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // The fir index is created after the columns and takes no progress step.
            zapytanie.Indeks("trasy", "ifir", Pole_FIRMA);
        }
    }
}
