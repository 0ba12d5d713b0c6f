using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Zakupy
{
    /// <summary>
    /// Okno wydruku dokumentu zakupu (podgląd i wydruk z wPodglad).
    /// </summary>
    internal class wDokumentZakup : wPodglad
    {
        internal wDokumentZakup(int id, string nazwa_Formy, bool czyPrzelew) : base(id.ToString(), nazwa_Formy, czyPrzelew)
        {
        }
    }
}
