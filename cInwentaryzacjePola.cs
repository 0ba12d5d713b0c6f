/*
 * Holds the column names and staged values for inwent rows. Getters read the loaded record from
 * daneZBazy, and setters fill protected fields that cInwentaryzacje writes. String setters pass
 * the value through cFunkcje.KonwersjaDoSql.
 */
using System.ServiceModel;
using System.Windows.Forms;

namespace ZaldeVel
{
    class cInwentaryzacjePola : cDane
    {
        protected string _opis;
        protected int _zatwierdzony;
        protected string _notatka;
        protected string _data;

        internal const string Pole_FIRMA = "fir";
        internal const string Pole_DATA = "data";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_ZATWIERDZONY = "zatwierdzony";
        internal const string Pole_NOTATKA = "notatka";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            set { _opis = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// The getter returns the date as culture-dependent short text. The setter stores the
        /// string, which Dodaj and Zapisz later parse with Convert.ToDateTime when MySql is 1.
        /// </summary>
        public string data
        {
            get { return daneZBazy.wartoscData(Pole_DATA).ToShortDateString(); }
            set { _data = cFunkcje.KonwersjaDoSql(value); }
        }

        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = cFunkcje.KonwersjaDoSql(value); }
        }

        public int zatwierdzony
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ZATWIERDZONY); }
            set { _zatwierdzony = value; }
        }
    }
}
