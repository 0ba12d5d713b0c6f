namespace ZaldeVel.Ksef.Type
{
    /// <summary>
    /// Nagłówek faktury z wyniku zapytania KSeF; invoicingDate jako yyyy-MM-dd, gross z kropką dziesiętną.
    /// </summary>
    class InvoiceHeaderType
    {
        public string ksefReferenceNumber { get; set; }
        public string invoicingDate { get; set; }
        public string acquisitionTimestamp { get; set; }
        public string gross { get; set; }
        public SubjectToType subjectTo { get; set; }
    }

    /// <summary>
    /// Nabywca z nagłówka faktury.
    /// </summary>
    class SubjectToType
    {
        public SubjectNameType issuedToName { get; set; }
    }

    /// <summary>
    /// Nazwa podmiotu.
    /// </summary>
    class SubjectNameType
    {
        public string fullName { get; set; }
    }
}
