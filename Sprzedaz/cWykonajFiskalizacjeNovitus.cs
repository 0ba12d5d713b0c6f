using JaldeVo;
using System;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Novitus and Posnet printers through the JaldeVo printer object. Rates come back in
    /// hundredths of a percent, -100 for a reserved rate and -200 for an exempt one; the rate's
    /// letter is its position (A first).
    /// </summary>
    class cWykonajFiskalizacjeNovitus
    {
        private OICFiscalPrinter drukarka;

        private const string Litery = "ABCDEFGHIJ";

        public cWykonajFiskalizacjeNovitus()
        {
            drukarka = new OICFiscalPrinter();
        }

        /// <summary>
        /// The driver's message for the printer's last error.
        /// </summary>
        private void Blad()
        {
            switch (drukarka.LastError)
            {
                case OICFPError.ofpeCommunicationError:
                case OICFPError.ofpeCommunicationTimeout:
                    cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna nie odpowiada.\nSprawdź połączenie, port i zasilanie drukarki.");
                    break;
                case OICFPError.ofpePortNotOpen:
                    cFunkcje.OknoWiadomosciBlad("Brak połączenia z drukarką fiskalną.");
                    break;
                case OICFPError.ofpeValueError:
                    cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna odrzuciła wartość paragonu.\nSuma pozycji nie zgadza się z wartością dokumentu.");
                    break;
                default:
                    cFunkcje.OknoWiadomosciBlad("Błąd drukarki fiskalnej: " + drukarka.LastError.ToString() + " (" + ((int)drukarka.LastError).ToString() + ").");
                    break;
            }
        }

        public bool Otwarcie()
        {
            bool wynik;
            // Connection type 0 is the serial port, any other the IP address and TCP port.
            if (mDanePodstawowe.PolaczeniDrukarkiFiskalnej == 0)
            {
                wynik = drukarka.OpenPort(Convert.ToInt32(mDanePodstawowe.PortDrukarkiFiskalnej), mDanePodstawowe.SzybkoscDrukarkiFiskalnej);
            }
            else
            {
                wynik = drukarka.OpenTCP(mDanePodstawowe.IPDrukarkiFiskalnej, Convert.ToInt32(mDanePodstawowe.PortIPDrukarkiFiskalnej));
            }
            if (!wynik) Blad();
            return wynik;
        }

        public bool Zamkniecie()
        {
            return drukarka.ClosePort();
        }

        /// <summary>
        /// The number of rates first, then the rates.
        /// </summary>
        public int[] StawkiVat()
        {
            int ile = drukarka.TaxRatesCount;
            int[] stawki = new int[ile + 1];
            stawki[0] = ile;
            for (int i = 0; i < ile; i++)
            {
                stawki[i + 1] = drukarka.GetTaxRate(i);
            }
            return stawki;
        }

        public string Nazwa()
        {
            return drukarka.DeviceName;
        }

        public string Wersja()
        {
            return drukarka.SoftwareVersion;
        }

        public string Numer()
        {
            return drukarka.UniqueNumber;
        }

        /// <summary>
        /// The cash register number first, then the printer's unique number.
        /// </summary>
        public string[] NrKasy()
        {
            string nr = drukarka.CashRegisterNumber;
            if (drukarka.LastError != OICFPError.ofpeNone)
            {
                Blad();
                return null;
            }
            return new string[] { nr, drukarka.UniqueNumber };
        }

        public void RaportDzienny()
        {
            if (!drukarka.PrintDailyReport()) Blad();
        }

        /// <summary>
        /// Fiscal 1 prints the full report, 0 the summary.
        /// </summary>
        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            OICFPReportType typ = Fiscal == 1 ? OICFPReportType.ofprtFull : OICFPReportType.ofprtSummary;
            if (!drukarka.PrintPeriodicalReport(typ, new DateTime(yy1, mm1, dd1), new DateTime(yy2, mm2, dd2))) Blad();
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
            bool wynik = drukarka.ReceiptBegin(OICFPReceiptType.ofprtSale);
            if (wynik && dok.nip != "")
            {
                wynik = drukarka.ReceiptBuyerNIP(dok.nip);
            }
            pozycja.pierwszyRekord();
            while (wynik && !pozycja.czyPoczatek())
            {
                // The line's rate is matched to the printer's table: an exempt line to the rate
                // -200, any other to its value in hundredths (0.23 is 2300).
                int szukana = pozycja.vatStawka.ToLower() == "zw" ? -200 : Convert.ToInt32(pozycja.vatStawkaWartosc * 100 * 100);
                int nr = Array.IndexOf(stawki, szukana, 1);
                if (nr < 1)
                {
                    drukarka.ReceiptCancel();
                    cFunkcje.OknoWiadomosciBlad("Drukarka fiskalna nie ma stawki VAT " + pozycja.vatStawka + " pozycji " + pozycja.nazwa + ".");
                    Zamkniecie();
                    return "";
                }
                string nazwa = pozycja.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                // A discounted line is sent at its full price with the difference to the stored
                // gross value as a cash discount, so the printed total matches the document.
                decimal rabat = 0;
                if (pozycja.rabat != 0)
                {
                    rabat = Decimal.Round(pozycja.cenaBrutto * pozycja.ilosc, 2) - pozycja.brutto;
                }
                wynik = drukarka.ReceiptItem(nazwa, pozycja.ilosc, pozycja.jm.PrzytnijTekst(4), pozycja.cenaBrutto, Litery.Substring(nr - 1, 1), OICFPDiscountType.ofpdtCash, rabat);
                pozycja.nastepnyRekord();
            }
            if (wynik && mDanePodstawowe.NrDokumentuDrukarkiFiskalnej)
            {
                wynik = drukarka.ReceiptAddLine(dok.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "").PrzytnijTekst(32));
            }
            if (wynik)
            {
                OICFPPaymentType platnosc = dok.platnosc.ToLower().StartsWith("got") ? OICFPPaymentType.ofptCash : OICFPPaymentType.ofptOther;
                wynik = drukarka.ReceiptPayment(platnosc, dok.platnosc.PrzytnijTekst(32), wplata, reszta);
            }
            if (wynik && mDanePodstawowe.SzufladaDrukarkiFiskalnej)
            {
                wynik = drukarka.OpenDrawer();
            }
            if (wynik)
            {
                wynik = drukarka.ReceiptEnd(dok.brutto, OICFPReceiptEndType.ofpretNormal);
            }
            if (wynik)
            {
                int nr = drukarka.LastReceiptNumber;
                int nrDzien = drukarka.LastDailyReportNumber;
                string[] nrKasy = NrKasy();
                Zamkniecie();
                dok.PoprawFiskalizacje(dok.id, nr, nrDzien, nrKasy != null ? nrKasy[0] : "");
                return nr.ToString();
            }
            Blad();
            drukarka.ReceiptCancel();
            Zamkniecie();
            return "";
        }
    }
}
