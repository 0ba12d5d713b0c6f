/*
 * Manages per-document VAT rows in a table named by the Pole_VAT constant. CzyJest loads a
 * document's rows into daneZBazy, Usun deletes every row of a document, and Dodaj inserts one row
 * from the underscored fields. For MySQL, amounts are sent as text with the decimal separator
 * turned into a dot.
 */
namespace ZaldeVel
{
    using System;

    class cVat : cVatPola
    {
        /// <summary>
        /// Text that is not a number leaves idDokumentu at 0 after TryParse, so rows with document
        /// id 0 are searched. The result is true when at least one row is found, and daneZBazy
        /// keeps the selection.
        /// </summary>
        public bool CzyJest(string iddok)
        {
            string t;
            bool czyJest = false;
            czyJest = false;
            int idDokumentu;
            int.TryParse(iddok, out idDokumentu);
            t = "SELECT * FROM " + Pole_VAT + " ";
            t = t + " where " + Pole_IDDOK + "=" + idDokumentu.ToString() + " ";
            daneZBazy = new ZestawRekordowService(t);
            if (!daneZBazy.czyKoniec())
                czyJest = true;
            return czyJest;
        }

        /// <summary>
        /// The argument is a document id, not a row id, so all VAT rows of that document are
        /// removed; the method always returns true.
        /// </summary>
        public bool Usun(int Id)
        {
            string t;
            t = " delete from " + Pole_VAT + " where " + Pole_IDDOK + "=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(t);
            return true;
        }

        public void Dodaj()
        {
            object[,] t2;
            t2 = new object[11, 2];
            t2[0, 0] = Pole_FIRMA;
            t2[0, 1] = mDanePodstawowe.IDFirmy;
            t2[1, 0] = Pole_IDDOK;
            t2[1, 1] = _iddok;
            t2[2, 0] = Pole_VATW;
            // For MySQL, the culture-formatted number has mDanePodstawowe.Przecinek replaced by
            // "."; for example 23,5 with Przecinek "," becomes "23.5". Other servers receive
            // ToString unchanged.
            t2[2, 1] = (mDanePodstawowe.MySql == 1 ? _vatStawkaWartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vatStawkaWartosc.ToString());
            t2[3, 0] = Pole_VATNAZWA;
            t2[3, 1] = _vatStawka;
            t2[4, 0] = Pole_NETTO;
            t2[4, 1] = (mDanePodstawowe.MySql == 1 ? _netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto.ToString());
            t2[5, 0] = Pole_VAT;
            t2[5, 1] = (mDanePodstawowe.MySql == 1 ? _vat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vat.ToString());
            t2[6, 0] = Pole_BRUTTO;
            t2[6, 1] = (mDanePodstawowe.MySql == 1 ? _brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto.ToString());
            t2[7, 0] = Pole_NETTO_WALUTA;
            t2[7, 1] = (mDanePodstawowe.MySql == 1 ? _netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto_waluta.ToString());
            t2[8, 0] = Pole_VAT_WALUTA;
            t2[8, 1] = (mDanePodstawowe.MySql == 1 ? _vat_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vat_waluta.ToString());
            t2[9, 0] = Pole_BRUTTO_WALUTA;
            t2[9, 1] = (mDanePodstawowe.MySql == 1 ? _brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto_waluta.ToString());
            t2[10, 0] = Pole_AKTUALIZACJA;
            t2[10, 1] = (mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString());
            // The value returned by ZapiszDoBazy is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy(Pole_VAT, t2, "");
        }
    }
}
