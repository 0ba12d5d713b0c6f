/*
 * Holds column names and properties for ksef_log rows. Getters read the current record of
 * daneZBazy, while setters only fill backing fields that cKSeFLog.Dodaj writes. A value that has
 * been set is therefore not returned by its getter until the data is reloaded.
 */
using System;

namespace ZaldeVel
{
    class cKSeFLogPola : cDane
    {
        internal const string Pole_FIRMA = "fir";        
        internal const string Pole_ID_DOK = "id_dok";
        internal const string Pole_SRODOWISKO = "srodowisko";
        internal const string Pole_DATA = "data";
        internal const string Pole_OPIS = "opis";

        /// <summary>
        /// Pola Danych
        /// </summary>

         //Zmienne
        protected Int32 _id_dok;
        /// <summary>
        /// Holds the description that cKSeFLog.Dodaj writes to the opis column.
        /// </summary>
        protected string _opis;


        public Int32 id_dok
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ID_DOK); }
            set { _id_dok = value; }
        }
        public Int32 srodowisko
        {
            get { return daneZBazy.wartoscCalkowita(Pole_SRODOWISKO); }
        }
        public DateTime data
        {
            get { return daneZBazy.wartoscData(Pole_DATA); }
        }
        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            set { _opis = value; }
        }


    }
}
