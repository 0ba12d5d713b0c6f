/*
 * Reads, inserts, updates and deletes rows of the uzytkownik table, and writes login and logout
 * rows through cUzytkownikLog. Lookups build a SELECT string and keep the resulting
 * ZestawRekordowService in the inherited daneZBazy, so the getters of cUzytkownikPola then read
 * from that record set. Writes instead use the underscored fields filled by the setters, packed as
 * column-name and value pairs for mDB.ZapiszDoBazy. Dodaj passes an empty condition and keeps the
 * returned value in mId_insert, while Zapisz passes an "id=" condition. The token column holds the
 * token joined with the decrypted password and then encrypted, so it is rewritten whenever the
 * password changes, as PoprawHaslo does.
 */
namespace ZaldeVel
{
    using System;
    using System.Data.SqlClient;

    class cUzytkownik : cUzytkownikPola
    {
        /// <summary>
        /// Selects the rows whose nazwa equals the value last given to the nazwa setter, passed
        /// through cFunkcje.KonwersjaDoSql, then moves to the first record so the getters read that
        /// user.
        /// </summary>
        public void Odswiez()
        {
            string t;
            t = "select * from uzytkownik ";
            t = t + " where " + Pole_NAZWA + "='" + cFunkcje.KonwersjaDoSql(_nazwa) + "'";
            daneZBazy = new ZestawRekordowService(t);
            pierwszyRekord();
        }

        /// <summary>
        /// Loads every user ordered by id but, unlike Odswiez, does not call pierwszyRekord, so the
        /// caller positions the cursor.
        /// </summary>
        public void PierszeID()
        {
            string t;
            t = "select * from uzytkownik ";
            t = t + " order by id";
            daneZBazy = new ZestawRekordowService(t);
        }

        /// <summary>
        /// Returns true only when czyPoczatek reports false on a fresh selection of rows with a
        /// non-empty haslo or pass column.
        /// </summary>
        public bool czyJestHaslo()
        {
            ZestawRekordowService RS = new ZestawRekordowService("select * from uzytkownik  where " + Pole_HASLO + "<>'' or " + Pole_PASS + "<>'' ");
            if (RS.czyPoczatek())
                return false;
            return true;
        }

        /// <summary>
        /// Returns the id of the first row with the given name, or 0 when czyKoniec is already
        /// true; daneZBazy keeps pointing at this result either way.
        /// </summary>
        public int CzyJest()
        {
            string t;
            t = "select * from uzytkownik ";
            t = t + " where " + Pole_NAZWA + "='" + cFunkcje.KonwersjaDoSql(_nazwa) + "' ";
            daneZBazy = new ZestawRekordowService(t);
            if(daneZBazy.czyKoniec())
                return 0;
            return daneZBazy.wartoscCalkowita("id");
        }

        /// <summary>
        /// Only loads the row with this id into daneZBazy; the caller reads it through the getters.
        /// </summary>
        public void CzyJestID(int id)
        {
            string t;
            t = "select * from uzytkownik ";
            t = t + " where id=" + id.ToString();
            daneZBazy = new ZestawRekordowService(t);
        }

        /// <summary>
        /// The row is loaded first so that the czyUsunac getter reads its czyusunac column; for
        /// example czyusunac 0 keeps the row and returns false, and 1 deletes it through
        /// UsunZTabeli and returns true.
        /// </summary>
        public bool Usun(int Id)
        {
            string t;
            t = "select * from uzytkownik ";
            t = t + " where id=" + Id.ToString();
            daneZBazy = new ZestawRekordowService(t);
            if (czyUsunac > 0)
            {
                UsunZTabeli(Id, "uzytkownik");
                return true;
            }
            return false;
        }

        public void Dodaj()
        {
            // With no name set, nothing is inserted and mId_insert is left unchanged.
            if (string.IsNullOrEmpty(_nazwa))
                return;

            object[,] t2;
            t2 = new object[24, 2];
            t2[0, 0] = Pole_FIRMA;
            // A new user belongs to the company currently selected in mDanePodstawowe.IDFirmy.
            t2[0, 1] = mDanePodstawowe.IDFirmy;
            t2[1, 0] = Pole_NAZWA;
            t2[1, 1] = _nazwa;
            t2[2, 0] = Pole_NAZWISKO;
            t2[2, 1] = _nazwisko;
            t2[3, 0] = Pole_HASLO;
            t2[3, 1] = _haslo;
            t2[4, 0] = Pole_PASS;
            t2[4, 1] = _pass;
            t2[5, 0] = Pole_ADMIN;
            t2[5, 1] = _admin;
            t2[6, 0] = Pole_CZYUSUNAC;
            t2[6, 1] = _czyUsunac;
            t2[7, 0] = Pole_PRAWA_SPRZEDAZ;
            t2[7, 1] = _prawaSprzedaz;
            t2[8, 0] = Pole_PRAWA_ZAKUPY;
            t2[8, 1] = _prawaZakupy;
            t2[9, 0] = Pole_PRAWA_KONTRAHENCI;
            t2[9, 1] = _prawaKontrahenci;
            t2[10, 0] = Pole_PRAWA_TOWARY;
            t2[10, 1] = _prawaTowary;
            t2[11, 0] = Pole_PRAWA_FINANSE;
            t2[11, 1] = _prawaFinanse;
            t2[12, 0] = Pole_PRAWA_OFERTY;
            t2[12, 1] = _prawaOferty;
            t2[13, 0] = Pole_PRAWA_WZ;
            t2[13, 1] = _prawaWz;
            t2[14, 0] = Pole_PRAWA_CMR;
            t2[14, 1] = _prawaCmr;
            t2[15, 0] = Pole_PRAWA_NOTY;
            t2[15, 1] = _prawaNoty;
            t2[16, 0] = Pole_PRAWA_HANDLOWCY;
            t2[16, 1] = _prawaHandlowcy;
            t2[17, 0] = Pole_PRAWA_KILOMETROWKA;
            t2[17, 1] = _prawaKilometrowka;
            t2[18, 0] = Pole_PRAWA_PRZELEWY;
            t2[18, 1] = _prawaPrzelewy;
            t2[19, 0] = Pole_PRAWA_RAPORTY;
            t2[19, 1] = _prawaRaporty;
            t2[20, 0] = Pole_PRAWA_USTAWIENIA;
            t2[20, 1] = _prawaUstawienia;
            t2[21, 0] = Pole_PRAWA_KSEF;
            t2[21, 1] = _prawaKsef;
            t2[22, 0] = Pole_TOKEN;
            // _pass already holds encrypted text from the pass setter, and TokenSzyfrowany
            // decrypts it again, so pass has to be set before this call.
            t2[22, 1] = TokenSzyfrowany(_token, _pass);
            t2[23, 0] = "aktualizacja";
            // MySQL receives fixed "yyyy-MM-dd HH:mm:ss" text, while other servers get the
            // culture-dependent default DateTime.ToString form.
            t2[23, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", t2, "");
        }

        /// <summary>
        /// Joins the token and the decrypted password with ';' and encrypts the whole with the
        /// login key and iv; for example token "abc" and password "x1" encrypt "abc;x1". An empty
        /// token yields "", which clears the column.
        /// </summary>
        private string TokenSzyfrowany(string token, string pass)
        {
            string wynik;
            if (token != "")
                wynik = mDanePodstawowe.EncryptSSL(token + ";" + PassOdkodowany(pass), mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv);
            else
                wynik = "";
            return wynik;
        }

        public void Zapisz(int Id)
        {
            if (string.IsNullOrEmpty(_nazwa))
                return;

            // When a user is saved as non-admin, the code counts admins other than this id; if
            // there are none, _admin is forced back to 1. For example, if the only admin, id 3,
            // saves itself with admin 0, the query returns no rows and id 3 stays admin.
            if (_admin == 0)
            {
                string t;
                t = "select * from uzytkownik ";
                t = t + " where " + Pole_ADMIN + "=1  and not id=" + Id.ToString() + " ";
                daneZBazy = new ZestawRekordowService(t);
                if(daneZBazy.Ilosc() == 0)
                    _admin = 1;
            }

            object[,] t2;
            // Unlike Dodaj, fir and czyusunac are not in the list, so an update leaves those
            // columns as they were.
            t2 = new object[22, 2];
            t2[0, 0] = Pole_NAZWA;
            t2[0, 1] = _nazwa;
            t2[1, 0] = Pole_NAZWISKO;
            t2[1, 1] = _nazwisko;
            t2[2, 0] = Pole_HASLO;
            t2[2, 1] = _haslo;
            t2[3, 0] = Pole_PASS;
            t2[3, 1] = _pass;
            t2[4, 0] = Pole_ADMIN;
            t2[4, 1] = _admin;
            t2[5, 0] = Pole_PRAWA_SPRZEDAZ;
            t2[5, 1] = _prawaSprzedaz;
            t2[6, 0] = Pole_PRAWA_ZAKUPY;
            t2[6, 1] = _prawaZakupy;
            t2[7, 0] = Pole_PRAWA_KONTRAHENCI;
            t2[7, 1] = _prawaKontrahenci;
            t2[8, 0] = Pole_PRAWA_TOWARY;
            t2[8, 1] = _prawaTowary;
            t2[9, 0] = Pole_PRAWA_FINANSE;
            t2[9, 1] = _prawaFinanse;
            t2[10, 0] = Pole_PRAWA_OFERTY;
            t2[10, 1] = _prawaOferty;
            t2[11, 0] = Pole_PRAWA_WZ;
            t2[11, 1] = _prawaWz;
            t2[12, 0] = Pole_PRAWA_CMR;
            t2[12, 1] = _prawaCmr;
            t2[13, 0] = Pole_PRAWA_NOTY;
            t2[13, 1] = _prawaNoty;
            t2[14, 0] = Pole_PRAWA_HANDLOWCY;
            t2[14, 1] = _prawaHandlowcy;
            t2[15, 0] = Pole_PRAWA_KILOMETROWKA;
            t2[15, 1] = _prawaKilometrowka;
            t2[16, 0] = Pole_PRAWA_PRZELEWY;
            t2[16, 1] = _prawaPrzelewy;
            t2[17, 0] = Pole_PRAWA_RAPORTY;
            t2[17, 1] = _prawaRaporty;
            t2[18, 0] = Pole_PRAWA_USTAWIENIA;
            t2[18, 1] = _prawaUstawienia;
            t2[19, 0] = Pole_PRAWA_KSEF;
            t2[19, 1] = _prawaKsef;
            t2[20, 0] = Pole_TOKEN;
            t2[20, 1] = TokenSzyfrowany(_token, _pass);
            t2[21, 0] = "aktualizacja";
            t2[21, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();
            string t3;
            // The condition restricts the update to this one row.
            t3 = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", t2, t3);
        }

        /// <summary>
        /// Rewrites only the token column of row Id. The password part comes from the pass getter,
        /// which reads the record currently loaded in daneZBazy, so that record has to be loaded
        /// first.
        /// </summary>
        public void ZapiszToken(int Id)
        {
            string t;
            t = "update uzytkownik ";
            t = t + " set " + Pole_TOKEN + "='" + TokenSzyfrowany(_token, pass) + "' ";
            t = t + " where id=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(t);
        }

        /// <summary>
        /// Stores the encrypted _pass, empties haslo, and re-encrypts the token with the new
        /// password. The token value comes from the token getter on the loaded record, which
        /// returns "" unless its stored password part still matches that record's pass, so a row
        /// must be loaded before the call.
        /// </summary>
        public void PoprawHaslo(int Id)
        {
            string t;
            t = "update uzytkownik ";
            t = t + " set " + Pole_PASS + "='" + _pass + "', ";
            t = t + " " + Pole_HASLO + "='' ";
            t = t + ", " + Pole_TOKEN + "='" + TokenSzyfrowany(token, _pass) + "' ";
            t = t + " where id=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(t);
        }//koniec funkcji

        /// <summary>
        /// This is the inverse of the pass setter's encryption, using the same login key and iv.
        /// </summary>
        private string PassOdkodowany(string hasloZaszyfrowane)
        {
            return mDanePodstawowe.DecryptSSL(hasloZaszyfrowane, mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv);
        }

        /// <summary>
        /// The constructor of cUzytkownikLog supplies the user id from mDanePodstawowe.idUzytkownik
        /// together with this machine's name and IP.
        /// </summary>
        internal static void ZapiszLogowanie()
        {
            cUzytkownikLog log = new cUzytkownikLog();
            log.Dodaj();
        }

        /// <summary>
        /// Closes the open log rows of idUser that were recorded from this machine name and IP.
        /// </summary>
        internal static void ZapiszWylogowanie(int idUser)
        {
            cUzytkownikLog log = new cUzytkownikLog();
            log.Wylogowanie(idUser);
        }
    }
}
