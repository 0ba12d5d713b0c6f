using System;
using System.Data;

namespace ZaldeVel
{
    /// <summary>
    /// Dokumenty finansowe (KP, KW, BP, BW) w tabeli "finanse": odczyt, zapis, rozliczenie, notatka
    /// i usuwanie razem z pozycjami rozliczenia.
    /// </summary>
    class cFinanse : cFinansePola
    {
        public bool CzyJest(int Id)
        {
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from finanse where id=?", Id));
            return !daneZBazy.czyKoniec();
        }

        /// <summary>
        /// Id dokumentu o podanym pełnym numerze albo 0, gdy takiego nie ma.
        /// </summary>
        public int CzyJestIdPoNumerze(string numerDokumentu)
        {
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from finanse where nazwa=?", numerDokumentu));
            return daneZBazy.czyKoniec() ? 0 : daneZBazy.wartoscCalkowita("id");
        }

        /// <summary>
        /// Dokument bez numeru (nr 0, np. z rozliczenia dokumentu) dostaje kolejny numer swojego
        /// typu, numer zajęty pierwszy wolny po nim; licznik typu idzie za nadanym numerem. Nowe id
        /// jest w mId_insert.
        /// </summary>
        public void Dodaj()
        {
            Finanse.KolejnyNumerFinanse numer = new Finanse.KolejnyNumerFinanse(_typ, _data);
            numer.SprawdzNumer(_nr, _nazwa);
            _nr = Convert.ToInt32(numer.NumerBierzacy);
            _nazwa = numer.NumerDokumentu;
            object[,] pola = Pola();
            cFunkcje.DodajPoleDoTablicy(ref pola, Pole_FIRMA, mDanePodstawowe.IDFirmy);
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("finanse", pola, "");
        }

        public void Zapisz(int Id)
        {
            mDanePodstawowe.mDB.ZapiszDoBazy("finanse", Pola(), " id=" + Id.ToString());
        }

        /// <summary>
        /// Zapisuje tylko stan rozliczenia: rozliczono i do rozliczenia.
        /// </summary>
        public void ZapiszRozliczenie(int Id)
        {
            object[,] pola = {
                                 { Pole_ROZLICZONO, cZapytanieSql.Kwota(_rozliczono) },
                                 { Pole_DOROZLICZENIA, cZapytanieSql.Kwota(_doRozliczenia) },
                                 { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
                             };
            mDanePodstawowe.mDB.ZapiszDoBazy("finanse", pola, " id=" + Id.ToString());
        }

        public void ZapiszNotatke(int Id, string notatka)
        {
            object[,] pola = {
                                 { Pole_NOTATKA, notatka },
                                 { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
                             };
            mDanePodstawowe.mDB.ZapiszDoBazy("finanse", pola, " id=" + Id.ToString());
        }

        /// <summary>
        /// Usuwa dokument i jego pozycje; rozliczone nimi dokumenty wracają do stanu sprzed wpłaty.
        /// </summary>
        public bool Usun(int Id)
        {
            cFinansePoz.Usun(Id);
            return cZapytanieSql.Wykonaj("delete from finanse where id=?", Id);
        }

        /// <summary>
        /// Nierozliczone wpłaty kontrahenta (do rozliczenia więcej niż 0).
        /// </summary>
        public static IZestawRekordowService ListaDoRozliczeniaWiekszeOdZera(int idKontrahent)
        {
            return new ZestawRekordowService(cZapytanieSql.Tabela("select id, nazwa, opis, data, dorozliczenia from finanse where idkontr=? and dorozliczenia>0 order by data, id", idKontrahent));
        }

        /// <summary>
        /// Nierozliczone wypłaty kontrahenta (do rozliczenia mniej niż 0).
        /// </summary>
        public static IZestawRekordowService ListaDoRozliczeniaMniejszeOdZera(int idKontrahent)
        {
            return new ZestawRekordowService(cZapytanieSql.Tabela("select id, nazwa, opis, data, dorozliczenia from finanse where idkontr=? and dorozliczenia<0 order by data, id", idKontrahent));
        }

        /// <summary>
        /// Czas ostatniej zmiany w tabeli (w kolumnie wyniku "data"), do odświeżania listy.
        /// </summary>
        public static DataTable OstatniaAktualizacja()
        {
            return cZapytanieSql.Tabela("select max(aktualizacja) as data from finanse");
        }

        private object[,] Pola()
        {
            return new object[,] {
                { Pole_NR, _nr },
                { Pole_NAZWA, _nazwa },
                { Pole_TYP, _typ },
                { Pole_SUBTYP, _subTyp },
                { Pole_IDKONTRAHENT, _idK },
                { Pole_KODKONTRAHENT, _kodK },
                { Pole_KOD, _kodPoczt },
                { Pole_MIASTO, _miasto },
                { Pole_KRAJ, _kraj },
                { Pole_KRAJ_ID, _krajId },
                { Pole_NIP, _nip },
                { Pole_NIP_PREFIX_UE, _nipPrefixUE },
                { Pole_PESEL, _pesel },
                { Pole_NRDOWODU, _nrDowodu },
                { Pole_REGON, _regon },
                { Pole_KRS, _krs },
                { Pole_ULICA, _ulica },
                { Pole_NRDOMU, _nrDomu },
                { Pole_NRLOKALU, _nrLokalu },
                { Pole_NAZWAKONTRAHENT, _nazwaK },
                { Pole_MIEJSCE, _miejsce },
                { Pole_KWOTA, cZapytanieSql.Kwota(_kwota) },
                { Pole_ROZLICZONO, cZapytanieSql.Kwota(_rozliczono) },
                { Pole_DOROZLICZENIA, cZapytanieSql.Kwota(_doRozliczenia) },
                { Pole_ROZLICZ, _rozlicz ? 1 : 0 },
                { Pole_OPIS, _opis },
                { Pole_DATA, cZapytanieSql.Data(_data) },
                { Pole_WYSTAWIL, _wystawil },
                { Pole_NOTATKA, _notatka },
                { Pole_AKTUALIZACJA, cZapytanieSql.Data(DateTime.Now) }
            };
        }
    }
}
