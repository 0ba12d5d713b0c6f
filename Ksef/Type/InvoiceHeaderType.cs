using Newtonsoft.Json.Linq;

namespace ZaldeVel.Ksef.Type
{
    /// <summary>
    /// Nagłówek faktury z wyniku zapytania KSeF; invoicingDate jako yyyy-MM-dd, kwoty z kropką dziesiętną.
    /// </summary>
    class InvoiceHeaderType
    {
        public string invoiceReferenceNumber { get; set; }
        public string ksefReferenceNumber { get; set; }
        public FileUnlimitedHashType invoiceHash { get; set; }
        public string invoicingDate { get; set; }
        public string acquisitionTimestamp { get; set; }
        public SubjectByType subjectBy { get; set; }
        public JToken subjectByK { get; set; }
        public SubjectToType subjectTo { get; set; }
        public JToken subjectToKList { get; set; }
        public JToken subjectsOtherList { get; set; }
        public JToken subjectsAuthorizedList { get; set; }
        public string net { get; set; }
        public string vat { get; set; }
        public string gross { get; set; }
        public string currency { get; set; }
        public bool faP17Annotation { get; set; }
        public string invoiceType { get; set; }
        public string schemaVersion { get; set; }
    }

    /// <summary>
    /// Sprzedawca z nagłówka faktury.
    /// </summary>
    class SubjectByType
    {
        public SubjectIdentifierType issuedByIdentifier { get; set; }
        public SubjectNameType issuedByName { get; set; }
    }

    /// <summary>
    /// Nabywca z nagłówka faktury.
    /// </summary>
    class SubjectToType
    {
        public SubjectIdentifierType issuedToIdentifier { get; set; }
        public SubjectNameType issuedToName { get; set; }
    }

    /// <summary>
    /// Identyfikator podmiotu (type "onip" z NIP-em w identifier).
    /// </summary>
    class SubjectIdentifierType
    {
        public string type { get; set; }
        public string identifier { get; set; }
    }

    /// <summary>
    /// Nazwa podmiotu.
    /// </summary>
    class SubjectNameType
    {
        public string fullName { get; set; }
    }
}
