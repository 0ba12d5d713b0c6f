// Zastępstwo biblioteki Devart.Data.MySql (dostawca ADO.NET dla MySQL), której nie ma w NuGet.
// To NIE jest ta biblioteka: te same nazwy klas i tylko te składowe, których używa program;
// całą pracę wykonuje pakiet MySqlConnector. Parametry Devarta w tekście SQL (:nazwa) przechodzą
// do MySqlConnector jako @nazwa, a parametry pozycyjne (?) bez zmian.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using MC = MySqlConnector;

namespace Devart.Data.MySql
{
    /// <summary>
    /// Devart's classes derive from the ADO.NET base classes such as DbConnection and DbCommand,
    /// but these wrappers derive from nothing. They cannot be passed where a DbConnection,
    /// IDbCommand or IDataAdapter is expected.
    /// </summary>
    public class MySqlConnection
    {
        internal readonly MC.MySqlConnection polaczenie;

        public MySqlConnection(string connectionString)
        {
            ConnectionString = Tlumacz.Polaczenie(connectionString);
            polaczenie = new MC.MySqlConnection(ConnectionString);
        }

        /// <summary>Ciąg połączenia w postaci, którą przyjmuje MySqlConnector.</summary>
        public string ConnectionString { get; }

        public ConnectionState State => polaczenie.State;

        public void Open() => polaczenie.Open();

        public void Close() => polaczenie.Close();

        public MySqlTransaction BeginTransaction() => new MySqlTransaction(polaczenie.BeginTransaction());
    }

    public class MySqlTransaction
    {
        internal readonly MC.MySqlTransaction transakcja;

        internal MySqlTransaction(MC.MySqlTransaction transakcja)
        {
            this.transakcja = transakcja;
        }

        public void Commit() => transakcja.Commit();

        public void Rollback() => transakcja.Rollback();
    }

    public class MySqlCommand
    {
        internal readonly MC.MySqlCommand polecenie = new MC.MySqlCommand();

        public MySqlCommand()
        {
            Parameters = new MySqlParameterCollection(polecenie.Parameters);
        }

        public MySqlCommand(string commandText, MySqlConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText
        {
            get => polecenie.CommandText;
            set => polecenie.CommandText = Tlumacz.Polecenie(value);
        }

        public MySqlConnection Connection
        {
            set => polecenie.Connection = value?.polaczenie;
        }

        public MySqlTransaction Transaction
        {
            set => polecenie.Transaction = value?.transakcja;
        }

        public MySqlParameterCollection Parameters { get; }

        /// <summary>Identyfikator AUTO_INCREMENT wstawiony przez ostatnie wykonanie.</summary>
        public long InsertId => polecenie.LastInsertedId;

        public int ExecuteNonQuery() => polecenie.ExecuteNonQuery();

        public object ExecuteScalar() => polecenie.ExecuteScalar();
    }

    public class MySqlParameter
    {
        internal readonly MC.MySqlParameter parametr;

        public MySqlParameter(string parameterName, object value)
        {
            parametr = new MC.MySqlParameter(Tlumacz.NazwaParametru(parameterName), value);
        }

        public string ParameterName => parametr.ParameterName;

        public object Value => parametr.Value;
    }

    public class MySqlParameterCollection : IEnumerable
    {
        private readonly MC.MySqlParameterCollection parametry;
        private readonly List<MySqlParameter> lista = new List<MySqlParameter>();

        internal MySqlParameterCollection(MC.MySqlParameterCollection parametry)
        {
            this.parametry = parametry;
        }

        public MySqlParameter Add(MySqlParameter parameter)
        {
            parametry.Add(parameter.parametr);
            lista.Add(parameter);
            return parameter;
        }

        public MySqlParameter AddWithValue(string parameterName, object value) => Add(new MySqlParameter(parameterName, value));

        public IEnumerator GetEnumerator() => lista.GetEnumerator();
    }

    public class MySqlDataAdapter
    {
        private readonly MC.MySqlDataAdapter adapter;

        public MySqlDataAdapter()
        {
            adapter = new MC.MySqlDataAdapter();
        }

        public MySqlDataAdapter(MySqlCommand selectCommand)
        {
            adapter = new MC.MySqlDataAdapter(selectCommand.polecenie);
        }

        public MySqlDataAdapter(string selectCommandText, MySqlConnection selectConnection)
            : this(new MySqlCommand(selectCommandText, selectConnection))
        {
        }

        public int Fill(DataSet dataSet, string srcTable) => adapter.Fill(dataSet, srcTable);

        public int Fill(DataTable dataTable) => adapter.Fill(dataTable);
    }

    /// <summary>Przekład tego, co Devart przyjmuje, a MySqlConnector nie.</summary>
    internal static class Tlumacz
    {
        /// <summary>
        /// Ciąg połączenia: Unicode (Devart) odpada, bo MySqlConnector zawsze mówi w utf8mb4; daty zerowe
        /// wracają jako DateTime.MinValue; polecenie bez podanej transakcji działa w otwartej transakcji
        /// połączenia, jak w Devart. Reszta (Host, user id, database, port, PWD, Connection Timeout,
        /// Compress) ma te same nazwy.
        /// </summary>
        internal static string Polaczenie(string ciag)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = ciag };
            b.Remove("Unicode");
            b["ConvertZeroDateTime"] = true;
            b["IgnoreCommandTransaction"] = true;
            return b.ConnectionString;
        }

        /// <summary>":nazwa" jako "@nazwa"; pozostałe nazwy MySqlConnector przyjmuje same.</summary>
        internal static string NazwaParametru(string nazwa) =>
            nazwa != null && nazwa.StartsWith(":") ? "@" + nazwa.Substring(1) : nazwa;

        /// <summary>Zamienia znaczniki :nazwa na @nazwa poza literałami, nazwami w `` i komentarzami.</summary>
        internal static string Polecenie(string sql)
        {
            if (sql == null || sql.IndexOf(':') < 0)
                return sql;
            var wynik = new StringBuilder(sql.Length);
            char cudzyslow = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char z = sql[i];
                if (cudzyslow != '\0')
                {
                    wynik.Append(z);
                    if (z == '\\' && cudzyslow != '`' && i + 1 < sql.Length)
                        wynik.Append(sql[++i]);
                    else if (z == cudzyslow)
                        cudzyslow = '\0';
                }
                else if (z == '\'' || z == '"' || z == '`')
                {
                    cudzyslow = z;
                    wynik.Append(z);
                }
                else if (z == '#' || (z == '-' && i + 2 < sql.Length && sql[i + 1] == '-' && char.IsWhiteSpace(sql[i + 2])))
                {
                    int koniec = sql.IndexOf('\n', i);
                    koniec = koniec < 0 ? sql.Length : koniec;
                    wynik.Append(sql, i, koniec - i);
                    i = koniec - 1;
                }
                else if (z == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int koniec = sql.IndexOf("*/", i + 2);
                    koniec = koniec < 0 ? sql.Length : koniec + 2;
                    wynik.Append(sql, i, koniec - i);
                    i = koniec - 1;
                }
                else if (z == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    wynik.Append('@');
                }
                else
                {
                    wynik.Append(z);
                }
            }
            return wynik.ToString();
        }
    }
}
