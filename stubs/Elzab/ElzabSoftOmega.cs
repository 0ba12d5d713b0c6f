// Zastępstwo biblioteki ElzabSoftOmega (obsługa drukarek Elzab), nie biblioteka producenta: tylko
// wywoływane metody, przekazujące pracę zastępczej drukarce (stubs/DrukarkiFiskalne/Drukarka.cs).
// Kwoty w groszach, ilości w tysięcznych (ilość miejsc po przecinku w parametrze MP), stawki VAT
// w setnych procenta: 10000 = zwolniona, 25500 = rezerwowa. Wyniki: 0 = bez błędu, inne kody opisuje
// _pErrMessage. Drukarka nie odpowiada, gdy zmienna ZALDEVEL_DRUKARKA_FISKALNA nie jest ustawiona.
using System;
using System.Text;
using Stubs.DrukarkiFiskalne;

namespace ElzabSoftOmega
{
    public class ElzabSoftOmega
    {
        private const int BrakOdpowiedzi = 1;
        private const int PortZamkniety = 2;
        private const int ZlyStan = 3;
        private const int ZlaStawka = 4;
        private const int ZlaSekwencja = 5;

        private Drukarka drukarka;

        /// <summary>
        /// PortNo, Speed and Timeout are ignored. No serial port is opened; the only check is
        /// whether the environment variable names a print file, through Drukarka.Polacz.
        /// </summary>
        public int _CommunicationInit(int PortNo, int Speed, int Timeout)
        {
            drukarka = Drukarka.Polacz();
            return drukarka == null ? BrakOdpowiedzi : 0;
        }

        /// <summary>
        /// Ip, Port and Timeout are ignored in the same way, and no network connection is made.
        /// </summary>
        public int _CommunicationInit2(string Ip, int Port, int Timeout)
        {
            drukarka = Drukarka.Polacz();
            return drukarka == null ? BrakOdpowiedzi : 0;
        }

        public int _CommunicationEnd()
        {
            drukarka = null;
            return 0;
        }

        public int _pErrMessage(int Number, ref string Message)
        {
            switch (Number)
            {
                case 0: Message = "Bez błędu"; break;
                case BrakOdpowiedzi: Message = "Brak odpowiedzi z drukarki (sprawdź przewód, port i zasilanie)"; break;
                case PortZamkniety: Message = "Port komunikacyjny nie jest otwarty"; break;
                case ZlyStan: Message = "Niewłaściwy stan drukarki do wykonania rozkazu"; break;
                case ZlaStawka: Message = "Stawka PTU nie jest zaprogramowana w drukarce"; break;
                case ZlaSekwencja: Message = "Nieznana sekwencja rozkazowa"; break;
                default: Message = "Błąd drukarki nr " + Number; break;
            }
            return 0;
        }

        /// <summary>Sekwencja surowa: 0xD8 numer kasy (2 znaki) i numer (2 znaki), 0xF6 wersja programu.</summary>
        public int _RSSequence(int Rozkaz, int IleOdebrac, int IleWyslac, byte[] Odebrane, byte[] Wyslane)
        {
            if (drukarka == null) return PortZamkniety;
            // Only these two sequence codes are answered, from constants rather than from a
            // device. Any other code gives ZlaSekwencja.
            switch (Rozkaz)
            {
                case 0xD8:
                    Encoding.ASCII.GetBytes(Drukarka.NumerKasy.PadLeft(2, '0') + "01").CopyTo(Odebrane, 0);
                    return 0;
                case 0xF6:
                    Odebrane[0] = 1;
                    Odebrane[1] = 12;
                    Odebrane[2] = (byte)'F';
                    return 0;
            }
            return ZlaSekwencja;
        }

        /// <summary>Liczba stawek, potem stawki A-G.</summary>
        public int _ReadVAT(ref int Ile, ref int A, ref int B, ref int C, ref int D, ref int E, ref int F, ref int G)
        {
            if (drukarka == null) return PortZamkniety;
            int[] t = new int[7];
            int ile = 0;
            for (int i = 0; i < 7; i++)
            {
                decimal? s = Drukarka.Stawki[i];
                t[i] = s == null ? 10000 : s.Value < 0 ? 25500 : (int)(s.Value * 100);
                if (t[i] != 25500) ile++;
            }
            Ile = ile; A = t[0]; B = t[1]; C = t[2]; D = t[3]; E = t[4]; F = t[5]; G = t[6];
            return 0;
        }

        public int _pReadUniqueNumber(ref string Number)
        {
            if (drukarka == null) return PortZamkniety;
            Number = Drukarka.NumerUnikatowy;
            return 0;
        }

        public int _pDeviceName(ref string Name)
        {
            if (drukarka == null) return PortZamkniety;
            Name = "ELZAB " + Drukarka.Nazwa;
            return 0;
        }

        public int _pFillLines(int Number, string Line, ref int FreeLines)
        {
            if (drukarka == null) return PortZamkniety;
            drukarka.WierszDodatkowy(Line);
            FreeLines = Math.Max(0, 16 - Number);
            return 0;
        }

        public int _ReceiptBegin()
        {
            if (drukarka == null) return PortZamkniety;
            if (drukarka.ParagonOtwarty) return ZlyStan;
            drukarka.PoczatekParagonu();
            return 0;
        }

        public int _pReceiptPurchaserNIP(string Nip)
        {
            if (drukarka == null) return PortZamkniety;
            if (!drukarka.ParagonOtwarty) return ZlyStan;
            drukarka.NipNabywcy(Nip);
            return 0;
        }

        public int _pFillPayment(int Number, string Name, int Total, int Rest)
        {
            if (drukarka == null) return PortZamkniety;
            if (!drukarka.ParagonOtwarty) return ZlyStan;
            drukarka.Platnosc(Name, Total / 100m, Rest / 100m);
            return 0;
        }

        /// <summary>Stawka 1-7 to A-G; Wartosc dostaje wartość policzoną przez drukarkę.</summary>
        public int _pReceiptItem(int Sprzed, string Nazwa, int Stawka, int Komunikat, int Ilosc, int MP, string Jedn, int Cena, ref int Wartosc)
        {
            if (drukarka == null) return PortZamkniety;
            if (!drukarka.ParagonOtwarty) return ZlyStan;
            if (Stawka < 1 || Stawka > 7 || Drukarka.Stawki[Stawka - 1] < 0) return ZlaStawka;
            decimal ilosc = Ilosc / (decimal)Math.Pow(10, MP);
            Wartosc = (int)(drukarka.Pozycja(Nazwa, ilosc, Jedn, Cena / 100m, Stawka - 1) * 100);
            return 0;
        }

        /// <summary>Param 1: rabat kwotowy do ostatniej pozycji (w groszach).</summary>
        public int _DiscountOrSurcharge(int Param, int Amount)
        {
            if (drukarka == null) return PortZamkniety;
            if (!drukarka.ParagonOtwarty) return ZlyStan;
            drukarka.Rabat(Param == 1 ? Amount / 100m : -Amount / 100m);
            return 0;
        }

        public int _OpenDrawer(int Number)
        {
            if (drukarka == null) return PortZamkniety;
            drukarka.Szuflada();
            return 0;
        }

        public int _ReceiptEnd(int Disc)
        {
            if (drukarka == null) return PortZamkniety;
            if (!drukarka.ParagonOtwarty) return ZlyStan;
            drukarka.KoniecParagonu();
            return 0;
        }

        public int _ReceiptNumber(ref int Number)
        {
            if (drukarka == null) return PortZamkniety;
            Number = drukarka.OstatniParagon;
            return 0;
        }

        public int _DailyReportNumber(ref int Number)
        {
            if (drukarka == null) return PortZamkniety;
            Number = drukarka.OstatniRaportDobowy;
            return 0;
        }

        public int _DailyReport(int Unconditionally)
        {
            if (drukarka == null) return PortZamkniety;
            if (drukarka.ParagonOtwarty) return ZlyStan;
            drukarka.RaportDobowy();
            return 0;
        }

        /// <summary>Lata dwucyfrowe (24 = 2024).</summary>
        public int _PeriodReport(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            if (drukarka == null) return PortZamkniety;
            drukarka.RaportOkresowy(Fiscal != 0, new DateTime(2000 + yy1, mm1, dd1), new DateTime(2000 + yy2, mm2, dd2));
            return 0;
        }
    }
}
