using System;

namespace ZaldeVel
{
    /// <summary>
    /// Pola słownika (tabela slownik): jedna tabela dla wszystkich słowników, rozróżnianych kolumną
    /// typ (0 stawki VAT, 2 formy płatności, 4 waluty, 5 sposoby opakowania, 6 państwa). Gettery
    /// czytają bieżący rekord, settery tylko przygotowują wartości do zapisu.
    /// </summary>
    class cSlownikPola : cDane
    {
        internal const string Pole_TYP = "typ";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_KOD = "kod";
        internal const string Pole_WARTOSC = "wartosc";
        internal const string Pole_CZYUSUNAC = "czyusunac";
        internal const string Pole_DOMYSLNY = "domyslny";
        internal const string Pole_UE = "ue";

        protected int _subTyp;
        protected string _kod;
        protected decimal _wartosc;
        protected int _czyUsunac;
        protected int _domyslny;
        protected int _krajUE;

        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = value; } }
        public string kod { get { return daneZBazy.wartoscTekstowa(Pole_KOD); } set { _kod = value; } }

        /// <summary>
        /// Stawka VAT jako ułamek (0,23) albo liczba dni terminu płatności.
        /// </summary>
        public decimal wartosc { get { return daneZBazy.wartoscDziesietna(Pole_WARTOSC); } set { _wartosc = value; } }

        /// <summary>
        /// Rodzaj słownika zapisywany z rekordem.
        /// </summary>
        public int subTyp { get { return daneZBazy.wartoscCalkowita(Pole_TYP); } set { _subTyp = value; } }

        /// <summary>
        /// 1: pozycji nie można usunąć.
        /// </summary>
        public int czyUsunac { get { return daneZBazy.wartoscCalkowita(Pole_CZYUSUNAC); } set { _czyUsunac = value; } }
        public int domyslny { get { return daneZBazy.wartoscCalkowita(Pole_DOMYSLNY); } set { _domyslny = value; } }
        public int krajUE { get { return daneZBazy.wartoscCalkowita(Pole_UE); } set { _krajUE = value; } }
    }
}
