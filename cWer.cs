/*
 * Loads every row of table wer into daneZBazy and writes the stored _nazwa value to that table,
 * either with an empty condition (Dodaj) or limited to one id (Zapisz).
 */
using System;
using System.Linq;


namespace ZaldeVel
{
    class cWer:cWerPola
    {
        public void Odswiez()
        {
            String aZapytanie = null;
            aZapytanie = "select * from wer";
            daneZBazy = new ZestawRekordowService(aZapytanie);
        }

        public void Dodaj()
        {
            Object[,] Pola =
     {
      {  Pole_NAZWA, _nazwa }
     };
            mDanePodstawowe.mDB.ZapiszDoBazy("wer", Pola, "");
        }

        public void Zapisz(int Id)
        {
            Object[,] Pola =
     {
      {  Pole_NAZWA, _nazwa }, 
      
     };
            // For Id 5 the condition is " id=5".
            String cWarunekS = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("wer", Pola, cWarunekS);
        }


    }
}
