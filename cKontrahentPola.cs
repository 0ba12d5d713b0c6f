/*
 * Holds column names and per-field storage for a contractor record, with reading and writing kept
 * apart. Getters read the current record of daneZBazy by column name. Setters only fill protected
 * fields, which nothing here writes to the database, so a value just assigned is not what the
 * getter returns until it is saved and the record reloaded. Some setters reshape input: house and
 * flat numbers are cut to 20 characters, miejscowosc and kraj go through cFunkcje.KonwersjaDoSql,
 * an empty cennik becomes "0", rabat goes through myMath.UsuwanieZerZKonca, and setting nazwa also
 * resets status to 0.
 */
using System;
namespace ZaldeVel
{
    class cKontrahentPola : cDane
    {
        /// <summary>
        /// These column names are passed to daneZBazy by the getters. Several differ from their
        /// constant names, for example Pole_NR_KONTA is nr, Pole_NIP_PREFIX_UE is nip2 and
        /// Pole_DOMYSLNY_TERMIN is termin, so reference the constants rather than inferring column
        /// names from field names.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_OSOBA_FIZYCZNA = "osoba_fiz";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NR_DOMU = "nrdomu";
        internal const string Pole_NR_LOKALU = "nrlokalu";
        internal const string Pole_KOD_POCZTOWY = "kodpoczt";
        internal const string Pole_MIEJSCOWOSC = "miejscowosc";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_NIP = "nip";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NR_DOWODU = "nrdowodu";
        internal const string Pole_NIP_PREFIX_UE = "nip2";
        internal const string Pole_REGON = "regon";
        internal const string Pole_OSOBA = "osoba";
        internal const string Pole_TEL = "tel";
        internal const string Pole_BANK = "bank";
        internal const string Pole_NR_KONTA = "nr";
        internal const string Pole_HANDLOWIEC = "handlowiec";
        internal const string Pole_KONTAKT = "kontakt";
        internal const string Pole_EMAIL = "email";
        internal const string Pole_ODBIORCA = "odbiorca";
        internal const string Pole_ODBIORCA2 = "odbiorca2";
        internal const string Pole_ULICA_ODBIORCA = "ulicaod";
        internal const string Pole_NR_DOMU_ODBIORCA = "nrdomuod";
        internal const string Pole_NR_LOKALU_ODBIORCA = "nrlokaluod";
        internal const string Pole_KOD_POCZTOWY_ODBIORCA = "kodpocztowyod";
        internal const string Pole_MIEJSCOWOSC_ODBIORCA = "miejscowoscod";
        internal const string Pole_KRAJ_ODBIORCA = "krajod";
        internal const string Pole_KRAJ_ODBIORCA_ID = "krajod_id";
        internal const string Pole_NIP_ODBIORCY = "nipod";
        internal const string Pole_REGON_ODBIORCY = "regonod";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_NOTATKA = "notatka";
        /// <summary>
        /// Despite the name, this column is read and assigned as text through the string property
        /// domyslnyIdBanku.
        /// </summary>
        internal const string Pole_DOMYSLNY_ID_BANKU = "nrbanku";
        internal const string Pole_TYP_ODBIORCA = "typ_odbiorca";
        internal const string Pole_TYP_DOSTAWCA = "typ_dostawca";
        internal const string Pole_JPK_TP = "jpk_tp";
        internal const string Pole_CENNIK = "cennik";
        /// <summary>
        /// No field or setter exists for this column, so this class can only read it, through
        /// aktualizacja.
        /// </summary>
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        internal const string Pole_OBCY = "obcy";
        internal const string Pole_STATUS = "status";
        internal const string Pole_KRS = "krs";
        internal const string Pole_RABAT = "rabat";
        internal const string Pole_DOMYSLNY_TERMIN = "termin";

        /// <summary>
        /// These are pending values for a save. No getter returns them, so each holds whatever was
        /// last assigned, or its default if never set, and not what is stored in the record.
        /// </summary>
        protected bool _osobaFizyczna;
        protected string _indeks;
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        protected string _kodPocztowy;
        protected string _miejscowosc;
        protected string _kraj;
        protected int _kraj_id;
        protected string _nip;
        protected string _pesel;
        protected string _nrDowodu;
        protected string _nipPrefixUE;
        protected string _regon;
        protected string _osoba;
        protected string _tel;
        protected string _bank;
        protected string _nrKonta;
        protected int _handlowiec;
        protected string _kontakt;
        protected string _email;
        protected string _odbiorca;
        protected string _odbiorca2;
        protected string _ulicaOdbiorca;
        protected string _nrDomuOdbiorca;
        protected string _nrLokaluOdbiorca;
        protected string _kodPocztowyOdbiorca;
        protected string _miejscowoscOdbiorca;
        protected string _krajOdbiorca;
        protected int _krajOdbiorcaId;
        protected string _nipOdbiorcy;
        protected string _regonOdbiorcy;
        protected string _opis;
        protected string _notatka;
        protected string _domyslnyIdBanku;
        protected bool _typ_odbiorca;
        protected bool _typ_dostawca;
        protected bool _jpk_tp;
        /// <summary>
        /// Kept as text. The cennik setter puts "0" here when given an empty string.
        /// </summary>
        protected string _cennik;
        protected int _obcy;
        protected int _status;
        protected string _krs;
        protected decimal _rabat;
        protected string _domyslnyTermin;


        /// <summary>
        /// Reading returns the stored flag of the current record through wartoscLogiczna, not the
        /// value last assigned; typ_odbiorca, typ_dostawca and jpk_tp work the same way.
        /// </summary>
        public bool osobaFizyczna
        {
            get { return daneZBazy.wartoscLogiczna(Pole_OSOBA_FIZYCZNA); }
            set { this._osobaFizyczna = value; }
        }

        public bool typ_odbiorca
        {
            get { return daneZBazy.wartoscLogiczna(Pole_TYP_ODBIORCA); }
            set { this._typ_odbiorca = value; }
        }

        public bool typ_dostawca
        {
            get { return daneZBazy.wartoscLogiczna(Pole_TYP_DOSTAWCA); }
            set { this._typ_dostawca = value; }
        }

        public bool jpk_tp
        {
            get { return daneZBazy.wartoscLogiczna(Pole_JPK_TP); }
            set { this._jpk_tp = value; }
        }

        public string domyslnyTermin
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOMYSLNY_TERMIN); }
            set { this._domyslnyTermin = value; }
        }

        public string krs
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRS); }
            set { this._krs = value; }
        }

        public string domyslnyIdBanku
        {
            get { return daneZBazy.wartoscTekstowa(Pole_DOMYSLNY_ID_BANKU); }
            set { this._domyslnyIdBanku = value; }
        }
        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { this._notatka = value; }
        }

        /// <summary>
        /// The getter passes the result of wartoscDziesietna through Convert.ToDecimal. The setter
        /// stores the value only after myMath.UsuwanieZerZKonca has processed it.
        /// </summary>
        public decimal rabat
        {
            get { return Convert.ToDecimal(daneZBazy.wartoscDziesietna(Pole_RABAT)); }
            set { this._rabat = myMath.UsuwanieZerZKonca(value); }
        }

        /// <summary>
        /// Besides direct assignment, this is also set to 0 by the nazwa setter.
        /// </summary>
        public int status
        {
            get { return daneZBazy.wartoscCalkowita(Pole_STATUS); }
            set { this._status = value; }
        }
        public int obcy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_OBCY); }
            set { this._obcy = value; }
        }
        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            set { this._opis = value; }
        }
        /// <summary>
        /// Setting the name also assigns 0 to status through the status property. A caller that
        /// sets both must set status after nazwa, or the zero overwrites it.
        /// </summary>
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            set
            {
                this._nazwa = value;
                status = 0; // Jak cos się zmieni to nie jestt znane - domyślnie zeruje ze względu na daty klientów
            }
        }
        public string odbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ODBIORCA); }
            set { this._odbiorca = value; }
        }
        /// <summary>
        /// Read-only, with no backing field: nothing in this class can change this column.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }
        }
        public string odbiorca2
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ODBIORCA2); }
            set { this._odbiorca2 = value; }
        }
        public string ulicaOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA_ODBIORCA); }
            set { this._ulicaOdbiorca = value; }
        }
        /// <summary>
        /// Joins street, house number and, only when the flat number is not empty, a slash and the
        /// flat number. Example: "Polna", "5", "12" gives "Polna 5/12", and with an empty flat it
        /// gives "Polna 5". Each part is read from daneZBazy, so unsaved assignments are not
        /// reflected.
        /// </summary>
        public string ulicaPelnaOdbiorca
        {
            get { return ulicaOdbiorca + " " + nrDomuOdbiorca + (nrLokaluOdbiorca != "" ? "/" + nrLokaluOdbiorca : ""); }
        }
        public string nrDomuOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_DOMU_ODBIORCA); }
            // Keeps at most the first 20 characters, so a 25-character value loses its last 5.
            // Because Length is read, the value must not be null.
            set { this._nrDomuOdbiorca = value.Length > 20 ? value.Substring(0, 20) : value; }
        }
        public string nrLokaluOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_LOKALU_ODBIORCA); }
            // Applies the same 20-character cut as nrDomuOdbiorca, and it likewise needs a
            // non-null value.
            set { this._nrLokaluOdbiorca = value.Length > 20 ? value.Substring(0, 20) : value; }
        }
        public string kodPocztowyOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY_ODBIORCA); }
            set { this._kodPocztowyOdbiorca = value; }
        }
        public string miejscowoscOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC_ODBIORCA); }
            set { this._miejscowoscOdbiorca = value; }
        }
        public string krajOdbiorca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ_ODBIORCA); }
            set { this._krajOdbiorca = value; }
        }

        /// <summary>
        /// Numeric country id kept apart from the text name in krajOdbiorca. The two are read and
        /// assigned independently, and nothing here keeps them consistent.
        /// </summary>
        public int krajOdbiorcaId
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ODBIORCA_ID); }
            set { this._krajOdbiorcaId = value; }
        }
        public string kontakt
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KONTAKT); }
            set { this._kontakt = value; }
        }
        public string email
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EMAIL); }
            set { this._email = value; }
        }
        public string indeks
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INDEKS); }
            set { this._indeks = value; }
        }
        public string regon
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON); }
            set { this._regon = value; }
        }
        public string ulica
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ULICA); }
            set { this._ulica = value; }
        }
        /// <summary>
        /// Builds the main address the same way as ulicaPelnaOdbiorca. Example: "Lipowa", "3", ""
        /// gives "Lipowa 3".
        /// </summary>
        public string ulicaPelna
        {
            get { return ulica + " " + nrDomu + (nrLokalu != "" ? "/" + nrLokalu : ""); }
        }
        public string nrDomu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_DOMU); }
            // Cut to 20 characters like the recipient house number, and the value must not be
            // null.
            set { this._nrDomu = value.Length > 20 ? value.Substring(0, 20) : value; }
        }
        public string nrLokalu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_LOKALU); }
            // Same 20-character cut as nrDomu.
            set { this._nrLokalu = value.Length > 20 ? value.Substring(0, 20) : value; }
        }
        public string KodPocztowy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KOD_POCZTOWY); }
            set { this._kodPocztowy = value; }
        }
        public int handlowiec
        {
            get { return daneZBazy.wartoscCalkowita(Pole_HANDLOWIEC); }
            set { this._handlowiec = value; }
        }

        public string miejscowosc
        {
            get { return daneZBazy.wartoscTekstowa(Pole_MIEJSCOWOSC); }
            // Unlike most setters here, this passes the value through cFunkcje.KonwersjaDoSql
            // before storing it, so _miejscowosc holds the converted text; kraj below does the
            // same.
            set { this._miejscowosc = cFunkcje.KonwersjaDoSql(value); }
        }
        public string kraj
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KRAJ); }
            set { this._kraj = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Country id stored separately from the kraj text, with nothing here tying the two
        /// together.
        /// </summary>
        public int kraj_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_KRAJ_ID); }
            set { this._kraj_id = value; }
        }

        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP); }
            set { this._nip = value; }
        }
        public string nipOdbiorcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_ODBIORCY); }
            set { this._nipOdbiorcy = value; }
        }
        public string regonOdbiorcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_REGON_ODBIORCY); }
            set { this._regonOdbiorcy = value; }
        }
        public string pesel
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PESEL); }
            set { this._pesel = value; }
        }
        public string nrDowodu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_DOWODU); }
            set { this._nrDowodu = value; }
        }

        public string nipPrefixUE
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_PREFIX_UE); }
            set { this._nipPrefixUE = value; }
        }
        public string osoba
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OSOBA); }
            set { this._osoba = value; }
        }
        public string tel
        {
            get { return daneZBazy.wartoscTekstowa(Pole_TEL); }
            set { this._tel = value; }
        }
        public string bank
        {
            get { return daneZBazy.wartoscTekstowa(Pole_BANK); }
            set { this._bank = value; }
        }

        public string cennik
        {
            get { return daneZBazy.wartoscTekstowa(Pole_CENNIK); }
            // An empty string is stored as "0". Null is not equal to "", so a null value is stored
            // unchanged as null.
            set { this._cennik = value == "" ? "0" : value; }
        }

        /// <summary>
        /// Reads the column named nr through Pole_NR_KONTA.
        /// </summary>
        public string nrKonta
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_KONTA); }
            set { this._nrKonta = value; }
        }


    }
}
