// Zastępczy obiekt drukarki Novitus/Posnet za interfejsami JaldeVo, nie sterownik COM producenta:
// stoi w miejscu klasy COM OICFiscalPrinterClass (na nią wskazuje CoClass interfejsu OICFiscalPrinter),
// bo COM-u tu nie ma. Implementuje IOICFiscalPrinter i przekazuje pracę zastępczej drukarce
// (stubs/DrukarkiFiskalne/Drukarka.cs). Kompiluje się w programie (ZaldeVel.csproj), bo interfejsy
// są w części JaldeVo. Bez drukarki na łączu (zmienna ZALDEVEL_DRUKARKA_FISKALNA nieustawiona)
// otwarcie portu kończy się błędem ofpeCommunicationTimeout.
using System;
using Stubs.DrukarkiFiskalne;

namespace JaldeVo
{
    public class OICFiscalPrinterClass : IOICFiscalPrinter, OICFiscalPrinter
    {
        private Drukarka drukarka;

        public OICFPError LastError { get; private set; }

        private bool Wynik(OICFPError blad)
        {
            LastError = blad;
            return blad == OICFPError.ofpeNone;
        }

        /// <summary>Błąd, gdy port nie jest otwarty albo stan paragonu nie pozwala na rozkaz.</summary>
        private bool Gotowa(bool paragonOtwarty)
        {
            if (drukarka == null) return Wynik(OICFPError.ofpePortNotOpen);
            if (drukarka.ParagonOtwarty != paragonOtwarty) return Wynik(OICFPError.ofpeInvalidMode);
            return Wynik(OICFPError.ofpeNone);
        }

        public bool OpenPort(int PortNumber, int BaudRate)
        {
            drukarka = Drukarka.Polacz();
            return Wynik(drukarka == null ? OICFPError.ofpeCommunicationTimeout : OICFPError.ofpeNone);
        }

        /// <summary>
        /// Host is ignored here, and Port is passed on as a serial port number, so any host
        /// connects whenever ZALDEVEL_DRUKARKA_FISKALNA is set. The vendor driver opens a TCP
        /// connection to Host and Port.
        /// </summary>
        public bool OpenTCP(string Host, int Port)
        {
            return OpenPort(Port, 0);
        }

        public bool ClosePort()
        {
            drukarka = null;
            return Wynik(OICFPError.ofpeNone);
        }

        private string Odczyt(string wartosc)
        {
            if (drukarka == null)
            {
                Wynik(OICFPError.ofpePortNotOpen);
                return "";
            }
            Wynik(OICFPError.ofpeNone);
            return wartosc;
        }

        public string DeviceName => Odczyt("NOVITUS " + Drukarka.Nazwa);

        public string SoftwareVersion => Odczyt("2.07");

        public string UniqueNumber => Odczyt(Drukarka.NumerUnikatowy);

        public string CashRegisterNumber => Odczyt(Drukarka.NumerKasy);

        public int TaxRatesCount => drukarka == null ? 0 : Drukarka.Stawki.Length;

        public int GetTaxRate(int Index)
        {
            decimal? s = Drukarka.Stawki[Index];
            return s == null ? -200 : s.Value < 0 ? -100 : (int)(s.Value * 100);
        }

        public bool ReceiptBegin(OICFPReceiptType ReceiptType)
        {
            if (!Gotowa(false)) return false;
            drukarka.PoczatekParagonu();
            return true;
        }

        public bool ReceiptBuyerNIP(string NIP)
        {
            if (!Gotowa(true)) return false;
            drukarka.NipNabywcy(NIP);
            return true;
        }

        public bool ReceiptItem(string Name, decimal Quantity, string QuantityUnit, decimal Price, string TaxRateName, OICFPDiscountType DiscountType, decimal Discount)
        {
            if (!Gotowa(true)) return false;
            int stawka = Drukarka.Litery.IndexOf(TaxRateName ?? "");
            if (TaxRateName == null || TaxRateName.Length != 1 || stawka < 0 || Drukarka.Stawki[stawka] < 0) return Wynik(OICFPError.ofpeParameterError);
            if (Quantity <= 0 || Price < 0 || Discount < 0) return Wynik(OICFPError.ofpeValueError);
            decimal wartosc = drukarka.Pozycja(Name, Quantity, QuantityUnit, Price, stawka);
            if (Discount != 0)
            {
                drukarka.Rabat(DiscountType == OICFPDiscountType.ofpdtPercentage ? Math.Round(wartosc * Discount / 100m, 2, MidpointRounding.AwayFromZero) : Discount);
            }
            return true;
        }

        public bool ReceiptAddLine(string Text)
        {
            if (!Gotowa(true)) return false;
            drukarka.WierszDodatkowy(Text);
            return true;
        }

        public bool ReceiptPayment(OICFPPaymentType PaymentType, string Name, decimal Value, decimal Change)
        {
            if (!Gotowa(true)) return false;
            drukarka.Platnosc(Name, Value, Change);
            return true;
        }

        public bool ReceiptEnd(decimal Total, OICFPReceiptEndType EndType)
        {
            if (!Gotowa(true)) return false;
            if (Total != drukarka.Suma) return Wynik(OICFPError.ofpeValueError);
            drukarka.KoniecParagonu();
            return true;
        }

        public bool ReceiptCancel()
        {
            if (!Gotowa(true)) return false;
            drukarka.Anuluj();
            return true;
        }

        public int LastReceiptNumber => drukarka == null ? 0 : drukarka.OstatniParagon;

        public int LastDailyReportNumber => drukarka == null ? 0 : drukarka.OstatniRaportDobowy;

        public bool OpenDrawer()
        {
            if (drukarka == null) return Wynik(OICFPError.ofpePortNotOpen);
            drukarka.Szuflada();
            return Wynik(OICFPError.ofpeNone);
        }

        public bool PrintDailyReport()
        {
            if (!Gotowa(false)) return false;
            drukarka.RaportDobowy();
            return true;
        }

        public bool PrintPeriodicalReport(OICFPReportType ReportType, DateTime DateFrom, DateTime DateTo)
        {
            if (!Gotowa(false)) return false;
            if (DateFrom > DateTo) return Wynik(OICFPError.ofpeParameterError);
            drukarka.RaportOkresowy(ReportType == OICFPReportType.ofprtFull || ReportType == OICFPReportType.ofprtMonthlyFull, DateFrom, DateTo);
            return true;
        }
    }
}
