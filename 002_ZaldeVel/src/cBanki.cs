using System;

namespace ZaldeVel
{
    /// <summary>
    /// Rachunki bankowe firmy; ich id zapisują dokumenty (dok.bank, po przecinku) i kontrahenci
    /// (domyślny bank).
    /// </summary>
    internal class cBanki : cBankiPola
    {
        /// <summary>Wczytuje wszystkie banki w kolejności dodania.</summary>
        public void Odswiez()
        {
            daneZBazy = new ZestawRekordowService("select * from banki order by id");
        }
    }
}
