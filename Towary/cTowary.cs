/*
 * Reads, inserts, updates and hides rows of the table towar, on either MySQL (Devart) or an OleDb
 * database, depending on mDanePodstawowe.MySql. Every lookup goes through Wczytaj, which replaces
 * daneZBazy with the result, and the CzyJest methods report whether that result has rows. Dodaj
 * and Zapisz build a field/value array from the inherited fields and hand it to ZapiszDoBazy:
 * Dodaj passes an empty condition and keeps the returned id, and Zapisz passes an id condition.
 * Zapisz then changes the stock by a separate difference update, so _stan_old must still hold the
 * stock as it was read.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Devart.Data.MySql;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Towar lub usługa w tabeli "towar"; status 0 oznacza pozycję aktywną.
    /// </summary>
    class cTowary : cTowaryPola
    {
        /// <summary>
        /// Wczytuje towar o id ustawionym przez właściwość id; true, gdy jest w bazie.
        /// </summary>
        public bool CzyJest()
        {
            // Takes the id set earlier through the id property; without it the lookup runs on
            // whatever _mId holds.
            return CzyJestPoId(_mId);
        }

        public bool CzyJestPoId(int id)
        {
            // There is no status filter here, so items hidden by Usun (status 1) are still found,
            // unlike in CzyJestPoEAN.
            Wczytaj(" id = ", id);
            // czyKoniec on the freshly filled set tells whether the query returned no rows.
            return !daneZBazy.czyKoniec();
        }

        /// <summary>
        /// Wczytuje aktywny towar o podanym kodzie EAN (pierwszy, gdy jest ich kilka).
        /// </summary>
        public bool CzyJestPoEAN(string ean)
        {
            // Only active items match. When several share the EAN, the order by id added in
            // Wczytaj puts the lowest id first.
            Wczytaj(" status = 0 and ean = ", ean);
            return !daneZBazy.czyKoniec();
        }

        /// <summary>
        /// Wstawia nowy towar ze stanem _stan; id nowego rekordu trafia do id_insert.
        /// </summary>
        public void Dodaj()
        {
            // The short name column gets at most 255 characters, while NAZWA_DLUGA keeps the full
            // text. Prices and stock go through Liczba for the decimal separator.
            object[,] daneDoZapisu = {  {Pole_NAZWA,                 cRozszerzenia.PrzytnijTekst(_nazwa, 255) },
                                        {Pole_NAZWA_DLUGA,           _nazwa },
                                        {Pole_INDEKS,                _indeks },
                                        {Pole_JM,                    _jm },
                                        {Pole_PKWIU,                 _pkwiu },
                                        {Pole_EAN,                   _ean },
                                        {Pole_GW,                    _gw },
                                        {Pole_VAT,                   _vat },
                                        {Pole_CENA,                  Liczba(_cena) },
                                        {Pole_CENA2,                 Liczba(_cena2) },
                                        {Pole_CENA3,                 Liczba(_cena3) },
                                        {Pole_CENA4,                 Liczba(_cena4) },
                                        {Pole_CENA_BRUTTO,           Liczba(_cenaBrutto) },
                                        {Pole_CENA_BRUTTO2,          Liczba(_cenaBrutto2) },
                                        {Pole_CENA_BRUTTO3,          Liczba(_cenaBrutto3) },
                                        {Pole_CENA_BRUTTO4,          Liczba(_cenaBrutto4) },
                                        {Pole_STAN,                  Liczba(_stan) },
                                        {Pole_KOSZTOWY,              _kosztowy },
                                        {Pole_POLOWA_VAT,            _polowaVat },
                                        {Pole_PODZIELNA_PLATNOSC,    _podzielnaPlatnosc },
                                        {Pole_GTU,                   _gtu },
                                        {Pole_RODZAJ,                _rodzaj },
                                        {Pole_TYP,                   _typ },
                                        {Pole_NOTATKA,               _notatka },
                                        {Pole_STATUS,                0 }
                                     };

            // The empty condition and the stored return value are what set this apart from the
            // update in Zapisz.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("towar", daneDoZapisu, "");
        }

        /// <summary>
        /// Zapisuje towar o podanym id. Stanu nie nadpisuje: zmienia go o różnicę stan - stan_old,
        /// więc ruchy z dokumentów zapisane w czasie edycji zostają.
        /// </summary>
        public void Zapisz(int Id)
        {
            // Same fields as Dodaj without STAN and STATUS. Stock is changed below, and the status
            // is left as it is, so a hidden item stays hidden.
            object[,] daneDoZapisu = {  {Pole_NAZWA,                 cRozszerzenia.PrzytnijTekst(_nazwa, 255) },
                                        {Pole_NAZWA_DLUGA,           _nazwa },
                                        {Pole_INDEKS,                _indeks },
                                        {Pole_JM,                    _jm },
                                        {Pole_PKWIU,                 _pkwiu },
                                        {Pole_EAN,                   _ean },
                                        {Pole_GW,                    _gw },
                                        {Pole_VAT,                   _vat },
                                        {Pole_CENA,                  Liczba(_cena) },
                                        {Pole_CENA2,                 Liczba(_cena2) },
                                        {Pole_CENA3,                 Liczba(_cena3) },
                                        {Pole_CENA4,                 Liczba(_cena4) },
                                        {Pole_CENA_BRUTTO,           Liczba(_cenaBrutto) },
                                        {Pole_CENA_BRUTTO2,          Liczba(_cenaBrutto2) },
                                        {Pole_CENA_BRUTTO3,          Liczba(_cenaBrutto3) },
                                        {Pole_CENA_BRUTTO4,          Liczba(_cenaBrutto4) },
                                        {Pole_KOSZTOWY,              _kosztowy },
                                        {Pole_POLOWA_VAT,            _polowaVat },
                                        {Pole_PODZIELNA_PLATNOSC,    _podzielnaPlatnosc },
                                        {Pole_GTU,                   _gtu },
                                        {Pole_RODZAJ,                _rodzaj },
                                        {Pole_TYP,                   _typ },
                                        {Pole_NOTATKA,               _notatka }
                                     };

            // Id is an int, so this condition can only contain digits.
            string warunkiAktualizacji = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("towar", daneDoZapisu, warunkiAktualizacji);

            // Example: the form read _stan_old = 10, the user enters 7, and a document meanwhile
            // lowered the stock in the database to 8. Adding 7 - 10 = -3 leaves 5, where
            // overwriting would give 7 and lose the sale.
            if (_stan != _stan_old)
            {
                // The placeholders are filled per provider: named :roznica and :id for Devart,
                // positional ? for OleDb.
                string zapytanie = "update towar set stan = stan + {0} where id = {1}";

                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlCommand polecenie = new MySqlCommand(string.Format(zapytanie, ":roznica", ":id"), mDanePodstawowe.mDB.podajPolaczenieMySql());
                    polecenie.Parameters.AddWithValue("roznica", _stan - _stan_old);
                    polecenie.Parameters.AddWithValue("id", Id);
                    polecenie.ExecuteNonQuery();
                }
                else
                {
                    // OleDb binds parameters by position, so the difference must be added before
                    // the id to match the order of the ? marks.
                    OleDbCommand polecenie = new OleDbCommand(string.Format(zapytanie, "?", "?"), mDanePodstawowe.mDB.podajPolacznieMdb());
                    polecenie.Parameters.AddWithValue("roznica", _stan - _stan_old);
                    polecenie.Parameters.AddWithValue("id", Id);
                    polecenie.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Usuwa towar z listy (status 1); pozycje dokumentów z tym towarem zostają.
        /// </summary>
        public bool Usun(int Id)
        {
            // This is a soft delete by status, so rows that refer to the item keep a valid id. The
            // result of Wykonaj is passed on.
            return cZapytanieSql.Wykonaj("update towar set status = 1 where id = ?", Id);
        }

        /// <summary>
        /// Na MySQL kwoty idą z kropką dziesiętną, jak w pozostałych klasach danych.
        /// </summary>
        private static string Liczba(decimal wartosc)
        {
            // Example: if the current culture prints 12.5m as "12,5" and Przecinek is ",", MySQL
            // gets "12.5". The other database gets the culture's text unchanged.
            return mDanePodstawowe.MySql == 1 ? wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : wartosc.ToString();
        }

        /// <summary>
        /// Wczytuje do daneZBazy towary spełniające warunek "[warunek] wartość", wartość jako parametr.
        /// </summary>
        private void Wczytaj(string warunek, object wartosc)
        {
            // The condition is concatenated, so callers pass only fixed fragments that end at the
            // comparison. The value itself always goes in as a parameter.
            string zapytanie = "select * from towar where " + warunek;
            DataTable tabela = new DataTable();

            if (mDanePodstawowe.MySql == 1)
            {
                // The parameter marker is appended directly after the fragment. Ordering by id
                // keeps "the first match" deterministic.
                MySqlCommand polecenie = new MySqlCommand(zapytanie + ":wartosc order by id", mDanePodstawowe.mDB.podajPolaczenieMySql());
                polecenie.Parameters.AddWithValue("wartosc", wartosc);
                new MySqlDataAdapter(polecenie).Fill(tabela);
            }
            else
            {
                OleDbCommand polecenie = new OleDbCommand(zapytanie + "? order by id", mDanePodstawowe.mDB.podajPolacznieMdb());
                polecenie.Parameters.AddWithValue("wartosc", wartosc);
                new OleDbDataAdapter(polecenie).Fill(tabela);
            }

            // Each call discards the previous result, so a failed lookup also clears the item read
            // before.
            daneZBazy = new ZestawRekordowService(tabela);
        }
    }
}
