using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZaldeVel
{
    /// <summary>
    /// Ustawienia lokalne komputera w pliku settings.ini w folderze danych programu
    /// (mDanePodstawowe.SciezkaDoPlikow()). Plik tekstowy UTF-8, jedna wartość w wierszu:
    /// nazwa=wartosc. Ustawienia użytkownika (Zapisz, CzyJest) mają nazwę z dopiskiem _idUzytkownika.
    /// Zmiany trafiają do pliku dopiero w SaveWriter.
    /// </summary>
    internal class Settings
    {
        internal const string NazwaPliku = "settings.ini";

        /// <summary>Wartości wg nazwy (wielkość liter ma znaczenie: "serwer" i "Server" to różne wartości).</summary>
        public Dictionary<string, object> Items = new Dictionary<string, object>(StringComparer.Ordinal);

        private readonly string plik;

        public Settings()
        {
            plik = Path.Combine(mDanePodstawowe.SciezkaDoPlikow(), NazwaPliku);
            if (File.Exists(plik))
            {
                foreach (string wiersz in File.ReadAllLines(plik, Encoding.UTF8))
                {
                    int i = wiersz.IndexOf('=');
                    if (i > 0)
                    {
                        Items[wiersz.Substring(0, i)] = wiersz.Substring(i + 1);
                    }
                }
            }
        }

        /// <summary>Zapisuje wszystkie wartości do pliku.</summary>
        public void SaveWriter()
        {
            using (StreamWriter w = new StreamWriter(plik, false, new UTF8Encoding(false)))
            {
                foreach (KeyValuePair<string, object> item in Items)
                {
                    w.WriteLine(item.Key + "=" + Convert.ToString(item.Value));
                }
            }
        }

        /// <summary>Ustawia wartość użytkownika (0 = wspólna dla wszystkich); do pliku zapisuje ją SaveWriter.</summary>
        public void Zapisz(string nazwa, object wartosc, int idUzytkownik)
        {
            Items[Klucz(nazwa, idUzytkownik)] = wartosc;
        }

        /// <summary>Wartość użytkownika jako tekst, "" gdy jej nie ma.</summary>
        public string CzyJest(string nazwa, int idUzytkownik)
        {
            object wartosc;
            if (Items.TryGetValue(Klucz(nazwa, idUzytkownik), out wartosc) && wartosc != null)
            {
                return wartosc.ToString();
            }
            return "";
        }

        /// <summary>Wartość użytkownika jako liczba całkowita, 0 gdy jej nie ma lub nie jest liczbą.</summary>
        public int CzyJestCalkowita(string nazwa, int idUzytkownik)
        {
            int wynik;
            return int.TryParse(CzyJest(nazwa, idUzytkownik), out wynik) ? wynik : 0;
        }

        private static string Klucz(string nazwa, int idUzytkownik)
        {
            return nazwa + "_" + idUzytkownik.ToString();
        }
    }
}
