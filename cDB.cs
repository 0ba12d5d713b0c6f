/*
 * Runs SQL against one of two backends chosen by the global flag mDanePodstawowe.MySql: a MySQL
 * server through a MySqlConnection kept per thread, or a local Jet .mdb file through one
 * OleDbConnection shared by all threads. Most public methods call open() first, which reuses or
 * reopens the connection and falls back to OpenDB to create it. They then build the SQL text, run
 * it, and return a DataTable, DataSet, scalar string or new row id. Errors are logged through Blad
 * and become default results (false, 0, null or an empty table). Known connection-loss messages
 * instead ask the user to retry or end the process. OpenDB registers the first connected instance
 * in mDanePodstawowe.mDB, which backup, repair and the schema probe use. For the file database,
 * maintenance closes the connection, archives a copy, runs an external compactor and reopens.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;
using Devart.Data.MySql;
using ZaldeVel.Operacje;
using ZaldeVel.Properties;
using System.IO;
using System.Diagnostics;
using System.Threading;
using ZaldeVel.Class;


namespace ZaldeVel
{
    /// <summary>
    /// Connection settings are fixed by the constructors; only provider has a setter. m_nazwaBazy
    /// serves as the MySQL schema name in one mode and as the .mdb file path in the other.
    /// </summary>
    class cDB
    {
        /// <summary>
        /// Single OLE DB connection for the file database, created by OpenDB only after File.Exists
        /// succeeds. It stays null while the file is missing.
        /// </summary>
        OleDbConnection connection;

        // Każdy wątek ma własne połączenie: wysyłka do KSeF pyta bazę w tle, a timery list w tym czasie w wątku okien.
        readonly ThreadLocal<MySqlConnection> polaczeniaWatkow = new ThreadLocal<MySqlConnection>();
        /// <summary>
        /// Because the slot is per thread, a connection opened on one thread reads as null on
        /// another until open() or OpenDB runs there. czyJestPolaczenie and CzyJestPole read it
        /// without opening, so they expect a connection to exist on the calling thread.
        /// </summary>
        MySqlConnection connection_sql { get => polaczeniaWatkow.Value; set => polaczeniaWatkow.Value = value; }

        //zwraca true jeżeli jest jakiekolwiek połączenie
        public bool czyJestPolaczenie()
        {
            // Only the connection of the backend selected by the global flag is checked; the state
            // of the other one plays no part in the answer.
            if (mDanePodstawowe.MySql == 1)
            {
                if (connection_sql.State != ConnectionState.Open)
                {
                    return false;
                }            
            }          
            else 
            {
                if (connection.State != ConnectionState.Open)
                {
                    return false;
                }
            }         
            return true;
        }

        /// <summary>
        /// jeżeli nie jest poączony od razu łączy się z bazą
        /// </summary>
        void open(int MS = 0)
        {
            // Every exception from opening is handled here, so callers of open() never see it; a
            // failed connection surfaces as a dialog, not as an error return.
            try
            {
                // An existing connection object is reopened in place; a null one is built by
                // OpenDB. Passing MS=1 sends the call down the OLE DB branch even when the MySQL
                // flag is set.
                if (mDanePodstawowe.MySql == 1 && MS == 0)//MS = 1 => Mysql ale przejście na starą bazę
                {
                    if (connection_sql != null)
                    {
                        if (connection_sql.State != ConnectionState.Open)
                        {
                            connection_sql.Open();
                        }
                    }
                    else
                    {
                        OpenDB(MS);
                    }                   
                }
                else
                {
                    if (connection != null)
                    {
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }
                    }
                    else
                    {
                        OpenDB(MS);
                    }

                }
            }
            catch (Exception)
            {
                // Retry hands over to OpenDB, whose own retry-or-cancel dialog then applies.
                // Cancel ends the process with exit code 1.
                if (MessageBox.Show("Brak połączenia z bazą danych.\nPonów połącznie.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                {
                    OpenDB(MS);
                }
                else
                {
                    Environment.Exit(1);
                }
            }
        }  
        
        /// <summary>
        /// Single error sink for the class: every catch below passes its message, usually with the
        /// SQL text, to cLogiBledow.BladBazy.
        /// </summary>
        public void Blad(string b) 
        {
            cLogiBledow.BladBazy(b);
        }

        private string m_nazwaBazy;
        /// <summary>
        /// zwraca nazwę bazy pliku mdb
        /// </summary>
        public string NazwaBazy
        {
            get { return m_nazwaBazy; }
        }

        /// <summary>
        /// Returns the field as is, without opening, so it is null before OpenDB has created the
        /// connection.
        /// </summary>
        public OleDbConnection Connection_ms
        {
            get
            {
                return connection;
            }
        }
     
        private string m_pass;
        public string Pass
        {
            get { return m_pass; }
        }
        
        private string m_user;
        public string User
        {
            get { return m_user;}
        }

        private string m_server;
        public string Server
        {
            get { return m_server; }
        }
        private string m_port;
        public string Port
        { 
            get { return m_port; } 
        }
        /// <summary>
        /// Both constructors default this to Microsoft.Jet.OLEDB.4.0. OpenDB reads it only when it
        /// builds a new OLE DB connection, so a change must come before the first open or after
        /// CloseMDB.
        /// </summary>
        private string m_provider;
        public string provider
        {
            get { return m_provider; }
            set { m_provider = value; }
        }

        /// <summary>
        /// Zapytanie która nie zwraca danych insert update delete
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool querySql(string sql)
        {
            try
            {

                // Makes sure the connection of the selected backend is usable before either branch
                // runs.
                open(0);

                // On MySQL every backslash is doubled before execution, so a literal 'C:\dane' is
                // sent as 'C:\\dane'. MySQL's string escaping turns that back into the single
                // backslash.
                if (mDanePodstawowe.MySql == 1)
                {
                    //при ukládání do továrních nastavení se ukládají znaky \ a ty se musí upravit na \\ aby z toho nevznikaly escape sekvence, vetšinou v budoucnu by se to nemelo dit
                    MySqlCommand cmd = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    
                    // IndexOf is ordinal and case-sensitive and matches anywhere in the text.
                    // "update t set x=1" goes through transakcja with its retries. "UPDATE t SET
                    // x=1" and "delete from t" run directly once.
                    if (sql.IndexOf("insert") >= 0 || sql.IndexOf("update") >= 0)
                    {
                        transakcja(sql, 0);
                    }
                    else
                    {
                        OleDbCommand cmd = new OleDbCommand(sql, connection);
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only this exact connector message triggers the dialog. Retry calls querySql
                // again recursively and Cancel exits the process. Any other error is logged with
                // the SQL, and the method returns false.
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts.")
                {
                    if (MessageBox.Show("Nie można się połączyć z żadnym z podanych hostów MySQL.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel,MessageBoxIcon.Error) == DialogResult.Retry)
                    {
                        return querySql(sql);
                    }
                    Environment.Exit(1);
                }
                else
                {
                    this.Blad(ex.Message+" "+ sql);
                }                
            }
            return false;
        }

        /// <summary>
        /// Runs one statement in an OLE DB transaction and retries it by recursion. Attempts run
        /// with i = 0..30, so a statement that keeps failing is tried 31 times. The call with i =
        /// 31 then throws ArgumentException, which leaves through the catch of the caller's
        /// attempt. When the method does return, the value is always true.
        /// </summary>
        private bool transakcja(string sql,int i)
        {
            if (i > 30)
                throw new ArgumentException("Błąd zapytania sql");
            // Opening again before each attempt means a connection dropped by the previous failure
            // is restored before the retry.
            open(0);
            OleDbTransaction cmdT = connection.BeginTransaction();
            try{
                new OleDbCommand(sql, connection, cmdT).ExecuteNonQuery();
                cmdT.Commit();
            }
            catch
            {
                // The failed attempt is rolled back first, so a retry never sees partial work from
                // it.
                cmdT.Rollback();
                i++;
                transakcja(sql, i);
                return true;
            }
            return true;
        }

        private int transakcjaInsert(string sql, int i)
        {
            int id = 0;
            if (i > 30)
                throw new ArgumentException("Błąd zapytania sql");

            open(0);
            OleDbTransaction cmdT = connection.BeginTransaction();
            // The flag separates two cases. A failure before commit is rolled back and retried. A
            // failure after commit means the row is already stored, so only the identity is read
            // again and the statement is not repeated.
            bool zatwierdzona = false;
            try
            {
                OleDbCommand cmddd = new OleDbCommand(sql, connection, cmdT);
                cmddd.ExecuteNonQuery();
                cmdT.Commit();
                zatwierdzona = true;
                cmddd.CommandText = "SELECT @@identity";
                // ExecuteScalar returns a boxed value, and the (int) unboxing works only if it is
                // exactly Int32. Any other type throws into the catch, where Convert.ToInt32 on a
                // fresh command converts it instead.
                id = (int)cmddd.ExecuteScalar();//!!czasami leci błąd z widoku a zapis jest poprawny
            }
            catch
            {
                if (zatwierdzona)
                    return Convert.ToInt32(new OleDbCommand("SELECT @@identity", connection).ExecuteScalar());
                cmdT.Rollback();
                i++;
                id = transakcjaInsert(sql, i);
                return id;
            }
            return id;
        }

        /// <summary>
        /// Builds an INSERT when warunek is empty, otherwise UPDATE ... WHERE warunek; each row of
        /// kolumnyIDane is {column name, value}. With table "t", {{"a",1},{"b",null}} the text is
        /// "INSERT INTO t (a, b) VALUES (?, ?)", and with warunek "id=5" it is "UPDATE t SET a = ?
        /// , b = ?  WHERE id=5". Returns the new id for an insert, 0 on any failure.
        /// </summary>
        public int ZapiszDoBazy(string nazwaTabeli, dynamic[,] kolumnyIDane, string warunek = "")
        {
            long id = 0;

            open(0);

            string sql6 = "";
            // Row count of the array; column 0 holds names and column 1 values. With zero rows the
            // insert text becomes "INSERT INTO t () VALUES ()".
            int ii = kolumnyIDane.GetLength(0);

            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    // The command is bound to an explicit transaction. Commit happens only after
                    // execution succeeds, and the catch rolls back.
                    MySqlTransaction cmdT = connection_sql.BeginTransaction();
                    MySqlCommand cmdd = new MySqlCommand();
                    try
                    {
                        cmdd.Connection = connection_sql;
                        cmdd.Transaction = cmdT;
                        sql6 = "";
                        if (warunek == "")
                        {
                            sql6 = "INSERT INTO " + nazwaTabeli + " (";
                        }
                        else
                        {
                            sql6 = "UPDATE " + nazwaTabeli + " SET ";
                        }                       
                        for (int i = 0; i < ii; i++)
                        {
                            if (warunek == "")
                            {
                                sql6 += kolumnyIDane[i, 0];
                                if (i < ii-1)
                                {
                                    sql6 += ", ";
                                }
                            }
                            else
                            {
                                sql6 += kolumnyIDane[i, 0] + " = ? ";
                                if (i < ii - 1)
                                {
                                    sql6 += ", ";
                                }
                            }
                        }
                        if (warunek == "")
                        {
                            sql6 += ") VALUES (";
                            for (int i = 0; i < ii; i++)
                            {
                                sql6 += "?";
                                if (i < ii - 1)
                                {
                                    sql6 += ", ";
                                }
                            }
                            sql6 += ")";
                        }
                        else
                        {
                            sql6 = sql6 + " WHERE " + warunek;
                        }
                        cmdd.CommandText = sql6;

                        for (int i = 0; i < ii; i++)
                        {
                            // A null value is replaced by DBNull.Value so the column receives SQL
                            // NULL. Parameters are named after the columns and added in array-row
                            // order, the same order as the column list.
                            object wartosc = kolumnyIDane[i, 1] != null ? (object)kolumnyIDane[i, 1] : DBNull.Value;
                            cmdd.Parameters.Add(new MySqlParameter(kolumnyIDane[i, 0], wartosc));
                        }
                        cmdd.ExecuteScalar();
                        cmdT.Commit();
                        // InsertId is read from the command that ran the INSERT, giving the
                        // auto-increment value this statement generated.
                        id = cmdd.InsertId;
                    }
                    catch (Exception ex)
                    {                        
                        string txt = "";
                        foreach (MySqlParameter par in cmdd.Parameters)
                        {
                            txt += par.ParameterName + " " + par.Value + "\n";
                        }
                        // The error is logged with the statement, the transaction is rolled back
                        // and 0 is returned, so callers treat 0 as failure.
                        this.Blad(ex.Message.ToString() + " " + sql6 + " " + cmdd.Parameters);                      
                        cmdT.Rollback();
                        return 0;
                    }
                }
                else
                {

                    // Mirrors the MySQL branch, but the id comes from SELECT @@identity and is
                    // fetched only for an INSERT.
                    OleDbTransaction cmdT = connection.BeginTransaction();
                    OleDbCommand cmdd = new OleDbCommand();
                    bool zatwierdzona = false;
                    try
                    {
                        cmdd.Connection = connection;
                        cmdd.Transaction = cmdT;
                        sql6 = "";
                        
                        if (warunek == "")
                        {
                            sql6 = "INSERT INTO " + nazwaTabeli + " (";
                        }
                        else
                        {
                            sql6 = "UPDATE " + nazwaTabeli + " SET ";
                        }
                        for (int i = 0; i < ii; i++)
                        {
                            if (warunek == "")
                            {
                                sql6 += kolumnyIDane[i, 0];
                                if (i < ii-1)
                                {
                                    sql6 += ", ";
                                }
                            }
                            else
                            {
                                sql6 += kolumnyIDane[i, 0] + " = ? ";
                                if (i < ii - 1)
                                {
                                    sql6 += ", ";
                                }
                            }
                        }
                        if (warunek == "")
                        {
                            sql6 += ") VALUES (";
                            for (int i = 0; i < ii; i++)
                            {
                                sql6 += "?";
                                if (i < ii - 1)
                                {
                                    sql6 += ", ";
                                }
                            }
                            sql6 += ")";
                        }
                        else
                        {
                            sql6 = sql6 + " WHERE " + warunek;
                        }
                        cmdd.CommandText = sql6;
                        for (int i = 0; i < ii; i++)
                        {
                            // OLE DB binds "?" placeholders by position, not by name. The order of
                            // Parameters.Add has to match the order in which the columns were
                            // written into sql6 above.
                            cmdd.Parameters.Add(new OleDbParameter(kolumnyIDane[i, 0], kolumnyIDane[i, 1] != null ? (object)kolumnyIDane[i, 1] : DBNull.Value));
                        }
                        cmdd.ExecuteScalar();
                        cmdT.Commit();
                        zatwierdzona = true;
                        // For an UPDATE the id stays 0, so a successful update on the file
                        // database also returns 0.
                        if (warunek == "")
                        {
                            cmdd.CommandText = "SELECT @@identity";
                            id = (int)cmdd.ExecuteScalar();//!!czasami leci błąd z widoku a zapis jest poprawny
                        }
                    }
                    catch (OleDbException ex)
                    {
                        string txt = "";
                        foreach (OleDbParameter par in cmdd.Parameters)
                        {
                            txt += par.ParameterName + " " + par.Value + "\n";
                        }
                        this.Blad(ex.Message.ToString() + " " + sql6+ " "+ txt);
                        // When the commit already went through, the failure came from reading the
                        // identity. The saved row's id is then fetched with a new command outside
                        // the finished transaction.
                        if (zatwierdzona)
                            return Convert.ToInt32(new OleDbCommand("SELECT @@identity", connection).ExecuteScalar());
                        cmdT.Rollback();
                        return 0;
                    }
                }

                // Reached only after a successful save in either branch, because every failure
                // path has already returned.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The dialog shows Retry and Cancel, but Environment.Exit(1) follows whichever
                // button is pressed.
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts.")
                {
                    MessageBox.Show("Nie można się połączyć z żadnym z podanych hostów MySQL. Program Zostanie zamknięty.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
                else
                {
                    this.Blad(ex.Message.ToString());
                }
                return 0;

            }
            try
            {
                // The id is held as long (MySQL InsertId) and narrowed to int for callers.
                return (int)id;
            }
            catch(Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// zapisuje do bazy dane
        /// </summary>
        public int wykonajSQLinsert(string sql)
        {
            // Called outside the try, so a failed open is handled by open()'s own retry-or-exit
            // dialog, not by the catch below.
            open();
            long id = 0;
            try
            {
                // MySQL takes the id from InsertId of the same command, after doubling
                // backslashes. The file database goes through transakcjaInsert, with its 31
                // attempts and after-commit identity recovery.
                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlCommand cmd = new MySqlCommand(sql.Replace(@"\",@"\\"), connection_sql);
                    cmd.ExecuteNonQuery();
                    id = cmd.InsertId;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else
                {
                    id = transakcjaInsert(sql, 0);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception ex) 
            {
                // Retry re-enters wykonajSQLinsert recursively; Cancel exits the process. Other
                // errors are logged with the SQL, and the method returns 0.
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts.")
                {
                    if (MessageBox.Show("Nie można się połączyć z żadnym z podanych hostów MySQL.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                    {
                        return wykonajSQLinsert(sql);
                    }
                    Environment.Exit(1);
                }
                else 
                {
                    this.Blad(ex.Message.ToString() + " " + sql);
                }         
                return 0;
            }
            try
            {
                return (int)id;
            }
            catch (Exception ex) 
            {
                this.Blad(ex.Message.ToString() + " " + sql);
                return 0; 
            }
        }

        /// <summary>
        /// Built from the stored fields each time it is read. With the three-argument constructor,
        /// server and port are null and appear empty ("Host=;...port=;"). The timeout is 300
        /// seconds. MysqlBackup builds a separate connection from this string.
        /// </summary>
        public string ConnectionStringMySql =>  "Host="+ m_server + ";user id="+ m_user + ";database="+m_nazwaBazy+";port=" + m_port + ";PWD="+ m_pass +";Unicode=true;Connection Timeout=300;Compress=true;" ;

        /// <summary>w
        /// funkcja otwiera bazę danych
        /// </summary>
        /// <returns></returns>
        public int OpenDB(int MS=0 )
        {
            // Returns -1 when the connection is ready. Returns 0 when the .mdb file is missing,
            // when the MySQL schema has no column id in table wer, or when an error was logged.
            try
            {
                if (mDanePodstawowe.MySql == 1 && MS == 0)//MS = 1 => Mysql ale przejście na starą bazę
                {
                    try
                    {
                        // A new connection is built only when this thread has none or it is not
                        // open. It replaces the thread's previous connection object.
                        if (connection_sql == null || connection_sql.State != ConnectionState.Open)
                        {
                            connection_sql = new MySqlConnection(ConnectionStringMySql);
                            connection_sql.Open();                                                        
                            // The first instance to connect becomes the global mDB. Later
                            // instances leave it unchanged.
                            if (mDanePodstawowe.mDB == null)
                            {
                                mDanePodstawowe.mDB = this;
                            }                            
                        }

                        // Schema probe: a database without column id in table wer is reported as 0
                        // even though the connection is open. The probe runs through the global
                        // instance, not necessarily this one.
                        if (!mDanePodstawowe.mDB.CzyJestPole("wer", "id"))
                        {
                            return 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Blad(ex.Message);
                        // Retry calls OpenDB again recursively. Cancel opens the fParamertySql
                        // dialog and then ends the process.
                        if (MessageBox.Show("Brak połączenia z bazą danych. Ponów połącznie. \nJeżeli nie pomoże, sprawdź łącze internetowe lub dane konfiguracyjne bazy danych.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                        {
                            OpenDB();
                        }
                        else
                        {
                            fParamertySql f = new fParamertySql();
                            f.ShowDialog();
                            Environment.Exit(1);
                            return 1;
                        }

                    }
                }
                else
                {
                    // A missing file returns 0 before any connection is made, so connection stays
                    // null. Later OLE DB commands then have no connection to use.
                    if (!File.Exists(m_nazwaBazy))
                    {
                        return 0;
                    }    
                    if(connection == null || connection.State != ConnectionState.Open)
                    {
                        // The connection string has the form "Provider=" + provider + ";Data
                        // Source=" + file path, for example "Provider=Microsoft.Jet.OLEDB.4.0;Data
                        // Source=dane.mdb".
                        connection = new OleDbConnection("Provider=" + m_provider + ";Data Source=" + m_nazwaBazy);
                        connection.Open();


                        if (mDanePodstawowe.mDB == null)
                        {
                            mDanePodstawowe.mDB = this;
                        }
                    }
                }


                return -1;

            }
            catch (Exception ex)
            {
                // Both the English and the Polish Jet messages for an unreadable file are matched.
                // If the user agrees, KompaktMDB runs on the global instance. The process exits
                // afterwards either way.
                if (ex.Message.IndexOf("Unrecognized database format") >= 0 || ex.Message.IndexOf("Nie rozpoznany format bazy danych") >= 0)
                {
                    if (cFunkcje.OknoWiadomosciPytanie("Baza danych jest uszkodzona.\nCzy spróbować naprawić bazę?") == DialogResult.Yes)
                    {
                        mDanePodstawowe.mDB.KompaktMDB();
                    }
                    Environment.Exit(1);
                }
                this.Blad(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// zamyka połącznie
        /// </summary>
        public void CloseDB()
        {
            try
            {
                // Closes only the backend selected by the flag; the other connection is left as it
                // is.
                if (mDanePodstawowe.MySql == 1)
                {
                    CloseMySql();
                }
                else
                {
                    CloseMDB();
                }

            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
            }          
        }

        /// <summary>
        /// Zamyka połączenie za Mysql
        /// </summary>
        public void CloseMySql()
        {
            try
            {
                // Only the calling thread's connection is closed. Connections that other threads
                // opened through the same instance stay open.
                if (connection_sql != null)
                {
                    if (connection_sql.State == ConnectionState.Open)
                    {                       
                        connection_sql.Close();                      
                    }
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
            }
        }
        /// <summary>
        /// Zamyka połączenie mdb
        /// </summary>
        public void CloseMDB()
        {
            try
            {
                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                    {                       
                        // After closing, the connection is disposed and OLE DB is asked to release
                        // its pooled resources. KompaktMDB relies on this before it copies and
                        // compacts the file.
                        connection.Close();
                    } 

                    try
                    {
                        // The disposed object stays in the field. Its state is Closed, so the next
                        // OpenDB builds a fresh connection.
                        connection.Dispose();
                        OleDbConnection.ReleaseObjectPool();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
            }
        }


        public bool CzyJestPole(string nazwaTabeli, string nazwaKolumny)
        {
            try
            {
                // MySQL asks INFORMATION_SCHEMA with the table, this instance's schema name and
                // the column. Any returned row, that is a non-null scalar, means the column
                // exists.
                if (mDanePodstawowe.MySql == 1)
                {
                    if (connection_sql.State != ConnectionState.Open)
                    {
                        connection_sql.Open();
                    }

                    MySqlCommand cmd = new MySqlCommand("SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE table_name = ? AND table_schema = ? AND column_name = ?", connection_sql);
                    cmd.Parameters.Add(new MySqlParameter("table_name", nazwaTabeli));
                    cmd.Parameters.Add(new MySqlParameter("table_schema", m_nazwaBazy));
                    cmd.Parameters.Add(new MySqlParameter("column_name", nazwaKolumny));
                    if (cmd.ExecuteScalar() != null)
                        return true;
                    else
                        return false;
                }
                else
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    // The file database reads at most one row and checks the column names the
                    // adapter added to the DataTable. The table's column list decides the result,
                    // not its data.
                    DataTable dt = new DataTable();
                    OleDbDataAdapter da = new OleDbDataAdapter("Select TOP 1 * from "+ nazwaTabeli, connection);
                    da.Fill(dt);
                    if (dt.Columns.IndexOf( nazwaKolumny)>=0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, such as a missing table in the OLE DB branch, is logged and reported
                // as false.
                this.Blad(ex.Message);
                return false;
            }
            return false;
        }

        /// <summary>
        /// sprawdza czy plik mdb istnieje
        /// </summary>
        /// <returns></returns>
        public bool CzyJest()
        {            
            // Tests only that the file path exists; it says nothing about a MySQL connection.
            if (File.Exists(m_nazwaBazy))
           {
               return true;
           }
           return false;
        }

        public OleDbConnection podajPolacznieMdb()
        {
            // Returns the shared OLE DB connection without opening it; unlike
            // podajPolaczenieMySql, it may be null or closed.
            return connection;
        }

        public MySqlConnection podajPolaczenieMySql()
        {
            // Opening first means the returned object is the calling thread's connection, already
            // opened when open() succeeded.
            open();
            return connection_sql;
        }

        public DataSet rs_dataset(string sql)
        {
            DataSet ds = new DataSet();

            try
            {
                open();

                // The result lands in a table named "Customers" in both branches. On any error the
                // DataSet is returned empty and the error is logged with the SQL.
                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter da = new MySqlDataAdapter();
                    // rs_sql and rs return null on error. Fill on null then throws, and that
                    // exception is logged by the catch here.
                    da = this.rs_sql(sql);
                    da.Fill(ds, "Customers");
                }
                else
                {
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    da = this.rs(sql);
                    da.Fill(ds, "Customers");
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message + " " + sql);
            }
            return ds;
        }

        public DataTable rs_datatabel(string sql, int MS=0)
        {
            DataTable dt = new DataTable();
            

            try
            {
                // MS=1 reads from the .mdb file through OLE DB even when the MySQL flag is set.
                open(MS);
                if (mDanePodstawowe.MySql == 1 && MS == 0)//MS = 1 => Mysql ale przejście na starą bazę
                {
                    MySqlDataAdapter da = new MySqlDataAdapter();
             
                    da = this.rs_sql(sql);
                 
                    da.Fill(dt);
                }
                else
                {
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    da = this.rs(sql, MS);
                    da.Fill(dt);
                }
                
            }
            catch (Exception ex)
            {
                // A lost MySQL connection offers Retry, which runs the whole query again
                // recursively, or Cancel, which exits the process.
                if(ex.Message == "Lost connection to MySQL server during query")
                {
                    if (MessageBox.Show("Brak połączenia z bazą danych.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                    {                       
                        dt = rs_datatabel(sql, MS);
                    }
                    else
                    {
                        Environment.Exit(1);
                    }                  
                }
                else if(ex.Message != "Fill: właściwość SelectCommand.Connection nie została zainicjowana.")
                {
                    // The Polish "Connection not initialised" message is not logged. It arises,
                    // for example, when the .mdb file is missing: OpenDB returns 0, connection
                    // stays null, and Fill fails on a command with no connection. An empty table
                    // is returned.
                    this.Blad(ex.Message + " " + sql);
                }                
            }
            return dt;
        }

        /// <summary>
        /// zwraca zestaw danych dla mysql
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public MySqlDataAdapter rs_sql(String sql)
        {
            try
            {                
                // Returns an adapter that has not been filled. Backslashes are doubled as in
                // querySql, and the adapter is bound to this thread's connection.
                open();              

                return new MySqlDataAdapter(sql.Replace(@"\",@"\\"), connection_sql);
            }
            catch (Exception ex)
            {
                // Both connector messages offer Retry, which calls rs_sql again recursively, or
                // Cancel, which exits. Other errors are logged, and null is returned.
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts." || ex.Message == "Lost connection to MySQL server during query")
                {
                    if (MessageBox.Show(ex.Message, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                    {                        
                        return  rs_sql(sql);
                    }
                    Environment.Exit(1);
                }
                else
                {
                    this.Blad(ex.Message + " " + sql);
                    return null;
                }
                return null;
            }
        }
        public OleDbDataAdapter rs(String sql, int MS = 0)
        {
            try
            {
                // MS is passed through so that open() prepares the OLE DB connection even in MySQL
                // mode.
                open(MS);
                return new OleDbDataAdapter(new OleDbCommand(sql, connection));
            }
            catch (Exception ex) 
            {
                this.Blad(ex.Message + " " + sql); 
                return null;
            }
        }

        /// <summary>
        ///  //zwraca zestaw danych dla kursora dyamiczntego
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="sql"></param>
        public void openRs(out OleDbCommand rs,  string sql)
        {            
            try
            {
                // The out command is bound to the shared OLE DB connection whatever the backend
                // flag is. It is not executed here and is null after an error.
                open();

                rs = new OleDbCommand(sql, connection);
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
                rs = null;
            }
        }

        public cDB(string nazwaBazy, string user, string pass, string serwer, string port)
        {
            #region Właściwości
            
            // An empty or null name is derived from the user by replacing every "admin" with
            // "baza", so user "admin7" gives database "baza7".
            m_nazwaBazy = string.IsNullOrEmpty(nazwaBazy) ? user.Replace("admin", "baza") : nazwaBazy;
            m_user   = user;
            m_pass   = pass;
            m_port   = port;
            m_server = serwer;
            m_provider = "Microsoft.Jet.OLEDB.4.0";
            #endregion
        }



        public cDB(string nazwaBazy, string user, string pass)
        {
            // This form sets no server or port, so those stay null and are empty in
            // ConnectionStringMySql.
            m_nazwaBazy = nazwaBazy;
            m_user = user;
            m_pass = pass;
            m_provider = "Microsoft.Jet.OLEDB.4.0";
        }

        //destruktor zamyka połącznie z bazą

        ~cDB()
        {
            // Runs on the finalizer thread, where connection_sql reads that thread's own slot.
            // Errors are logged rather than thrown, because an exception escaping a finalizer
            // terminates the process.
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    if (connection_sql != null)
                    {
                        if (connection_sql.State != ConnectionState.Open)
                        {
                            connection_sql.Close();
                        }
                    }
                }
                else
                {
                    if (connection != null)
                    {
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Close();
                            connection.Dispose();
                            OleDbConnection.ReleaseObjectPool();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
            }
        }

     

        //Sprawdza ile jest rekordów w bazie
        public int Count(string Tabela)
        {
            string sql = null;

            // Tabela is pasted after FROM, so it may carry a condition, e.g. "faktury where typ=1"
            // gives "select count(*) as t from faktury where typ=1".
            sql = "select count(*) as t from " + Tabela;
            try
            {
                DataSet ds = new DataSet();

                open();

                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(sql.Replace(@"\",@"\\"), connection_sql));
                    da.Fill(ds, "tabela");
                }
                else
                { 
                    OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(sql, connection));
                    da.Fill(ds, "tabela");
                }



                // The single result row is read through its alias t and converted through its
                // string form. Any error is logged and returns 0.
                if (ds.Tables["tabela"].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables["tabela"].Rows[0]["t"].ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
                return 0;
            }
        }
        //suma pola z tabeli
        public string Sum(string Pole, string Tabela)
        {
            string sql = null;

            // Returns the sum as text in the formatting of the current culture. On a table with no
            // rows SUM yields NULL, and DBNull.ToString() gives "", not null.
            sql = "select sum(" + Pole + ") as t from " + Tabela;
            try
            {
                DataSet ds = new DataSet();
                open();


                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(sql.Replace(@"\",@"\\"), connection_sql));
                    da.Fill(ds, "tabela");
                }
                else
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(sql, connection));
                    da.Fill(ds, "tabela");
                }


                if (ds.Tables["tabela"].Rows.Count > 0)
                {
                    return ds.Tables["tabela"].Rows[0]["t"].ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
                return null;
            }
        }

        //średnia pola z tabeli
        public string Avg(string Pole, string Tabela)
        {
            string sql = null;

            // Same pattern as Sum: the average comes back as text, "" when there are no rows, null
            // only after an error.
            sql = "select avg(" + Pole + ") as t  from " + Tabela;

            try
            {
                DataSet ds = new DataSet();
                open();

                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(sql.Replace(@"\",@"\\"), connection_sql));
                    da.Fill(ds, "tabela");
                }
                else
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(sql, connection));
                    da.Fill(ds, "tabela");
                }


                if (ds.Tables["tabela"].Rows.Count > 0)
                {
                    return ds.Tables["tabela"].Rows[0]["t"].ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
                return null;
            }
        }
        //pierwsze pole z warunkiem z tabeli
        public object Value(string Pole, string Tabela, string Warunek, string Orderby)
        {
            try
            {
                DataSet ds = new DataSet();
                open();

                if (mDanePodstawowe.MySql == 1)
                {
                    // Warunek and Orderby are pasted in raw and must carry their own keywords,
                    // e.g. "where id=3" and "order by nazwa". MySQL then appends "limit 1" while
                    // OLE DB puts "top 1" before the field.
                    MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(("select " + Pole + " as t from " + Tabela + " " + Warunek + " " + Orderby + "  limit 1 ").Replace(@"\",@"\\"), connection_sql));
                    da.Fill(ds, "tabela");
                }
                else 
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand("select top 1  " + Pole + " as t from " + Tabela + " " + Warunek + " " + Orderby, connection));
                    da.Fill(ds, "tabela");
                }                

                if (ds.Tables["tabela"].Rows.Count > 0)
                {
                    // Although the return type is object, the value is always the string form of
                    // the field, "" for NULL. null is returned when no row matches or after an
                    // error.
                    return ds.Tables["tabela"].Rows[0]["t"].ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
                return null;
            }
        }


        public int Max(string Pole, string Tabela)
        {
            string sql = null;
            // On an empty table MAX is NULL and its string form is "". Convert.ToInt32("") then
            // throws FormatException, which is logged, and the method returns 0. A non-integer
            // maximum takes the same path.
            sql = "select max(" + Pole + ") as t from " + Tabela;

            try
            {
                DataSet ds = new DataSet();

                open();
                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(sql.Replace(@"\",@"\\"), connection_sql));
                    da.Fill(ds, "tabela");
                }
                else 
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(sql, connection));
                    da.Fill(ds, "tabela");
                }

                if (ds.Tables["tabela"].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables["tabela"].Rows[0]["t"].ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                this.Blad(ex.Message);
                return 0;
            }
        }

        public int Min(string Pole, string Tabela)
        {
            string sql = null;

            // Same conversion path as Max: an empty table or a non-integer minimum ends in a
            // logged exception and 0.
            sql = "select min(" + Pole + ") as t from " + Tabela;
            try
            {
                DataSet ds = new DataSet();
                open();

                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(sql.Replace(@"\",@"\\"), connection_sql));
                    da.Fill(ds, "tabela");
                }
                else 
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(sql, connection));
                    da.Fill(ds, "tabela");
                }

                if (ds.Tables["tabela"].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables["tabela"].Rows[0]["t"].ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
               this.Blad(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// backup mysql
        /// </summary>
        public void MysqlBackup()
        {
            if (mDanePodstawowe.MySql == 1)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "dmp|*.dmp";

                // The default name is a prefix chosen by mDanePodstawowe.MF, an underscore, the
                // local time in yyyyMMdd_HHmmss form and ".dmp", placed in the archiwum folder
                // under the files path.
                saveFileDialog1.FileName = mDanePodstawowe.SciezkaDoPlikow() +"/archiwum/"+ (mDanePodstawowe.MF == 0 ? "zaldevel" :( mDanePodstawowe.MF==2? "fakturypro" : "fakturka")) + "_" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".dmp";

                if (!System.IO.Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum"))
                {
                    System.IO.Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");
                }

                // The backup gets a new, unopened connection built from the global instance's
                // connection string, not this one's. The prepared dialog goes with it, and
                // fArchiwum.MysqlBackup decides how it is used.
                fArchiwum.MysqlBackup(new MySqlConnection(mDanePodstawowe.mDB.ConnectionStringMySql), saveFileDialog1);
            }
        }

        //kompaktuje bazę danych
        public void KompaktMDB()
        {
            // Runs only on the file backend. The order is: close, archive a copy, compact into a
            // *_new.mdb file, copy it over the original, delete it, reopen.
            if (mDanePodstawowe.MySql == 0)
            {
                try
                {
                    // The connection is closed first, so the copy and the external compactor run
                    // on a file this instance is no longer holding.
                    this.CloseDB();                  

                    //kopiowanie do archiwum mdb bez potrzeby shadowa
                    KopiowanieBazyDoArchiwum();

                #region
                    try
                    {
                        fProgresBar f = new fProgresBar();
                        f.setText("Kompaktowanie bazy danych...");
                        f.Show();
                        f.BezProgressBar();

                        Process proces = new Process();
                   
                        proces.StartInfo.FileName = mDanePodstawowe.SciezkaDoProgramu() +"/jetcomp.exe";
                        // The destination replaces ".mdb" in the path, e.g. "dane.mdb" compacts
                        // into "dane_new.mdb" in the same folder.
                        proces.StartInfo.Arguments =" -src:\"" + m_nazwaBazy + "\" -dest:\"" + m_nazwaBazy.Replace(".mdb", "_new.mdb") + "\"";
                        

                        proces.StartInfo.UseShellExecute = false;
                        proces.StartInfo.CreateNoWindow = true;
                        proces.StartInfo.RedirectStandardOutput = true;                       


                        proces.Start();                       
                        // The call waits for jetcomp.exe on the calling thread. DoEvents then lets
                        // the progress window process pending messages before it closes. Any error
                        // in this block is ignored, and the original file stays as it was.
                        proces.WaitForExit();
                        Application.DoEvents();
                        f.Close();
                    }
                    catch
                    {
                    }

                    // The original is overwritten only when the compactor actually produced the
                    // new file. The temporary file is deleted afterwards.
                    if (File.Exists(m_nazwaBazy.Replace(".mdb", "_new.mdb")))
                    {
                        File.Copy(m_nazwaBazy.Replace(".mdb", "_new.mdb"), m_nazwaBazy, true);
                    }

                    if (File.Exists(m_nazwaBazy.Replace(".mdb", "_new.mdb")))
                    {
                        File.Delete(m_nazwaBazy.Replace(".mdb", "_new.mdb"));

                    }               
                    #endregion

                    // The database is reopened on both the success and the failure path, so the
                    // instance stays usable after an attempted compaction.
                    OpenDB();
                }
                catch
                {
                    //kompaktowania nie udało sie zrobic nic nie robimy   
                    OpenDB();
                }
            }
        }

        private void KopiowanieBazyDoArchiwum()
        {
            // Builds the archive name from a prefix chosen by mDanePodstawowe.MF plus a timestamp
            // with one-second resolution, e.g. prefix_yyyyMMdd_HHmmss.mdb.
            string archiwumParh = mDanePodstawowe.MF == 0 ? "zaldevel" : (mDanePodstawowe.MF == 2 ? "fakturypro" : "fakturka");
            string nazwaieplu = archiwumParh + "_" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".mdb";
            string sciezkaPliku = mDanePodstawowe.SciezkaDoPlikow() + "/archiwum/" + nazwaieplu;
            if (!System.IO.Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum"))
            {
                System.IO.Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");
            }
            try
            {
                // The first copy overwrites a file of the same name. If it fails, the fallback
                // below copies into a folder under the common application data path.
                System.IO.File.Copy(m_nazwaBazy, sciezkaPliku, true);             
            }
            catch (Exception ex)
            {
                // Save to ProgramData (always writable)
                string sieciowaSciezkaPliku = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                (mDanePodstawowe.MF == 0 ? "ZaldeVel" : (mDanePodstawowe.MF==2? "FakturyPro" : "MegaFakturka")) + "Archiwum");
                if (!System.IO.Directory.Exists(sieciowaSciezkaPliku))
                {
                    System.IO.Directory.CreateDirectory(sieciowaSciezkaPliku);
                }
                string dest = Path.Combine(sieciowaSciezkaPliku, Path.GetFileName(nazwaieplu));
                try
                {
                    // This fallback copy does not overwrite. A second archive within the same
                    // second, or any other copy error, is silently ignored.
                    File.Copy(m_nazwaBazy, dest);
                }
                catch (Exception ex2)
                {                    
                }
            }
        }



    }
}
