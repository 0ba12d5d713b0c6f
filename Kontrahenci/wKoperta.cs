using System.Data;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Wydruk adresów przesyłek (koperty, etykiety, potwierdzenia nadania) z szablonu o podanej
    /// nazwie: tabela Adresy (jeden wiersz na przesyłkę) i Firma jako nadawca.
    /// </summary>
    internal class wKoperta : wZestawienie
    {
        internal wKoperta(DanePaczka[] dane, string szablon) : base(szablon, "Wydruk adresów")
        {
            DataTable adresy = new DataTable("Adresy");
            foreach (string k in new[] { "adresat", "adresat2", "adres", "kod", "miasto", "kraj" })
            {
                adresy.Columns.Add(k, typeof(string));
            }
            foreach (DanePaczka d in dane)
            {
                if (d != null)
                {
                    adresy.Rows.Add(d.Adresat, d.Adresat2, d.Adres, d.Kod, d.Miasto, d.Kraj);
                }
            }
            Dane("Adresy", adresy);
        }
    }
}
