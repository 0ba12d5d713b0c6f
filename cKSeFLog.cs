/*
 * Stores and reads KSeF log entries in the ksef_log table, each tied to a document id.
 * PobierzDlaIdDok selects one document's rows for the current company and KSeF environment.
 * OdswiezDlaIDDok wraps that result in daneZBazy and moves to the first record, so the getters of
 * cKSeFLogPola read that entry. Dodaj inserts one new row from the values earlier given to the
 * setters, stamped with the current local time.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ZaldeVel
{
    class cKSeFLog : cKSeFLogPola
    {
        #region Metody

        /// <summary>
        /// Funkcja odswieza dane
        /// </summary>
        public void OdswiezDlaIDDok(Int32 id)
        {
            daneZBazy = new ZestawRekordowService(PobierzDlaIdDok(id));
            // Without this move the inherited getters would not be positioned on the first entry
            // of the freshly loaded set.
            pierwszyRekord();
        }
        public DataTable PobierzDlaIdDok(Int32 id)
        {
            try
            {
                // Ordering by id returns entries in the order they were inserted.
                string zapytanie = "select * from ksef_log " +
                    "where srodowisko=" + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                    " and fir=" + mDanePodstawowe.IDFirmy.ToString() +
                    " and id_dok=" + id.ToString() +
                    " order by id";

                return mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);
            }
            catch (Exception ex)
            {
                ZaldeVel.Class.cLogiBledow.BladBazy(ex.Message);
                // On a database error the message is logged and null is returned instead of a
                // table.
                return null;
            }
        }

        public void Dodaj()
        {
            object[,] KoncowaTablica = new object[,]
                {
                    {Pole_FIRMA, mDanePodstawowe.IDFirmy},                   
                    {Pole_ID_DOK, _id_dok},
                    {Pole_SRODOWISKO, mDanePodstawowe.SrodowiskoKSeF},
                    {Pole_DATA, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    {Pole_OPIS, _opis},
                };

            // The new row's id is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("ksef_log", KoncowaTablica, "");

        }

       

        #endregion Metody
    }
}
