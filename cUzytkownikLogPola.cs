/*
 * Holds the uzytkownik_log column names and read-only properties that read the current record of
 * daneZBazy, while the protected fields hold the values cUzytkownikLog writes.
 */
namespace ZaldeVel
{
    using System;
    class cUzytkownikLogPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_UZYTKOWNIK_ID = "uzytkownik_id";
        internal const string Pole_URZADZENIE = "urzadzenie";
        internal const string Pole_IP = "ip";
        internal const string Pole_DATA_LOGOWANIA = "data_logowania";
        internal const string Pole_DATA_WYLOGOWANIA = "data_wylogowania";

        protected int _uzytkownik_id;
        protected string _urzadzenie;
        protected string _ip;
        protected DateTime _data_logowania;
        protected DateTime _data_wylogowania;

        public int uzytkownik_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_UZYTKOWNIK_ID); }
        }
        public string urzadzenie
        {
            get { return daneZBazy.wartoscTekstowa(Pole_URZADZENIE); }
        }
        public string ip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_IP); }
        }
        public DateTime data_logowania
        {
            get { return daneZBazy.wartoscData(Pole_DATA_LOGOWANIA); }
        }
        public DateTime data_wylogowania
        {
            get { return daneZBazy.wartoscData(Pole_DATA_WYLOGOWANIA); }
        }
    }
}
