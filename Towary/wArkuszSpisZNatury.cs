using System;
using System.Data;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Okno wydruku pustego arkusza spisu z natury: wszystkie towary, które obejmuje inwentaryzacja
    /// (aktywne, nie usługi i nie kosztowe), z miejscem na wpisanie policzonej ilości.
    /// </summary>
    internal class wArkuszSpisZNatury : wInwentaryzacja
    {
        internal wArkuszSpisZNatury(string nazwa_Formy) : base(0, nazwa_Formy)
        {
        }

        protected override string Szablon
        {
            get { return "Arkusz spisu z natury"; }
        }

        protected override string NazwaPliku(int id)
        {
            return Szablon + " " + DateTime.Today.ToString("yyyy-MM-dd");
        }

        protected override DataTable Pozycje(int id)
        {
            return cZapytanieSql.Tabela("select indeks, nazwa, jm, ean from towar where status = 0 and rodzaj = 0 and kosztowy = ? order by nazwa", false);
        }
    }
}
