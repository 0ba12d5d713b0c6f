namespace ZaldeVel.Ksef.Response
{
    /// <summary>
    /// Status przetwarzania sesji (GET common/Status/{numer referencyjny sesji}); upo to UPO w base64.
    /// </summary>
    class StatusResponse
    {
        public int processingCode { get; set; }
        public string upo { get; set; }
    }
}
