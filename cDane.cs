/*
 * Base for record-set wrappers. Navigation, counting, Close and the id getter all delegate to the
 * protected daneZBazy service, which the constructor leaves unset. UsunZTabeli deletes a row by id
 * with a plain SQL statement sent through mDanePodstawowe.mDB.
 */
using System;

namespace ZaldeVel
{
    abstract class cDane
    {
        protected IZestawRekordowService daneZBazy;
        protected cDane()
        {
 
        }
        internal int _mId;
        internal string _nazwa;
        internal int mId_insert;

        public int id_insert
        {
            get { return mId_insert; }
            set { mId_insert = value; }
        }
        public void Close()
        {
            try
            {
                // Any exception from closing is swallowed, including one caused by daneZBazy being
                // unset.
                daneZBazy.Close();
            }
            catch { }
        }

        public int id
        {
            get { return daneZBazy.wartoscCalkowita("id"); }
            set { _mId = Convert.ToInt32(value); }
         
        }

        public void pierwszyRekord()
        {
            daneZBazy.pierwszyRekord();
        }
        public void nastepnyRekord()
        {
            daneZBazy.nastepnyRekord();
        }
        public bool czyPoczatek()
        {
            return daneZBazy.czyKoniec();
        }
        public bool czyKoniec()
        {
            return daneZBazy.czyPoczatek();
        }
        public int IloscRekordow()
        {
            return daneZBazy.Ilosc();
        }
        protected void UsunZTabeli(int nrId, string nazwaTabeli)
        {
            // For nrId 7 and table "klienci" this sends delete from klienci where id=7.
            string query = "delete from " + nazwaTabeli + " where id=" + nrId;
            mDanePodstawowe.mDB.querySql(query);
        }
    }
}
