/*
 * Reads and writes rows of the klienci table. CzyJest and CzyJestKod load rows with status 0 into
 * daneZBazy and report whether any came back, which leaves the record ready for the getters. Usun
 * deletes a row outright when no dok row refers to it. Otherwise, after a Yes in the confirmation
 * dialog, it only sets status to 1, which hides the row from both lookups. Dodaj and Zapisz write
 * the staged fields only when _nazwa is non-empty. ZapiszNotatke updates the note alone.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    class cKontrahent : cKontrahentPola
    {
       	/// <summary>
       	/// Looks up the id held in _mId. A row that Usun marked with status 1 counts as absent.
       	/// </summary>
       	public bool CzyJest()
        {
            bool wynik = false;

            string query = "select * from klienci  where status = 0  and id=" + _mId.ToString();

            daneZBazy = new ZestawRekordowService(query);

            // czyKoniec being false means at least one row was returned.
            if (!daneZBazy.czyKoniec())
            {
                wynik = true;
            }

            return wynik;
        }

      	/// <summary>
      	/// The code passes through KonwersjaDoSql before it goes inside the quotes and is compared
      	/// with the indeks column.
      	/// </summary>
      	public bool CzyJestKod(string kod)
        {
            bool wynik = false;

            string query = "select * from klienci  where status=0  and indeks='" + cFunkcje.KonwersjaDoSql(kod) + "'";

            daneZBazy = new ZestawRekordowService(query);

            if (!daneZBazy.czyKoniec())
            {
                wynik = true;
            }

            return wynik;
        }
       
        /// <summary>
        /// Static, so it works on the id alone and does not touch daneZBazy.
        /// </summary>
        public static bool Usun(int Id)
        {
            string query = "select id  from dok  where idkontr=" + Id.ToString();

            ZestawRekordowService cztabela = new ZestawRekordowService(query);

            // An empty result means no document refers to this contractor, so the row is deleted
            // for good and the method returns true.
            if (cztabela.czyKoniec())
            {
                //usun
                query = " delete from klienci  where id=" + Id.ToString();

                mDanePodstawowe.mDB.querySql(query);

                return true;
            }

            // When documents do refer to it, the user is asked to confirm. Yes sets status to 1
            // and keeps the row for those documents; any other answer returns false and changes
            // nothing.
            if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien? Kontrahent jest powiązany z dokumentem.") == DialogResult.Yes)
            {
                //ustaw status usun
                object[,] daneDoZapisu = { {Pole_STATUS, 1 } };

                // Limits the status change to this one id.
                string warunkiAktualizacji = " id=" + Id.ToString();

                mDanePodstawowe.mDB.ZapiszDoBazy("klienci", daneDoZapisu, warunkiAktualizacji);

                return true;
            }

            return false;
        }
        
        /// <summary>
        /// With an empty or null name, nothing is written and mId_insert keeps its previous value.
        /// </summary>
        public void Dodaj()
        {
            if (String.IsNullOrEmpty(_nazwa))
            {
                return;
            }

            // The firm comes from mDanePodstawowe.IDFirmy, and status is fixed at "0" so the new
            // row is found by CzyJest and CzyJestKod. rabat is written as text, with Przecinek
            // replaced by a dot when MySql is 1. aktualizacja gets the current time.
            object[,] daneDoZapisu = {  {Pole_FIRMA,             mDanePodstawowe.IDFirmy },
			                            {Pole_OSOBA_FIZYCZNA,    _osobaFizyczna },
                                        {Pole_NAZWA,             _nazwa },
                                        {Pole_INDEKS,            _indeks },
                                        {Pole_ULICA,             _ulica },
                                        {Pole_NR_DOMU,           _nrDomu },
                                        {Pole_NR_LOKALU,         _nrLokalu },
                                        {Pole_KOD_POCZTOWY,      _kodPocztowy },
                                        {Pole_MIEJSCOWOSC,       _miejscowosc },
                                        {Pole_KRAJ,              _kraj },
                                        {Pole_KRAJ_ID,           _kraj_id },
                                        {Pole_NIP,               _nip },
                                        {Pole_PESEL,             _pesel },
			                            {Pole_NR_DOWODU,         _nrDowodu },
                                        {Pole_NIP_PREFIX_UE,     _nipPrefixUE },
                                        {Pole_REGON,             _regon },
			                            {Pole_OSOBA,             _osoba },
                                        {Pole_TEL,               _tel },
                                        {Pole_EMAIL,             _email },
                                        {Pole_BANK,              _bank },
                                        {Pole_NR_KONTA,          _nrKonta },
                                        {Pole_KONTAKT,           _kontakt },
			                            {Pole_ODBIORCA,          _odbiorca },
                                        {Pole_AKTUALIZACJA,   (mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString())},
                                        {Pole_ODBIORCA2,         _odbiorca2 },
                                        {Pole_ULICA_ODBIORCA,    _ulicaOdbiorca },
                                        {Pole_NR_DOMU_ODBIORCA,  _nrDomuOdbiorca },
                                        {Pole_NR_LOKALU_ODBIORCA , _nrLokaluOdbiorca },
                                        {Pole_KOD_POCZTOWY_ODBIORCA , _kodPocztowyOdbiorca },
                                        {Pole_MIEJSCOWOSC_ODBIORCA , _miejscowoscOdbiorca },
                                        {Pole_KRAJ_ODBIORCA , _krajOdbiorca  },
                                        {Pole_KRAJ_ODBIORCA_ID,  _krajOdbiorcaId },
                                        {Pole_NIP_ODBIORCY , _nipOdbiorcy },
                                        {Pole_REGON_ODBIORCY , _regonOdbiorcy },
                                        {Pole_HANDLOWIEC ,   _handlowiec  },
                                        {Pole_OPIS, _opis  },
                                        {Pole_KRS, _krs  },
                                        {Pole_RABAT ,  (mDanePodstawowe.MySql == 1 ? _rabat.ToString().Replace(mDanePodstawowe.Przecinek,".") : _rabat.ToString())},
                                        {Pole_DOMYSLNY_TERMIN,  _domyslnyTermin },      
                                        {Pole_STATUS,             "0" },  
                                        {Pole_NOTATKA , _notatka },
			                            {Pole_TYP_DOSTAWCA, _typ_dostawca },
                                        {Pole_TYP_ODBIORCA, _typ_odbiorca },
			                            {Pole_JPK_TP,_jpk_tp},
                                        {Pole_DOMYSLNY_ID_BANKU , _domyslnyIdBanku },
                                        {Pole_CENNIK, _cennik }
                                     };

	       	// The obcy column is added only for values above 0; otherwise it is left out of the
	       	// insert.
	       	if (_obcy > 0)
            {
                cFunkcje.DodajPoleDoTablicy(ref daneDoZapisu, Pole_OBCY, _obcy.ToString());
            }

            // An empty condition is passed, and the returned value is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("klienci", daneDoZapisu, "");
        }

        /// <summary>
        /// Also skips the write when the name is empty. Unlike Dodaj, it leaves the firm and obcy
        /// columns untouched and writes status from _status, so the staged value decides whether
        /// the row stays visible to the lookups.
        /// </summary>
        public void Zapisz(int Id)
        {
            if (String.IsNullOrEmpty(_nazwa))
            {
                return;
            }

            object[,] daneDoZapisu = {  {Pole_OSOBA_FIZYCZNA,   _osobaFizyczna },
                                        {Pole_NAZWA,            _nazwa },
                                        {Pole_INDEKS,           _indeks },
                                        {Pole_ULICA,            _ulica },
                                        {Pole_NR_DOMU,          _nrDomu },
                                        {Pole_NR_LOKALU,        _nrLokalu },
                                        {Pole_KOD_POCZTOWY,     _kodPocztowy },
                                        {Pole_MIEJSCOWOSC,      _miejscowosc },
                                        {Pole_KRAJ,             _kraj },
                                        {Pole_KRAJ_ID,          _kraj_id },
                                        {Pole_NIP,              _nip },
                                        {Pole_PESEL,            _pesel },
                                        {Pole_NR_DOWODU,         _nrDowodu },
                                        {Pole_NIP_PREFIX_UE,    _nipPrefixUE },
                                        {Pole_REGON,            _regon },
                                        {Pole_OSOBA,            _osoba },
                                        {Pole_TEL,              _tel },
                                        {Pole_EMAIL,            _email },
                                        {Pole_BANK,             _bank },
                                        {Pole_NR_KONTA,         _nrKonta },
                                        {Pole_KONTAKT,          _kontakt },
			                            {Pole_ODBIORCA,         _odbiorca },
                                        {Pole_ODBIORCA2,        _odbiorca2 },
                                        {Pole_NIP_ODBIORCY,     _nipOdbiorcy },
                                        {Pole_REGON_ODBIORCY,   _regonOdbiorcy },
                                        {Pole_ULICA_ODBIORCA,   _ulicaOdbiorca },
                                        {Pole_NR_DOMU_ODBIORCA,  _nrDomuOdbiorca },
                                        {Pole_NR_LOKALU_ODBIORCA , _nrLokaluOdbiorca },
                                        {Pole_AKTUALIZACJA,   (mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString())},
                                        {Pole_OPIS, _opis  },
                                        {Pole_KOD_POCZTOWY_ODBIORCA , _kodPocztowyOdbiorca },
                                        {Pole_MIEJSCOWOSC_ODBIORCA , _miejscowoscOdbiorca },
                                        {Pole_KRAJ_ODBIORCA , _krajOdbiorca  },
                                        {Pole_KRAJ_ODBIORCA_ID,  _krajOdbiorcaId },
                                        {Pole_HANDLOWIEC ,   _handlowiec  },
                                        {Pole_KRS, _krs  },
                                        {Pole_RABAT ,  (mDanePodstawowe.MySql == 1 ? _rabat.ToString().Replace(mDanePodstawowe.Przecinek,".") : _rabat.ToString())},
                                        {Pole_DOMYSLNY_TERMIN,  _domyslnyTermin },      
                                        {Pole_NOTATKA , _notatka },
			                            {Pole_TYP_DOSTAWCA, _typ_dostawca },
                                        {Pole_TYP_ODBIORCA, _typ_odbiorca },
			                            {Pole_JPK_TP,_jpk_tp},
                                        {Pole_DOMYSLNY_ID_BANKU, _domyslnyIdBanku },
                                        {Pole_CENNIK, _cennik },
                                        {Pole_STATUS, _status }           
                                    };

            // Limits the update to the row with this id.
            string warunkiAktualizacji = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", daneDoZapisu, warunkiAktualizacji);
        }

        /// <summary>
        /// Ids below 1 are ignored. Notatka is written as passed, without KonwersjaDoSql.
        /// </summary>
        public void ZapiszNotatke(int Id, string Notatka)
        {
            if (Id < 1)
                return;

            object[,] daneDoZapisu = {  { Pole_NOTATKA,  Notatka } };

            string warunkiAktualizacji = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", daneDoZapisu, warunkiAktualizacji);
        }


     }
}
