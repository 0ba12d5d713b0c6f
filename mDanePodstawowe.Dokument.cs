using System;
using ZaldeVel;

internal static partial class mDanePodstawowe
{
    /// <summary>Ile dokumentów w jednym miesiącu pozwala zapisać program bez licencji (Trial == 1).</summary>
    internal const int LimitDokumentowBezLicencji = 30;

    /// <summary>
    /// Bez licencji (Trial == 1) w jednym miesiącu wystawienia można mieć najwyżej
    /// LimitDokumentowBezLicencji dokumentów. Liczone są dokumenty miesiąca daty wystawienia poza
    /// dokumentem o id idDokumentu (0 dla nowego). Gdy limit jest osiągnięty, pokazuje ostrzeżenie
    /// i zwraca true: wtedy dokument nie jest zapisywany.
    /// </summary>
    internal static bool CzyJestZaDuzoDokumentow(int idDokumentu, DateTime dataWystawienia)
    {
        if (Trial != 1)
        {
            return false;
        }

        cDok dok = new cDok();
        if (dok.IleDokumentowWDanymMiesiacu(idDokumentu, dataWystawienia) < LimitDokumentowBezLicencji)
        {
            return false;
        }

        ZaldeVel.cFunkcje.OknoWiadomosciOstrzezenie("Wersja bez licencji pozwala wystawić najwyżej " + LimitDokumentowBezLicencji.ToString() +
            " dokumentów w miesiącu (" + dataWystawienia.ToString("MM.yyyy") + "). Aby wystawić kolejny dokument, wprowadź kod aktywacyjny.");
        return true;
    }
}
