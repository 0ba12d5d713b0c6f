/*
 * Maps the columns of one document record to typed properties. Each constant holds a column name.
 * Most getters pass one of those names to a typed reader on daneZBazy (wartoscTekstowa,
 * wartoscCalkowita, wartoscDziesietna, wartoscData, wartoscLogiczna), while most setters write
 * only to a backing field in this class. Reads and writes therefore go to different places: a
 * value given to a setter is not returned by the matching getter, which keeps returning what
 * daneZBazy holds. Text setters mostly run the value through cFunkcje.KonwersjaDoSql and then cut
 * it to a column limit. The KSeF getters choose their column at read time from
 * mDanePodstawowe.SrodowiskoKSeF.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Neither daneZBazy nor _nazwa is declared in this class, so both come from cDane or one of
    /// its bases. Every getter here depends on daneZBazy already holding the record's data.
    /// </summary>
    class cDokPola : cDane
    {
        /// <summary>
        /// Column names for the document record. Each getter passes one of these strings to
        /// daneZBazy, so editing a value here changes which column the property reads. It does not
        /// rename any backing field.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NAZWA_DOK = "nazwa_dok";
        internal const string Pole_NR = "nr";
        internal const string Pole_TYP = "typ";
        internal const string Pole_MARZA = "marza";
        internal const string Pole_ZAPLACONY = "zaplacony";
        internal const string Pole_NETTOCZYBRUTTO = "nettoczybrutto";

        /// <summary>
        /// Column names read by the properties from idKontrahent through nipPrefixUE, plus krs
        /// further down. The address parts are read separately and joined only by ulicaPelna.
        /// </summary>
        internal const string Pole_IDKONTRAHENT = "idkontr";
        internal const string Pole_OSOBA_FIZYCZNA = "osoba_fiz";
        internal const string Pole_NAZWAKONTRAHENT = "nazwak";
        internal const string Pole_INDEKS = "indeks";
        internal const string Pole_ULICA = "ulica";
        internal const string Pole_NRDOMU = "nrdomu";
        internal const string Pole_NRLOKALU = "nrlokalu";
        internal const string Pole_KOD = "kod";
        internal const string Pole_MIASTO = "miasto";
        internal const string Pole_KRAJ_ID = "kraj_id";
        internal const string Pole_KRAJ = "kraj";
        internal const string Pole_NIP = "nip";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NRDOWODU = "nrdowodu";
        internal const string Pole_NIP_PREFIX_UE = "nip2";
        internal const string Pole_REGON = "regon";
        internal const string Pole_KRS = "krs";

        /// <summary>
        /// Date columns are read through wartoscData. The getters return that value as it comes,
        /// except dataWysylkiKSeF, which applies a cutoff of its own.
        /// </summary>
        internal const string Pole_PLATNOSC = "platnosc";
        internal const string Pole_WYSTAWIENIA = "wyst";
        internal const string Pole_WYSTAWIENIA_KSEF = "wyst_ksef";
        internal const string Pole_SPRZEDAZY = "sprz";
        internal const string Pole_TERMIN = "termin";

        internal const string Pole_NETTO = "netto";
        internal const string Pole_VAT = "vat";
        internal const string Pole_BRUTTO = "brutto";
        internal const string Pole_NETTO_ZAKUP = "netto_zakup";
        internal const string Pole_VAT_ZAKUP = "vat_zakup";
        internal const string Pole_BRUTTO_ZAKUP = "brutto_zakup";

        /// <summary>
        /// Currency-amount columns. They sit beside the plain netto, vat and brutto columns, so a
        /// document carries both sets of amounts as separate values; nothing in this class converts
        /// one into the other through kurs.
        /// </summary>
        internal const string Pole_NETTO_WALUTA = "netto_waluta";
        internal const string Pole_VAT_WALUTA = "vat_waluta";
        internal const string Pole_BRUTTO_WALUTA = "brutto_waluta";

        /// <summary>
        /// Columns behind nettoCalkowite, bruttoCalkowiete, nettoCalkowiteWaluta and
        /// bruttoCalkowiteWaluta. They are read and stored separately from the plain amount
        /// columns.
        /// </summary>
        internal const string Pole_NETTO_CAL = "netto_cal";
        internal const string Pole_BRUTTO_CAL = "brutto_cal";
        internal const string Pole_NETTO_CAL_WALUTA = "netto_cal_waluta";
        internal const string Pole_BRUTTO_CAL_WALUTA = "brutto_cal_waluta";

        internal const string Pole_OSOBA = "osoba";
        internal const string Pole_KOREKTA = "korekta";
        internal const string Pole_SKORYGOWANY = "skorygowany";
        internal const string Pole_PRZYCZYNA = "przyczyna";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_OPIS_DLUGA = "opis_dluga";
        internal const string Pole_WYSTAWIL = "wystawil";
        internal const string Pole_MIEJSCE = "miejsce";
        internal const string Pole_ZAPLACONO = "zaplacono";
        internal const string Pole_OTRZ = "otrz";
        internal const string Pole_NRDOKDOS = "nrdokdos";
        internal const string Pole_OZNACZENIE_JPK_VAT = "oznaczenie_jpk_vat";
        internal const string Pole_OZNACZENIE_DOWODU_SPRZEDAZY = "oznaczenie_dowodu_sprzedazy";
        internal const string Pole_OZNACZENIE_DOWODU_ZAKUPU = "oznaczenie_dowodu_zakupu";
        internal const string Pole_TRANSAKCJA_VAT = "transakcja_vat";
        internal const string Pole_DOKUMENT_FISKALIZOWANY = "dokument_fiskalizowany";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// Recipient columns. The address parts are joined only by ulicaPelnaOdbiorca, in the same
        /// way that ulicaPelna joins the buyer address.
        /// </summary>
        internal const string Pole_WALUTA = "waluta";
        internal const string Pole_KURS = "kurs";
        internal const string Pole_ZDNIA = "zdnia";
        internal const string Pole_BANK = "bank";
        internal const string Pole_ODBIORCA = "odbiorca";
        internal const string Pole_ODBIORCA2 = "odbiorca2";
        internal const string Pole_ULICAODBIORCA = "ulicaod";
        internal const string Pole_NRDOMUODBIORCA = "nrdomuod";
        internal const string Pole_NRLOKALUODBIORCA = "nrlokaluod";
        internal const string Pole_KODPOCZTOWYODBIORCA = "kodpocztowyod";
        internal const string Pole_MIEJSCOWOSCODBIORCA = "miejscowoscod";
        internal const string Pole_KRAJOD_ID = "krajod_id";
        internal const string Pole_KRAJODBIORCA = "krajod";
        internal const string Pole_REGONODBIORCA = "regonod";
        internal const string Pole_NIPODBIORCA = "nipod";

        internal const string Pole_OBCY = "obcy";
        internal const string Pole_BEZTERMINU = "bezterminu";
        internal const string Pole_BEZKURSU = "bezkursu";
        internal const string Pole_NROBCY = "nrobcy";
        internal const string Pole_STATUS = "status";
        internal const string Pole_ISZALICZKA = "iszaliczka";
        internal const string Pole_ISKONCOWA = "iskoncowa";
        internal const string Pole_IDZALICZKA = "idzal";
        internal const string Pole_IDPOPZALICZKA = "idpopzal";
        internal const string Pole_IDZAMOWIENIE = "idzam";
        internal const string Pole_MC = "mc";
        internal const string Pole_DATAEMAIL = "dataemail";
        internal const string Pole_DATADRUK = "datadruk";
        internal const string Pole_NOTATKA = "notatka";

        internal const string Pole_NRFISKALNY = "nrfiskalny";
        internal const string Pole_DOBOWYNRFISKALNY = "dobowynrfiskalny";
        internal const string Pole_DOPARAGONU = "doparagonu";
        internal const string Pole_NRFAKTURY = "nrfaktury";
        internal const string Pole_PODZIELNAPLATNOSC = "podzielnaplatnosc";

        /// <summary>
        /// Base KSeF column names. The KSeF getters append "_test" when SrodowiskoKSeF is 1 and
        /// "_demo" when it is 2. For example, "nrksef" becomes "nrksef_test", so the suffixed
        /// constants below must equal their base name plus that exact suffix.
        /// </summary>
        internal const string Pole_REFERENCENUMBERKSEF = "referencenumberksef";
        internal const string Pole_NRKSEF = "nrksef";
        internal const string Pole_DATAWYSYLKIKSEF = "datawysylkiksef";
        internal const string Pole_DATAPOTWIERDZENIAKSEF = "datapotwierdzeniaksef";
        internal const string Pole_ID_KSEF = "id_ksef";
        internal const string Pole_OPISKSEF = "opisksef";
        internal const string Pole_INVOICEHASHKSEF = "invoicehashksef";

        /// <summary>
        /// The getters in this class never reference these constants. They rebuild the same strings
        /// from the base names, so the two stay in step only while each value here is its base name
        /// followed by "_demo".
        /// </summary>
        internal const string Pole_REFERENCENUMBERKSEF_DEMO = "referencenumberksef_demo";
        internal const string Pole_NRKSEF_DEMO = "nrksef_demo";
        internal const string Pole_DATAWYSYLKIKSEF_DEMO = "datawysylkiksef_demo";
        internal const string Pole_DATAPOTWIERDZENIAKSEF_DEMO = "datapotwierdzeniaksef_demo";
        internal const string Pole_ID_KSEF_DEMO = "id_ksef_demo";
        internal const string Pole_OPISKSEF_DEMO = "opisksef_demo";
        internal const string Pole_INVOICEHASHKSEF_DEMO = "invoicehashksef_demo";

        /// <summary>
        /// Same rule as the demo group: each value must be its base name followed by "_test",
        /// because that is the string the getters build when SrodowiskoKSeF is 1.
        /// </summary>
        internal const string Pole_REFERENCENUMBERKSEF_TEST = "referencenumberksef_test";
        internal const string Pole_NRKSEF_TEST = "nrksef_test";
        internal const string Pole_DATAWYSYLKIKSEF_TEST = "datawysylkiksef_test";
        internal const string Pole_DATAPOTWIERDZENIAKSEF_TEST = "datapotwierdzeniaksef_test";
        internal const string Pole_ID_KSEF_TEST = "id_ksef_test";
        internal const string Pole_OPISKSEF_TEST = "opisksef_test";
        internal const string Pole_INVOICEHASHKSEF_TEST = "invoicehashksef_test";

        /// <summary>
        /// Backing fields that the setters write to. No getter in this class reads any of them:
        /// every getter goes to daneZBazy, and the two composed addresses go through other getters.
        /// </summary>
        protected int _nr;
        protected int _typ;
        protected int _zaplacony;

        protected int _idKontrahent;
        protected string _nazwaKontrahent;
        protected string _indeksKontrahent;
        protected bool _osobaFizyczna;
        protected string _ulica;
        protected string _nrDomu;
        protected string _nrLokalu;
        protected string _kodPocztowy;
        protected string _miasto;
        protected string _kraj;
        protected int _kraj_id;

        protected string _odbiorca;
        protected string _odbiorca2;
        protected string _ulicaOdbiorca;
        protected string _nrDomuOdbiorca;
        protected string _nrLokaluOdbiorca;
        protected string _kodPocztowyOdbiorca;
        protected string _miejscowoscOdbiorca;
        protected string _krajOdbiorca;
        protected int _krajIdOdbiorca;
        protected string _regonOdbiorca;
        protected string _nipOdbiorca;

        protected string _nip;
        protected string _pesel;
        protected string _nrDowodu;
        protected string _nipPrefixUE;
        protected string _regon;


        protected string _platnosc;
        protected DateTime _wyst;
        protected DateTime _sprz;
        protected DateTime _termin;

        protected decimal _netto;
        protected decimal _vat;
        protected decimal _brutto;
        protected decimal _nettoWaluta;
        protected decimal _vatWaluta;
        protected decimal _bruttoWaluta;

        protected decimal _nettoCalkowite;
        /// <summary>
        /// No getter in this class reads these four fields; bruttoCalkowiete and the related
        /// properties read their _cal columns from daneZBazy instead.
        /// </summary>
        protected decimal _bruttoCalkowite;   //do faktur z marzą do proporcjonalnego odliczenia
        protected decimal _nettoCalkowiteWaluta;   //do faktur z marzą do proporcjonalnego odliczenia
        protected decimal _bruttoCalkowiteWaluta;   //do faktur z marzą do proporcjonalnego odliczenia

        protected int _czyZaliczka;
        protected int _czyKoncowa;
        protected int _idZal;
        protected int _idPopZal;
        protected string _notatka;
        protected int _idZam;
        protected int _korekta;
        protected int _skorygowany;
        protected int _obcy;

        protected string _bank;
        protected string _wystawil;
        protected string _opis;
        protected string _opis_dluga;
        protected string _osoba;
        protected string _miejsce;
        protected string _przyczyna;

        protected decimal _zaplacono;
        protected DateTime _dataOtrzymania;

        protected string _nrdokdos;

        protected string _waluta;
        protected decimal _kurs;

        protected DateTime _zdnia;

        protected DateTime _dataemail;
        protected DateTime _datadruk;

        protected int _bezterminu;
        protected int _bezkursu;
        protected string _nrobcy;

        protected int _status;
        /// <summary>
        /// Field behind the miesieczna property, whose column constant is Pole_MC.
        /// </summary>
        protected int _miesieczna;

        protected string _nazwaDok;
        protected int _marza;
        protected decimal _nettoZakup;
        protected decimal _vatZakup;
        protected decimal _bruttoZakup;

        protected string _dobowynrfiskalny;
        protected string _nrfiskalny;
        protected int _doparagonu;
        protected int _nrfaktury;
        protected bool _podzielnaplatnosc;

        protected string _krs;
        protected string _oznaczenieJpkVAT;
        protected string _oznaczenieDowoduSprzedazy;
        protected string _oznaczenieDowoduZakupu;
        protected int _transakcjaVat;

        protected bool _dokumentFiskalizowany;
        protected string _referenceNumberKSeF;
        protected string _nrKSeF;
        protected DateTime _dataWysylkiKSeF;
        protected DateTime _dataPotwierdzeniaKSeF;
        protected int _idKSeF;
        protected string _opisKSeF;
        protected string _invoiceHashKSeF;

        /// <summary>
        /// Written by the nettoCzyBrutto setter as the integer it receives, with no range check.
        /// </summary>
        protected int _nettoczybrutto;
        /// <summary>
        /// The only private backing field here. Unlike the protected fields, derived classes cannot
        /// read it directly; only the wyst_ksef setter writes it.
        /// </summary>
        private DateTime _wyst_ksef;

        /// <summary>
        /// Integer flag read from the "nettoczybrutto" column. The getter and setter do not convert
        /// between each other, so a value set here is not visible on a later read.
        /// </summary>
        public int nettoCzyBrutto
        {
            get
            { return daneZBazy.wartoscCalkowita(Pole_NETTOCZYBRUTTO); }
            set
            { this._nettoczybrutto = value; }
        } //public int

            /// <summary>
            /// Converted with KonwersjaDoSql but given no length limit, unlike most text setters
            /// below. Its length is therefore left to whatever stores _notatka.
            /// </summary>
            public string notatka
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NOTATKA); }
            set
            { this._notatka = (string)cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Same pattern as notatka: the value is converted with KonwersjaDoSql and kept at full
        /// length.
        /// </summary>
        public string dobowyNrFiskalny
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_DOBOWYNRFISKALNY); }
            set
            { this._dobowynrfiskalny = (string)cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrFiskalny
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NRFISKALNY); }
            set
            { this._nrfiskalny = (string)cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// Integer column stored as given, without a range check.
        /// </summary>
        public int doParagonu
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_DOPARAGONU); }
            set
            { this._doparagonu = value; }
        }
        /// <summary>
        /// Stored as given. Zero or a negative number passes through unchanged.
        /// </summary>
        public int nrFaktury
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_NRFAKTURY); }
            set
            { this._nrfaktury = value; }
        }
        /// <summary>
        /// Boolean column read with wartoscLogiczna. The setter keeps the bool as it is, while
        /// zaplacony turns its bool into 1 or 0.
        /// </summary>
        public bool podzielonaPlatnosc
        {
            get
            { return daneZBazy.wartoscLogiczna(cDokPola.Pole_PODZIELNAPLATNOSC); }
            set
            { this._podzielnaplatnosc = value; }
        }
        public string nrDokDostawcy
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NRDOKDOS); }
            set
            {
                // This is the only setter in the class wrapped in try/catch. If the cast,
                // KonwersjaDoSql or PrzytnijTekst throws, the field becomes an empty string and
                // the caller sees no exception.
                try
                {
                    this._nrdokdos = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(150);
                }
                catch
                {
                    this._nrdokdos = "";
                }
            }
        }
        public string krs
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_KRS); }
            // Cut with PrzytnijTekst to 15.
            set
            { this._krs = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(15); }
        }

        public string nazwa
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NAZWA); }
            set
            {
                // _nazwa is inherited, because it is not declared among the fields above.
                this._nazwa = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(150);
                // Assigning a name also sets _status to 0, so any status assigned earlier on this
                // object is overwritten. When both values matter, set status after nazwa.
                this._status = 0;
            }
        }

        public string nazwaDok
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NAZWA_DOK); }
            set
            {
                // The limit is 250 here, while nazwa uses 150.
                this._nazwaDok = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(250);
                // Same status reset as the nazwa setter, so assigning either name after status
                // discards that status.
                this._status = 0;
            }
        }
        public string przyczyna
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_PRZYCZYNA); }
            // Kept at full length after KonwersjaDoSql, with no PrzytnijTekst limit.
            set
            { this._przyczyna = (string)cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrObcy
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NROBCY); }
            // Cut with PrzytnijTekst to 40.
            set
            { this._nrobcy = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(40); }
        }
        public string miejsce
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_MIEJSCE); }
            set
            { this._miejsce = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(100); }
        }
        /// <summary>
        /// Integer column read with wartoscCalkowita and stored as given.
        /// </summary>
        public int obcy
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_OBCY); }
            set
            { this._obcy = value; }
        }
        public int marza
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_MARZA); }
            set
            { this._marza = value; }
        }
        public int status
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_STATUS); }
            set
            { this._status = value; }
        }
        /// <summary>
        /// The property name differs from its column: it reads Pole_MC ("mc") and writes
        /// _miesieczna.
        /// </summary>
        public int miesieczna
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_MC); }
            set
            { this._miesieczna = value; }
        }
        public string bank
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_BANK); }
            // Stored as given, without KonwersjaDoSql or a length limit, unlike the text setters
            // around it.
            set
            { this._bank = value; }
        }
        public int bezTerminu
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_BEZTERMINU); }
            set
            { this._bezterminu = value; }
        }
        public int bezKursu
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_BEZKURSU); }
            set
            { this._bezkursu = value; }
        }
        public string odbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_ODBIORCA); }
            set
            {
                // Both recipient name lines use the same 255 limit.
                this._odbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(255);
            }
        }
        public string odbiorca2
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_ODBIORCA2); }
            set
            {
                this._odbiorca2 = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(255);
            }
        }

        public string ulicaOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_ULICAODBIORCA); }
            set
            {
                this._ulicaOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(70);
            }
        }
        public string ulicaPelnaOdbiorca
        {
            // Joins the street, a space and the house number, and adds "/" plus the unit only when
            // nrLokaluOdbiorca is not empty. For example, "Lipowa", "7", "2" gives "Lipowa 7/2",
            // and "Lipowa", "7", "" gives "Lipowa 7". An empty house number leaves a trailing
            // space.
            get
            { return ulicaOdbiorca + " " + nrDomuOdbiorca + (nrLokaluOdbiorca != "" ? "/" + nrLokaluOdbiorca : ""); }
        }
        public string nrDomuOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NRDOMUODBIORCA); }
            // Uses Length and Substring instead of PrzytnijTekst, and calls KonwersjaDoSql up to
            // three times on the same value. A 25-character input keeps its first 20 characters;
            // one of 20 or fewer is kept whole.
            set
            { this._nrDomuOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).Length > 20 ? ((string)cFunkcje.KonwersjaDoSql(value)).Substring(0, 20) : (string)cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrLokaluOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NRLOKALUODBIORCA); }
            // Same 20-character cut, done with Substring in the same way as nrDomuOdbiorca.
            set
            { this._nrLokaluOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).Length > 20 ? ((string)cFunkcje.KonwersjaDoSql(value)).Substring(0, 20) : (string)cFunkcje.KonwersjaDoSql(value); }
        }
        public string kodPocztowyOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_KODPOCZTOWYODBIORCA); }
            // Cut to 10 with PrzytnijTekst, matching the buyer's kodPocztowy.
            set
            { this._kodPocztowyOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(10); }
        }
        public string miejscowoscOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_MIEJSCOWOSCODBIORCA); }
            set
            { this._miejscowoscOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(50); }
        }
        public string krajOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_KRAJODBIORCA); }
            set
            { this._krajOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(50); }
        }
        /// <summary>
        /// Integer id column stored as given, with no check against krajOdbiorca.
        /// </summary>
        public int krajIdOdbiorca
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_KRAJOD_ID); }
            set
            { this._krajIdOdbiorca = value; }
        }
        public string regonOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_REGONODBIORCA); }
            set
            { this._regonOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(25); }
        }
        public string nipOdbiorca
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NIPODBIORCA); }
            set
            { this._nipOdbiorca = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(25); }
        }
        public string opis
        {
            get
            {
                // Reads both the short and the long description columns.
                string opis = daneZBazy.wartoscTekstowa(cDokPola.Pole_OPIS);
                string opis_dluga = daneZBazy.wartoscTekstowa(cDokPola.Pole_OPIS_DLUGA);
                // Returns whichever text is longer; when both lengths are equal, the short column
                // wins. For example, a 40-character opis and a 300-character opis_dluga give the
                // 300-character text.
                return opis.Length < opis_dluga.Length ? opis_dluga : opis;
            }
            set
            {
                // Keeps only the first 255 characters for the short column. A 300-character input
                // leaves 255 characters here, while the next line keeps all 300.
                this._opis = ((string)cFunkcje.KonwersjaDoSql(value)).Length > 255 ? ((string)cFunkcje.KonwersjaDoSql(value)).Substring(0, 255) : (string)cFunkcje.KonwersjaDoSql(value);
                // The full converted text goes to the long column, so together the two fields hold
                // both the cut and the uncut version of the same input.
                this._opis_dluga = (string)cFunkcje.KonwersjaDoSql(value);

            }
        }

        public string wystawil
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_WYSTAWIL); }
            // Cut with PrzytnijTekst to 150.
            set
            { this._wystawil = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(150); }
        }

        public int skorygowany
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_SKORYGOWANY); }
            set
            { this._skorygowany = value; }
        }

        public int korekta
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_KOREKTA); }
            set
            { this._korekta = value; }
        }

        public decimal nettoCalkowite
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_NETTO_CAL); }
            set
            { this._nettoCalkowite = value; }
        }
        /// <summary>
        /// The property name is spelled bruttoCalkowiete, while its field is _bruttoCalkowite;
        /// callers must use the name exactly as written here.
        /// </summary>
        public decimal bruttoCalkowiete
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_BRUTTO_CAL); }
            set
            { this._bruttoCalkowite = value; }
        }
        public decimal nettoCalkowiteWaluta
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_NETTO_CAL_WALUTA); }
            set
            { this._nettoCalkowiteWaluta = value; }
        }
        public decimal bruttoCalkowiteWaluta
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_BRUTTO_CAL_WALUTA); }
            set
            { this._bruttoCalkowiteWaluta = value; }
        }

        /// <summary>
        /// Amounts are read with wartoscDziesietna and stored as given. No rounding, sign check or
        /// netto plus vat equals brutto check happens in this class.
        /// </summary>
        public decimal brutto
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_BRUTTO); }
            set
            { this._brutto = value; }
        }
        public decimal bruttoZakup
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_BRUTTO_ZAKUP); }
            set
            { this._bruttoZakup = value; }
        }
        public decimal bruttoWaluta
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_BRUTTO_WALUTA); }
            set
            { this._bruttoWaluta = value; }
        }
        public decimal vat
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_VAT); }
            set
            { this._vat = value; }
        }
        public decimal vatZakup
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_VAT_ZAKUP); }
            set
            { this._vatZakup = value; }
        }
        public decimal vatWaluta
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_VAT_WALUTA); }
            set
            { this._vatWaluta = value; }
        }
        /// <summary>
        /// The exchange rate is stored without any check, so zero or a negative rate passes through
        /// unchanged.
        /// </summary>
        public decimal kurs
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_KURS); }
            set
            { this._kurs = value; }
        }
        public decimal netto
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_NETTO); }
            set
            { this._netto = value; }
        }
        public decimal nettoZakup
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_NETTO_ZAKUP); }
            set
            { this._nettoZakup = value; }
        }
        public decimal nettoWaluta
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_NETTO_WALUTA); }
            set
            { this._nettoWaluta = value; }
        }

        public decimal zaplacono
        {
            get
            { return daneZBazy.wartoscDziesietna(cDokPola.Pole_ZAPLACONO); }
            set
            { this._zaplacono = value; }
        }
        public DateTime dataOtrzymania
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_OTRZ); }
            set
            { this._dataOtrzymania = value; }
        }
        /// <summary>
        /// Read-only: there is no setter and no backing field, so this class never writes this
        /// column.
        /// </summary>
        public DateTime aktualizacja
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_AKTUALIZACJA); }
        }

        /// <summary>
        /// Dates are stored as given. The getter returns whatever wartoscData yields for the
        /// column.
        /// </summary>
        public DateTime termin
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_TERMIN); }
            set
            { this._termin = value; }
        }
        public DateTime zDnia
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_ZDNIA); }
            set
            { this._zdnia = value; }
        }
        public DateTime dataEmail
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_DATAEMAIL); }
            set
            { this._dataemail = value; }
        }
        public DateTime dataDruk
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_DATADRUK); }
            set
            { this._datadruk = value; }
        }
        public DateTime sprz
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_SPRZEDAZY); }
            set
            { this._sprz = value; }
        }
        public DateTime wyst
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_WYSTAWIENIA); }
            set
            { this._wyst = value; }
        }
        /// <summary>
        /// Reads its own column, separate from wyst, so the two dates can differ.
        /// </summary>
        public DateTime wyst_ksef
        {
            get
            { return daneZBazy.wartoscData(cDokPola.Pole_WYSTAWIENIA_KSEF); }
            set
            { this._wyst_ksef = value; }
        }
        public string platnosc
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_PLATNOSC); }
            // Cut with PrzytnijTekst to 200.
            set
            { this._platnosc = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(200); }
        }

        public string nip
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NIP); }
            set
            {
                // Cut with PrzytnijTekst to 20.
                this._nip = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(20);
            }
        }
        public string pesel
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_PESEL); }
            set
            {
                // Cut with PrzytnijTekst to 11.
                this._pesel = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(11);
            }
        }
        public string nrDowodu
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NRDOWODU); }
            set
            {
                // Cut with PrzytnijTekst to 11, the same limit as pesel.
                this._nrDowodu = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(11);
            }
        }
        public string waluta
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_WALUTA); }
            // Cut with PrzytnijTekst to 5.
            set
            { this._waluta = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(5); }
        }
        /// <summary>
        /// The only buyer text property whose name starts with a capital letter; callers must use
        /// Regon.
        /// </summary>
        public string Regon
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_REGON); }
            set
            { this._regon = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(10); }
        }
        public string nipPrefixUE
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NIP_PREFIX_UE); }
            // Cut with PrzytnijTekst to 3. The column is named "nip2", not after the property.
            set
            { this._nipPrefixUE = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(3); }
        }
        public string miasto
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_MIASTO); }
            set
            { this._miasto = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(50); }
        }
        public string kraj
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_KRAJ); }
            set
            { this._kraj = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(50); }
        }
        /// <summary>
        /// Integer id column stored as given, with no check against the kraj text.
        /// </summary>
        public int kraj_id
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_KRAJ_ID); }
            set
            { this._kraj_id = value; }
        }
        public string kodPocztowy
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_KOD); }
            set
            { this._kodPocztowy = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(10); }
        }
        public string ulica
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_ULICA); }
            set
            { this._ulica = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(70); }
        }
        public string ulicaPelna
        {
            // Same joining rule as ulicaPelnaOdbiorca, applied to the buyer columns. "Polna", "5",
            // "" gives "Polna 5".
            get
            { return ulica + " " + nrDomu + (nrLokalu != "" ? "/" + nrLokalu : ""); }
        }
        public string nrDomu
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NRDOMU); }
            // Cut to 20 with Substring, calling KonwersjaDoSql up to three times, in the same way
            // as nrDomuOdbiorca.
            set
            { this._nrDomu = ((string)cFunkcje.KonwersjaDoSql(value)).Length > 20 ? ((string)cFunkcje.KonwersjaDoSql(value)).Substring(0, 20) : (string)cFunkcje.KonwersjaDoSql(value); }
        }
        public string nrLokalu
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NRLOKALU); }
            set
            { this._nrLokalu = ((string)cFunkcje.KonwersjaDoSql(value)).Length > 20 ? ((string)cFunkcje.KonwersjaDoSql(value)).Substring(0, 20) : (string)cFunkcje.KonwersjaDoSql(value); }
        }
        public string indeksKontrahent
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_INDEKS); }
            // Cut with PrzytnijTekst to 30.
            set
            { this._indeksKontrahent = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(30); }
        } //public string

        public string nazwaKontrahent
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_NAZWAKONTRAHENT); }
            set
            { this._nazwaKontrahent = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(255); }
        }
        public bool osobaFizyczna
        {
            // Boolean column read with wartoscLogiczna; the setter keeps the bool as it is.
            get
            { return daneZBazy.wartoscLogiczna(cDokPola.Pole_OSOBA_FIZYCZNA); }
            set
            { this._osobaFizyczna = value; }
        }
        public int idKontrahent
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_IDKONTRAHENT); }
            set
            { this._idKontrahent = value; }
        }
        public bool zaplacony
        {
            // The column holds an integer, and only the value 1 counts as paid. A 0, a 2 or a
            // negative value all read as false.
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_ZAPLACONY) == 1 ? true : false; }
            // Turns the bool into 1 or 0, so a value written this way reads back as true only if
            // it is 1.
            set
            { this._zaplacony = value ? 1 : 0; }
        }
        public int czyZaliczka
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_ISZALICZKA); }
            set
            { this._czyZaliczka = value; }
        }
        public int czyKoncowa
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_ISKONCOWA); }
            set
            { this._czyKoncowa = value; }
        }
        public int idZal
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_IDZALICZKA); }
            set
            { this._idZal = value; }
        }
        public int idZam
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_IDZAMOWIENIE); }
            set
            { this._idZam = value; }
        }
        public int idPopZal
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_IDPOPZALICZKA); }
            set
            { this._idPopZal = value; }
        }
        public int typ
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_TYP); }
            set
            { this._typ = value; }
        }
        /// <summary>
        /// The property name starts with a capital letter while its column and field are "nr" and
        /// _nr.
        /// </summary>
        public int Nr
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_NR); }
            set
            { this._nr = value; }
        }
        /// <summary>
        /// Cut with PrzytnijTekst to 150.
        /// </summary>
        public string osoba
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_OSOBA); }
            set
            { this._osoba = ((string)cFunkcje.KonwersjaDoSql(value)).PrzytnijTekst(150); }
        }

        public string oznaczenieJpkVAT
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_OZNACZENIE_JPK_VAT); }
            // Kept at full length after KonwersjaDoSql, as are the two dowod setters below.
            set
            { this._oznaczenieJpkVAT = (string)cFunkcje.KonwersjaDoSql(value); }
        }

        public string oznaczenieDowoduSprzedazy
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_OZNACZENIE_DOWODU_SPRZEDAZY); }
            set
            { this._oznaczenieDowoduSprzedazy = (string)cFunkcje.KonwersjaDoSql(value); }
        }

        public string oznaczenieDowoduZakupu
        {
            get
            { return daneZBazy.wartoscTekstowa(cDokPola.Pole_OZNACZENIE_DOWODU_ZAKUPU); }
            set
            { this._oznaczenieDowoduZakupu = (string)cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Integer column stored as given, with no range check.
        /// </summary>
        public int transakcjaVat
        {
            get
            { return daneZBazy.wartoscCalkowita(cDokPola.Pole_TRANSAKCJA_VAT); }
            set
            { this._transakcjaVat = value; }
        }

        /// <summary>
        /// Boolean column; the setter keeps the bool as it is.
        /// </summary>
        public bool dokumentFiskalizowany
        {
            get
            { return daneZBazy.wartoscLogiczna(cDokPola.Pole_DOKUMENT_FISKALIZOWANY); }
            set
            { this._dokumentFiskalizowany = value; }
        }

        public string referenceNumberKSeF
        {
            get
            {
                // The column is chosen by environment. SrodowiskoKSeF 1 reads
                // "referencenumberksef_test", 2 reads "referencenumberksef_demo", and any other
                // value reads the base column.
                string pole = cDokPola.Pole_REFERENCENUMBERKSEF;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    pole += "_test";
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    pole += "_demo";

                return daneZBazy.wartoscTekstowa(pole);
            }
            // The setter writes a single field whatever the environment, while the getter's column
            // changes with SrodowiskoKSeF.
            set
            { this._referenceNumberKSeF = (string)cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrKSeF
        {
            get
            {
                // Same environment selection: with SrodowiskoKSeF 2 this reads "nrksef_demo".
                string pole = cDokPola.Pole_NRKSEF;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    pole += "_test";
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    pole += "_demo";

                return daneZBazy.wartoscTekstowa(pole);
            }
            set
            { this._nrKSeF = (string)cFunkcje.KonwersjaDoSql(value); }
        }

        public DateTime dataWysylkiKSeF
        {
            get
            {
                // Same column selection as the other KSeF getters.
                string pole = cDokPola.Pole_DATAWYSYLKIKSEF;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    pole += "_test";
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    pole += "_demo";
                // Any stored date before 2020-01-01 is returned as DateTime.MinValue. For example,
                // a date in 2019 reads as MinValue, while a date on or after 2020-01-01 comes back
                // unchanged. The column is read twice, once for the comparison and once for the
                // result.
                if (daneZBazy.wartoscData(pole) < Convert.ToDateTime("2020.01.01"))
                    return DateTime.MinValue;
                else
                    return daneZBazy.wartoscData(pole);
            }
            set
            { this._dataWysylkiKSeF = value; }
        }

        /// <summary>
        /// Uses the same environment selection but no 2020 cutoff, so an early date is returned as
        /// stored.
        /// </summary>
        public DateTime dataPotwierdzeniaKSeF
        {
            get
            {
                string pole = cDokPola.Pole_DATAPOTWIERDZENIAKSEF;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    pole += "_test";
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    pole += "_demo";
                return daneZBazy.wartoscData(pole);
            }
            set
            { this._dataPotwierdzeniaKSeF = value; }
        }

        public int idKSeF
        {
            get
            {
                // Reads the environment-specific integer id column; SrodowiskoKSeF 1 gives
                // "id_ksef_test".
                string pole = cDokPola.Pole_ID_KSEF;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    pole += "_test";
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    pole += "_demo";
                return daneZBazy.wartoscCalkowita(pole);
            }
            set
            { this._idKSeF = value; }
        }

        public string opisKSef
        {
            get
            {
                string pole = cDokPola.Pole_OPISKSEF;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    pole += "_test";
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    pole += "_demo";

                return daneZBazy.wartoscTekstowa(pole);
            }
            // Stored as given, without KonwersjaDoSql, unlike referenceNumberKSeF and nrKSeF.
            set
            { this._opisKSeF = value; }
        }

        public string invoiceHashKSeF
        {
            get
            {
                // Same environment selection; SrodowiskoKSeF 2 reads "invoicehashksef_demo".
                string pole = cDokPola.Pole_INVOICEHASHKSEF;
                if (mDanePodstawowe.SrodowiskoKSeF == 1)
                    pole += "_test";
                else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                    pole += "_demo";
                return daneZBazy.wartoscTekstowa(pole);
            }
            // Stored as given, without KonwersjaDoSql or a length limit.
            set
            { this._invoiceHashKSeF = value; }
        }

    } //class cDokPola
}//namespace
