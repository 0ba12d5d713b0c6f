namespace ZaldeVel.Ksef.Type
{
    /// <summary>
    /// Status jednej faktury wysłanej w sesji KSeF.
    /// </summary>
    class SessionInvoiceStatusType
    {
        public int processingCode { get; set; }
        public string processingDescription { get; set; }
        public string elementReferenceNumber { get; set; }
        public string ksefReferenceNumber { get; set; }
        public string acquisitionTimestamp { get; set; }
    }
}
