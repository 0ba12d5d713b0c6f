using ZaldeVel;

internal static partial class mDanePodstawowe
{
    /// <summary>
    /// Sprawdza na serwerze licencji, czy klucz licencji (z kluczami modułów) jest nadal włączony.
    /// Gdy serwer go nie potwierdzi (odmowa albo brak połączenia), program działa dalej jako Lite:
    /// poziomy licencji i moduły są wyłączone.
    /// </summary>
    internal static void SpawdzCzyKluczJestWlaczony()
    {
        ZaldeVel.Class.readApiTask apiTask = new ZaldeVel.Class.readApiTask();
        apiTask.klucz = licKlucz;
        apiTask.klucze_moduly = DaneOLicencjiMc != null ? DaneOLicencjiMc.klucze_moduly : "";
        string wynik = apiTask.GetLicencjaZaldeVel();
        if (wynik == "")
        {
            return;
        }

        PRO = 0;
        PROPLUS = 0;
        LAN = 0;
        modulWZ = 0;
        modulCMR = 0;
        modulKSeF = 0;
        cFunkcje.OknoWiadomosciOstrzezenie("Klucz licencyjny nie został potwierdzony przez serwer licencji.\n" + wynik + "\nProgram działa w wersji Lite.");
    }
}
