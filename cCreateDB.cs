/*
 * Creates and changes the database schema for one of two back ends, chosen on every call by
 * mDanePodstawowe.MySql: the value 1 selects MySQL through Devart commands, and any other value
 * selects Access through OLE DB and ADOX. Baza makes sure the database exists, Tabela creates a
 * table holding only an auto-numbered id key, and Kolumna calls Tabela before it adds or redefines
 * a column. Index and column removal, and index creation, first check whether the object exists.
 * Statements run through mDanePodstawowe.mDB.querySql, and most failures are passed to mDB.Blad
 * instead of being thrown.
 */
using Devart.Data.MySql;
using System;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using ADOX;

namespace ZaldeVel
{
    class cCreateDB : IDisposable
    {
        /// <summary>
        /// The settings are copied from mDanePodstawowe.mDB by the constructor; m_nazwaBazy is the
        /// Access file path that Baza creates or writes.
        /// </summary>
        private string m_nazwaBazy;
        private string m_user;
        private string m_pass;
        private string m_provider;   

        /// <summary>
        /// Column kinds that Kolumna understands. Each back end maps them to its own type names:
        /// waluta becomes decimal(16,6) on both, taknie becomes int(1) on MySQL and bit on Access,
        /// and automatyczny becomes an AUTO_INCREMENT int or an autonumber.
        /// </summary>
        public enum TypZnaku
        {
            calkowity,
            znak,
            varchar,
            data,
            czas,
            memo,
            waluta,
            bajt,
            taknie,
            zmiennoporzcinkowa,
            automatyczny,
        }

        /// <summary>
        /// Releases nothing itself and only suppresses finalization, so wrapping an instance in a
        /// using block has no other effect.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Takes the settings at construction time, so a later change to
        /// mDanePodstawowe.mDB.NazwaBazy is not seen by an existing instance.
        /// </summary>
        internal cCreateDB()
        {
            m_nazwaBazy = mDanePodstawowe.mDB.NazwaBazy;
            m_user = mDanePodstawowe.mDB.User;
            m_pass = mDanePodstawowe.mDB.Pass;
            m_provider = mDanePodstawowe.mDB.provider;
        }
        //sprawdź czy baza istnieje jeżeli nie to ją utwórz
        public bool Baza()
        {
            // Returns true when the database can be used as it is: on MySQL after OpenDB(0), and
            // on Access when CzyJest reports that the file is present. When the Access file is
            // missing, the method creates it and returns false.
            if (mDanePodstawowe.MySql == 1)
            {
                mDanePodstawowe.mDB.OpenDB(0);
            }
            else
            {
                if (!mDanePodstawowe.mDB.CzyJest())
                {
                    // ADOX first tries to create an empty Jet 4.0 database at m_nazwaBazy. If that
                    // throws, the bytes of the zaldevel resource are written to the same path
                    // instead. A failure there is swallowed as well, so false can be returned even
                    // when no file was written.
                    Catalog oCat = new CatalogClass();
                    string oConn = "Provider=Microsoft.Jet.OLEDB.4.0;"
                                    + "Data Source=" + m_nazwaBazy;
                    try
                    {

                        oCat.Create(oConn);
                        // Setting ActiveConnection to null drops the catalog's connection to the
                        // new file.
                        oCat.ActiveConnection = null;
                    }
                    catch
                    {

                        try
                        {
                            using (var str = new System.IO.MemoryStream(Properties.Resources.zaldevel))
                            {
                                // FileMode.Create replaces any file already at the path.
                                using (System.IO.FileStream fs = new System.IO.FileStream(m_nazwaBazy, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                                {
                                    str.WriteTo(fs);
                                    fs.Close();
                                }
                            }

                        }
                        catch { }

                    }
                    finally
                    {
                        // Runs whether or not Create succeeded, and releases the COM catalog
                        // reference without waiting for garbage collection.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oCat);
                        oCat = null;
                    }
                    // Blocks the calling thread for two seconds before reporting that the database
                    // is new.
                    System.Threading.Thread.Sleep(2000);
                    return false;

                }
            }
            return true;
        }
        //tworzenie tabel
        //stwórz tabele jeżeli nie istnieje
        public void Tabela(string nazwa)
        {
            try
            {
                // The MySQL statement carries IF NOT EXISTS itself. For nazwa "klienci" it sends
                // create table IF NOT EXISTS klienci with an auto-increment int id as primary key,
                // using InnoDB and utf8.
                if (mDanePodstawowe.MySql == 1)
                {
                    string query2 = "create table IF NOT EXISTS  " + nazwa + "  (id int NOT NULL AUTO_INCREMENT, PRIMARY KEY (`id`))  ENGINE=InnoDB  DEFAULT CHARSET=utf8";
                    mDanePodstawowe.mDB.querySql(query2);

                }
                else //Dostawca bazy Access
                {
                    // The restriction array holds catalog, schema, table name and table type. Zero
                    // returned rows means no user table has that name, and only then is the
                    // identity-keyed table created. An exception in either branch goes to Blad,
                    // and the method returns without throwing.
                    if (mDanePodstawowe.mDB.podajPolacznieMdb().GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, nazwa, "TABLE" }).Rows.Count < 1)
                    {          
                        string query = "create table " + nazwa + " (id INT IDENTITY (1,1) PRIMARY KEY)";
                        mDanePodstawowe.mDB.querySql(query);
                    }
                }

            }
            catch (Exception ex)
            {
                mDanePodstawowe.mDB.Blad(ex.Message);
                return;
            }
        }

        //stwórz index w tabeli
        public void Indeks(string nazwaTabeli, string nazwaIndeksu, string Kolumny)
        {
            try
            {
                // ExecuteScalar returns null when the STATISTICS query finds no row, and only then
                // does CREATE INDEX run. Kolumny is inserted verbatim, so "nazwa, miasto" produces
                // a two-column index.
                if (mDanePodstawowe.MySql == 1)
                {
                    string query2 = "SELECT 1 FROM INFORMATION_SCHEMA.STATISTICS " +
                                          " WHERE table_schema = DATABASE() AND table_name = :nazwaTabeli " +
                                          " AND index_name = :nazwaIndeksu";
                    MySqlCommand MyCommand2 = new MySqlCommand(query2, mDanePodstawowe.mDB.podajPolaczenieMySql());
                    // A null table name is bound as an empty string.
                    MyCommand2.Parameters.AddWithValue("nazwaTabeli", nazwaTabeli ?? "");
                    MyCommand2.Parameters.AddWithValue("nazwaIndeksu", nazwaIndeksu + " ");
                    if (MyCommand2.ExecuteScalar() == null)
                    {
                        query2 = "CREATE INDEX  " + nazwaIndeksu + " ON " + nazwaTabeli + " (" + Kolumny + ") ";
                        mDanePodstawowe.mDB.querySql(query2);
                    }
                }
                else //Dostawca bazy OleDbConnection
                {
                    // On Access, every index row of the OLE DB schema is scanned. Names are
                    // compared with exact, case-sensitive string equality, and the first match
                    // ends the scan.
                    DataTable dati = mDanePodstawowe.mDB.podajPolacznieMdb().GetSchema("Indexes");
                    bool czy = false;
                    foreach (DataRow f in dati.Rows)
                    {
                        if ((f["TABLE_NAME"].ToString() == nazwaTabeli) && (f["INDEX_NAME"].ToString() == nazwaIndeksu))
                        {
                            czy = true;
                            break;
                        }
                    }

                    if (czy == false)
                    {
                        string query = "CREATE INDEX " + nazwaIndeksu + " ON " + nazwaTabeli + " (" + Kolumny + ") ";
                        mDanePodstawowe.mDB.querySql(query);
                    }
                }

            }
            catch
            {
                // Unlike the other methods, a failure here is swallowed without calling Blad.
                return;
            }
        }
        //Tworzy kolumnę w wybranej tabeli o w/w charakterystyce
        public void Kolumna(string nazwaTabeli, string nazwaKolumny, TypZnaku typ, int rozmiar = 0)
        {
            // Makes sure the table exists first, so a column can be requested for a table that was
            // never created. A failure inside Tabela is reported there, and this method carries
            // on.
            Tabela(nazwaTabeli);
            string query = null;
            try
            {
                // Each back end asks CzyJestPole whether the column exists, chooses between adding
                // and redefining, and appends a type suffix from its own switch. Every TypZnaku
                // value has a case in each of the four switches.
                if (mDanePodstawowe.MySql == 1)
                {
                    if (!mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {
                            // For example, Kolumna("klienci", "nazwa", TypZnaku.varchar, 50) on a
                            // table without that column sends ALTER TABLE klienci add nazwa
                            // varchar(50) NULL ;. Only znak and varchar read rozmiar, and if it is
                            // left at its default of 0 they produce char(0) or varchar(0).
                            query = "ALTER TABLE " + nazwaTabeli + "  add " + nazwaKolumny + " ";
                            switch (typ)
                            {
                                case TypZnaku.znak:
                                    query += string.Format(" char({0}) NULL ;", rozmiar);
                                    break;
                                case TypZnaku.varchar:
                                    query += string.Format(" varchar({0}) NULL ;", rozmiar);
                                    break;
                                case TypZnaku.data:
                                    query += " date NULL ;";
                                    break;
                                case TypZnaku.czas:
                                    query += " datetime NULL ;";
                                    break;
                                case TypZnaku.calkowity:
                                    query += " int(11) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.memo:
                                    query += " text NULL ;";
                                    break;
                                case TypZnaku.waluta:
                                    query += " decimal(16,6) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.bajt:
                                    query += " int(2) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.taknie:
                                    query += " int(1) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.zmiennoporzcinkowa:
                                    query += " Double NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.automatyczny:
                                    query += " int NOT NULL AUTO_INCREMENT ;";
                                    break;
                            }
                            mDanePodstawowe.mDB.querySql(query);
                        }
                        catch (Exception ex)
                        {
                            // Failures of ADD are reported here. Failures from CzyJestPole or from
                            // the MODIFY branch, which has no inner try, reach the outer catch.
                            mDanePodstawowe.mDB.Blad(ex.Message);

                        }

                    }
                    else
                    {
                        // For an existing column, MODIFY restates the whole definition. Numeric
                        // kinds get DEFAULT 0 again, and character kinds take the new length, for
                        // example char(10) becomes char(20).
                        query = "alter table " + nazwaTabeli + "  MODIFY " + nazwaKolumny + " ";
                        switch (typ)
                        {
                            case TypZnaku.znak:
                                query += string.Format(" char({0})  NULL;", rozmiar);
                                break;
                            case TypZnaku.varchar:
                                query += string.Format(" varchar({0})  NULL;", rozmiar);
                                break;
                            case TypZnaku.data:
                                query += " date  NULL;";
                                break;
                            case TypZnaku.czas:
                                query += " datetime  NULL;";
                                break;
                            case TypZnaku.calkowity:
                                query += " int(11) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.memo:
                                query += " text  NULL;";
                                break;
                            case TypZnaku.waluta:
                                query += "  decimal(16,6) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.bajt:
                                query += "  int(2) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.taknie:
                                query += " int(1) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.zmiennoporzcinkowa:
                                query += " double NULL DEFAULT 0;";
                                break;
                            case TypZnaku.automatyczny:
                                query += " int NOT NULL AUTO_INCREMENT ;";
                                break;
                        }
                        mDanePodstawowe.mDB.querySql(query);
                    }
                }

                else //Dostawca bazy Access
                {

                    // On Access, the existing-column case comes first and uses ALTER COLUMN. The
                    // Jet names differ from MySQL: varchar becomes TEXT(n), memo stays memo,
                    // taknie becomes bit and bajt becomes byte, and no DEFAULT clause is added.
                    if (mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {
                            query = "ALTER TABLE " + nazwaTabeli + "   ALTER COLUMN " + nazwaKolumny + " ";
                            switch (typ)
                            {
                                case TypZnaku.znak:
                                    query += string.Format(" char({0}) ;", rozmiar);
                                    break;
                                case TypZnaku.varchar:
                                    query += string.Format(" TEXT({0}) ;", rozmiar);
                                    break;
                                case TypZnaku.czas:
                                    query += " date ;";
                                    break;
                                case TypZnaku.data:
                                    query += " datetime ;";
                                    break;
                                case TypZnaku.calkowity:
                                    query += " int ;";
                                    break;
                                case TypZnaku.memo:
                                    query += " memo;";
                                    break;
                                case TypZnaku.waluta:
                                    query += " decimal(16,6) ;";
                                    break;
                                case TypZnaku.bajt:
                                    query += " byte ;";
                                    break;
                                case TypZnaku.taknie:
                                    query += " bit ;";
                                    break;
                                case TypZnaku.zmiennoporzcinkowa:
                                    query += " double ;";
                                    break;
                                case TypZnaku.automatyczny:
                                    query += " autonumber   ;";
                                    break;
                            }

                            mDanePodstawowe.mDB.querySql(query);
                        }
                        catch (Exception ex)
                        {
                            mDanePodstawowe.mDB.Blad(ex.Message);

                        }

                    }
                    else
                    {
                        // A missing column is added with ADD COLUMN. This switch has no inner try,
                        // so its errors reach the outer catch and Blad.
                        query = "alter table " + nazwaTabeli + "  add COLUMN " + nazwaKolumny + " ";
                        switch (typ)
                        {
                            case TypZnaku.znak:
                                query += string.Format(" char({0}) ;", rozmiar);
                                break;
                            case TypZnaku.varchar:
                                query += string.Format(" varchar({0}) ;", rozmiar);
                                break;
                            case TypZnaku.czas:
                                query += " datetime ;";
                                break;
                            case TypZnaku.data:
                                query += " date ;";
                                break;
                            case TypZnaku.calkowity:
                                query += " int ;";
                                break;
                            case TypZnaku.memo:
                                query += " memo;";
                                break;
                            case TypZnaku.waluta:
                                query += " decimal(16,6) ;";
                                break;
                            case TypZnaku.bajt:
                                query += " byte ;";
                                break;
                            case TypZnaku.taknie:
                                query += " bit ;";
                                break;
                            case TypZnaku.zmiennoporzcinkowa:
                                query += " Double ;";
                                break;
                            case TypZnaku.automatyczny:
                                query += " autonumber  ;";
                                break;
                        }
                        mDanePodstawowe.mDB.querySql(query);
                    }
                }

            }

            catch (Exception ex)
            {
                // Reports any error that was not caught inside a branch.
                mDanePodstawowe.mDB.Blad(ex.Message);
            }

        }
        //Kasuje kolumnę w wybranej tabeli
        public void UsunKolumne(string nazwaTabeli, string nazwaKolumny)
        {
            try
            {
                // Both back ends send the same DROP COLUMN statement, and only after CzyJestPole
                // finds the column, so asking to remove a missing column does nothing.
                if (mDanePodstawowe.MySql == 1)
                {
                    if (mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {
                            string query = "ALTER TABLE " + nazwaTabeli + " DROP COLUMN " + nazwaKolumny;
                            mDanePodstawowe.mDB.querySql(query);
                        }
                        catch (Exception ex)
                        {
                            mDanePodstawowe.mDB.Blad(ex.Message);
                        }
                    }
                }
                else //Dostawca bazy OleDbConnection
                {
                    if (mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {
                            string query = "ALTER TABLE " + nazwaTabeli + " DROP COLUMN " + nazwaKolumny;
                            mDanePodstawowe.mDB.querySql(query);
                        }
                        catch (Exception ex)
                        {
                            mDanePodstawowe.mDB.Blad(ex.Message);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                mDanePodstawowe.mDB.Blad(ex.Message);
            }
        }

        //usunięcie indeksu z tabeli
        public void UsunIndeks(string nazwaTabeli, string nazwaIndeksu)
        {
            try
            {
                // Uses the same existence query as Indeks. A non-null scalar means the index
                // exists, and only then is it dropped with ALTER TABLE ... DROP INDEX.
                if (mDanePodstawowe.MySql == 1)  //Dostawca bazy MySqlConnection
                {
                    string query2 = "SELECT 1 FROM INFORMATION_SCHEMA.STATISTICS " +
                                          " WHERE table_schema = DATABASE() AND table_name = :nazwaTabeli " +
                                          "  AND index_name = :nazwaIndeksu";
                    MySqlCommand MyCommand2 = new MySqlCommand(query2, mDanePodstawowe.mDB.podajPolaczenieMySql());
                    MyCommand2.Parameters.AddWithValue("nazwaTabeli", nazwaTabeli ?? "");
                    MyCommand2.Parameters.AddWithValue("nazwaIndeksu", nazwaIndeksu ?? "");
                    if (MyCommand2.ExecuteScalar() != null)
                    {
                        try
                        {
                            query2 = "ALTER TABLE " + nazwaTabeli + " DROP INDEX " + nazwaIndeksu;
                            mDanePodstawowe.mDB.querySql(query2);

                        }
                        catch (Exception ex)
                        {
                            mDanePodstawowe.mDB.Blad(ex.Message);
                        }

                    }
                }
                else //Dostawca bazy Access
                {
                    // Jet takes DROP INDEX name ON table. The loop stops after the first matching
                    // row, because one statement removes that index, and if nothing matches no
                    // statement is sent.
                    DataTable dati = mDanePodstawowe.mDB.podajPolacznieMdb().GetSchema("Indexes");
                    foreach (DataRow f in dati.Rows)
                    {
                        if ((f["TABLE_NAME"].ToString() == nazwaTabeli) && (f["INDEX_NAME"].ToString() == nazwaIndeksu))  //Dostawca bazy OleDbConnection
                        {
                            string query = "DROP INDEX " + nazwaIndeksu + " ON " + nazwaTabeli;
                            mDanePodstawowe.mDB.querySql(query);
                            break;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors from the catalog lookup or the Access drop are passed to Blad.
                mDanePodstawowe.mDB.Blad(ex.Message);

            }
        }

    }
}
