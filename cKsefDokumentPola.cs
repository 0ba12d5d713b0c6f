/*
 * Holds the ksef_dokumenty column names, the backing fields and the properties shared by
 * cKsefDokument and cKsefDokumentBaza. Getters read the current record of daneZBazy, while setters
 * only fill protected fields that the insert and update methods write. A value that has been set
 * is therefore not visible through its getter until the row is reloaded. Some setters escape text
 * with KonwersjaDoSql and the xml property compresses, so the stored fields are already in
 * database form.
 */
using System;
using ZaldeVel.Class;

namespace ZaldeVel
{
    class cKsefDokumentPola : cDane
    {
        //Pola bazy danych rozszerzonej
        internal const string Pole_FIRMA = "fir";
        /// <summary>
        /// PobierzSprzedazowe, PobierzZakupy and PobierzPodmiotuInnego select types 1, 2 and 3
        /// respectively.
        /// </summary>
        internal const string Pole_TYP = "typ";//1 - sprzedaz, 2-zakup, 3- inny podmiot
        /// <summary>
        /// urlWeryfikacyjnyFaktury picks its host from this same environment number.
        /// </summary>
        internal const string Pole_SRODOWISKO_KSEF = "srodowisko";//1 - test, 2 demo 3 produkcja
        /// <summary>
        /// Filled from the company settings on insert, not through a property setter.
        /// </summary>
        internal const string Pole_NIP_SPRZEDAWCY = "nip_sprzedawcy";
        internal const string Pole_ID_DOK = "id_dok";
        internal const string Pole_NUMER_DOK = "numer_dok";
        internal const string Pole_invoiceReferenceNumber = "invoiceReferenceNumber";
        internal const string Pole_ksefReferenceNumber = "ksefReferenceNumber";
        internal const string Pole_invoicingDate = "invoicingDate";
        internal const string Pole_acquisitionTimestamp = "acquisitionTimestamp";
        /// <summary>
        /// Holds JSON with a hashSHA value, used by DodajKodQr.
        /// </summary>
        internal const string Pole_invoiceHash = "invoiceHash";
        internal const string Pole_nip = "nip";
        internal const string Pole_Nazwa = "nazwa";
        internal const string Pole_subjectBy = "subjectBy";
        internal const string Pole_subjectByK = "subjectByK";
        internal const string Pole_subjectTo = "subjectTo";
        internal const string Pole_subjectToKList = "subjectToKList";
        internal const string Pole_subjectsOtherList = "subjectsOtherList";
        internal const string Pole_subjectsAuthorizedList = "subjectsAuthorizedList";
        internal const string Pole_net = "net";
        internal const string Pole_vat = "vat";
        internal const string Pole_gross = "gross";
        internal const string Pole_currency = "waluta";
        internal const string Pole_XML = "xml";//xml faktury
        internal const string Pole_NOTATKA = "notatka";
        internal const string Pole_FA_P17_ANNOTATION = "faP17Annotation";
        internal const string Pole_INVOICE_TYPE = "invoiceType";
        internal const string Pole_SCHEMA_VERSION = "schemaVersion";


        /// <summary>
        /// Zmienne
        /// </summary>
 
        protected Int32 _typ;
        /// <summary>
        /// The purchase-document link is written by ZapiszIdDokumentZakupowy, not by the insert.
        /// </summary>
        protected Int32 _idDok;
        protected string _numerDok;
        protected string _invoiceReferenceNumber;
        protected string _ksefReferenceNumber;
        protected DateTime _invoicingDate;
        protected DateTime _acquisitionTimestamp;
        protected string _invoiceHash;
        protected string _nip;
        protected string _subjectBy;
        protected string _subjectByK;
        protected string _subjectTo;
        protected string _subjectToKList;
        protected string _subjectsOtherList;
        protected string _subjectsAuthorizedList;
        protected decimal _net;
        protected decimal _vat;
        protected decimal _gross;
        protected string _currency;
        /// <summary>
        /// Holds the compressed form produced by the xml setter.
        /// </summary>
        protected string _xml;
        protected string _notatka;
        /// <summary>
        /// Stored in the yes/no column.
        /// </summary>
        protected bool _faP17Annotation;
        protected string _invoiceType;
        protected string _schemaVersion;

        /// <summary>
        /// Pola
        /// </summary>

        public Int32 typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
        public Int32 srodowiskoKsef
        {
            get { return daneZBazy.wartoscCalkowita(Pole_SRODOWISKO_KSEF); }
        }
        public string nipSprzedawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP_SPRZEDAWCY); }
        }
        public Int32 idDok
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ID_DOK); }
            set { _idDok = value; }
        }
        public string numerDok
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NUMER_DOK); }
            // Escaped when set, so the field already holds SQL-ready text.
            set { _numerDok = cFunkcje.KonwersjaDoSql(value); }
        }
        public string invoiceReferenceNumber
        {
            get { return daneZBazy.wartoscTekstowa(Pole_invoiceReferenceNumber); }
            // Escaped when set, like numerDok and nazwa.
            set { _invoiceReferenceNumber = cFunkcje.KonwersjaDoSql(value); }
        }
        public string ksefReferenceNumber
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ksefReferenceNumber); }
            // Not escaped here; CzyJestReferenceNumber escapes the number inside its query
            // instead.
            set { _ksefReferenceNumber = value; }
        }
        public DateTime invoicingDate
        {
            get { return daneZBazy.wartoscData(Pole_invoicingDate); }
            // Formatted per engine in cKsefDokument.Dodaj.
            set { _invoicingDate = value; }
        }
        public DateTime acquisitionTimestamp
        {
            get { return daneZBazy.wartoscData(Pole_acquisitionTimestamp); }
            // Its maximum per type is returned by OstatniaData.
            set { _acquisitionTimestamp = value; }
        }
        public string invoiceHash
        {
            get { return daneZBazy.wartoscTekstowa(Pole_invoiceHash); }
            // Stored as JSON text for DodajKodQr.
            set { _invoiceHash = value; }
        }
        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_nip); }
            set { _nip = value; }
        }
        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_Nazwa); }
            // Escaped when set, so the name is SQL-ready text.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }
        public string subjectBy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_subjectBy); }
            set { _subjectBy = value; }
        }
        public string subjectByK
        {
            get { return daneZBazy.wartoscTekstowa(Pole_subjectByK); }
            set { _subjectByK = value; }
        }
        public string subjectTo
        {
            get { return daneZBazy.wartoscTekstowa(Pole_subjectTo); }
            set { _subjectTo = value; }
        }
        public string subjectToKList
        {
            get { return daneZBazy.wartoscTekstowa(Pole_subjectToKList); }
            set { _subjectToKList = value; }
        }
        public string subjectsOtherList
        {
            get { return daneZBazy.wartoscTekstowa(Pole_subjectsOtherList); }
            set { _subjectsOtherList = value; }
        }
        public string subjectsAuthorizedList
        {
            get { return daneZBazy.wartoscTekstowa(Pole_subjectsAuthorizedList); }
            set { _subjectsAuthorizedList = value; }
        }
        public decimal net
        {
            // Read as decimal regardless of the engine-specific text used on insert.
            get { return daneZBazy.wartoscDziesietna(Pole_net); }
            set { _net = value; }
        }
        public decimal vat
        {
            get { return daneZBazy.wartoscDziesietna(Pole_vat); }
            set { _vat = value; }
        }
        public decimal gross
        {
            get { return daneZBazy.wartoscDziesietna(Pole_gross); }
            set { _gross = value; }
        }
        public string currency
        {
            get { return daneZBazy.wartoscTekstowa(Pole_currency); }
            // Dodaj replaces a null currency with an empty string.
            set { _currency = value; }
        }
        public string xml
        {
            // The getter decompresses and the setter compresses, so callers use plain XML while
            // the table keeps the compressed text.
            get { return cKompresja.DeKompresja( daneZBazy.wartoscTekstowa(Pole_XML)); }
            set { _xml = cKompresja.Kompresja( value); }
        }
        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = value; }
        }
        public bool faP17Annotation
        {
            // Read through wartoscLogiczna to match the yes/no column type.
            get { return daneZBazy.wartoscLogiczna(Pole_FA_P17_ANNOTATION); }
            set { _faP17Annotation = value; }
        }
        public string invoiceType
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INVOICE_TYPE); }
            set { _invoiceType = value; }
        }
        public string schemaVersion
        {
            get { return daneZBazy.wartoscTekstowa(Pole_SCHEMA_VERSION); }
            set { _schemaVersion = value; }
        }
    }
}
