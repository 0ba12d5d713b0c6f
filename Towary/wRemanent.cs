using System.Data;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Okno wydruku remanentu z arkusza inwentaryzacyjnego: tylko pozycje, których policzona ilość
    /// nie jest zerem, z ceną, wartością i sumą.
    /// </summary>
    internal class wRemanent : wInwentaryzacja
    {
        internal wRemanent(int id, string nazwa_Formy) : base(id, nazwa_Formy)
        {
        }

        protected override string Szablon
        {
            get { return "Remanent"; }
        }

        protected override DataTable Pozycje(int id)
        {
            return cZapytanieSql.Tabela("select indeks, nazwa, jm, ilosc, cena, wartosc from inwent_poz where inwent_id = ? and ilosc <> 0 order by nazwa", id);
        }
    }
}
