using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Zawiera pola klasy cKSeF tabela ksef
    /// </summary> 
    class cKSeFPola : cDane
    {
        //Pola  

        internal const string Pole_FIRMA = "fir";
        internal const string Pole_UZYTKOWNIK_ID = "uzytkownik_id";//id użytkownika
        internal const string Pole_TOKEN_SESJA = "tokensessia";//session token
        internal const string Pole_DATA_OTWARCIA = "dataotwarcia";//data otwarcia sesji
        /// <summary>
        /// 0 means open, 1 closed.
        /// </summary>
        internal const string Pole_ZAMKNIETY = "zamkniety";//czy sesja została zamknięta 0-nie 1-tak       
        internal const string Pole_REFERENCE_NUMBER = "referencenumber";//numer referencyjny wymagany do potwierdzenia
        internal const string Pole_PROCESSING_CODE = "processingcode";//numer kodu przetwarzania po zamknięciu celem eksportu
        internal const string Pole_UPO = "upo";//zapis pliku upo podsumowania sesji wysłanych dokumentów


        //Zmienne
        protected Int32 _uzytkownik_id;
        protected string _tokenSesja;
        protected DateTime _dataOtwarcia;
        protected string _referenceNumber;
        protected string _upo;
        protected Int32 _processingCode;
        /// <summary>
        /// Pola
        /// </summary>
        public Int32 uzytkownik_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_UZYTKOWNIK_ID); }
            set { _uzytkownik_id = value; }
        }
        public string tokenSesji
        {
            get { return daneZBazy.wartoscTekstowa(Pole_TOKEN_SESJA); }
            set { _tokenSesja = value; }
        }
        public string referenceNumber
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REFERENCE_NUMBER); }
            set { _referenceNumber = value; }
        }
        public DateTime dataOtwarcia
        {
            get { return daneZBazy.wartoscData(Pole_DATA_OTWARCIA); }
            set { _dataOtwarcia = value; }
        }
        public Int32 zamkniety
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ZAMKNIETY); }
        }
        public Int32 processingCode
        {
            get { return daneZBazy.wartoscCalkowita(Pole_PROCESSING_CODE); }
            set { _processingCode = value; }
        }
        /// <summary>
        /// The getter decompresses the stored UPO, while the setter keeps the value as given
        /// without compressing it.
        /// </summary>
        public string upo
        {
            get { return ZaldeVel.Class.cKompresja.DeKompresja( daneZBazy.wartoscTekstowa(Pole_UPO)); }
            set { _upo = value; }
        }
    }
}
