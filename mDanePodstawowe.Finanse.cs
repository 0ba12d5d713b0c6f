/*
 * Turns an amount into Polish words for printouts. KwotaSlownie splits the whole złoty into groups
 * of three digits, from billions down to units. Each group is spelled from the word tables and
 * followed by its scale word, whose form Odmiana picks. The currency word comes next, and the
 * grosze end the text as digits over 100.
 */
using System;

internal static partial class mDanePodstawowe
{
    private static readonly string[] Jednosci = { "", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć" };
    private static readonly string[] Nascie = { "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście" };
    private static readonly string[] Dziesiatki = { "", "", "dwadzieścia", "trzydzieści", "czterdzieści", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt" };
    private static readonly string[] Setki = { "", "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset" };
    private static readonly string[,] Rzedy = { { "", "", "" }, { "tysiąc", "tysiące", "tysięcy" }, { "milion", "miliony", "milionów" }, { "miliard", "miliardy", "miliardów" } };

    /// <summary>
    /// Kwota słownie, jak na wydrukach dokumentów kasowych i poleceń przelewu, np. 1234,56 daje
    /// "jeden tysiąc dwieście trzydzieści cztery złote 56/100". Znak kwoty pomija.
    /// </summary>
    internal static string KwotaSlownie(decimal kwota)
    {
        // Math.Round's default to-even mode applies here, so 2,345 becomes 2,34 before the grosze
        // are taken.
        kwota = Math.Round(Math.Abs(kwota), 2);
        long zlote = (long)Math.Truncate(kwota);
        int grosze = (int)((kwota - zlote) * 100);
        string slowa = zlote == 0 ? "zero" : "";
        for (int rzad = 3; rzad >= 0; rzad--)
        {
            // For 1234 and rzad 1 this gives 1234 / 1000 % 1000 = 1, which is spelled "jeden
            // tysiąc".
            int grupa = (int)(zlote / (long)Math.Pow(1000, rzad) % 1000);
            if (grupa == 0)
                continue;
            string tekst = Setki[grupa / 100];
            int reszta = grupa % 100;
            // Empty table entries leave extra blanks, e.g. 30 gives " trzydzieści " here; the
            // split in the return collapses them.
            tekst += " " + (reszta >= 10 && reszta < 20 ? Nascie[reszta - 10] : Dziesiatki[reszta / 10] + " " + Jednosci[reszta % 10]);
            if (rzad > 0)
                tekst += " " + Rzedy[rzad, Odmiana(grupa)];
            slowa += " " + tekst;
        }
        // Only the last three digits decide the form. 22 gives "złote", but 12 and 1001 give
        // "złotych", since Odmiana(12) is 2 and Odmiana(1) is 0.
        string waluta = zlote == 1 ? "złoty" : Odmiana((int)(zlote % 1000)) == 1 ? "złote" : "złotych";
        return string.Join(" ", (slowa + " " + waluta).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) + " " + grosze.ToString("00") + "/100";
    }

    /// <summary>0: jeden (tysiąc), 1: dwa–cztery (tysiące), 2: pozostałe (tysięcy).</summary>
    private static int Odmiana(int liczba)
    {
        if (liczba == 1)
            return 0;
        int jednosci = liczba % 10;
        int dziesiatki = liczba % 100 / 10;
        // A tens digit of 1 excludes 12 to 14, so Odmiana(12) is 2 and Odmiana(23) is 1.
        // Odmiana(21) is 2 because only an exact 1 returns 0.
        return jednosci >= 2 && jednosci <= 4 && dziesiatki != 1 ? 1 : 2;
    }
}
