/*
 * Names every column of table dane once, both for cPozycjaBaza, which creates them, and for
 * cPozycja, which queries and inserts them. Protected fields carry values from the setters to
 * cPozycja.Dodaj. Because getters go to daneZBazy instead, setting ilosc to 5 and then reading
 * ilosc returns the current record's value, not 5. Each getter's reader matches the column type in
 * cPozycjaBaza: calkowity with wartoscCalkowita, varchar with wartoscTekstowa, waluta with
 * wartoscDziesietna, and taknie with wartoscLogiczna.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Pola pozycji dokumentu (tabela dane): towar, ilość, ceny i wartości w złotych, w walucie i
    /// w cenach zakupu (marża). Gettery czytają bieżący rekord, settery przygotowują zapis.
    /// </summary>
    class cPozycjaPola : cDane
    {
        /// <summary>
        /// Renaming a constant renames the column in both the create code and the read/write code
        /// at once.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        /// <summary>
        /// This is the document id, and CzyJest, Usun and the nrdok index all key on it.
        /// </summary>
        internal const string Pole_NRDOK = "nrdok";
        internal const string Pole_IDTOW = "idtow";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_EAN = "ean";
        internal const string Pole_PKWIU = "pkwiu";
        internal const string Pole_GTU = "gtu";
        internal const string Pole_JM = "jm";
        internal const string Pole_ILOSC = "ilosc";
        /// <summary>
        /// It is kept next to ilosc so that a correction row can derive its stock change as ilosc
        /// minus ilosc_old.
        /// </summary>
        internal const string Pole_ILOSC_OLD = "ilosc_old";
        internal const string Pole_VAT = "vat";
        internal const string Pole_VATW = "vatw";
        internal const string Pole_RABAT = "rabat";
        internal const string Pole_CENA = "cena";
        internal const string Pole_CENAB = "cenab";
        internal const string Pole_NETTO = "netto";
        internal const string Pole_BRUTTO = "brutto";
        internal const string Pole_CENA_WALUTA = "cena_waluta";
        internal const string Pole_CENAB_WALUTA = "cenab_waluta";
        internal const string Pole_NETTO_WALUTA = "netto_waluta";
        internal const string Pole_BRUTTO_WALUTA = "brutto_waluta";
        internal const string Pole_CENA_ZAKUP = "cena_zakup";
        internal const string Pole_CENAB_ZAKUP = "cenab_zakup";
        internal const string Pole_BRUTTO_ZAKUP = "brutto_zakup";
        /// <summary>
        /// A value above 0 marks a correction row, which switches cPozycja to the difference rule.
        /// </summary>
        internal const string Pole_KOREKTA = "korekta";
        internal const string Pole_KOSZTOWY = "kosztowy";
        internal const string Pole_POLOWAVAT = "polowavat";
        internal const string Pole_ZAKUPOWY = "zakupowy";
        internal const string Pole_NRSERYJNY = "nrseryjny";
        internal const string Pole_GW = "gw";

        /// <summary>
        /// These hold write-side values only. cPozycja also reads _nrDok for the query filter and
        /// _idTow for the stock update, where an _idTow of 0 or less skips stock.
        /// </summary>
        protected int _nrDok, _idTow, _gtu, _korekta;
        protected string _indeks, _ean, _pkwiu, _jm, _vatStawka, _nrSeryjny, _gw;
        /// <summary>
        /// Dodaj passes every decimal field through Liczba, while the int, string and bool fields
        /// go in unchanged.
        /// </summary>
        protected decimal _ilosc, _ilosc_old, _vatStawkaWartosc, _rabat;
        protected decimal _cena, _cenaBrutto, _netto, _brutto;
        protected decimal _cena_waluta, _cenaBrutto_waluta, _netto_waluta, _brutto_waluta;
        protected decimal _cena_zakup, _cenaBrutto_zakup, _brutto_zakup;
        protected bool _kosztowy, _polowaVat, _zakupowy;

        /// <summary>
        /// Set this before CzyJest or Dodaj; reading it gives the nrdok of the current record
        /// instead.
        /// </summary>
        public int nrDok { get { return daneZBazy.wartoscCalkowita(Pole_NRDOK); } set { _nrDok = value; } }
        /// <summary>
        /// A product id of 0 or less still stores the row but leaves towar.stan untouched.
        /// </summary>
        public int idTow { get { return daneZBazy.wartoscCalkowita(Pole_IDTOW); } set { _idTow = value; } }
        /// <summary>
        /// This stores into _nazwa, which is not declared here but comes from cDane.
        /// </summary>
        public string nazwa { get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); } set { _nazwa = value; } }
        public string indeks { get { return daneZBazy.wartoscTekstowa(Pole_INDEKS); } set { _indeks = value; } }
        public string ean { get { return daneZBazy.wartoscTekstowa(Pole_EAN); } set { _ean = value; } }
        public string pkwiu { get { return daneZBazy.wartoscTekstowa(Pole_PKWIU); } set { _pkwiu = value; } }

        /// <summary>
        /// Numer grupy GTU, 0 gdy brak.
        /// </summary>
        public int gtu { get { return daneZBazy.wartoscCalkowita(Pole_GTU); } set { _gtu = value; } }
        public string jm { get { return daneZBazy.wartoscTekstowa(Pole_JM); } set { _jm = value; } }
        /// <summary>
        /// Dodaj writes the full ilosc, and only the stock change uses the difference when korekta
        /// is above 0.
        /// </summary>
        public decimal ilosc { get { return daneZBazy.wartoscDziesietna(Pole_ILOSC); } set { _ilosc = value; } }

        /// <summary>
        /// W korekcie: ilość z pozycji korygowanej.
        /// </summary>
        public decimal ilosc_old { get { return daneZBazy.wartoscDziesietna(Pole_ILOSC_OLD); } set { _ilosc_old = value; } }

        /// <summary>
        /// Symbol stawki VAT, np. "23%".
        /// </summary>
        public string vatStawka { get { return daneZBazy.wartoscTekstowa(Pole_VAT); } set { _vatStawka = value; } }

        /// <summary>
        /// Stawka VAT jako ułamek, np. 0,23.
        /// </summary>
        public decimal vatStawkaWartosc { get { return daneZBazy.wartoscDziesietna(Pole_VATW); } set { _vatStawkaWartosc = value; } }
        /// <summary>
        /// It is stored as given, and no price or value is computed from it in these classes.
        /// </summary>
        public decimal rabat { get { return daneZBazy.wartoscDziesietna(Pole_RABAT); } set { _rabat = value; } }
        public decimal cena { get { return daneZBazy.wartoscDziesietna(Pole_CENA); } set { _cena = value; } }
        public decimal cenaBrutto { get { return daneZBazy.wartoscDziesietna(Pole_CENAB); } set { _cenaBrutto = value; } }
        /// <summary>
        /// netto and brutto are stored as set rather than derived from cena and ilosc here, so the
        /// caller keeps them consistent.
        /// </summary>
        public decimal netto { get { return daneZBazy.wartoscDziesietna(Pole_NETTO); } set { _netto = value; } }
        public decimal brutto { get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO); } set { _brutto = value; } }
        /// <summary>
        /// This is the currency set of prices and values, stored alongside cena, cenab, netto and
        /// brutto.
        /// </summary>
        public decimal cena_waluta { get { return daneZBazy.wartoscDziesietna(Pole_CENA_WALUTA); } set { _cena_waluta = value; } }
        public decimal cenaBrutto_waluta { get { return daneZBazy.wartoscDziesietna(Pole_CENAB_WALUTA); } set { _cenaBrutto_waluta = value; } }
        public decimal netto_waluta { get { return daneZBazy.wartoscDziesietna(Pole_NETTO_WALUTA); } set { _netto_waluta = value; } }
        public decimal brutto_waluta { get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_WALUTA); } set { _brutto_waluta = value; } }
        /// <summary>
        /// These are the purchase-side prices, and unlike the other two sets there is no netto
        /// column for them.
        /// </summary>
        public decimal cena_zakup { get { return daneZBazy.wartoscDziesietna(Pole_CENA_ZAKUP); } set { _cena_zakup = value; } }
        public decimal cenaBrutto_zakup { get { return daneZBazy.wartoscDziesietna(Pole_CENAB_ZAKUP); } set { _cenaBrutto_zakup = value; } }
        public decimal brutto_zakup { get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_ZAKUP); } set { _brutto_zakup = value; } }

        /// <summary>
        /// Id pozycji korygowanej, 0 dla pozycji zwykłej.
        /// </summary>
        public int korekta { get { return daneZBazy.wartoscCalkowita(Pole_KOREKTA); } set { _korekta = value; } }
        public bool kosztowy { get { return daneZBazy.wartoscLogiczna(Pole_KOSZTOWY); } set { _kosztowy = value; } }
        public bool polowaVat { get { return daneZBazy.wartoscLogiczna(Pole_POLOWAVAT); } set { _polowaVat = value; } }
        public bool zakupowy { get { return daneZBazy.wartoscLogiczna(Pole_ZAKUPOWY); } set { _zakupowy = value; } }
        public string nrSeryjny { get { return daneZBazy.wartoscTekstowa(Pole_NRSERYJNY); } set { _nrSeryjny = value; } }

        /// <summary>
        /// Okres gwarancji pozycji.
        /// </summary>
        public string gw { get { return daneZBazy.wartoscTekstowa(Pole_GW); } set { _gw = value; } }
    }
}
