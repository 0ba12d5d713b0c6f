using System.Data;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Nadruk na paczkę (fwNadrukNaPaczke): nadawca, adresat, telefon, priorytet i pobranie
    /// (kwota, konto, tytuł) z szablonu "{nazwa}" (paczka pocztowa, rodzaj 1) albo "{nazwa}24"
    /// (paczka 24/48, rodzaj 0).
    /// </summary>
    internal class wPaczka24 : wZestawienie
    {
        internal wPaczka24(DanePaczka dane, string nazwa, int rodzaj)
            : base(rodzaj == 1 ? nazwa : nazwa + "24", rodzaj == 1 ? "Nadruk na paczkę" : "Nadruk na paczkę 24/48")
        {
            Dane("Paczka", TabelaPaczki(dane));
        }

        /// <summary>Jeden wiersz z danymi przesyłki (tabela Paczka w szablonach paczki i przekazu).</summary>
        internal static DataTable TabelaPaczki(DanePaczka d)
        {
            DataTable paczka = new DataTable("Paczka");
            foreach (string k in new[] { "nadawca", "nadawca_ulica", "nadawca_kod", "nadawca_miasto", "tel", "adresat", "adresat2", "adres", "kod", "miasto", "tel_adresat", "razem", "konto", "tytulem", "priorytet" })
            {
                paczka.Columns.Add(k, typeof(string));
            }
            paczka.Rows.Add(d.Nadawca, d.Nadawca_ulica, d.Nadawca_kod, d.Nadawca_Miasto, d.Tel, d.Adresat, d.Adresat2, d.Adres, d.Kod, d.Miasto, d.Tel_Adresat, d.Razem, d.Konto, d.Tytulem, d.X_Piorytet);
            return paczka;
        }
    }
}
