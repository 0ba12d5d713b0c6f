namespace ZaldeVel.Ksef.Type
{
    /// <summary>
    /// Skrót pliku faktury z odpowiedzi KSeF (zapisany jako JSON w ksef_dokumenty.invoiceHash).
    /// </summary>
    class FileUnlimitedHashType
    {
        public HashSHAType hashSHA { get; set; }
    }

    /// <summary>
    /// Wartość skrótu SHA faktury (base64).
    /// </summary>
    class HashSHAType
    {
        public string value { get; set; }
    }
}
