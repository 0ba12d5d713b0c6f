using System;
using System.Collections;

namespace ZaldeVel.Class.Okresy
{
    /// <summary>
    /// The periods of the document lists (combo cbOkresy) and the date condition each gives for
    /// the date column named in the constructor.
    /// </summary>
    class cOkresy
    {
        private readonly string pole;

        public cOkresy(string pole)
        {
            this.pole = pole;
        }

        /// <summary>
        /// Periods as ListValues; ShortName is the period number (from 1, as a saved period of 0
        /// means none was saved), the first one is the default.
        /// </summary>
        public static ArrayList ListaPrzedzialow()
        {
            return new ArrayList
            {
                new ListValues("Bieżący miesiąc", "1"),
                new ListValues("Poprzedni miesiąc", "2"),
                new ListValues("Bieżący kwartał", "3"),
                new ListValues("Poprzedni kwartał", "4"),
                new ListValues("Bieżący rok", "5"),
                new ListValues("Poprzedni rok", "6"),
                new ListValues("Wszystkie", "7")
            };
        }

        /// <summary>
        /// The condition " and (pole>=od and pole&lt;dzień po do) " to append after the other
        /// conditions of a query; "" (no date limit) for "Wszystkie" or an unknown period.
        /// </summary>
        public string dajPrzedzialCzasowyDla(int okres)
        {
            DateTime dzis = DateTime.Today;
            DateTime miesiac = new DateTime(dzis.Year, dzis.Month, 1);
            DateTime kwartal = new DateTime(dzis.Year, (dzis.Month - 1) / 3 * 3 + 1, 1);
            DateTime rok = new DateTime(dzis.Year, 1, 1);
            DateTime od, doDnia;
            switch (okres)
            {
                case 1: od = miesiac; doDnia = miesiac.AddMonths(1); break;
                case 2: od = miesiac.AddMonths(-1); doDnia = miesiac; break;
                case 3: od = kwartal; doDnia = kwartal.AddMonths(3); break;
                case 4: od = kwartal.AddMonths(-3); doDnia = kwartal; break;
                case 5: od = rok; doDnia = rok.AddYears(1); break;
                case 6: od = rok.AddYears(-1); doDnia = rok; break;
                default: return "";
            }
            return " and (" + pole + ">=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(od) +
                   " and " + pole + "<" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(doDnia) + ") ";
        }
    }
}
