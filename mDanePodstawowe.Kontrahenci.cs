using System;
using System.ServiceModel;

internal static partial class mDanePodstawowe
{
    /// <summary>
    /// Nazwa ustawienia lokalnego (settings.ini, użytkownik 0) z adresem serwera usług, np.
    /// "http://127.0.0.1:8123". Gdy jest ustawione, zapytania do usług zewnętrznych (Biała lista,
    /// status VAT MF, VIES) idą pod ten adres z tą samą ścieżką; bez niego pod adresy domyślne.
    /// </summary>
    internal const string UstawienieSerwerUslug = "serwer_uslug";

    /// <summary>
    /// Adres usługi: domyślny albo, gdy ustawiono serwer usług, ten sam adres (ścieżka i zapytanie)
    /// na tym serwerze.
    /// </summary>
    internal static string AdresUslugi(string domyslny)
    {
        string serwer = oSettings == null ? "" : oSettings.CzyJest(UstawienieSerwerUslug, 0);
        if (string.IsNullOrEmpty(serwer))
        {
            return domyslny;
        }
        Uri adres = new Uri(domyslny);
        return serwer.TrimEnd('/') + adres.PathAndQuery;
    }

    /// <summary>Wiązanie SOAP 1.1 dla adresu usługi: szyfrowane dla https, zwykłe dla http.</summary>
    internal static BasicHttpBinding WiazanieSoap(string adres)
    {
        return new BasicHttpBinding(adres.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
    }
}
