/*
 * Looks up, deletes, inserts and updates rows of the paliwo table using the fields inherited from
 * cKosztyEksploatacyjnePola. Dodaj and Zapisz send the same values, except that Dodaj also sets
 * the firm and keeps the new key in mId_insert, while Zapisz updates an existing id. Both format
 * the price and dates according to the database type.
 */
using System;

namespace ZaldeVel
{
    class cKosztyEksploatacyjne : cKosztyEksploatacyjnePola
    {

        /// <summary>
        /// Looks up by the _mId field, not by an argument, and does not filter by firm. The found
        /// row stays loaded in daneZBazy for the getters.
        /// </summary>
        public bool CzyJest()
        {
            string sqlTekst = null;
            bool wynik = false;

            wynik = false;
            sqlTekst = "SELECT *  FROM paliwo  where id=" + _mId.ToString();
            this.daneZBazy = new ZestawRekordowService(sqlTekst);
            if (!daneZBazy.czyKoniec())
            {
                wynik = true;
            }

            return wynik;
        }
        /// <summary>
        /// Returns true no matter what the delete did, including when no row has that id.
        /// </summary>
        public bool Usun(int Id)
        {
            string sqlTekst = null;

            sqlTekst = " delete from paliwo  where id=" + Id.ToString();

            mDanePodstawowe.mDB.querySql(sqlTekst);
            return true;
        }

        public void Dodaj()
        {
            // For MySQL, the separator from mDanePodstawowe.Przecinek in the price is replaced
            // with a dot, so 12,50 becomes 12.50 when Przecinek is a comma, and dates use
            // yyyy-MM-dd HH:mm:ss; other databases get the culture default ToString. aktualizacja
            // is set to the current time.
            Object[,] zmienne = {
                                    {Pole_FIRMA,mDanePodstawowe.IDFirmy },
                                    {Pole_OPIS,_opis},
                                    {Pole_CENA, mDanePodstawowe.MySql == 1 ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena.ToString()},
                                    {Pole_NR_FAKT, _nrFakt },
                                    {Pole_DATA_ZAK,mDanePodstawowe.MySql == 1 ? _dataZak.ToString("yyyy-MM-dd HH:mm:ss") : _dataZak.ToString()},
                                    {Pole_ID_SAM,_idSam},
                                    {Pole_AKTUALIZACJA,mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString()}
                                };

            this.mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("paliwo", zmienne);
        }
        public void Zapisz(int Id)
        {
            // Same values and formatting as Dodaj but without the firm column, so an update never
            // changes which firm the row belongs to.
            Object[,] zmienne = {
                                    {Pole_OPIS, _opis },
								    {Pole_CENA, mDanePodstawowe.MySql == 1 ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena.ToString()},
								    {Pole_NR_FAKT, _nrFakt },
                                    {Pole_DATA_ZAK,mDanePodstawowe.MySql == 1 ? _dataZak.ToString("yyyy-MM-dd HH:mm:ss") : _dataZak.ToString()},
								    {Pole_ID_SAM,_idSam},
                                    {Pole_AKTUALIZACJA,mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString()}
							    };
            // Only the row with this id is updated, and unlike the ksef updates there is no check
            // on Id first.
            string warunki = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("paliwo", zmienne, warunki);
        }
    }
}
