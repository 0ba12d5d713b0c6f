using System;
using System.Data;
using System.Data.OleDb;
using Devart.Data.MySql;

namespace ZaldeVel
{
    /// <summary>
    /// Zapytania z wartościami przekazywanymi jako parametry (znaczniki "?" w kolejności wartości),
    /// w bieżącej bazie programu: MySQL albo mdb. Błędy trafiają do dziennika bazy, jak w cDB.
    /// </summary>
    static class cZapytanieSql
    {
        /// <summary>
        /// Wynik zapytania; przy błędzie pusta tabela.
        /// </summary>
        internal static DataTable Tabela(string sql, params object[] wartosci)
        {
            DataTable tabela = new DataTable();
            try
            {
                if (mDanePodstawowe.MySql == 1)
                    new MySqlDataAdapter(PolecenieMySql(sql, wartosci)).Fill(tabela);
                else
                    new OleDbDataAdapter(PolecenieMdb(sql, wartosci)).Fill(tabela);
            }
            catch (Exception ex)
            {
                mDanePodstawowe.mDB.Blad(ex.Message + " " + sql);
            }
            return tabela;
        }

        /// <summary>
        /// Polecenie bez wyniku (delete, update); false przy błędzie.
        /// </summary>
        internal static bool Wykonaj(string sql, params object[] wartosci)
        {
            try
            {
                if (mDanePodstawowe.MySql == 1)
                    PolecenieMySql(sql, wartosci).ExecuteNonQuery();
                else
                    PolecenieMdb(sql, wartosci).ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                mDanePodstawowe.mDB.Blad(ex.Message + " " + sql);
                return false;
            }
        }

        /// <summary>
        /// Kwota do zapisu przez cDB.ZapiszDoBazy: w MySQL z kropką w miejscu przecinka.
        /// </summary>
        internal static string Kwota(decimal kwota)
        {
            return mDanePodstawowe.MySql == 1 ? kwota.ToString().Replace(mDanePodstawowe.Przecinek, ".") : kwota.ToString();
        }

        /// <summary>
        /// Data do zapisu przez cDB.ZapiszDoBazy: w MySQL w postaci "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        internal static string Data(DateTime data)
        {
            return mDanePodstawowe.MySql == 1 ? data.ToString("yyyy-MM-dd HH:mm:ss") : data.ToString();
        }

        private static MySqlCommand PolecenieMySql(string sql, object[] wartosci)
        {
            MySqlCommand polecenie = new MySqlCommand(sql, mDanePodstawowe.mDB.podajPolaczenieMySql());
            for (int i = 0; i < wartosci.Length; i++)
                polecenie.Parameters.Add(new MySqlParameter("p" + i, wartosci[i] ?? DBNull.Value));
            return polecenie;
        }

        private static OleDbCommand PolecenieMdb(string sql, object[] wartosci)
        {
            OleDbConnection polaczenie = mDanePodstawowe.mDB.podajPolacznieMdb();
            if (polaczenie.State != ConnectionState.Open)
                polaczenie.Open();
            OleDbCommand polecenie = new OleDbCommand(sql, polaczenie);
            for (int i = 0; i < wartosci.Length; i++)
                polecenie.Parameters.Add(new OleDbParameter("p" + i, wartosci[i] ?? DBNull.Value));
            return polecenie;
        }
    }
}
