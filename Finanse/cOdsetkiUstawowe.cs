/*
 * Computes statutory late-payment interest day by day. ObliczOdsetki walks every overdue day, asks
 * Stopa for the annual rate in force that day from the Stopy table, and adds 1/365 of a year's
 * interest at that rate. Only the total is rounded.
 */
using System;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Odsetki ustawowe za opóźnienie (stopa referencyjna NBP + 5,5 punktu procentowego, rocznie)
    /// od kwoty zapłaconej po terminie: za każdy dzień od dnia po terminie do dnia zapłaty według
    /// stopy obowiązującej tego dnia, rok liczony jako 365 dni.
    /// </summary>
    static class cOdsetkiUstawowe
    {
        // Od dnia: stopa roczna w procentach.
        private static readonly Tuple<DateTime, decimal>[] Stopy =
        {
            Tuple.Create(new DateTime(2016, 1, 1), 7.00m),
            Tuple.Create(new DateTime(2020, 3, 18), 6.50m),
            Tuple.Create(new DateTime(2020, 4, 9), 6.00m),
            Tuple.Create(new DateTime(2020, 5, 29), 5.60m),
            Tuple.Create(new DateTime(2021, 10, 7), 6.00m),
            Tuple.Create(new DateTime(2021, 11, 4), 6.75m),
            Tuple.Create(new DateTime(2021, 12, 9), 7.25m),
            Tuple.Create(new DateTime(2022, 1, 5), 7.75m),
            Tuple.Create(new DateTime(2022, 2, 9), 8.25m),
            Tuple.Create(new DateTime(2022, 3, 9), 9.00m),
            Tuple.Create(new DateTime(2022, 4, 7), 10.00m),
            Tuple.Create(new DateTime(2022, 5, 6), 10.75m),
            Tuple.Create(new DateTime(2022, 6, 9), 11.50m),
            Tuple.Create(new DateTime(2022, 7, 8), 12.00m),
            Tuple.Create(new DateTime(2022, 9, 8), 12.25m),
            Tuple.Create(new DateTime(2023, 9, 7), 11.50m),
            Tuple.Create(new DateTime(2023, 10, 5), 11.25m),
            Tuple.Create(new DateTime(2025, 5, 8), 10.75m),
            Tuple.Create(new DateTime(2025, 7, 3), 10.50m),
            Tuple.Create(new DateTime(2025, 9, 4), 10.25m),
            Tuple.Create(new DateTime(2025, 10, 9), 10.00m)
        };

        internal static decimal ObliczOdsetki(decimal kwota, DateTime dataZaplaty, DateTime termin)
        {
            decimal odsetki = 0m;
            // Starts on the day after the term and ends on the payment day inclusive, with the
            // time of day dropped. A payment on or before the term gives 0.
            for (DateTime dzien = termin.Date.AddDays(1); dzien <= dataZaplaty.Date; dzien = dzien.AddDays(1))
            {
                // Example: 1000 paid 10 days late at 11.25% adds 1000*11.25/100/365 ≈ 0.30822 per
                // day, so about 3.0822 over ten days.
                odsetki += kwota * Stopa(dzien) / 100m / 365m;
            }
            // Rounded once, at the end, giving 3.08 in that example. Math.Round uses banker's
            // rounding at exact midpoints.
            return Math.Round(odsetki, 2);
        }

        private static decimal Stopa(DateTime dzien)
        {
            // Days before the first table entry get the first rate.
            decimal stopa = Stopy[0].Item2;
            foreach (var s in Stopy)
            {
                // There is no break, so the last entry not after the day wins. This relies on
                // Stopy being in ascending date order.
                if (s.Item1 <= dzien)
                    stopa = s.Item2;
            }
            return stopa;
        }
    }
}
