/*
 * Defines the column names of table finanse and a typed view of one of its rows. Each getter reads
 * the current record of daneZBazy, while each setter stores into a protected field. cFinanse
 * builds its inserts and updates from those fields, and cFinanseBaza builds the table from the
 * same constants. Text setters pass the value through cFunkcje.KonwersjaDoSql first, while
 * numeric, date and flag setters store it as given. A value set through a property is therefore
 * not what the property returns, and reads need a loaded record.
 */
using System;

namespace ZaldeVel
{
    /// <summary>
    /// Pola tabeli "finanse": dokumenty kasowe i bankowe (KP, KW, BP, BW) z danymi kontrahenta i
    /// stanem rozliczenia. Kwoty dokumentów rozchodowych (subtyp 1) są zapisywane ze znakiem minus.
    /// </summary>
    class cFinansePola : cDane
    {
        /// <summary>
        /// These constants are the database column names used for reading, writing and table
        /// building. Renaming one changes the column everywhere, including the Kolumna call that
        /// creates it.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NR = "nr";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_TYP = "typ";
        internal const string Pole_SUBTYP = "subtyp";
        /// <summary>
        /// idkontr is the contractor id that the open-item lists filter on. kodk, nazwak and the
        /// address fields below hold the contractor's data on the document row itself.
        /// </summary>
        internal const string Pole_IDKONTRAHENT = "idkontr";
        internal const string Pole_KODKONTRAHENT = "kodk";
        internal const string Pole_KOD = "kod";
        internal const string Pole_MIASTO = "miasto";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_NIP = "nip";
        internal const string Pole_NIP_PREFIX_UE = "nip2";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NRDOWODU = "nrdowodu";
        internal const string Pole_REGON = "regon";
        internal const string Pole_KRS = "krs";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NRDOMU = "nrdomu";
        internal const string Pole_NRLOKALU = "nrlokalu";
        internal const string Pole_NAZWAKONTRAHENT = "nazwak";
        internal const string Pole_MIEJSCE = "miejsce";
        internal const string Pole_KWOTA = "kwota";
        internal const string Pole_ROZLICZONO = "rozliczono";
        /// <summary>
        /// dorozliczenia is the amount still to settle: above zero for open receipts and below zero
        /// for open payouts, as the two list queries in cFinanse read it. cFinansePoz adds a
        /// removed item's amount back to it.
        /// </summary>
        internal const string Pole_DOROZLICZENIA = "dorozliczenia";
        internal const string Pole_ROZLICZ = "rozlicz";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_DATA = "data";
        internal const string Pole_WYSTAWIL = "wystawil";
        internal const string Pole_NOTATKA = "notatka";
        /// <summary>
        /// aktualizacja has no protected field. Writes always use DateTime.Now, not a value set by
        /// a caller.
        /// </summary>
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// _nr of 0 marks an unnumbered document. cFinanse.Dodaj replaces _nr and _nazwa with the
        /// number it assigns.
        /// </summary>
        protected int _nr;
        protected int _typ;
        protected int _subTyp;
        protected int _idK;
        protected string _kodK;
        protected string _kodPoczt;
        protected string _miasto;
        protected string _kraj;
        protected int _krajId;
        protected string _nip;
        protected string _nipPrefixUE;
        protected string _pesel;
        protected string _nrDowodu;
        protected string _regon;
        protected string _krs;
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        protected string _nazwaK;
        protected string _miejsce;
        /// <summary>
        /// cZapytanieSql.Kwota turns amounts into SQL text at write time. ZapiszRozliczenie also
        /// writes _rozliczono and _doRozliczenia on their own.
        /// </summary>
        protected decimal _kwota;
        protected decimal _rozliczono;
        protected decimal _doRozliczenia;
        /// <summary>
        /// _rozlicz is written as 1 or 0.
        /// </summary>
        protected bool _rozlicz;
        protected string _opis;
        /// <summary>
        /// _data goes through cZapytanieSql.Data. The open-item lists order by it, then by id.
        /// </summary>
        protected DateTime _data;
        protected string _wystawil;
        protected string _notatka;

        /// <summary>
        /// Getter and setter use different storage: the getter reads nr from the loaded row, while
        /// the setter changes only _nr, which Pola writes.
        /// </summary>
        public int nr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NR); }
            set { _nr = value; }
        }
        /// <summary>
        /// nazwa is the full document number that CzyJestIdPoNumerze searches for. Its backing
        /// field _nazwa is inherited, not declared in this class.
        /// </summary>
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // The value is converted by KonwersjaDoSql before it is stored, so _nazwa holds the
            // converted text, and that text is what gets written.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
        public int subTyp
        {
            get { return daneZBazy.wartoscCalkowita(Pole_SUBTYP); }
            set { _subTyp = value; }
        }
        /// <summary>
        /// idK stays 0 until set, and 0 is then written as the contractor id.
        /// </summary>
        public int idK
        {
            get { return daneZBazy.wartoscCalkowita(Pole_IDKONTRAHENT); }
            set { _idK = value; }
        }
        public string kodK
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KODKONTRAHENT); }
            set { _kodK = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kodPoczt
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD); }
            set { _kodPoczt = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miasto
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIASTO); }
            set { _miasto = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ); }
            set { _kraj = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// krajId is an integer id stored next to the country name kraj.
        /// </summary>
        public int krajId
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID); }
            set { _krajId = value; }
        }
        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP); }
            set { _nip = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nipPrefixUE
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE); }
            set { _nipPrefixUE = cFunkcje.KonwersjaDoSql(value); }
        }
        public string pesel
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PESEL); }
            set { _pesel = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrDowodu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOWODU); }
            set { _nrDowodu = cFunkcje.KonwersjaDoSql(value); }
        }
        public string regon
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON); }
            set { _regon = cFunkcje.KonwersjaDoSql(value); }
        }
        public string krs
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS); }
            set { _krs = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ulica
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA); }
            set { _ulica = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrDomu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRDOMU); }
            set { _nrDomu = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrLokalu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NRLOKALU); }
            set { _nrLokalu = cFunkcje.KonwersjaDoSql(value); }
        }
        public string nazwaK
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWAKONTRAHENT); }
            set { _nazwaK = cFunkcje.KonwersjaDoSql(value); }
        }
        public string miejsce
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCE); }
            set { _miejsce = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// The getter returns the stored signed amount, so an outgoing document reads back
        /// negative.
        /// </summary>
        public decimal kwota
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KWOTA); }
            set { _kwota = value; }
        }
        public decimal rozliczono
        {
            get { return daneZBazy.wartoscDziesietna(Pole_ROZLICZONO); }
            set { _rozliczono = value; }
        }
        public decimal doRozliczenia
        {
            get { return daneZBazy.wartoscDziesietna(Pole_DOROZLICZENIA); }
            set { _doRozliczenia = value; }
        }
        /// <summary>
        /// The flag is read with wartoscLogiczna. cFinanse.Pola turns the setter's bool into 1 or
        /// 0.
        /// </summary>
        public bool rozlicz
        {
            get { return daneZBazy.wartoscLogiczna(Pole_ROZLICZ); }
            set { _rozlicz = value; }
        }
        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            set { _opis = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Reads back the date that cZapytanieSql.Data wrote.
        /// </summary>
        public DateTime data
        {
            get { return daneZBazy.wartoscData(Pole_DATA); }
            set { _data = value; }
        }
        public string wystawil
        {
            get { return daneZBazy.wartoscTekstowa(Pole_WYSTAWIL); }
            set { _wystawil = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// cFinanse.ZapiszNotatke writes a note from its own parameter, so that path does not use
        /// this setter or its conversion.
        /// </summary>
        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Read-only, because each write sets the time itself.
        /// </summary>
        public DateTime aktualizacja { get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); } }
    }
}
