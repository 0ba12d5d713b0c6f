namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Lista kontrahentów: rodzaj obsługi, wg którego lista jest filtrowana (wartość to indeks
    /// filtra fListKontrahentow.TypKlienta: 1 odbiorcy, 2 dostawcy).
    /// </summary>
    static class cListKontrahentow
    {
        internal enum enTypObslugiKontrahenta
        {
            /// <summary>Sprzedajemy: lista odbiorców.</summary>
            koSprzedaje = 1,
            /// <summary>Kupujemy: lista dostawców.</summary>
            koKupuje = 2
        }
    }
}
