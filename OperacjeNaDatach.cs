using System;
using System.Globalization;

namespace ZaldeVel
{
    static class OperacjeNaDatach
    {
        /// <summary>
        /// The day as a date literal for the SQL text of the current database: '2024-01-31' for
        /// MySQL, #01/31/2024# for Access.
        /// </summary>
        public static string ZmienNaStringDoZapytaniaSQL(DateTime data)
        {
            if (mDanePodstawowe.MySql == 1)
                return "'" + data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
            return "#" + data.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }
    }
}
