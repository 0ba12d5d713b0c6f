using System;
using System.Data;

namespace ZaldeVel
{
    /// <summary>
    /// Numeracja dokumentów trzymanych poza tabelą dok (finanse, cmr), według tych samych zasad co
    /// numeracja dokumentów z dok (cNumeracja), z numerami miesiąca i zajętością sprawdzanymi w
    /// tabeli tych dokumentów.
    /// </summary>
    abstract class KolejnyNumerWTabeli : Sprzedaz.Numeracja.cNumeracja
    {
        private readonly string _tabela;
        private readonly string _poleDaty;

        public string NumerDokumentu => numerDokumentu;
        public string NumerBierzacy => Nr.ToString();

        protected KolejnyNumerWTabeli(string tabela, string poleDaty, int typ, DateTime data) : base(typ, data)
        {
            _tabela = tabela;
            _poleDaty = poleDaty;
        }

        /// <summary>
        /// Pierwszy wolny numer, zaczynając od podanego (najmniej od 1).
        /// </summary>
        public void KolejnyNumer(int numer)
        {
            if (numer < 1)
                numer = 1;
            while (CzyZajety(Formatuj(numer)))
                numer++;
            Nr = numer;
            numerDokumentu = Formatuj(numer);
        }

        /// <summary>
        /// Pierwszy wolny numer po ostatnim numerze typu.
        /// </summary>
        public void NowyNumer()
        {
            KolejnyNumer(OstatniNumer() + 1);
        }

        /// <summary>
        /// Przy zapisie nowego dokumentu: numer 0 dostaje kolejny numer, nazwa pusta albo zajęta
        /// następny wolny numer, a licznik typu przesuwa się na nadany numer, gdy jest od niego większy.
        /// </summary>
        public void SprawdzNumer(int numer, string nazwa)
        {
            if (numer < 1)
                NowyNumer();
            else if (string.IsNullOrEmpty(nazwa) || CzyZajety(nazwa))
                KolejnyNumer(numer);
            else
            {
                Nr = numer;
                numerDokumentu = nazwa;
            }
            if (Nr > typDok.nr)
            {
                object[,] pola = { { "nr", Nr } };
                mDanePodstawowe.mDB.ZapiszDoBazy("typdok", pola, " id=" + typDok.id.ToString());
            }
        }

        protected override int OstatniNumer()
        {
            if (typDok.mc != 1)
                return typDok.nr;
            DateTime od = new DateTime(data.Year, data.Month, 1);
            DataTable max = cZapytanieSql.Tabela("select max(nr) as nr from " + _tabela + " where typ=? and " + _poleDaty + ">=? and " + _poleDaty + "<?", typDok.id, od, od.AddMonths(1));
            return max.Rows.Count > 0 && max.Rows[0]["nr"] != DBNull.Value ? Convert.ToInt32(max.Rows[0]["nr"]) : 0;
        }

        protected override bool CzyZajety(string nazwa)
        {
            return cZapytanieSql.Tabela("select id from " + _tabela + " where nazwa=?", nazwa).Rows.Count > 0;
        }
    }
}
