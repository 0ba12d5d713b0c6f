/*
 * Adds a nazwa accessor: the getter reads the current record, and the setter stores the
 * KonwersjaDoSql-converted text in _nazwa.
 */
using System;


namespace ZaldeVel
{
    class cWerPola:cDane
    {

        internal const string Pole_NAZWA = "nazwa";
                

        public String nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

    }
}
