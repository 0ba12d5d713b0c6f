using System;
using System.Collections.Generic;

namespace ZaldeVel
{
    /// <summary>
    /// Parametry programu w bazie, z tymi samymi wywołaniami co Settings (ustawienia lokalne):
    /// Zapisz zapisuje od razu do bazy, odczyty (CzyJest...) biorą wartości wczytane przez
    /// Odswiez. Bez numeru użytkownika parametr jest wspólny (użytkownik 0).
    /// </summary>
    internal class cParametry : cParametryPola
    {
        private readonly Dictionary<string, int> idParametru = new Dictionary<string, int>(StringComparer.Ordinal);
        private readonly Dictionary<string, string> wartosci = new Dictionary<string, string>(StringComparer.Ordinal);

        public cParametry()
        {
            Odswiez();
        }

        /// <summary>Wczytuje wszystkie parametry z bazy.</summary>
        public void Odswiez()
        {
            daneZBazy = new ZestawRekordowService("select * from parametry order by id");
            idParametru.Clear();
            wartosci.Clear();
            while (!czyPoczatek())
            {
                string klucz = Klucz(nazwa, uzytkownik_id);
                idParametru[klucz] = id;
                wartosci[klucz] = wartosc;
                nastepnyRekord();
            }
        }

        /// <summary>
        /// Zapisuje wartość parametru (dodaje go, gdy go jeszcze nie ma). Wartość logiczna jest
        /// zapisywana jako "1"/"0", inne jako tekst w bieżącej kulturze.
        /// </summary>
        public void Zapisz(string nazwa, object wartosc, int idUzytkownik = 0)
        {
            string klucz = Klucz(nazwa, idUzytkownik);
            string tekst = wartosc is bool ? ((bool)wartosc ? "1" : "0") : Convert.ToString(wartosc);
            object[,] pola =
            {
                {Pole_NAZWA, nazwa},
                {Pole_WARTOSC, tekst},
                {Pole_UZYTKOWNIK_ID, idUzytkownik},
            };
            int idParam;
            if (idParametru.TryGetValue(klucz, out idParam))
            {
                mDanePodstawowe.mDB.ZapiszDoBazy("parametry", pola, " id=" + idParam.ToString());
            }
            else
            {
                idParametru[klucz] = mDanePodstawowe.mDB.ZapiszDoBazy("parametry", pola, "");
            }
            wartosci[klucz] = tekst;
        }

        /// <summary>Wartość parametru jako tekst, "" gdy go nie ma.</summary>
        public string CzyJest(string nazwa, int idUzytkownik = 0)
        {
            string wartosc;
            return wartosci.TryGetValue(Klucz(nazwa, idUzytkownik), out wartosc) ? wartosc : "";
        }

        /// <summary>Wartość parametru jako liczba całkowita, 0 gdy go nie ma lub nie jest liczbą.</summary>
        public int CzyJestCalkowita(string nazwa, int idUzytkownik = 0)
        {
            int wynik;
            return int.TryParse(CzyJest(nazwa, idUzytkownik), out wynik) ? wynik : 0;
        }

        /// <summary>Wartość logiczna parametru ("1" albo "True"), false gdy go nie ma.</summary>
        public bool CzyJestLogiczna(string nazwa, int idUzytkownik = 0)
        {
            string wartosc = CzyJest(nazwa, idUzytkownik);
            return wartosc == "1" || wartosc.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        private static string Klucz(string nazwa, int idUzytkownik)
        {
            return nazwa + "_" + idUzytkownik.ToString();
        }
    }
}
