/*
 * Reads and writes rows of the ksef table. Each Odswiez method builds a select limited to the
 * current firm from mDanePodstawowe, loads it into daneZBazy and moves to the first record.
 * CzyJestPoReferenceNumber and CzyJestSesja also load rows but do not move. Dodaj inserts a new
 * open row from protected fields inherited from cKSeFPola and keeps the new key in mId_insert.
 * ZakmnijSesje, ZapiszProcessingCode and ZapiszUpo each update one column of the row with a given
 * id. Text values put inside query quotes pass through TekstSql first.
 */
namespace ZaldeVel
{
    using System;

    internal class cKSeF : cKSeFPola
    {
        /// <summary>
        /// Loads the open rows (zamkniety=0) that belong to both the current firm and the current
        /// user, in id order, then moves to the first one; the ids are numbers turned into text, so
        /// they need no quoting.
        /// </summary>
        public void OdswiezNieZamkniete()
        {
            string trescZapytania = "select * from ksef " +
                                    " where fir=" + mDanePodstawowe.IDFirmy.ToString() +
                                    " and uzytkownik_id=" + mDanePodstawowe.idUzytkownik.ToString() +
                                    " and zamkniety=0 " +
                                    " order by id";

            this.daneZBazy = new ZestawRekordowService(trescZapytania);
            this.pierwszyRekord();
        }

        /// <summary>
        /// Works like OdswiezNieZamkniete but has no uzytkownik_id filter, so it loads open rows of
        /// every user of the current firm.
        /// </summary>
        public void OdswiezWszystkieNieZamkniete()
        {
            string trescZapytania = "select * from ksef " +
                                    " where fir=" + mDanePodstawowe.IDFirmy.ToString() +                                   
                                    " and zamkniety=0 " +
                                    " order by id";

            this.daneZBazy = new ZestawRekordowService(trescZapytania);
            this.pierwszyRekord();
        }

        /// <summary>
        /// Loads closed rows of the current firm whose processingcode is neither 404 nor 200. A
        /// closed row still holding the 0 that Dodaj writes is included. A NULL processingcode
        /// fails both SQL comparisons, so such rows are left out.
        /// </summary>
        public void OdswiezWszystkieZamknieteNiePrzetworzone()
        {
            string trescZapytania = "select * from ksef " +
                                    " where fir=" + mDanePodstawowe.IDFirmy.ToString() +
                                    " and zamkniety=1 " +
                                    " and processingcode <> 404 " +
                                    " and processingcode <> 200 " +
                                    " order by id";

            this.daneZBazy = new ZestawRekordowService(trescZapytania);
            this.pierwszyRekord();
        }

        /// <summary>
        /// Loads the firm's rows that have this reference number; unlike the Odswiez methods it
        /// does not move to the first record, so the caller positions or checks daneZBazy itself.
        /// </summary>
        public void CzyJestPoReferenceNumber(string referenceNumber)
        {
            string trescZapytania = null;
            // An empty reference number sets daneZBazy to null instead of querying, so callers
            // must check for null. A null argument is not equal to "", so it reaches the query,
            // where TekstSql turns it into an empty string.
            if (referenceNumber != "")
            {
                trescZapytania = "select *" +
                                 " from ksef " +
                                 " where fir=" + mDanePodstawowe.IDFirmy.ToString() +
                                 " and referencenumber='" + TekstSql(referenceNumber) + "'";

                this.daneZBazy = new ZestawRekordowService(trescZapytania);
            }
            else
            {
                this.daneZBazy = null;
            }
        }

        /// <summary>
        /// Returns true when the current user has at least one open row in the current firm with
        /// this session token. The matching rows stay loaded in daneZBazy afterwards.
        /// </summary>
        public bool CzyJestSesja(string tokenSesja)
        {
            string trescZapytania;
            bool wynik = false;

            trescZapytania = "select * from ksef " +
                             " where fir=" + mDanePodstawowe.IDFirmy.ToString() +
                             " and uzytkownik_id=" + mDanePodstawowe.idUzytkownik.ToString() +
                             " and zamkniety=0 " +
                             " and tokensessia='" + TekstSql(tokenSesja) + "'" +
                             " order by id;";

            this.daneZBazy = new ZestawRekordowService(trescZapytania);
            if (!daneZBazy.czyKoniec()) { wynik = true; }

            return wynik;
        }

        /// <summary>
        /// Escapes text that goes between single quotes in a query. Backslashes are doubled first,
        /// only when MySql is 1, and then every single quote is doubled. Example: it's becomes
        /// it''s. A null value gives an empty string.
        /// </summary>
        private static string TekstSql(string tekst)
        {
            if (tekst == null) return "";

            if (mDanePodstawowe.MySql == 1)
            {
                tekst = tekst.Replace("\\", "\\\\");
            }
            return tekst.Replace("'", "''");
        }

        public void Dodaj()
        {
            // Without a session token nothing is inserted, and mId_insert keeps whatever value it
            // had before.
            if (string.IsNullOrEmpty(_tokenSesja)) return;

            // A new row always starts open with processingcode 0. Once ZakmnijSesje closes it, it
            // matches OdswiezWszystkieZamknieteNiePrzetworzone until ZapiszProcessingCode stores
            // 200 or 404.
            object[,] zmienne = {
                                     { Pole_FIRMA, mDanePodstawowe.IDFirmy }
                                    ,{ Pole_UZYTKOWNIK_ID, mDanePodstawowe.idUzytkownik.ToString() }
                                    ,{ Pole_TOKEN_SESJA, _tokenSesja }
                                    ,{ Pole_REFERENCE_NUMBER, _referenceNumber }
                                    ,{ Pole_DATA_OTWARCIA, _dataOtwarcia }
                                    ,{ Pole_ZAMKNIETY,0 }
                                    ,{ Pole_PROCESSING_CODE, 0 }
                                };

            // Replaces entry [4,1], the Pole_DATA_OTWARCIA value, with text: the fixed yyyy-MM-dd
            // H:mm:ss form for MySQL, otherwise the culture default of ToString. Reordering the
            // rows of the array above would make this overwrite the wrong column.
            zmienne[4, 1] = mDanePodstawowe.MySql == 1 ? _dataOtwarcia.ToString("yyyy-MM-dd H:mm:ss") : _dataOtwarcia.ToString();

            this.mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("ksef", zmienne);
        }

        /// <summary>
        /// Static, so it needs no loaded record: it sets zamkniety to 1 on the row with this id,
        /// and ids below 1 are ignored.
        /// </summary>
        public static void ZakmnijSesje(int Id)
        {
            if (Id < 1) return;

            object[,] zmienne = { { Pole_ZAMKNIETY, 1 } };
            string warunki = string.Format(" id={0}", Id);

            mDanePodstawowe.mDB.ZapiszDoBazy("ksef", zmienne, warunki);
        }

        /// <summary>
        /// Stores the current _processingCode field into row Id, so set that field before calling;
        /// ids below 1 are ignored.
        /// </summary>
        internal void ZapiszProcessingCode(int Id)
        {
            if (Id < 1) return;

            object[,] zmienne = { { Pole_PROCESSING_CODE, _processingCode } };
            string warunki = string.Format(" id={0}", Id);

            mDanePodstawowe.mDB.ZapiszDoBazy("ksef", zmienne, warunki);
        }

        /// <summary>
        /// Stores the current _upo field into the Pole_UPO column of row Id; ids below 1 are
        /// ignored.
        /// </summary>
        internal void ZapiszUpo(int Id)
        {
            if (Id < 1) return;

            object[,] zmienne = { { Pole_UPO, _upo } };
            string warunki = string.Format(" id={0}", Id);

            mDanePodstawowe.mDB.ZapiszDoBazy("ksef", zmienne, warunki);
        }
    }
}
