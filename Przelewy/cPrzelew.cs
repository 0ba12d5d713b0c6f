/*
 * Maps the przelew table. cPrzelewPola pairs each column name with a property whose getter reads
 * the currently loaded record (daneZBazy) and whose setter only stores a pending value in a
 * protected field. cPrzelew loads a record by id, writes the pending fields through Pola() on
 * insert or update, or deletes by id, and cPrzelewBaza creates the columns and indexes. Reading a
 * property after setting it returns the loaded value, not the new one, until the record is saved
 * and loaded again with CzyJest.
 */
using System;

namespace ZaldeVel.Przelewy
{
    /// <summary>
    /// Pola tabeli "przelew": polecenia przelewu zwykłe (typ 1), do urzędu skarbowego (typ 2) i do
    /// ZUS (typ 3); przelew 0 oznacza przelew, 1 wpłatę gotówkową.
    /// </summary>
    class cPrzelewPola : cDane
    {
        /// <summary>
        /// Written only on insert (Dodaj), from the current firm; Pola() leaves it out, so Zapisz
        /// never changes a record's firm.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_TYP = "typ";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_DATA = "data";
        internal const string Pole_KWOTA = "kwota";
        internal const string Pole_RACHUNEK = "rachunek";
        internal const string Pole_PRZELEW = "przelew";
        internal const string Pole_ZLECENIODAWCA = "zleceniodawca";
        internal const string Pole_RACHUNEK_ZLECENIODAWCY = "rachunekzl";
        internal const string Pole_TYTULEM = "tytulem";
        internal const string Pole_NIP = "nip";
        internal const string Pole_SYMBOL = "symbol";
        internal const string Pole_IDENTYFIKATOR = "identyfikator";
        internal const string Pole_OKRES = "okres";
        internal const string Pole_ROK = "rok";
        internal const string Pole_NR = "nr";
        internal const string Pole_UZUPELNIENIE = "uzupelnienie";
        /// <summary>
        /// Has no property; Pola() fills it with the current time on every insert and update.
        /// </summary>
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// Pending values for the next Dodaj or Zapisz; the property getters never read them back.
        /// </summary>
        protected int _typ;
        protected DateTime _data;
        protected decimal _kwota;
        protected string _rachunek;
        protected int _przelew;
        protected string _zleceniodawca;
        protected string _rachunekZleceniodawcy;
        protected string _tytulem;
        protected string _nip;
        protected string _symbol;
        protected string _identyfikator;
        protected string _okres;
        protected int _rok;
        protected int _nr;
        protected string _uzupelnienie;

        public int typ
        {
            // Returns the loaded record's type, which may differ from the _typ given to the
            // constructor.
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // Text setters pass the value through cFunkcje.KonwersjaDoSql before storing it, while
            // numeric and date setters store the value as given.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        public DateTime data
        {
            get { return daneZBazy.wartoscData(Pole_DATA); }
            set { _data = value; }
        }
        public decimal kwota
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KWOTA); }
            set { _kwota = value; }
        }
        public string rachunek
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RACHUNEK); }
            set { _rachunek = cFunkcje.KonwersjaDoSql(value); }
        }
        public int przelew
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PRZELEW); }
            set { _przelew = value; }
        }
        public string zleceniodawca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ZLECENIODAWCA); }
            set { _zleceniodawca = cFunkcje.KonwersjaDoSql(value); }
        }
        public string rachunekZleceniodawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RACHUNEK_ZLECENIODAWCY); }
            set { _rachunekZleceniodawcy = cFunkcje.KonwersjaDoSql(value); }
        }
        public string tytulem
        {
            get { return daneZBazy.wartoscTekstowa(Pole_TYTULEM); }
            set { _tytulem = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP); }
            set { _nip = cFunkcje.KonwersjaDoSql(value); }
        }
        public string symbol
        {
            get { return daneZBazy.wartoscTekstowa(Pole_SYMBOL); }
            set { _symbol = cFunkcje.KonwersjaDoSql(value); }
        }
        public string identyfikator
        {
            get { return daneZBazy.wartoscTekstowa(Pole_IDENTYFIKATOR); }
            set { _identyfikator = cFunkcje.KonwersjaDoSql(value); }
        }
        public string okres
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OKRES); }
            set { _okres = cFunkcje.KonwersjaDoSql(value); }
        }
        public int rok
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ROK); }
            set { _rok = value; }
        }
        public int nr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NR); }
            set { _nr = value; }
        }
        public string uzupelnienie
        {
            get { return daneZBazy.wartoscTekstowa(Pole_UZUPELNIENIE); }
            set { _uzupelnienie = cFunkcje.KonwersjaDoSql(value); }
        }
    }

    /// <summary>
    /// Odczyt, zapis i usuwanie poleceń przelewu jednego typu.
    /// </summary>
    class cPrzelew : cPrzelewPola
    {
        /// <summary>
        /// The type becomes the pending _typ, so a saved record gets this type unless the typ
        /// setter replaces it first.
        /// </summary>
        public cPrzelew(int typ)
        {
            _typ = typ;
        }

        public bool CzyJest(int Id)
        {
            // Replaces daneZBazy with the query result; every property getter then reads this row,
            // and the method returns true when at least one row came back.
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from przelew where id=?", Id));
            return !daneZBazy.czyKoniec();
        }

        public void Dodaj()
        {
            object[,] pola = Pola();
            // The firm id is appended only here, so an insert carries 18 columns against the 17
            // from Pola().
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            // The value returned by ZapiszDoBazy is kept in mId_insert; the condition argument is
            // empty here, whereas Zapisz passes " id=" plus the id.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("przelew", pola, "");
        }

        public void Zapisz(int Id)
        {
            // Overwrites every column from the pending fields, so any field not set since
            // construction is written as its default (null text, 0, or DateTime.MinValue passed
            // through cZapytanieSql.Data).
            mDanePodstawowe.mDB.ZapiszDoBazy("przelew", Pola(), " id=" + Id.ToString());
        }

        public bool Usun(int Id)
        {
            // Returns what cZapytanieSql.Wykonaj reports for the delete; the id goes in as a
            // parameter, not as concatenated text.
            return cZapytanieSql.Wykonaj("delete from przelew where id=?", Id);
        }

        private object[,] Pola()
        {
            // Dates and amounts go through cZapytanieSql.Data and cZapytanieSql.Kwota before
            // saving, and aktualizacja takes DateTime.Now on each call.
            return new object[,] {
                { Pole_TYP, _typ },
                { Pole_NAZWA, _nazwa },
                { Pole_DATA, cZapytanieSql.Data(_data) },
                { Pole_KWOTA, cZapytanieSql.Kwota(_kwota) },
                { Pole_RACHUNEK, _rachunek },
                { Pole_PRZELEW, _przelew },
                { Pole_ZLECENIODAWCA, _zleceniodawca },
                { Pole_RACHUNEK_ZLECENIODAWCY, _rachunekZleceniodawcy },
                { Pole_TYTULEM, _tytulem },
                { Pole_NIP, _nip },
                { Pole_SYMBOL, _symbol },
                { Pole_IDENTYFIKATOR, _identyfikator },
                { Pole_OKRES, _okres },
                { Pole_ROK, _rok },
                { Pole_NR, _nr },
                { Pole_UZUPELNIENIE, _uzupelnienie },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }

    /// <summary>
    /// Budowa tabeli "przelew". iloscPol musi być równe liczbie wywołań progres.Step().
    /// </summary>
    class cPrzelewBaza : cPrzelewPola
    {
        /// <summary>
        /// Eighteen columns are added below with one Step each; the two index calls that follow do
        /// not step.
        /// </summary>
        internal const int iloscPol = 18;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            // Text sizes: nazwa, zleceniodawca, tytulem and uzupelnienie 255, both account numbers
            // 50, nip 60, symbol 20, identyfikator 5, okres 10; non-text types pass size 0.
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("przelew", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_KWOTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_RACHUNEK, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_PRZELEW, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_ZLECENIODAWCA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_RACHUNEK_ZLECENIODAWCY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_TYTULEM, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_NIP, cCreateDB.TypZnaku.varchar, 60);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_SYMBOL, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_IDENTYFIKATOR, cCreateDB.TypZnaku.varchar, 5);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_OKRES, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_ROK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_NR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_UZUPELNIENIE, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            zapytanie.Kolumna("przelew", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // Indexes ifir and ityp cover the firm and type columns.
            zapytanie.Indeks("przelew", "ifir", Pole_FIRMA);
            zapytanie.Indeks("przelew", "ityp", Pole_TYP);
        }
    }
}
