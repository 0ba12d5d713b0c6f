/*
 * Maps the samochod table of vehicles to an object and builds that table. Getters read the record
 * that Odswiez or CzyJestPoId loaded into daneZBazy. Setters fill backing fields, which Pola sends
 * to the database in Dodaj (insert, with the firm id) or in Zapisz (update by id). cPojazdBaza
 * creates the eight columns and an index on fir.
 */
using System;

namespace ZaldeVel.Kilometrowka
{
    /// <summary>
    /// Pola tabeli "samochod": pojazdy ewidencji przebiegu; wartosc to stawka za kilometr, nazwa to
    /// właściciel, typ to pozycja listy rodzajów pojazdu.
    /// </summary>
    class cPojazdPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NR_REJ = "nrrej";
        internal const string Pole_MARKA = "marka";
        internal const string Pole_POJEMNOSC = "pojemnosc";
        internal const string Pole_TYP = "typ";
        internal const string Pole_WARTOSC = "wartosc";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        protected string _nrRej;
        protected string _marka;
        protected int _pojemnosc;
        protected int _typ;
        protected decimal _wartosc;

        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // The setter writes _nazwa, which this class does not declare and so inherits.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrRej
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_REJ); }
            set { _nrRej = cFunkcje.KonwersjaDoSql(value); }
        }
        public string marka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MARKA); }
            set { _marka = cFunkcje.KonwersjaDoSql(value); }
        }
        public int pojemnosc
        {
            get { return daneZBazy.wartoscCalkowita(Pole_POJEMNOSC); }
            // pojemnosc and typ go into Pola as plain integers, without the Kwota formatting used
            // for wartosc.
            set { _pojemnosc = value; }
        }
        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
        public decimal wartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_WARTOSC); }
            set { _wartosc = value; }
        }
    }

    /// <summary>
    /// Odczyt i zapis pojazdów.
    /// </summary>
    class cPojazd : cPojazdPola
    {
        /// <summary>
        /// Ładuje wszystkie pojazdy według numeru rejestracyjnego.
        /// </summary>
        public void Odswiez()
        {
            // Loads every row of samochod ordered by registration number, with no firm condition;
            // the getters then read from that set.
            daneZBazy = new ZestawRekordowService("select * from samochod order by nrrej");
        }

        /// <summary>
        /// Ładuje pojazd o id ustawionym wcześniej we właściwości id.
        /// </summary>
        public bool CzyJestPoId()
        {
            // Uses _mId, so id must be set first. Returns true when a row was found.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from samochod where id=?", _mId));
            return !daneZBazy.czyKoniec();
        }

        public void Dodaj()
        {
            object[,] pola = Pola();
            // fir is written only here on insert, not by Zapisz.
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("samochod", pola, "");
        }

        public void Zapisz(int Id)
        {
            // The update condition is built from Id, and all seven Pola columns are rewritten,
            // aktualizacja included.
            mDanePodstawowe.mDB.ZapiszDoBazy("samochod", Pola(), " id=" + Id.ToString());
        }

        private object[,] Pola()
        {
            // These seven pairs, plus fir from Dodaj, give the eight columns of cPojazdBaza.
            // wartosc, the rate per kilometre, is formatted with Kwota.
            return new object[,] {
                { Pole_NAZWA, _nazwa },
                { Pole_NR_REJ, _nrRej },
                { Pole_MARKA, _marka },
                { Pole_POJEMNOSC, _pojemnosc },
                { Pole_TYP, _typ },
                { Pole_WARTOSC, cZapytanieSql.Kwota(_wartosc) },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli "samochod". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cPojazdBaza : cPojazdPola
    {
        /// <summary>
        /// Eight columns and eight Step calls: fir, nazwa, nrrej, marka, pojemnosc, typ, wartosc,
        /// aktualizacja. Adding a column means raising this count too.
        /// </summary>
        internal const int iloscPol = 8;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("samochod", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("samochod", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            zapytanie.Kolumna("samochod", Pole_NR_REJ, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            zapytanie.Kolumna("samochod", Pole_MARKA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            zapytanie.Kolumna("samochod", Pole_POJEMNOSC, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("samochod", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("samochod", Pole_WARTOSC, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("samochod", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // Only fir gets an index, and it adds no progress step.
            zapytanie.Indeks("samochod", "ifir", Pole_FIRMA);
        }
    }
}
