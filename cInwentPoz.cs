/*
 * Deletes, inserts and updates rows of the inwent_poz table, using values staged in protected
 * fields by the property setters of cInwentPozPola. Dodaj and Zapisz build a two-column array of
 * column name and value and pass it to mDanePodstawowe.mDB.ZapiszDoBazy. Dodaj passes an empty
 * condition and keeps the returned value in mId_insert, while Zapisz passes an id condition.
 * Decimal values are written as text, with the separator swapped for a dot when MySql is 1.
 */
using System;

namespace ZaldeVel


{
  	class cInwentPoz : cInwentPozPola
    {
        /// <summary>
        /// Removes every position row whose inwent_id matches, which is how cInwentaryzacje.Usun
        /// clears the lines of one inwent header before deleting the header itself.
        /// </summary>
        internal void UsunWszystkiePoz(int Id)
        {
            // Id is an int, so the appended text holds only digits and an optional minus sign.
            string query = "delete from inwent_poz  where  inwent_id=" + Id.ToString();

            mDanePodstawowe.mDB.querySql(query);
        }

        /// <summary>
        /// Removes the single row with this primary id.
        /// </summary>
        internal void UsunPozycje(int Id)
        {
            string query = "delete from inwent_poz  where id=" + Id.ToString();

            mDanePodstawowe.mDB.querySql(query);
        }

        internal void Dodaj()
        {
            // ToString formats the decimals with the current culture. When MySql is 1, the
            // separator held in Przecinek is replaced by a dot, so with a comma separator 12,50
            // becomes 12.50. The firm column is taken from mDanePodstawowe.IDFirmy, not from a
            // staged field.
            object[,] daneDoZapisu = {  {Pole_FIRMA,                       mDanePodstawowe.IDFirmy },
                                        {Pole_INWENT_ID,                     _inwent_id },
                                        {Pole_INDEKS,                         _indeks },
                                        {Pole_EAN,                              _ean },
                                        {Pole_IDTOW,                          _idTow },
                                        {Pole_NAZWA,                          _nazwa },
                                        {Pole_JM,                                _jm },
                                        {Pole_STAN,  (mDanePodstawowe.MySql == 1 ? _stan.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _stan.ToString()) },
                                        {Pole_ILOSC,  (mDanePodstawowe.MySql == 1 ? _ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc.ToString()) },
                                        {Pole_CENA, (mDanePodstawowe.MySql == 1 ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena.ToString()) },
                                        {Pole_WARTOSC, (mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString()) }
                                      };

            // mId_insert receives whatever ZapiszDoBazy returns for the insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("inwent_poz", daneDoZapisu, "");
        }

        internal void Zapisz(int Id)
        {
            // An update rewrites only stan, ilosc, cena and wartosc. The firm, inwent_id, product
            // id, name, index, EAN and unit keep their stored values.
            object[,] daneDoZapisu = {  {Pole_STAN,   (mDanePodstawowe.MySql == 1 ? _stan.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _stan.ToString()) },
                                        {Pole_ILOSC,  (mDanePodstawowe.MySql == 1 ? _ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc.ToString()) },
                                        {Pole_CENA,     (mDanePodstawowe.MySql == 1 ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena.ToString())},
                                        {Pole_WARTOSC,  (mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString())}
                                      };

            // Limits the update to the one row with this id.
            string warunkiAktualizacji = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("inwent_poz", daneDoZapisu, warunkiAktualizacji);
        }

    }
}
