// Zastępczy serwer usług (stubs/Serwer): rejestr podatników, z którego serwer liczy odpowiedzi
// (Biała lista, status VAT MF, VIES). To nie są dane ani serwery administracji.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Stubs.Serwer
{
    /// <summary>Podmiot z rejestru.</summary>
    public class Podmiot
    {
        public string Numer;
        /// <summary>C czynny, Z zwolniony, N niezarejestrowany.</summary>
        public string Status;
        public string Nazwa;
        public string Adres;
        public List<string> Rachunki = new List<string>();
        public string Regon;
    }

    /// <summary>Rejestr wczytany z pliku tekstowego UTF-8 (numer;status;nazwa;adres;rachunki;regon).</summary>
    public class Rejestr
    {
        private readonly List<Podmiot> podmioty = new List<Podmiot>();

        public Rejestr(string plik)
        {
            foreach (string wiersz in File.ReadAllLines(plik, Encoding.UTF8))
            {
                if (wiersz.Trim() == "" || wiersz.TrimStart().StartsWith("#"))
                    continue;
                string[] p = wiersz.Split(';');
                Func<int, string> pole = i => i < p.Length ? p[i].Trim() : "";
                podmioty.Add(new Podmiot
                {
                    Numer = Numer(pole(0)),
                    Status = pole(1).ToUpperInvariant(),
                    Nazwa = pole(2),
                    Adres = pole(3),
                    Rachunki = pole(4).Split(',').Select(Numer).Where(r => r != "").ToList(),
                    Regon = Numer(pole(5))
                });
            }
        }

        /// <summary>Numer bez spacji i kresek, wielkimi literami.</summary>
        public static string Numer(string tekst)
        {
            return (tekst ?? "").Replace(" ", "").Replace("-", "").Trim().ToUpperInvariant();
        }

        public Podmiot PoNumerze(string numer)
        {
            numer = Numer(numer);
            return podmioty.FirstOrDefault(p => p.Numer == numer);
        }

        public Podmiot PoRegonie(string regon)
        {
            regon = Numer(regon);
            return regon == "" ? null : podmioty.FirstOrDefault(p => p.Regon == regon);
        }

        /// <summary>NIP: 10 cyfr, ostatnia to suma kontrolna (wagi 6,5,7,2,3,4,5,6,7 modulo 11).</summary>
        public static bool PoprawnyNip(string nip)
        {
            if (nip == null || nip.Length != 10 || !nip.All(char.IsDigit))
                return false;
            int[] wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int suma = 0;
            for (int i = 0; i < 9; i++)
                suma += (nip[i] - '0') * wagi[i];
            return suma % 11 == nip[9] - '0';
        }
    }
}
