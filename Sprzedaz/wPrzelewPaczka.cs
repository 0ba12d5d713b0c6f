using System;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Przekaz pobrania do paczki (fwNadrukNaPaczke): kwota pobrania liczbą i słownie na konto
    /// nadawcy, z szablonu "{nazwa} paczka" wypełnionego tabelą Paczka.
    /// </summary>
    internal class wPrzelewPaczka : wZestawienie
    {
        internal wPrzelewPaczka(DanePaczka dane, string nazwa) : base(nazwa + " paczka", "Przekaz pobrania")
        {
            decimal kwota;
            Dane("Paczka", wPaczka24.TabelaPaczki(dane));
            Parametr("Slownie", decimal.TryParse(dane.Razem, out kwota) ? mDanePodstawowe.KwotaSlownie(kwota) : "");
        }
    }
}
