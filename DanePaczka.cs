namespace ZaldeVel
{
    /// <summary>
    /// Dane jednej przesyłki do wydruku koperty, etykiety, potwierdzenia nadania albo nadruku na
    /// paczkę: adresat i jego adres, nadawca, a dla przesyłki za pobraniem kwota, konto i tytuł.
    /// </summary>
    class DanePaczka
    {
        public string Adresat { get; set; } = "";
        public string Adresat2 { get; set; } = "";
        public string Adres { get; set; } = "";
        public string Kod { get; set; } = "";
        public string Miasto { get; set; } = "";
        public string Kraj { get; set; } = "";
        public string Tel_Adresat { get; set; } = "";
        public string Nadawca { get; set; } = "";
        public string Nadawca_ulica { get; set; } = "";
        public string Nadawca_kod { get; set; } = "";
        public string Nadawca_Miasto { get; set; } = "";
        public string Tel { get; set; } = "";
        public string Razem { get; set; } = "";
        public string Konto { get; set; } = "";
        public string Tytulem { get; set; } = "";
        public string X_Piorytet { get; set; } = "";
    }
}
