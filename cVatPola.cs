/*
 * Gives typed access to one record's columns, named by the Pole_ constants: a document id, a rate
 * value and name, three decimal amount columns with matching _waluta columns, and an update date.
 * Each getter reads the current record of daneZBazy by column name and converts it to the
 * property's type. Each setter only stores into a protected field and leaves daneZBazy untouched,
 * so a value just set is not what the matching getter returns.
 */
using System;


namespace ZaldeVel
{
    class cVatPola : cDane
    {
        #region Definicje pól tabeli
        

        /// <summary>
        /// Pole_FIRMA has no property in this class.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_IDDOK = "iddok";
        internal const string Pole_VATW = "vatw";
        internal const string Pole_VATNAZWA = "vatnazwa";
        internal const string Pole_NETTO = "netto";
        internal const string Pole_VAT = "vat";
        internal const string Pole_BRUTTO = "brutto";
        internal const string Pole_BRUTTO_WALUTA = "brutto_waluta";
        internal const string Pole_NETTO_WALUTA = "netto_waluta";
        internal const string Pole_VAT_WALUTA = "vat_waluta";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        #endregion

        /// <summary>
        /// Fields filled only by the setters below; no code in this class reads them.
        /// </summary>
        protected int _iddok;
        protected decimal _vatStawkaWartosc;
        protected string _vatStawka;
        protected decimal _netto;
        protected decimal _brutto;
        protected decimal _vat;
        protected decimal _vat_waluta;
        protected decimal _netto_waluta;
        protected decimal _brutto_waluta;

        public DateTime aktualizacja { get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); } }
        public int idDok 
        { 
            get { return daneZBazy.wartoscCalkowita(Pole_IDDOK); } 
            // The value is already an int, so Convert.ToInt32 returns it unchanged.
            set { _iddok = Convert.ToInt32(value); } 
        }
        public decimal vatStawkaWartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VATW); }
            set { _vatStawkaWartosc = value; }
        }
        public string vatStawka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_VATNAZWA); }
            // Unlike the numeric setters, this one passes the text through cFunkcje.KonwersjaDoSql
            // first, so _vatStawka holds the converted form, not the raw input.
            set { _vatStawka = cFunkcje.KonwersjaDoSql(value); }
        }
        public decimal netto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO); }
            set { _netto = value; }
        }
        public decimal brutto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO); }
            set { _brutto = value; }
        }
        public decimal vat
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VAT); }
            set { _vat = value; }
        }
        public decimal vat_waluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VAT_WALUTA); }
            set { _vat_waluta = value; }
        }
        public decimal netto_waluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO_WALUTA); }
            set { _netto_waluta = value; }
        }
        public decimal brutto_waluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_WALUTA); }
            set { _brutto_waluta = value; }
        }
    }
}
