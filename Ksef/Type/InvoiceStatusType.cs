namespace ZaldeVel.Ksef.Type
{
    /// <summary>
    /// Numer KSeF nadany fakturze i czas jej przyjęcia.
    /// </summary>
    class InvoiceStatusType
    {
        public string ksefReferenceNumber { get; set; }
        public string acquisitionTimestamp { get; set; }
    }
}
