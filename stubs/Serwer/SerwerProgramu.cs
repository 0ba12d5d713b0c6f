// Zastępczy serwer usług (stubs/Serwer), część usług programu, których tu nie ma: serwer aktualizacji
// (/aktualizacja/wersja.json: najnowsza wersja z pliku wersji), serwis kursów walut
// (/nbp/akt/df_lista.php: średnie kursy z pliku kursów, najnowsze tabele najpierw) i serwer licencji
// (/api/licencja.php: zawsze odmawia, żaden klucz nie jest potwierdzany). Program kieruje tu zapytania
// ustawieniem "serwer_uslug" (mDanePodstawowe.AdresUslugi), z tą samą ścieżką co pod adresem domyślnym.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Stubs.Serwer
{
    public class SerwerProgramu
    {
        public const string SciezkaWersji = "/aktualizacja/wersja.json";
        public const string SciezkaKursow = "/nbp/akt/df_lista.php";
        public const string SciezkaLicencji = "/api/licencja.php";

        private readonly string plikWersji;
        private readonly string plikKursow;

        /// <param name="plikWersji">Plik wersji: pierwszy wiersz (poza komentarzami #) to numer wersji, dalsze to opis zmian.</param>
        /// <param name="plikKursow">Plik kursów: data;kod waluty;przelicznik;kurs średni w wierszu.</param>
        public SerwerProgramu(string plikWersji, string plikKursow)
        {
            this.plikWersji = plikWersji;
            this.plikKursow = plikKursow;
        }

        public static bool Obsluguje(string sciezka)
        {
            return sciezka == SciezkaWersji || sciezka == SciezkaKursow || sciezka == SciezkaLicencji;
        }

        /// <summary>Odpowiedź (JSON) na zapytanie GET pod ścieżką; wynik to kod HTTP.</summary>
        public int Obsluz(string sciezka, out string odpowiedz)
        {
            switch (sciezka)
            {
                case SciezkaWersji:
                    return Wersja(out odpowiedz);
                case SciezkaKursow:
                    return Kursy(out odpowiedz);
                default:
                    // Serwer licencji nie zna żadnego klucza: każde zapytanie dostaje odmowę.
                    odpowiedz = JsonConvert.SerializeObject(new { err = "Klucz licencyjny nie jest zarejestrowany." });
                    return 200;
            }
        }

        private static List<string> Wiersze(string plik)
        {
            return File.ReadAllLines(plik, Encoding.UTF8).Where(w => !w.StartsWith("#")).ToList();
        }

        /// <summary>{"wersja": numer, "opis": opis zmian}; bez pliku wersji 404.</summary>
        private int Wersja(out string odpowiedz)
        {
            if (plikWersji == null || !File.Exists(plikWersji))
            {
                odpowiedz = JsonConvert.SerializeObject(new { err = "Brak informacji o wersji." });
                return 404;
            }
            List<string> wiersze = Wiersze(plikWersji);
            odpowiedz = JsonConvert.SerializeObject(new
            {
                wersja = wiersze.Count > 0 ? wiersze[0].Trim() : "",
                opis = string.Join("\n", wiersze.Skip(1)).Trim()
            });
            return 200;
        }

        /// <summary>
        /// Lista kursów (pola klasy Kurs programu) z pliku kursów, najnowsza data publikacji najpierw;
        /// wiersze z błędną datą albo kursem są pomijane.
        /// </summary>
        private int Kursy(out string odpowiedz)
        {
            var kursy = new List<Tuple<DateTime, object>>();
            if (plikKursow != null && File.Exists(plikKursow))
            {
                foreach (string wiersz in Wiersze(plikKursow))
                {
                    string[] p = wiersz.Split(';');
                    DateTime data;
                    decimal kurs;
                    if (p.Length < 4 || !DateTime.TryParseExact(p[0].Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out data)
                        || !decimal.TryParse(p[3].Trim().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out kurs))
                    {
                        continue;
                    }
                    kursy.Add(Tuple.Create(data, (object)new
                    {
                        data_publikacji = data.ToString("yyyy-MM-dd"),
                        data_notowania = data.ToString("yyyy-MM-dd"),
                        kod_waluty = p[1].Trim().ToUpperInvariant(),
                        kurs_kupna = "",
                        kurs_sprzedazy = "",
                        kurs_sredni = kurs.ToString("0.0000", CultureInfo.InvariantCulture),
                        przelicznik = p[2].Trim()
                    }));
                }
            }
            odpowiedz = JsonConvert.SerializeObject(kursy.OrderByDescending(k => k.Item1).Select(k => k.Item2));
            return 200;
        }
    }
}
