/*
 * Creates the ksef_log table structure: five columns added one by one through cCreateDB, each
 * followed by one progress step, then indexes on company and document id.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Zawiera pola klasy cKSeFLog
    /// </summary>   
    class cKSeFLogBaza : cKSeFLogPola
    {
        /// <summary>
        /// Ilość kolum tabeli ksef_log
        /// </summary> 
        internal const Int32 iloscPol = 5;
        
        /// <summary>
        /// Definicja struktury bazy danych
        /// </summary> 
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB C = new cCreateDB();

            C.Kolumna("ksef_log", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();            

            C.Kolumna("ksef_log", Pole_ID_DOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            C.Kolumna("ksef_log", Pole_SRODOWISKO, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            // This date column receives the yyyy-MM-dd HH:mm:ss text written by cKSeFLog.Dodaj.
            C.Kolumna("ksef_log", Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            // The description column is defined with a length of 255 characters.
            C.Kolumna("ksef_log", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();           

            //Utworzenie kluczy
            C.Indeks("ksef_log", "ifir", Pole_FIRMA);
            // The id_dok index matches the per-document lookup in cKSeFLog.PobierzDlaIdDok.
            C.Indeks("ksef_log", "iiddok", Pole_ID_DOK);
        }

    }
}
