using ZaldeVel.Ksef.Type;

namespace ZaldeVel.Ksef.Response
{
    /// <summary>
    /// Status wysłanej faktury (GET online/Invoice/Status/{numer referencyjny elementu}).
    /// </summary>
    class StatusInvoiceResponse
    {
        public int processingCode { get; set; }
        public string processingDescription { get; set; }
        public InvoiceStatusType invoiceStatus { get; set; }
    }
}
