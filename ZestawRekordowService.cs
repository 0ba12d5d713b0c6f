using System;
using System.Data;

namespace ZaldeVel
{
    /// <summary>
    /// Zestaw rekordów: wiersze wyniku zapytania z bieżącym rekordem.
    /// </summary>
    interface IZestawRekordowService
    {
        void Close();
        bool czyKoniec();
        bool czyPoczatek();
        int Ilosc();
        void pierwszyRekord();
        void nastepnyRekord();
        string wartoscTekstowa(string pole);
        int wartoscCalkowita(string pole);
        decimal wartoscDziesietna(string pole);
        DateTime wartoscData(string pole);
        bool wartoscLogiczna(string pole);
    }

    /// <summary>
    /// Zestaw rekordów nad tabelą wyniku (z bazy MySQL albo mdb, przez mDanePodstawowe.mDB). Bieżący
    /// jest pierwszy rekord; za ostatnim (i w pustym zestawie) czyKoniec() daje true, a wartości pól
    /// (także pustych i brakujących) wracają jako "", 0, DateTime.MinValue, false.
    /// </summary>
    partial class ZestawRekordowService : IZestawRekordowService
    {
        private DataTable tabela;
        private int pozycja;

        public ZestawRekordowService(DataTable tabela)
        {
            this.tabela = tabela;
        }

        public void Close()
        {
            tabela = new DataTable();
            pozycja = 0;
        }

        public int Ilosc()
        {
            return tabela.Rows.Count;
        }

        /// <summary>Za ostatnim rekordem.</summary>
        public bool czyKoniec()
        {
            return pozycja >= tabela.Rows.Count;
        }

        /// <summary>Przed pierwszym rekordem: zestaw jest pusty.</summary>
        public bool czyPoczatek()
        {
            return tabela.Rows.Count == 0;
        }

        public void pierwszyRekord()
        {
            pozycja = 0;
        }

        public void nastepnyRekord()
        {
            if (!czyKoniec())
                pozycja++;
        }

        /// <summary>Wartość pola bieżącego rekordu; null, gdy nie ma rekordu, pola lub wartości.</summary>
        private object wartosc(string pole)
        {
            if (czyKoniec() || !tabela.Columns.Contains(pole))
                return null;
            object w = tabela.Rows[pozycja][pole];
            return w == DBNull.Value ? null : w;
        }

        public string wartoscTekstowa(string pole)
        {
            return Convert.ToString(wartosc(pole)) ?? "";
        }

        public int wartoscCalkowita(string pole)
        {
            object w = wartosc(pole);
            return w == null ? 0 : Convert.ToInt32(w);
        }

        public decimal wartoscDziesietna(string pole)
        {
            object w = wartosc(pole);
            return w == null ? 0 : Convert.ToDecimal(w);
        }

        public DateTime wartoscData(string pole)
        {
            object w = wartosc(pole);
            return w == null ? DateTime.MinValue : Convert.ToDateTime(w);
        }

        public bool wartoscLogiczna(string pole)
        {
            object w = wartosc(pole);
            if (w is bool b)
                return b;
            return w != null && Convert.ToInt32(w) != 0;
        }
    }
}
