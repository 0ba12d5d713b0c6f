using System;
using System.Data;
using System.Linq;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Wydruk sprzedaży kontrahentom za okres: dla każdego kontrahenta, którego nazwa albo NIP
    /// pasuje do szukanego tekstu, liczba dokumentów sprzedaży wystawionych od-do i ich sumy
    /// netto, VAT i brutto, na końcu razem (tabele Kontrahenci i Razem).
    /// </summary>
    internal class wSprzedazKontahentom : wZestawienie
    {
        /// <param name="szablon">Szablon wydruku z raporty (np. "rk": kontrahenci w wierszach).</param>
        internal wSprzedazKontahentom(string od, string doDnia, string szukana, string szablon) : base(szablon, "Sprzedaż kontrahentom za okres")
        {
            DateTime dataOd, dataDo;
            if (!DateTime.TryParse(od, out dataOd) || !DateTime.TryParse(doDnia, out dataDo))
            {
                throw new FormatException("Niepoprawna data okresu: " + od + " - " + doDnia);
            }
            szukana = szukana ?? "";
            DataTable kontrahenci = cZapytanieSql.Tabela(
                "select k.id, k.indeks as kod, k.nazwa, k.nip, count(d.id) as dokumentow, sum(d.netto) as netto, sum(d.vat) as vat, sum(d.brutto) as brutto " +
                "from dok d inner join klienci k on d.idkontr = k.id " +
                "where d.typ in (" + cTypDokZapytanieSelect.Sprzedazowe + ") and d.wyst >= ? and d.wyst < ? and (? = '' or k.nazwa like ? or k.nip like ?) " +
                "group by k.id, k.indeks, k.nazwa, k.nip order by k.nazwa",
                dataOd.Date, dataDo.Date.AddDays(1), szukana, "%" + szukana + "%", szukana + "%");
            Dane("Kontrahenci", kontrahenci);
            Dane("Razem", Razem(kontrahenci, "dokumentow", "netto", "vat", "brutto"));
            Parametr("Od", dataOd.ToString("yyyy-MM-dd"));
            Parametr("Do", dataDo.ToString("yyyy-MM-dd"));
            Parametr("Szukana", szukana);
        }

        /// <summary>Jeden wiersz z sumami podanych kolumn.</summary>
        internal static DataTable Razem(DataTable tabela, params string[] kolumny)
        {
            DataTable razem = new DataTable("Razem");
            DataRow w = razem.NewRow();
            foreach (string k in kolumny)
            {
                razem.Columns.Add(k, k == "dokumentow" ? typeof(long) : typeof(decimal));
                decimal suma = tabela.Rows.Cast<DataRow>().Where(r => r[k] != DBNull.Value).Sum(r => Convert.ToDecimal(r[k]));
                w[k] = k == "dokumentow" ? (object)(long)suma : suma;
            }
            razem.Rows.Add(w);
            return razem;
        }
    }
}
