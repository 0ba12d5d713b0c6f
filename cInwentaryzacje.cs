/*
 * Manages header rows of the inwent table. CzyJest loads one row into daneZBazy for the getters,
 * and Usun deletes the header together with its inwent_poz positions. Dodaj and Zapisz write the
 * staged fields, adding a current timestamp in aktualizacja. ZapiszNotatke updates only the note.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel
{
  	class cInwentaryzacje : cInwentaryzacjePola
    {
        /// <summary>
        /// Replaces daneZBazy with the result for this id and returns nothing. Callers read the row
        /// through the property getters.
        /// </summary>
        internal void CzyJest(int id)
        {
            string query = "select * from  inwent  where id=" + id.ToString();

            daneZBazy = new ZestawRekordowService(query);
        }

        internal bool Usun(int Id)
        {
            int id = Id;

            CzyJest(id);

            cInwentPoz inwentPoz = new cInwentPoz();

            // Deletes the positions before the header, so no inwent_poz rows keep pointing at a
            // removed inwent id.
            inwentPoz.UsunWszystkiePoz(id);

            // UsunZTabeli comes from the base class.
            UsunZTabeli(id, "inwent");

            // Every path that reaches this line returns true.
            return true;

        }

        internal void Dodaj()
        {
            // When MySql is 1, _data is parsed by Convert.ToDateTime with the current culture and
            // written as yyyy-MM-dd, and aktualizacja is written as yyyy-MM-dd HH:mm:ss. Otherwise
            // both go as culture-formatted text.
            object[,] daneDoZapisu = {  {Pole_FIRMA,                       mDanePodstawowe.IDFirmy },
                                        {Pole_OPIS,                        _opis },
                                        {Pole_DATA,           (mDanePodstawowe.MySql == 1 ? Convert.ToDateTime(_data).ToString("yyyy-MM-dd") : _data.ToString()) },
                                        {Pole_ZATWIERDZONY,            _zatwierdzony },
                                        {Pole_NOTATKA,                    _notatka },
                                        {Pole_AKTUALIZACJA,   (mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString()) }
                                      };

            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("inwent", daneDoZapisu, "");
        }

        internal void Zapisz(int Id)
        {
            // Here the timestamp pattern uses H, so 9 a.m. gives 9:05:00, while Dodaj gives
            // 09:05:00.
            object[,] daneDoZapisu = {  {Pole_OPIS,                        _opis },
                                        {Pole_DATA,           (mDanePodstawowe.MySql == 1 ? Convert.ToDateTime(_data).ToString("yyyy-MM-dd") : _data.ToString()) },
                                        {Pole_ZATWIERDZONY,            _zatwierdzony },
                                        {Pole_NOTATKA,                    _notatka },
                                        {Pole_AKTUALIZACJA,   (mDanePodstawowe.MySql == 1 ? (Convert.ToDateTime(DateTime.Now)).ToString("yyyy-MM-dd H:mm:ss") : DateTime.Now.ToString()) }
                                     };

            string warunkiAktualizacji = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("inwent", daneDoZapisu, warunkiAktualizacji);
        }

        internal void ZapiszNotatke(int Id, string Notatka)
        {
            // Ids below 1 are ignored and nothing is written.
            if (Id < 1)
                return;

            // Notatka is written as passed, without the KonwersjaDoSql step that the notatka
            // setter applies.
            object[,] daneDoZapisu = {  {Pole_NOTATKA,  Notatka } };

            string warunkiAktualizacji = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("inwent", daneDoZapisu, warunkiAktualizacji);
        }

    }
}
