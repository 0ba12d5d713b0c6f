/*
 * Maps the towar table's columns to typed properties. Each getter reads the named column of the
 * record in daneZBazy through the matching wartosc accessor, while each setter only stores the
 * value in a protected field. Getters and setters are therefore independent: assigning a property
 * does not change what its getter returns. The VAT properties resolve the stored rate id against
 * the rate dictionary on every read.
 */
using System;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Pola tabeli "towar" (towary i usługi): nazwy kolumn, gettery czytające bieżący rekord
    /// daneZBazy i settery odkładające wartości do zapisu przez Dodaj/Zapisz.
    /// </summary>
    class cTowaryPola : cDane
    {
        /// <summary>
        /// These column names are the ones cTowaryBaza creates. The list form's query and its
        /// price-level switch spell the same names as literals, so renaming a constant without
        /// changing them breaks the grid binding.
        /// </summary>
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWA_DLUGA = "nazwa_dluga";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_JM = "jm";
        internal const string Pole_PKWIU = "pkwiu";
        internal const string Pole_EAN = "ean";
        internal const string Pole_GW = "gw";
        internal const string Pole_VAT = "vat";
        internal const string Pole_CENA = "cena";
        internal const string Pole_CENA2 = "cena2";
        internal const string Pole_CENA3 = "cena3";
        internal const string Pole_CENA4 = "cena4";
        /// <summary>
        /// Gross prices use the cenab prefix, and UstawCennik in the list form appends the level
        /// digit to it, so the digit must stay last in these names.
        /// </summary>
        internal const string Pole_CENA_BRUTTO = "cenab";
        internal const string Pole_CENA_BRUTTO2 = "cenab2";
        internal const string Pole_CENA_BRUTTO3 = "cenab3";
        internal const string Pole_CENA_BRUTTO4 = "cenab4";
        internal const string Pole_STAN = "stan";
        internal const string Pole_KOSZTOWY = "kosztowy";
        internal const string Pole_POLOWA_VAT = "polowavat";
        internal const string Pole_PODZIELNA_PLATNOSC = "podzielnaplatnosc";
        internal const string Pole_GTU = "gtu";
        internal const string Pole_RODZAJ = "rodzaj";
        internal const string Pole_TYP = "typ";
        internal const string Pole_NOTATKA = "notatka";
        internal const string Pole_STATUS = "status";

        /// <summary>
        /// These fields hold pending values written by the setters; no getter in this class reads
        /// them back.
        /// </summary>
        protected string _indeks;
        protected string _jm;
        protected string _pkwiu;
        protected string _ean;
        protected string _gw;
        protected int _vat;
        protected decimal _cena;
        protected decimal _cena2;
        protected decimal _cena3;
        protected decimal _cena4;
        protected decimal _cenaBrutto;
        protected decimal _cenaBrutto2;
        protected decimal _cenaBrutto3;
        protected decimal _cenaBrutto4;
        protected decimal _stan;
        /// <summary>
        /// Holds the stock as it was when the record was loaded. Example: stock loaded as 10 and
        /// edited to 7 means the saved stock changes by -3.
        /// </summary>
        protected decimal _stan_old;
        protected bool _kosztowy;
        protected bool _polowaVat;
        protected bool _podzielnaPlatnosc;
        protected int _gtu;
        protected int _rodzaj;
        protected int _typ;
        protected string _notatka;

        /// <summary>
        /// Pełna nazwa (do 2000 znaków) jest w nazwa_dluga; kolumna nazwa trzyma jej pierwsze 255
        /// znaków do list i sortowania.
        /// </summary>
        public string nazwa
        {
            // The getter reads Pole_NAZWA_DLUGA rather than Pole_NAZWA, so code that needs the
            // 255-character list value must read that column directly.
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA_DLUGA); }
            set { _nazwa = value; }
        }
        public string indeks
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INDEKS); }
            set { _indeks = value; }
        }
        public string jm
        {
            get { return daneZBazy.wartoscTekstowa(Pole_JM); }
            set { _jm = value; }
        }
        public string pkwiu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PKWIU); }
            set { _pkwiu = value; }
        }
        public string ean
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EAN); }
            set { _ean = value; }
        }
        /// <summary>
        /// Domyślny okres gwarancji towaru (tekst).
        /// </summary>
        public string gw
        {
            get { return daneZBazy.wartoscTekstowa(Pole_GW); }
            set { _gw = value; }
        }
        /// <summary>
        /// Id stawki VAT w słowniku (cSlownik typu 0).
        /// </summary>
        public int vat
        {
            // Returns the dictionary id, not a percentage; use vatStawka or vatStawkaWartosc to
            // get the rate itself.
            get { return daneZBazy.wartoscCalkowita(Pole_VAT); }
            set { _vat = value; }
        }
        /// <summary>
        /// Kod stawki VAT ze słownika, np. "23%", "zw", "np".
        /// </summary>
        public string vatStawka
        {
            // Every read builds a new cSlownik and repeats the lookup, so reading both vatStawka
            // and vatStawkaWartosc looks the rate up twice.
            get { return StawkaVat().kod; }
        }
        /// <summary>
        /// Wartość stawki VAT ze słownika jako ułamek, np. 0,23.
        /// </summary>
        public decimal vatStawkaWartosc
        {
            get { return StawkaVat().wartosc; }
        }
        public decimal cena
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA); }
            set { _cena = value; }
        }
        public decimal cena2
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA2); }
            set { _cena2 = value; }
        }
        public decimal cena3
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA3); }
            set { _cena3 = value; }
        }
        public decimal cena4
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA4); }
            set { _cena4 = value; }
        }
        public decimal cenaBrutto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA_BRUTTO); }
            set { _cenaBrutto = value; }
        }
        public decimal cenaBrutto2
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA_BRUTTO2); }
            set { _cenaBrutto2 = value; }
        }
        public decimal cenaBrutto3
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA_BRUTTO3); }
            set { _cenaBrutto3 = value; }
        }
        public decimal cenaBrutto4
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA_BRUTTO4); }
            set { _cenaBrutto4 = value; }
        }
        public decimal stan
        {
            get { return daneZBazy.wartoscDziesietna(Pole_STAN); }
            set { _stan = value; }
        }
        /// <summary>
        /// Stan wczytany do edycji; Zapisz zmienia stan w bazie o różnicę stan - stan_old.
        /// </summary>
        public decimal stan_old
        {
            // This property is write-only; it has no getter.
            set { _stan_old = value; }
        }
        public bool kosztowy
        {
            get { return daneZBazy.wartoscLogiczna(Pole_KOSZTOWY); }
            set { _kosztowy = value; }
        }
        public bool PolowaVat
        {
            // The name is capitalised, unlike its neighbours; callers such as the import use
            // PolowaVat exactly as written.
            get { return daneZBazy.wartoscLogiczna(Pole_POLOWA_VAT); }
            set { _polowaVat = value; }
        }
        public bool podzielnaPlatnosc
        {
            get { return daneZBazy.wartoscLogiczna(Pole_PODZIELNA_PLATNOSC); }
            set { _podzielnaPlatnosc = value; }
        }
        /// <summary>
        /// Numer grupy GTU 1-13, 0 gdy towar nie wymaga oznaczenia.
        /// </summary>
        public int gtu
        {
            // A value of 0 means no GTU mark; the import also turns an empty GTU field into 0.
            get { return daneZBazy.wartoscCalkowita(Pole_GTU); }
            set { _gtu = value; }
        }
        /// <summary>
        /// 0 towar, 1 usługa (usługa nie ma stanu).
        /// </summary>
        public int rodzaj
        {
            // The list query forces stock to 0 for rodzaj 1 and keeps those rows visible whatever
            // their stock.
            get { return daneZBazy.wartoscCalkowita(Pole_RODZAJ); }
            set { _rodzaj = value; }
        }
        public int typ
        {
            // The import always writes 0 here.
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = value; }
        }

        /// <summary>
        /// Stawka VAT bieżącego rekordu ze słownika stawek (typ 0).
        /// </summary>
        private cSlownik StawkaVat()
        {
            // Dictionary type 0 holds the VAT rates. CzyJestPoId looks up the entry whose id is
            // the current record's vat value, and callers then read kod or wartosc from the
            // returned object.
            cSlownik slownik = new cSlownik(0);
            slownik.CzyJestPoId(vat);
            return slownik;
        }
    }
}
