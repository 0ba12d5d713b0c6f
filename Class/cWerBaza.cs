/*
 * StrukturaBazy passes "wer", the inherited Pole_NAZWA and varchar length 255 to
 * cCreateDB.Kolumna, then steps the progress bar once; iloscPol is 1.
 */
namespace ZaldeVel.Class
{
    class cWerBaza : cWerPola
    {
        internal const int iloscPol = 1;
        /// <summary>
        /// funkcja tworzaca strukturę bazy danych 
        /// </summary>
        static internal void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB oBaza = new cCreateDB();

            oBaza.Kolumna("wer", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
        }// StrukturaBazy()      

    }
}
