// Zastępcza drukarka Posnet Thermal na łączu TCP (127.0.0.1), nie urządzenie ani protokół producenta:
// przyjmuje prosty protokół wierszowy programu (cWykonajFiskalizacjeThermal) - rozkaz i jego pola
// rozdzielone tabulatorem, wiersz zakończony \n, UTF-8; odpowiedź "OK" z polami albo "ERR" z kodem
// błędu - i przekazuje pracę zastępczej drukarce (stubs/DrukarkiFiskalne/Drukarka.cs), która drukuje
// do podanego pliku. Kwoty i ilości z kropką dziesiętną, stawki w setnych procenta (-100 rezerwowa,
// -200 zwolniona). Kody błędów: 1 nieznany rozkaz, 2 zły stan, 3 zła stawka, 4 zła wartość, 5 zły parametr.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Stubs.DrukarkiFiskalne;

namespace Stubs.Thermal
{
    public class SerwerThermal : IDisposable
    {
        private readonly TcpListener nasluch;
        private readonly Drukarka drukarka;
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        /// <summary>Słucha na 127.0.0.1 na porcie port (0 = wolny port, podany potem w Port).</summary>
        public SerwerThermal(int port, string plikWydruku)
        {
            drukarka = new Drukarka(plikWydruku);
            nasluch = new TcpListener(IPAddress.Loopback, port);
            nasluch.Start();
            new Thread(Przyjmuj) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)nasluch.LocalEndpoint).Port;

        private void Przyjmuj()
        {
            try
            {
                while (true)
                {
                    TcpClient klient = nasluch.AcceptTcpClient();
                    new Thread(() => Obsluz(klient)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Obsluz(TcpClient klient)
        {
            using (klient)
            using (var strumien = klient.GetStream())
            using (var czytnik = new StreamReader(strumien, new UTF8Encoding(false)))
            using (var pisarz = new StreamWriter(strumien, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true })
            {
                try
                {
                    string wiersz;
                    while ((wiersz = czytnik.ReadLine()) != null)
                    {
                        string odpowiedz;
                        lock (drukarka)
                        {
                            odpowiedz = Wykonaj(wiersz.Split('\t'));
                        }
                        pisarz.WriteLine(odpowiedz);
                    }
                }
                catch (IOException) { }
            }
        }

        private string Wykonaj(string[] p)
        {
            switch (p[0])
            {
                case "INFO":
                    return "OK\tPOSNET THERMAL " + Drukarka.Nazwa + "\t5.01\t" + Drukarka.NumerUnikatowy + "\t" + Drukarka.NumerKasy;
                case "STAWKI":
                    return "OK\t" + string.Join("\t", Drukarka.Stawki.Select(s => s == null ? "-200" : s.Value < 0 ? "-100" : ((int)(s.Value * 100)).ToString(inv)));
                case "PAR":
                    if (drukarka.ParagonOtwarty) return "ERR\t2";
                    drukarka.PoczatekParagonu();
                    if (p.Length > 1 && p[1] != "") drukarka.NipNabywcy(p[1]);
                    return "OK";
                case "POZ":
                    {
                        if (!drukarka.ParagonOtwarty) return "ERR\t2";
                        if (p.Length < 7) return "ERR\t5";
                        int stawka = p[5].Length == 1 ? Drukarka.Litery.IndexOf(p[5][0]) : -1;
                        if (stawka < 0 || Drukarka.Stawki[stawka] < 0) return "ERR\t3";
                        decimal ilosc = decimal.Parse(p[2], inv), cena = decimal.Parse(p[4], inv), rabat = decimal.Parse(p[6], inv);
                        if (ilosc <= 0 || cena < 0 || rabat < 0) return "ERR\t4";
                        drukarka.Pozycja(p[1], ilosc, p[3], cena, stawka);
                        if (rabat != 0) drukarka.Rabat(rabat);
                        return "OK";
                    }
                case "LINIA":
                    if (!drukarka.ParagonOtwarty) return "ERR\t2";
                    drukarka.WierszDodatkowy(p.Length > 1 ? p[1] : "");
                    return "OK";
                case "PLAT":
                    if (!drukarka.ParagonOtwarty) return "ERR\t2";
                    if (p.Length < 4) return "ERR\t5";
                    drukarka.Platnosc(p[1], decimal.Parse(p[2], inv), decimal.Parse(p[3], inv));
                    return "OK";
                case "SZUFLADA":
                    drukarka.Szuflada();
                    return "OK";
                case "KONIEC":
                    if (!drukarka.ParagonOtwarty) return "ERR\t2";
                    if (p.Length < 2) return "ERR\t5";
                    if (decimal.Parse(p[1], inv) != drukarka.Suma) return "ERR\t4";
                    int nr = drukarka.KoniecParagonu();
                    return "OK\t" + nr.ToString(inv) + "\t" + drukarka.OstatniRaportDobowy.ToString(inv);
                case "ANULUJ":
                    drukarka.Anuluj();
                    return "OK";
                case "RAPDOB":
                    if (drukarka.ParagonOtwarty) return "ERR\t2";
                    return "OK\t" + drukarka.RaportDobowy().ToString(inv);
                case "RAPOKR":
                    {
                        if (drukarka.ParagonOtwarty) return "ERR\t2";
                        if (p.Length < 4) return "ERR\t5";
                        DateTime od = DateTime.ParseExact(p[2], "yyyy-MM-dd", inv), doDnia = DateTime.ParseExact(p[3], "yyyy-MM-dd", inv);
                        if (od > doDnia) return "ERR\t5";
                        drukarka.RaportOkresowy(p[1] == "1", od, doDnia);
                        return "OK";
                    }
            }
            return "ERR\t1";
        }

        public void Dispose()
        {
            nasluch.Stop();
        }
    }
}
