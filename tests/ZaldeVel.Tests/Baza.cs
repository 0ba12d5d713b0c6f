using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// The test database (made empty by test.sh) in the program's MySQL mode, built once by the
    /// program's own TworzenieBazy.
    /// </summary>
    public class BazaFixture
    {
        public BazaFixture()
        {
            mDanePodstawowe.MySql = 1;
            var db = new cDB(Environment.GetEnvironmentVariable("ZALDEVEL_TEST_DB") ?? "zaldevel_test", "zaldevel", "zaldevel", "localhost", "3306");
            if (db.OpenDB(0) == 0)
            {
                new TworzenieBazy().SprawdzBazeNowa(true);
            }
        }

        internal static DataTable Zapytanie(string sql) => mDanePodstawowe.mDB.rs_datatabel(sql);

        internal static string DziennikBledow()
        {
            string plik = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), "bledy.log");
            return File.Exists(plik) ? File.ReadAllText(plik) : "";
        }
    }

    [CollectionDefinition("Baza")]
    public class BazaKolekcja : ICollectionFixture<BazaFixture> { }
}
