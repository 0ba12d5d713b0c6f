/*
 * Holds the column-name constants and staged values for inwent_poz rows. Each property getter
 * reads the current record through daneZBazy by column name. Each setter writes only a protected
 * field, so reading a property straight after setting it returns the database value, not the new
 * one. String setters pass the value through cFunkcje.KonwersjaDoSql before storing it. cInwentPoz
 * reads the fields when it builds its insert and update arrays.
 */
using System.ServiceModel;
using System.Windows.Forms;

namespace ZaldeVel
{
    class cInwentPozPola : cDane
    {
        /// <summary>
        /// Staged values that cInwentPoz.Dodaj and Zapisz read; nothing loads them from the
        /// database.
        /// </summary>
        protected int _inwent_id;
        protected int _idTow;
        protected string _indeks;
        protected string _ean;
        protected string _jm;
        protected decimal _ilosc;
        protected decimal _cena;
        protected decimal _stan;
        protected decimal _wartosc;

        /// <summary>
        /// These names serve both as column names in cInwentPozBaza.StrukturaBazy and as keys in
        /// the arrays written by cInwentPoz, so renaming one changes the schema and the writes
        /// together.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_INWENT_ID = "inwent_id";
        internal const string Pole_IDTOW = "idtow";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_JM = "jm";
        internal const string Pole_EAN = "ean";
        internal const string Pole_STAN = "stan";
        internal const string Pole_ILOSC = "ilosc";
        internal const string Pole_CENA = "cena";
        internal const string Pole_WARTOSC = "wartosc";

        /// <summary>
        /// The getter reads the loaded record, not _inwent_id.
        /// </summary>
        internal int inwent_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_INWENT_ID); }
            set { _inwent_id = value; }
        }

        internal int idTow
        {
            get { return daneZBazy.wartoscCalkowita(Pole_IDTOW); }
            set { _idTow = value; }
        }

        /// <summary>
        /// The setter stores into _nazwa, which comes from the base class cDane.
        /// </summary>
        internal string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

        internal string indeks
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INDEKS); }
            set { _indeks = cFunkcje.KonwersjaDoSql(value); }
        }

        internal string ean
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EAN); }
            set { _ean = cFunkcje.KonwersjaDoSql(value); }
        }

        internal string jm
        {
            get { return daneZBazy.wartoscTekstowa(Pole_JM); }
            set { _jm = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Decimal setters store the value unchanged; cInwentPoz formats it for SQL at write time.
        /// </summary>
        internal decimal stan
        {
            get { return daneZBazy.wartoscDziesietna(Pole_STAN); }
            set { _stan = value; }
        }

        internal decimal ilosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_ILOSC); }
            set { _ilosc = value; }
        }

        internal decimal cena
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA); }
            set { _cena = value; }
        }

        internal decimal wartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_WARTOSC); }
            set { _wartosc = value; }
        }

    }
}
