using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Posnet Thermal over the serial port or TCP. Each command is one line, its fields separated
    /// by tabs; the printer answers "OK" with fields or "ERR" with an error code. Amounts and
    /// quantities use a decimal point; rates are hundredths of a percent, -100 reserved and -200
    /// exempt, lettered from A in the order the printer gives them.
    /// </summary>
    class cWykonajFiskalizacjeThermal
    {
        private const int CzasOdpowiedzi = 3000;
        private const string Litery = "ABCDEFGHIJ";

        private SerialPort port;
        private TcpClient klient;
        private StreamReader czytnik;
        private StreamWriter pisarz;

        private static string Kwota(decimal wartosc)
        {
            return wartosc.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sends one command and returns the fields of the answer after "OK", or null after showing
        /// the error.
        /// </summary>
        private string[] Rozkaz(params string[] pola)
        {
            if (pisarz == null)
            {
                cFunkcje.OknoWiadomosciBlad("Brak połączenia z drukarką fiskalną.");
                return null;
            }
            string odpowiedz;
            try
            {
                pisarz.WriteLine(string.Join("\t", pola));
                odpowiedz = czytnik.ReadLine();
            }
            catch (Exception)
            {
                odpowiedz = null;
            }
            if (odpowiedz == null)
            {
                cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna nie odpowiada.\nSprawdź połączenie, port i zasilanie drukarki.");
                return null;
            }
            string[] wynik = odpowiedz.Split('\t');
            if (wynik[0] == "OK")
            {
                string[] dane = new string[wynik.Length - 1];
                Array.Copy(wynik, 1, dane, 0, dane.Length);
                return dane;
            }
            string kod = wynik.Length > 1 ? wynik[1] : "";
            switch (kod)
            {
                case "2":
                    cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna jest w stanie, w którym nie może wykonać rozkazu " + pola[0] + ".");
                    break;
                case "3":
                    cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna nie ma tej stawki VAT.");
                    break;
                case "4":
                    cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna odrzuciła wartość paragonu.\nSuma pozycji nie zgadza się z wartością dokumentu.");
                    break;
                default:
                    cFunkcje.OknoWiadomosciBlad("Błąd drukarki fiskalnej nr " + kod + " (rozkaz " + pola[0] + ").");
                    break;
            }
            return null;
        }

        public bool Otwarcie()
        {
            try
            {
                Stream strumien;
                // Connection type 0 is the serial port, any other the IP address and TCP port.
                if (mDanePodstawowe.PolaczeniDrukarkiFiskalnej == 0)
                {
                    port = new SerialPort("COM" + mDanePodstawowe.PortDrukarkiFiskalnej, mDanePodstawowe.SzybkoscDrukarkiFiskalnej);
                    port.ReadTimeout = CzasOdpowiedzi;
                    port.WriteTimeout = CzasOdpowiedzi;
                    port.Open();
                    strumien = port.BaseStream;
                }
                else
                {
                    klient = new TcpClient();
                    if (!klient.ConnectAsync(mDanePodstawowe.IPDrukarkiFiskalnej, Convert.ToInt32(mDanePodstawowe.PortIPDrukarkiFiskalnej)).Wait(CzasOdpowiedzi))
                    {
                        throw new TimeoutException();
                    }
                    klient.ReceiveTimeout = CzasOdpowiedzi;
                    klient.SendTimeout = CzasOdpowiedzi;
                    strumien = klient.GetStream();
                }
                czytnik = new StreamReader(strumien, new UTF8Encoding(false));
                pisarz = new StreamWriter(strumien, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
                return true;
            }
            catch (Exception)
            {
                Zamkniecie();
                cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna nie odpowiada.\nSprawdź połączenie, port i zasilanie drukarki.");
                return false;
            }
        }

        public bool Zamkniecie()
        {
            czytnik = null;
            pisarz = null;
            if (klient != null)
            {
                klient.Close();
                klient = null;
            }
            if (port != null)
            {
                port.Dispose();
                port = null;
            }
            return true;
        }

        /// <summary>
        /// The number of rates first, then the rates; null when the printer does not answer.
        /// </summary>
        public int[] StawkiVat()
        {
            string[] odp = Rozkaz("STAWKI");
            if (odp == null) return null;
            int[] stawki = new int[odp.Length + 1];
            stawki[0] = odp.Length;
            for (int i = 0; i < odp.Length; i++)
            {
                stawki[i + 1] = Convert.ToInt32(odp[i], CultureInfo.InvariantCulture);
            }
            return stawki;
        }

        private string Info(int pole)
        {
            string[] odp = Rozkaz("INFO");
            return odp == null ? "" : odp[pole];
        }

        public string Nazwa()
        {
            return Info(0);
        }

        public string Wersja()
        {
            return Info(1);
        }

        public string Numer()
        {
            return Info(2);
        }

        /// <summary>
        /// The cash register number first, then the printer's unique number.
        /// </summary>
        public string[] NrKasy()
        {
            string[] odp = Rozkaz("INFO");
            return odp == null ? null : new string[] { odp[3], odp[2] };
        }

        public void RaportDzienny()
        {
            Rozkaz("RAPDOB");
        }

        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            Rozkaz("RAPOKR", Fiscal.ToString(), new DateTime(yy1, mm1, dd1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), new DateTime(yy2, mm2, dd2).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Prints the document as a receipt and marks it with the receipt number. A document that
        /// already has a fiscal number is not printed again and "" is returned.
        /// </summary>
        public string Fiskalizuj(int idDok, decimal wplata = 0, decimal reszta = 0)
        {
            cDok dok = new cDok();
            cPozycja pozycja = new cPozycja();
            dok.CzyJestDokumentPoId(idDok);
            pozycja.nrDok = dok.id;
            pozycja.CzyJest();
            if (dok.nrFiskalny != "")
            {
                return "";
            }
            if (!Otwarcie())
            {
                return "";
            }
            if (wplata <= 0)
            {
                wplata = dok.brutto;
            }
            int[] stawki = StawkiVat();
            bool wynik = stawki != null && Rozkaz("PAR", dok.nip) != null;
            pozycja.pierwszyRekord();
            while (wynik && !pozycja.czyPoczatek())
            {
                // The line's rate is matched to the printer's table: an exempt line to the rate
                // -200, any other to its value in hundredths (0.23 is 2300).
                int szukana = pozycja.vatStawka.ToLower() == "zw" ? -200 : Convert.ToInt32(pozycja.vatStawkaWartosc * 100 * 100);
                int nr = Array.IndexOf(stawki, szukana, 1);
                if (nr < 1)
                {
                    Rozkaz("ANULUJ");
                    cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna nie ma stawki VAT " + pozycja.vatStawka + " pozycji " + pozycja.nazwa + ".");
                    Zamkniecie();
                    return "";
                }
                string nazwa = pozycja.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                // A discounted line is sent at its full price with the difference to the stored
                // gross value as a discount, so the printed total matches the document.
                decimal rabat = 0;
                if (pozycja.rabat != 0)
                {
                    rabat = Decimal.Round(pozycja.cenaBrutto * pozycja.ilosc, 2) - pozycja.brutto;
                }
                wynik = Rozkaz("POZ", nazwa, Kwota(pozycja.ilosc), pozycja.jm.PrzytnijTekst(4), Kwota(pozycja.cenaBrutto), Litery.Substring(nr - 1, 1), Kwota(rabat)) != null;
                pozycja.nastepnyRekord();
            }
            if (wynik && mDanePodstawowe.NrDokumentuDrukarkiFiskalnej)
            {
                wynik = Rozkaz("LINIA", dok.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "").PrzytnijTekst(32)) != null;
            }
            if (wynik)
            {
                wynik = Rozkaz("PLAT", dok.platnosc.PrzytnijTekst(32), Kwota(wplata), Kwota(reszta)) != null;
            }
            if (wynik && mDanePodstawowe.SzufladaDrukarkiFiskalnej)
            {
                wynik = Rozkaz("SZUFLADA") != null;
            }
            string[] koniec = wynik ? Rozkaz("KONIEC", Kwota(dok.brutto)) : null;
            if (koniec != null)
            {
                int nr = Convert.ToInt32(koniec[0]);
                int nrDzien = Convert.ToInt32(koniec[1]);
                string[] nrKasy = NrKasy();
                Zamkniecie();
                dok.PoprawFiskalizacje(dok.id, nr, nrDzien, nrKasy != null ? nrKasy[0] : "");
                return nr.ToString();
            }
            if (pisarz != null)
            {
                // The open receipt is cancelled; an error here was already shown.
                try { pisarz.WriteLine("ANULUJ"); czytnik.ReadLine(); } catch (Exception) { }
            }
            Zamkniecie();
            return "";
        }
    }
}
