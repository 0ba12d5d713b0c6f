/*
 * Maps the columns of a paliwo cost row. Getters read the current record of daneZBazy, while
 * setters fill protected fields that Dodaj and Zapisz in cKosztyEksploatacyjne send to the
 * database.
 */
using System;

namespace ZaldeVel
{
    class cKosztyEksploatacyjnePola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_ID_SAM = "idsam";
        internal const string Pole_NR_FAKT = "nrfak";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_CENA = "cena";
        internal const string Pole_DATA_ZAK = "datazak";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";


        protected string _opis;
        protected string _nrFakt;
        protected decimal _cena;
        protected DateTime _dataZak;
        protected int _idSam;

        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            // opis and nrFakt pass through cFunkcje.KonwersjaDoSql when set, so the fields hold
            // converted text. The getters return the stored column, not these fields.
            set { this._opis = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Read-only here: Dodaj and Zapisz write the current time to this column on each save.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }

        }

        public string nrFakt
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_FAKT); }
            set { this._nrFakt = cFunkcje.KonwersjaDoSql(value); }
        }

        public DateTime dataZak
        {
            get { return daneZBazy.wartoscData(Pole_DATA_ZAK); }
            set { this._dataZak = value; }
        }

        public int idSam
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ID_SAM); }
            set { this._idSam = value; }
        }

        /// <summary>
        /// Kept as a decimal here; the database-specific text form is produced in Dodaj and Zapisz.
        /// </summary>
        public decimal cena
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA); }
            set { this._cena = value; }
        }
    }
}
