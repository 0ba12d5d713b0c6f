using System;

namespace ZaldeVel.Sprzedaz.Numeracja
{
    /// <summary>
    /// Numer dokumentu danego typu na dany dzień, według formuły typu (typdok.format):
    /// #n kolejny numer, #N numer czterocyfrowy (0001), #2N, #3N, #5N numer dwu-, trzy-,
    /// pięciocyfrowy, #r rok dwucyfrowy, #R rok czterocyfrowy, #m miesiąc, #M miesiąc dwucyfrowy.
    /// Kolejny numer to ostatni numer typu (typdok.nr) + 1; przy numeracji miesięcznej (mc = 1)
    /// najwyższy numer dokumentów tego typu wystawionych w miesiącu daty + 1.
    /// </summary>
    internal class cNumeracja
    {
        protected readonly cTypDok typDok;
        protected readonly DateTime data;

        internal int Nr { get; set; }
        internal string numerDokumentu { get; set; }

        internal cNumeracja(int typ, DateTime data)
        {
            typDok = new cTypDok(typ);
            this.data = data;
        }

        /// <summary>
        /// nr = 0: kolejny numer; inaczej podany numer.
        /// </summary>
        internal void GenerujNumerDokumentu(int nr = 0)
        {
            Nr = nr > 0 ? nr : OstatniNumer() + 1;
            numerDokumentu = Formatuj(Nr);
        }

        protected virtual int OstatniNumer()
        {
            if (typDok.mc != 1)
            {
                return typDok.nr;
            }
            DateTime od = new DateTime(data.Year, data.Month, 1);
            return new ZestawRekordowService("select max(nr) as nr from dok where typ=" + typDok.id.ToString() +
                                             " and wyst>=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(od) +
                                             " and wyst<=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(od.AddMonths(1).AddDays(-1))).wartoscCalkowita("nr");
        }

        /// <summary>
        /// Czy dokument o takim pełnym numerze już jest.
        /// </summary>
        protected virtual bool CzyZajety(string numer)
        {
            return cZapytanieSql.Tabela("select id from dok where nazwa=?", numer).Rows.Count > 0;
        }

        protected string Formatuj(int nr)
        {
            string formula = string.IsNullOrEmpty(typDok.format) ? "#n" : typDok.format;
            return formula.Replace("#5N", nr.ToString("00000"))
                          .Replace("#3N", nr.ToString("000"))
                          .Replace("#2N", nr.ToString("00"))
                          .Replace("#N", nr.ToString("0000"))
                          .Replace("#n", nr.ToString())
                          .Replace("#R", data.ToString("yyyy"))
                          .Replace("#r", data.ToString("yy"))
                          .Replace("#M", data.ToString("MM"))
                          .Replace("#m", data.Month.ToString());
        }
    }
}
