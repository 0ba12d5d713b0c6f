/*
 * Maps the kilometry table of vehicle mileage entries to an object and builds that table. Reading
 * and writing use different storage. Each property getter reads the record last loaded into
 * daneZBazy, while each setter only stores a value in a backing field. Pola turns those fields
 * into column-value pairs for Dodaj and Zapisz. A value that has been set is therefore not seen by
 * its getter until it is saved and the record is loaded again, for example by CzyJest.
 * cEwidencjaPrzebieguBaza creates the same columns, with one progress step for each.
 */
using System;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Pola tabeli "kilometry": wpisy ewidencji przebiegu pojazdu (idsam z tabeli samochod); wartosc
    /// to kilometry razy stawka pojazdu.
    /// </summary>
    class cEwidencjaPrzebieguPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_ID_SAM = "idsam";
        internal const string Pole_DZIEN = "dzien";
        internal const string Pole_TRASA = "trasa";
        internal const string Pole_CEL = "cel";
        internal const string Pole_KM = "km";
        internal const string Pole_STAN_LICZNIKA = "stanlicznika";
        internal const string Pole_WARTOSC = "wartosc";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        protected int _idSam;
        protected DateTime _dzien;
        protected string _Trasa;
        protected string _cel;
        protected decimal _km;
        protected string _stanLicznika;
        protected decimal _wartosc;

        public int idSam
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ID_SAM); }
            set { _idSam = value; }
        }
        public DateTime dzien
        {
            get { return daneZBazy.wartoscData(Pole_DZIEN); }
            set { _dzien = value; }
        }
        public string Trasa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_TRASA); }
            // Text values pass through cFunkcje.KonwersjaDoSql when they are set, so Pola already
            // holds the converted text. Numbers and dates are formatted later, inside Pola.
            set { _Trasa = cFunkcje.KonwersjaDoSql(value); }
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
        public string stanLicznika
        {
            get { return daneZBazy.wartoscTekstowa(Pole_STAN_LICZNIKA); }
            set { _stanLicznika = cFunkcje.KonwersjaDoSql(value); }
        }
        public decimal wartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_WARTOSC); }
            set { _wartosc = value; }
        }
    }

    /// <summary>
    /// Odczyt, zapis i usuwanie wpisów ewidencji przebiegu.
    /// </summary>
    class cEwidencjaPrzebiegu : cEwidencjaPrzebieguPola
    {
        /// <summary>
        /// Ładuje wpis o id ustawionym wcześniej we właściwości id.
        /// </summary>
        public bool CzyJest()
        {
            // The query uses _mId, so id must be set first. The result is true when at least one
            // row matched.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from kilometry where id=?", _mId));
            return !daneZBazy.czyKoniec();
        }

        public void Dodaj()
        {
            object[,] pola = Pola();
            // The firm id is added only on insert; Zapisz leaves the stored fir column unchanged.
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            // Whatever ZapiszDoBazy returns for the empty condition is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("kilometry", pola, "");
        }

        public void Zapisz(int Id)
        {
            // Id forms the condition of the update, and all eight columns from Pola are written.
            mDanePodstawowe.mDB.ZapiszDoBazy("kilometry", Pola(), " id=" + Id.ToString());
        }

        public bool Usun(int Id)
        {
            // Returns whatever cZapytanieSql.Wykonaj reports for the delete.
            return cZapytanieSql.Wykonaj("delete from kilometry where id=?", Id);
        }

        private object[,] Pola()
        {
            // aktualizacja is set to the current time on every insert and update. These eight
            // pairs, plus fir added by Dodaj, cover all nine columns that StrukturaBazy creates.
            return new object[,] {
                { Pole_ID_SAM, _idSam },
                { Pole_DZIEN, cZapytanieSql.Data(_dzien) },
                { Pole_TRASA, _Trasa },
                { Pole_CEL, _cel },
                { Pole_KM, cZapytanieSql.Kwota(_km) },
                { Pole_STAN_LICZNIKA, _stanLicznika },
                { Pole_WARTOSC, cZapytanieSql.Kwota(_wartosc) },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli "kilometry". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cEwidencjaPrzebieguBaza : cEwidencjaPrzebieguPola
    {
        /// <summary>
        /// Nine columns and nine Step calls: fir, idsam, dzien, trasa, cel, km, stanlicznika,
        /// wartosc, aktualizacja.
        /// </summary>
        internal const int iloscPol = 9;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("kilometry", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_ID_SAM, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_DZIEN, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_TRASA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_CEL, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_KM, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_STAN_LICZNIKA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_WARTOSC, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("kilometry", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // The two indexes are created after the columns and add no progress step.
            zapytanie.Indeks("kilometry", "ifir", Pole_FIRMA);
            zapytanie.Indeks("kilometry", "iidsam", Pole_ID_SAM);
        }
    }
}
