// Zastępcza drukarka fiskalna do testów i pracy bez urządzenia: wspólny "mechanizm" trzech atrap
// (Elzab, Novitus/Posnet, Posnet Thermal), nie sterownik producenta. Przyjmuje paragon pozycja po
// pozycji, sumuje go w stawkach A-G, drukuje wydruk jako wiersze dopisywane do pliku (kopia
// elektroniczna), a numery paragonów i raportów dobowych oraz sumy dnia trzyma w pamięci fiskalnej:
// pliku obok wydruku (<plik>.pamiec). Drukarki Elzab i Novitus "są podłączone", gdy zmienna
// środowiskowa ZALDEVEL_DRUKARKA_FISKALNA podaje plik wydruku (bez niej nie odpowiadają); Thermal
// dostaje plik od swojego serwera (stubs/Thermal/SerwerThermal.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Stubs.DrukarkiFiskalne
{
    public class Drukarka
    {
        public const string ZmiennaSrodowiskowa = "ZALDEVEL_DRUKARKA_FISKALNA";

        /// <summary>Stawki zaprogramowane w drukarce: procent, null = zwolniona, -1 = rezerwowa.</summary>
        public static readonly decimal?[] Stawki = { 23m, 8m, 5m, 0m, null, -1m, -1m };
        public const string Litery = "ABCDEFG";

        public const string Nazwa = "Drukarka fiskalna (atrapa)";
        public const string NumerUnikatowy = "ATR 00001234";
        public const string NumerKasy = "01";

        private static readonly CultureInfo pl = CultureInfo.GetCultureInfo("pl-PL");
        private readonly string plik;

        private List<(string nazwa, decimal ilosc, string jm, decimal cena, decimal wartosc, int stawka)> pozycje;
        private List<(int stawka, decimal kwota)> rabaty;
        private readonly List<string> dodatkoweWiersze = new List<string>();
        private string nipNabywcy;
        private string platnosc;
        private decimal wplata;
        private decimal reszta;

        /// <summary>Drukarka drukująca do pliku plik (pamięć fiskalna w plik + ".pamiec").</summary>
        public Drukarka(string plik)
        {
            this.plik = plik;
        }

        /// <summary>Drukarka na łączu albo null, gdy nic nie odpowiada.</summary>
        public static Drukarka Polacz()
        {
            // No port or device is probed here: any non-empty value of the variable counts as a
            // connected printer, whether or not the file can be written.
            string plik = Environment.GetEnvironmentVariable(ZmiennaSrodowiskowa);
            if (string.IsNullOrEmpty(plik)) return null;
            return new Drukarka(plik);
        }

        public static string Procent(int stawka)
        {
            decimal? s = Stawki[stawka];
            return s == null ? "zw" : s.Value.ToString("0.00", pl) + "%";
        }

        public bool ParagonOtwarty => pozycje != null;

        public void PoczatekParagonu()
        {
            pozycje = new List<(string, decimal, string, decimal, decimal, int)>();
            rabaty = new List<(int, decimal)>();
            nipNabywcy = null;
            platnosc = null;
            wplata = reszta = 0m;
        }

        public void NipNabywcy(string nip) => nipNabywcy = nip;

        /// <summary>Wiersz dodatkowy drukowany pod paragonem (np. numer dokumentu).</summary>
        public void WierszDodatkowy(string tekst) => dodatkoweWiersze.Add(tekst);

        /// <summary>Dopisuje pozycję; wartość liczy drukarka (ilość × cena, do grosza). Zwraca ją.</summary>
        public decimal Pozycja(string nazwa, decimal ilosc, string jm, decimal cena, int stawka)
        {
            decimal wartosc = Math.Round(ilosc * cena, 2, MidpointRounding.AwayFromZero);
            pozycje.Add((nazwa, ilosc, jm, cena, wartosc, stawka));
            return wartosc;
        }

        /// <summary>Rabat kwotowy do ostatniej pozycji.</summary>
        public void Rabat(decimal kwota) => rabaty.Add((pozycje.Last().stawka, kwota));

        public void Platnosc(string nazwa, decimal kwota, decimal reszta)
        {
            platnosc = nazwa;
            wplata = kwota;
            this.reszta = reszta;
        }

        public decimal Suma => pozycje.Sum(p => p.wartosc) - rabaty.Sum(r => r.kwota);

        public void Anuluj()
        {
            if (pozycje == null) return;
            Drukuj(new[] { "PARAGON ANULOWANY", "" });
            pozycje = null;
            dodatkoweWiersze.Clear();
        }

        /// <summary>
        /// No drawer is opened; only a marker line is appended to the print file.
        /// </summary>
        public void Szuflada() => Drukuj(new[] { "[otwarcie szuflady]" });

        /// <summary>Kończy paragon: drukuje go, zapisuje w pamięci i zwraca jego numer.</summary>
        public int KoniecParagonu()
        {
            var pamiec = Pamiec();
            int nr = pamiec.Count(w => w[0] == "P") + 1;
            var sumy = SumyWStawkach();
            // The receipt takes its date and time from the computer's clock, not from a clock in
            // the printer.
            var w = new List<string> { Nazwa, "NIP nabywcy: " + (nipNabywcy ?? ""), DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture), "PARAGON FISKALNY nr " + nr };
            if (string.IsNullOrEmpty(nipNabywcy)) w.RemoveAt(1);
            foreach (var p in pozycje)
            {
                w.Add(p.nazwa + " " + p.ilosc.ToString("0.###", pl) + " " + p.jm + " x " + Kwota(p.cena) + " = " + Kwota(p.wartosc) + " " + Litery[p.stawka]);
            }
            foreach (var r in rabaty)
            {
                w.Add("Rabat -" + Kwota(r.kwota) + " " + Litery[r.stawka]);
            }
            foreach (var s in sumy)
            {
                w.Add("Sprzed. opod. " + Litery[s.Key] + " " + Kwota(s.Value));
                w.Add("PTU " + Litery[s.Key] + " " + Procent(s.Key) + " " + Kwota(Ptu(s.Key, s.Value)));
            }
            w.Add("SUMA PLN " + Kwota(Suma));
            if (platnosc != null)
            {
                w.Add(platnosc + " " + Kwota(wplata));
                if (reszta != 0) w.Add("Reszta " + Kwota(reszta));
            }
            w.AddRange(dodatkoweWiersze);
            w.Add("#" + NumerKasy + " " + NumerUnikatowy);
            w.Add("");
            Drukuj(w);
            DopiszDoPamieci("P;" + nr + ";" + DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ";"
                + string.Join(";", sumy.Select(s => Litery[s.Key] + "=" + s.Value.ToString(CultureInfo.InvariantCulture))));
            pozycje = null;
            dodatkoweWiersze.Clear();
            return nr;
        }

        public int OstatniParagon => Pamiec().Count(w => w[0] == "P");

        public int OstatniRaportDobowy => Pamiec().Count(w => w[0] == "R");

        /// <summary>Raport dobowy: sumy paragonów od poprzedniego raportu, zapisane w pamięci fiskalnej.</summary>
        public int RaportDobowy()
        {
            var pamiec = Pamiec();
            int od = pamiec.FindLastIndex(w => w[0] == "R") + 1;
            var paragony = pamiec.Skip(od).Where(w => w[0] == "P").ToList();
            var sumy = Sumy(paragony);
            int nr = pamiec.Count(w => w[0] == "R") + 1;
            var w2 = new List<string> { Nazwa, "RAPORT DOBOWY FISKALNY nr " + nr, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) };
            w2.AddRange(WierszeSum(sumy));
            w2.Add("Liczba paragonów " + paragony.Count);
            w2.Add("");
            Drukuj(w2);
            DopiszDoPamieci("R;" + nr + ";" + DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ";"
                + string.Join(";", sumy.Select(s => Litery[s.Key] + "=" + s.Value.ToString(CultureInfo.InvariantCulture))));
            return nr;
        }

        /// <summary>Raport okresowy z raportów dobowych zapisanych w pamięci fiskalnej między datami.</summary>
        public void RaportOkresowy(bool fiskalny, DateTime od, DateTime doDnia)
        {
            var raporty = Pamiec().Where(w => w[0] == "R")
                .Where(w => { DateTime d = DateTime.ParseExact(w[2], "yyyy-MM-dd", CultureInfo.InvariantCulture); return d >= od.Date && d <= doDnia.Date; }).ToList();
            var w2 = new List<string> { Nazwa, (fiskalny ? "RAPORT OKRESOWY FISKALNY " : "RAPORT OKRESOWY NIEFISKALNY ")
                + od.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " - " + doDnia.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) };
            w2.AddRange(WierszeSum(Sumy(raporty)));
            w2.Add("Liczba raportów dobowych " + raporty.Count);
            w2.Add("");
            Drukuj(w2);
        }

        private IEnumerable<string> WierszeSum(SortedDictionary<int, decimal> sumy)
        {
            foreach (var s in sumy)
            {
                yield return "Sprzed. opod. " + Litery[s.Key] + " " + Kwota(s.Value);
                yield return "PTU " + Litery[s.Key] + " " + Procent(s.Key) + " " + Kwota(Ptu(s.Key, s.Value));
            }
            yield return "SUMA PLN " + Kwota(sumy.Values.Sum());
        }

        private SortedDictionary<int, decimal> SumyWStawkach()
        {
            var sumy = new SortedDictionary<int, decimal>();
            foreach (var p in pozycje) sumy[p.stawka] = (sumy.TryGetValue(p.stawka, out decimal s) ? s : 0m) + p.wartosc;
            foreach (var r in rabaty) sumy[r.stawka] -= r.kwota;
            return sumy;
        }

        private static SortedDictionary<int, decimal> Sumy(IEnumerable<string[]> zapisy)
        {
            var sumy = new SortedDictionary<int, decimal>();
            foreach (var z in zapisy)
            {
                foreach (var pole in z.Skip(3).Where(p => p.Contains("=")))
                {
                    int st = Litery.IndexOf(pole[0]);
                    decimal k = decimal.Parse(pole.Substring(2), CultureInfo.InvariantCulture);
                    sumy[st] = (sumy.TryGetValue(st, out decimal s) ? s : 0m) + k;
                }
            }
            return sumy;
        }

        /// <summary>Podatek zawarty w kwocie brutto w stawce (w stawce zwolnionej zero).</summary>
        private static decimal Ptu(int stawka, decimal brutto)
        {
            decimal? s = Stawki[stawka];
            if (s == null || s.Value <= 0) return 0m;
            return Math.Round(brutto * s.Value / (100m + s.Value), 2, MidpointRounding.AwayFromZero);
        }

        private static string Kwota(decimal k) => k.ToString("0.00", pl);

        private void Drukuj(IEnumerable<string> wiersze)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(plik));
            Directory.CreateDirectory(folder);
            File.AppendAllLines(plik, wiersze);
        }

        private List<string[]> Pamiec()
        {
            string p = plik + ".pamiec";
            // Receipt and report numbers are counted from this file, so deleting it starts both
            // numberings again from 1, which a real fiscal memory does not allow.
            return File.Exists(p) ? File.ReadAllLines(p).Where(w => w != "").Select(w => w.Split(';')).ToList() : new List<string[]>();
        }

        private void DopiszDoPamieci(string zapis)
        {
            File.AppendAllLines(plik + ".pamiec", new[] { zapis });
        }
    }
}
