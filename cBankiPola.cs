using System;

namespace ZaldeVel
{
    /// <summary>
    /// Kolumny tabeli banki: rachunki bankowe firmy (nazwa banku i numer rachunku).
    /// </summary>
    internal class cBankiPola : cDane
    {
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NR_KONTA = "nr";

        protected string _nrKonta;

        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = value; }
        }
        public string nrKonta
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_KONTA); }
            set { _nrKonta = value; }
        }
    }
}
