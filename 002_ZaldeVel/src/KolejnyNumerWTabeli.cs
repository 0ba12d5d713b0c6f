using System;
using System.Data;

namespace ZaldeVel
{
    /// <summary>
    /// Numeracja dokumentów trzymanych poza tabelą dok (finanse, cmr), tak jak numeracja dokumentów
    /// z dok: numer składany z formuły typu (typdok.format, oznaczenia #n #N #2N #3N #5N #r #R #m #M),
    /// kolejny numer to licznik typu (typdok.nr) + 1, a przy numeracji miesięcznej (mc = 1) najwyższy
    /// numer tego typu w miesiącu daty + 1. Zajętość numeru sprawdzana po pełnej nazwie w tabeli.
    /// </summary>
    abstract class KolejnyNumerWTabeli
    {
        private readonly string _tabela;
        private readonly string _poleDaty;
        private readonly int _typ;
        private readonly DateTime _data;
        private readonly string _format = "#n";
        private readonly int _nrTypu;
        private readonly int _mc;

        public string NumerDokumentu { get; private set; }
        public string NumerBierzacy { get; private set; }

        protected KolejnyNumerWTabeli(string tabela, string poleDaty, int typ, DateTime data)
        {
            _tabela = tabela;
            _poleDaty = poleDaty;
            _typ = typ;
            _data = data;
            DataTable typDok = cZapytanieSql.Tabela("select format, nr, mc from typdok where id=?", typ);
            if (typDok.Rows.Count > 0)
            {
                if (typDok.Rows[0]["format"].ToString() != "")
                    _format = typDok.Rows[0]["format"].ToString();
                _nrTypu = Calkowita(typDok.Rows[0]["nr"]);
                _mc = Calkowita(typDok.Rows[0]["mc"]);
            }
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
            NumerDokumentu = Formatuj(numer);
            NumerBierzacy = numer.ToString();
        }

        /// <summary>
        /// Pierwszy wolny numer po ostatnim numerze typu.
        /// </summary>
        public void NowyNumer()
        {
            int ostatni = _nrTypu;
            if (_mc == 1)
            {
                DateTime od = new DateTime(_data.Year, _data.Month, 1);
                DataTable max = cZapytanieSql.Tabela("select max(nr) as nr from " + _tabela + " where typ=? and " + _poleDaty + ">=? and " + _poleDaty + "<?", _typ, od, od.AddMonths(1));
                ostatni = max.Rows.Count > 0 ? Calkowita(max.Rows[0]["nr"]) : 0;
            }
            KolejnyNumer(ostatni + 1);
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
                NumerDokumentu = nazwa;
                NumerBierzacy = numer.ToString();
            }
            int nadany = Convert.ToInt32(NumerBierzacy);
            if (nadany > _nrTypu)
            {
                object[,] pola = { { "nr", nadany } };
                mDanePodstawowe.mDB.ZapiszDoBazy("typdok", pola, " id=" + _typ.ToString());
            }
        }

        private bool CzyZajety(string nazwa)
        {
            return cZapytanieSql.Tabela("select id from " + _tabela + " where nazwa=?", nazwa).Rows.Count > 0;
        }

        private string Formatuj(int numer)
        {
            return _format.Replace("#5N", numer.ToString("00000"))
                          .Replace("#3N", numer.ToString("000"))
                          .Replace("#2N", numer.ToString("00"))
                          .Replace("#N", numer.ToString("0000"))
                          .Replace("#n", numer.ToString())
                          .Replace("#R", _data.ToString("yyyy"))
                          .Replace("#r", _data.ToString("yy"))
                          .Replace("#M", _data.ToString("MM"))
                          .Replace("#m", _data.Month.ToString());
        }

        private static int Calkowita(object wartosc)
        {
            return wartosc == null || wartosc == DBNull.Value ? 0 : Convert.ToInt32(wartosc);
        }
    }
}
