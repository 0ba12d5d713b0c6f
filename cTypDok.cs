namespace ZaldeVel
{
    /// <summary>
    /// Rodzaje dokumentów (tabela typdok): szukane po skrócie (np. "FV") albo po id. Typ trzyma
    /// formułę i licznik numeracji (format, nr, mc).
    /// </summary>
    internal class cTypDok : cTypDokPola
    {
        internal cTypDok(string skrot)
        {
            daneZBazy = new ZestawRekordowService(cZapytanieSql.Tabela("select * from typdok where " + Pole_SKROT + "=?", skrot));
        }

        /// <summary>
        /// Id 0 nie znajduje żadnego typu; taki obiekt służy do Odswiez (wszystkie typy).
        /// </summary>
        internal cTypDok(int id)
        {
            daneZBazy = new ZestawRekordowService("select * from typdok where id=" + id.ToString());
        }

        /// <summary>
        /// Wczytuje wszystkie typy dokumentów w kolejności id.
        /// </summary>
        public void Odswiez()
        {
            daneZBazy = new ZestawRekordowService("select * from typdok order by id");
        }

        public void OdswiezZWarunkiem(string warunek, string kolejnosc)
        {
            daneZBazy = new ZestawRekordowService("select * from typdok where " + warunek + " order by " + kolejnosc);
        }

        /// <summary>
        /// Zapisuje ustawienia numeracji typu (okno fUstawieniaNumeracja): nazwę, opis, formułę,
        /// ostatni numer i opcje. Rodzaj, rejestr i pozostałe znaczniki typu zostają bez zmian.
        /// </summary>
        public void Zapisz(int Id)
        {
            object[,] pola =
            {
                { Pole_NAZWA, _nazwa },
                { Pole_OPIS, _opis },
                { Pole_FORMAT, _format },
                { Pole_NR, _nr },
                { Pole_MC, _mc },
                { Pole_POKAZKOD, _pokazKod },
                { Pole_POKAZEAN, _pokazEAN }
            };
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", pola, "id=" + Id.ToString());
        }

        /// <summary>
        /// Zeruje liczniki numeracji wszystkich typów dokumentów (nowy rok).
        /// </summary>
        public void WyzerownieNumercji()
        {
            object[,] pola = { { Pole_NR, 0 } };
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", pola, " 1=1 ");
        }

        /// <summary>
        /// Po usunięciu dokumentu o numerze numerDokumentu cofa licznik o 1, ale tylko gdy był to
        /// ostatni nadany numer tego typu.
        /// </summary>
        public void CofniecieNumeracjio1(int numerDokumentu)
        {
            if (numerDokumentu > 0 && nr == numerDokumentu)
            {
                object[,] pola = { { Pole_NR, numerDokumentu - 1 } };
                mDanePodstawowe.mDB.ZapiszDoBazy("typdok", pola, "id=" + id.ToString());
            }
        }
    }
}
