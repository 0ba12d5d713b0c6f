// Zastępczy serwer usług (stubs/Serwer): uruchomienie z wiersza poleceń.
//   mono Serwer.exe [port] [plik rejestru] [plik tokenów KSeF] [plik wersji] [plik kursów]
// port domyślnie 8123, rejestr domyślnie rejestr.txt, tokeny KSeF ksef.txt, wersja wersja.txt, kursy kursy.txt obok programu; działa do Enter (bez wejścia, np. w tle, do zakończenia procesu).
using System;
using System.IO;
using System.Threading;

namespace Stubs.Serwer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8123;
            string rejestr = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rejestr.txt");
            string ksef = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ksef.txt");
            string wersja = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wersja.txt");
            string kursy = args.Length > 4 ? args[4] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kursy.txt");
            using (SerwerUslug serwer = new SerwerUslug(port, rejestr, ksef, wersja, kursy))
            {
                Console.WriteLine("Serwer usług: " + serwer.Adres + " (rejestr " + rejestr + ", KSeF " + serwer.Adres + SerwerKsef.Przedrostek + ", tokeny " + ksef + ", wersja " + wersja + ", kursy " + kursy + ")");
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
