namespace ZaldeVel.Ksef.Response
{
    /// <summary>
    /// Odpowiedź KSeF na wysłanie faktury w sesji (PUT online/Invoice/Send).
    /// </summary>
    class SendInvoiceResponse
    {
        public string elementReferenceNumber { get; set; }
        public string processingDescription { get; set; }
    }
}
