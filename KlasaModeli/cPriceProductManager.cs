namespace KlasaModeli
{
    /// <summary>
    /// Ceny towarów. fListaTowarowSprzedaz importuje jej składowe statyczne (using static) i żadnej
    /// z nich nie używa, więc klasa nie ma składowych.
    /// </summary>
    internal static class cPriceProductManager
    {
    }
}
