/*
 * Records the result of checking one account number for a client as a row in the bialalista table,
 * and creates that table's columns. The properties of cBialaListaPola read their values from the
 * record set held in daneZBazy. Their setters only fill protected fields, so a value that has just
 * been set is not returned by the getter. cBialaLista.Dodaj writes those buffered fields as one
 * row. cBialaListaBaza.StrukturaBazy adds the five columns and an index on klient_id, advancing
 * the progress bar once per column.
 */
using System;

namespace ZaldeVel.Bialalista
{
    /// <summary>
    /// Kolumny tabeli "bialalista": wyniki sprawdzeń rachunku kontrahenta w Wykazie podatników VAT
    /// (identyfikator wyszukiwania z usługi, numer rachunku, wynik i data zapytania).
    /// </summary>
    class cBialaListaPola : cDane
    {
        /// <summary>
        /// The getters, Dodaj and StrukturaBazy all use these column names, so changing a constant
        /// renames the column everywhere at once.
        /// </summary>
        internal const string Pole_KLIENT_ID = "klient_id";
        internal const string Pole_IDENTYFIKATOR = "identyfikator";
        internal const string Pole_NUMER = "numer";
        internal const string Pole_POZYTYWNY = "pozytywny";
        internal const string Pole_DATA = "data";

        /// <summary>
        /// These fields buffer the values the setters receive, and only Dodaj reads them. Any field
        /// left unset goes into the row with its C# default: 0, null, false or DateTime.MinValue.
        /// </summary>
        protected int _klient_id;
        protected string _identyfikator;
        protected string _numer;
        protected bool _pozytywny;
        protected DateTime _data;

        /// <summary>
        /// The getter reads klient_id from the current record of daneZBazy, not from _klient_id.
        /// The setter affects only what Dodaj will save.
        /// </summary>
        public int klient_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KLIENT_ID); }
            set { _klient_id = value; }
        }

        public string identyfikator
        {
            get { return daneZBazy.wartoscTekstowa(Pole_IDENTYFIKATOR); }
            set { _identyfikator = value; }
        }

        public string numer
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NUMER); }
            set { _numer = value; }
        }

        public bool pozytywny
        {
            get { return daneZBazy.wartoscLogiczna(Pole_POZYTYWNY); }
            set { _pozytywny = value; }
        }

        public DateTime data
        {
            get { return daneZBazy.wartoscData(Pole_DATA); }
            set { _data = value; }
        }
    }

    /// <summary>Zapis wyniku sprawdzenia rachunku.</summary>
    class cBialaLista : cBialaListaPola
    {
        public void Dodaj()
        {
            // When mDanePodstawowe.MySql is 1, the date is formatted as "yyyy-MM-dd HH:mm:ss", so
            // a quarter past two in the afternoon becomes "14:15:00" in the time part. Any other
            // value uses DateTime.ToString() with the current culture's format. The strings go in
            // as set, without the cFunkcje.KonwersjaDoSql step that the CMR setters apply.
            object[,] daneDoZapisu = { { Pole_KLIENT_ID,    _klient_id },
                                       { Pole_IDENTYFIKATOR, _identyfikator },
                                       { Pole_NUMER,        _numer },
                                       { Pole_POZYTYWNY,    _pozytywny },
                                       { Pole_DATA,         (mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd HH:mm:ss") : _data.ToString()) } };

            // The value that ZapiszDoBazy returns is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("bialalista", daneDoZapisu, "");
        }
    }

    /// <summary>Budowa tabeli "bialalista". iloscPol musi być równe liczbie wywołań progres.Step().</summary>
    class cBialaListaBaza : cBialaListaPola
    {
        /// <summary>
        /// There are five, one for each Kolumna call below. Creating the index at the end does not
        /// advance the progress bar.
        /// </summary>
        internal const int iloscPol = 5;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            zapytanie.Kolumna("bialalista", Pole_KLIENT_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            zapytanie.Kolumna("bialalista", Pole_IDENTYFIKATOR, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            zapytanie.Kolumna("bialalista", Pole_NUMER, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            zapytanie.Kolumna("bialalista", Pole_POZYTYWNY, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            zapytanie.Kolumna("bialalista", Pole_DATA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // The iklient index is built after the columns because it refers to klient_id, which
            // must already exist.
            zapytanie.Indeks("bialalista", "iklient", Pole_KLIENT_ID);
        }
    }
}
