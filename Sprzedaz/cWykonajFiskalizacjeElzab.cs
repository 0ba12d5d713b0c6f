/*
 * Prints a sales document as a fiscal receipt on an Elzab fiscal printer and reads data from the
 * device. Nearly every device call goes through one driver object, trans. Each method treats a
 * return code of 0 as success; otherwise it turns the code into text with _pErrMessage and shows
 * it in an error window. Otwarcie opens a serial or network link chosen by settings, and
 * Zamkniecie closes it. Fiskalizuj opens the link itself, reads the VAT rates, sends header lines,
 * the buyer's NIP, the payment and the items, then ends the receipt, reads its numbers, closes the
 * link and saves the numbers on the document. On failure it cancels a receipt it opened and closes
 * the link.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    class cWykonajFiskalizacjeElzab
    {
        /// <summary>
        /// Driver object created in the constructor and shared by all instance methods, so every
        /// call in one sequence goes over the same link that Otwarcie opened.
        /// </summary>
        private ElzabSoftOmega.ElzabSoftOmega trans;
        /// <summary>
        /// Set by Otwarcie from the code that DeviceType returns. A code outside 1–31 leaves the
        /// previous value in place, which is null on a new instance.
        /// </summary>
        private string typKasy;

        #region eksport funkcji Elzab
        /// <summary>
        /// Direct stdcall imports from elzabdr.dll. Of these, this class calls only DeviceType and
        /// ReceiptCancel itself; all other device work goes through trans.
        /// </summary>
        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CommunicationInit(int PortNo, int Speed, int Timeout);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CommunicationEnd();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptConditions();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptBegin();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pReceiptItemEx(int Sprzed, string Nazwa, int Stawka, int Komunikat, int Ilosc, int MP, string Jedn, int Cena);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int pReceiptItem(int Sprzed, string Nazwa, int Stawka,
            int Komunikat, int Ilosc, int MP, string Jedn, int Cena, int* Wartosc);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptEnd(int Disc);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintSubtotal();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int OpenDrawer(int Number);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptCancel();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintControl(int BeforePrinting);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintResume();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int DailyReport(int Unconditionally);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PeriodReport(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LockedArticlesReport();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MonthlyReport(int Fiscal, int Year, int Month);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int NumberReport(int Fiscal, int FirstNumber, int LastNumber);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int ReceiptNumber(int* Number);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int DailyReportNumber(int* Number);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int WriteLineFeed(int Number);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PrinterStatusReport();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int SetVAT(int* Ile, int A, int B, int C, int D, int E, int F, int G);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int ReadVAT(int* Ile, int* A, int* B, int* C, int* D, int* E, int* F, int* G);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ErasePayments();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int EraseLines();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pDeviceName(StringBuilder Name);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pFillPayment(int Number, string Name, int Total, int Rest);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int pFillLines(int Number, string Line, int* FreeLines);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pDllVersion(StringBuilder Ver);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pDllAuthor(StringBuilder Auth);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pErrMessage(int Number, StringBuilder Message);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pCharsInArticleName(string Name);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadClock(StringBuilder Time);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadUniqueNumber(StringBuilder Number);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadTotal(StringBuilder Total);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadSelTotal(string Rate, StringBuilder Total);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int pDisplayFP600(int Number, char* Caption);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ChangeTime(int Hour, int Minute);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PackageItem(int Param, int Number, int Quantity, int Price);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pControlPrintout(int Oper, string Name, int TaxRate);

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetDebugMode();

        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ClearDebugMode();
            
        [DllImport("elzabdr.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int DeviceType(ref int Dev, ref long Prog);

        #endregion

        /// <summary>
        /// Only creates the driver object and opens no connection. Fiskalizuj calls Otwarcie
        /// itself, but NrKasy, StawkiVat, Numer, Wersja and Nazwa do not open one.
        /// </summary>
        public cWykonajFiskalizacjeElzab()
        {
            trans = new ElzabSoftOmega.ElzabSoftOmega();
        }


        /// <summary>
        /// Returns two strings, taken from bytes 0–1 and bytes 2–3 of the reply, with NUL
        /// characters removed. On a non-zero code or an exception it shows the driver's message and
        /// returns null; Fiskalizuj relies on that null.
        /// </summary>
        public string[] NrKasy()
        {
            int Wynik = 0;
            string _komunikat = "";
            byte[] _outtab = new byte[255];
            byte[] _intab= new byte[255];
            try
            {
                Wynik = this.trans._RSSequence(0xD8, 5, 0, _outtab, _intab);//numer kasy
              
                if (Wynik == 0)
                {
                    // Each pair of bytes is decoded as UTF-8 and stripped of NULs, so a two-byte
                    // field padded with one zero byte gives a one-character string.
                    string npkp = System.Text.Encoding.UTF8.GetString(_outtab, 0, 2);
                    string numer = System.Text.Encoding.UTF8.GetString(_outtab, 2, 2);
                    return new string[] { npkp.Replace("\0", ""), numer.Replace("\0", "") };

                }

            }
            catch { }
            this.trans._pErrMessage(Wynik, ref _komunikat);
            cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
            return null;
        }
        /// <summary>
        /// Reads eight rate slots and returns them in the order the driver fills them. The array is
        /// returned whatever Wynik holds; the error window appears only when the call throws, and
        /// then the result is null.
        /// </summary>
        public int[] StawkiVat()
        {
            int Wynik = 0;
            string _komunikat = "";
            int _A = 0;
            int _B = 0;
            int _C = 0;
            int _D = 0;
            int _E = 0;
            int _F = 0;
            int _G = 0;
            int _H = 0;
            try
            {
                Wynik = this.trans._ReadVAT(ref _A, ref _B, ref _C, ref _D, ref _E, ref _F, ref _G, ref _H);

               return new int[] {_A,_B,_C,_D,_E,_F,_G,_H};


            }
            catch { }
            // Reached only from the catch, so Wynik still holds its initial 0 when the message is
            // looked up.
            this.trans._pErrMessage(Wynik, ref _komunikat);
            cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
            return null;
        }
        /// <summary>
        /// Returns the number that the driver writes into _nrUnikalny, with NULs removed. If the
        /// call throws, an error window appears and the result is an empty string.
        /// </summary>
        public string Numer()
        {
            int Wynik = 0;
            string _komunikat = "";
            string _nrUnikalny = "";
            try
            {
                this.trans._pReadUniqueNumber(ref _nrUnikalny);
               

                return _nrUnikalny.Replace("\0", "");


            }
            catch { }
            this.trans._pErrMessage(Wynik, ref _komunikat);
            cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
            return "";
        }
        /// <summary>
        /// Sends the request and, on code 0, returns only the second reply byte as decimal text.
        /// For example, a byte value of 7 gives "7". The other decoded values do not affect the
        /// result.
        /// </summary>
        public string Wersja()
        {
            int Wynik = 0;
            string _komunikat = "";
            StringBuilder _wersja = new StringBuilder(255);
            try
            {
                byte[] _outtab = new byte[255];
                byte[] _intab = new byte[255];
                Wynik = this.trans._RSSequence(0xF6, 3, 0, _outtab, _intab);//wersja oprogramowania
                if (Wynik == 0)
                {
                    string wer = _outtab[0].ToString();
                    string rev = _outtab[1].ToString();
                    string sta = System.Text.Encoding.UTF8.GetString(_outtab, 2, 1); ;
                    string result = rev.Replace("\0", "");
                    return result;
                }
            }
            catch { }
            this.trans._pErrMessage(Wynik, ref _komunikat);
            cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
            return "";
        }
        /// <summary>
        /// Returns the device name from the driver with NULs removed. If the call throws, an error
        /// window appears and the result is an empty string.
        /// </summary>
        public string Nazwa()
        {
            int Wynik = 0;
            string _komunikat = "";
            string _nazwa = "";
            try
            {
                this.trans._pDeviceName(ref _nazwa);
              

                return _nazwa.Replace("\0", "");


            }
            catch { }
            this.trans._pErrMessage(Wynik, ref _komunikat);
            cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
            return "";
        }
        /// <summary>
        /// Opens the link and returns true only when the driver's init call returns 0. The value 5
        /// goes in the third argument on both the serial and the network path.
        /// </summary>
        public bool Otwarcie()
        {
            int _speed = 5;
            int Wynik = 0;
            string _komunikat = "";
            try
            {
                // A setting of 0 selects the serial path, using port and speed. Any other value
                // selects the network path, using IP address and port. Convert.ToInt16 throws on
                // text that is not a number or is outside the short range; the catch below handles
                // that, and Otwarcie then returns false.
                if (mDanePodstawowe.PolaczeniDrukarkiFiskalnej == 0)
                {
                    Wynik = this.trans._CommunicationInit(Convert.ToInt16(mDanePodstawowe.PortDrukarkiFiskalnej), Convert.ToInt16(mDanePodstawowe.SzybkoscDrukarkiFiskalnej), _speed);
                }
                else
                {
                    Wynik = this.trans._CommunicationInit2(mDanePodstawowe.IPDrukarkiFiskalnej, Convert.ToInt16(mDanePodstawowe.PortIPDrukarkiFiskalnej), _speed);
                }


                if (Wynik == 0)
                {
                    // Int64 matches the ref long parameter of the DeviceType import. The call's
                    // return code is not checked, so if it fails, dev stays 0 and no case matches.
                    Int64 prog = 0;
                    int dev = 0;
                    DeviceType(ref dev, ref prog);
                    // Maps the numeric device code to a model name. For example, a code of 3 sets
                    // typKasy to "OMEGA1".
                    switch (dev)
                    {
                        case 1: typKasy = "FP6A5ST"; break;
                        case 2: typKasy = "FP6A7ST"; break;
                        case 3: typKasy = "OMEGA1"; break;
                        case 4: typKasy = "OMEGA2"; break;
                        case 5: typKasy = "FP6B5ST"; break;
                        case 6: typKasy = "FP6B7ST"; break;
                        case 7: typKasy = "OMEGAF"; break;
                        case 8: typKasy = "MERA"; break;
                        case 9: typKasy = "MERA_F"; break;
                        case 10: typKasy = "MERA_E"; break;
                        case 11: typKasy = "MERA_EFV"; break;
                        case 12: typKasy = "MERA_FE"; break;
                        case 13: typKasy = "META_TE"; break;
                        case 14: typKasy = "MERA_TEFV"; break;
                        case 15: typKasy = "ZETA"; break;
                        case 16: typKasy = "D10"; break;
                        case 17: typKasy = "MERA_E2"; break;
                        case 18: typKasy = "MERA_E2FV"; break;
                        case 19: typKasy = "MERA_FE2"; break;
                        case 20: typKasy = "MERA_FE2FV"; break;
                        case 21: typKasy = "S10_2"; break;
                        case 22: typKasy = "S10_2FV"; break;
                        case 23: typKasy = "S10_2F"; break;
                        case 24: typKasy = "S10_2FFV"; break;
                        case 25: typKasy = "S10_3"; break;
                        case 26: typKasy = "S10_3FV"; break;
                        case 27: typKasy = "S10_3F"; break;
                        case 28: typKasy = "S10_3FFV"; break;
                        case 29: typKasy = "CUBE_ONLINE"; break;
                        case 30: typKasy = "MERA_ONLINE"; break;
                        case 31: typKasy = "NEW_DEVICE"; break;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception text is only kept in a local variable. Wynik may still be 0 here,
                // so the message shown below can be the driver's text for code 0.
                string i = ex.Message.ToString();
            }
            this.trans._pErrMessage(Wynik, ref _komunikat);
            cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
            return false;
        }
        /// <summary>
        /// Requests the daily report with argument 0. The driver's return code is ignored, so a
        /// failure shows no message.
        /// </summary>
        public void RaportDzienny()
        {
            this.trans._DailyReport(0);
        }
        /// <summary>
        /// The driver takes years as an offset from 2000. For example, 2024 becomes 24; a year
        /// before 2000 would give a negative value. The return code is ignored.
        /// </summary>
        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            yy1 = yy1 - 2000;
            yy2 = yy2 - 2000;
            this.trans._PeriodReport(Fiscal,yy1,mm1,dd1,yy2,mm2,dd2);
        }
        /// <summary>
        /// Ends the link. On a non-zero code it shows the driver's message and returns false.
        /// </summary>
        public bool Zamkniecie()
        {
            int Wynik = 0;

            string _komunikat = "";
            if ((Wynik = this.trans._CommunicationEnd()) == 0) return true;
            this.trans._pErrMessage(Wynik, ref _komunikat);
            cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
            return false;

        }
        /// <summary>
        /// Returns the receipt number as text on success. It returns "" when the document already
        /// has a fiscal number or when any step fails. Payment and change are converted to
        /// hundredths before they are sent.
        /// </summary>
        public string Fiskalizuj(int idDok, decimal wplata = 0, decimal reszta = 0)
        {
            cDok dok = new cDok();
            cPozycja pozycja = new cPozycja();
            // Loads the document by id, then selects its items by the document's own id. The
            // cursor is moved to the first record here, and again just before the item loop.
            dok.CzyJestDokumentPoId(idDok);
            pozycja.nrDok = dok.id;
            pozycja.CzyJest();
            pozycja.pierwszyRekord();
            string _komunikat = "";
            int nagl = 0;
            int vatOpo = 0;
            int vatNor = 0;
            int vatSre = 0;
            int vatTax4 = 0;
            int vatTax5 = 0;
            int vatTax6 = 0;
            int vatTax7 = 0;
            int vatZwol = 0;
            int wynik = 0;
            bool paragonOtwarty = false;
            // A payment of 0 or less falls back to the document's gross total. For example, 12.50
            // paid becomes 1250, and with no payment a gross total of 99.99 becomes 9999.
            if (wplata > 0)
            {
                wplata = wplata * 100;
            }
            else
            {
                wplata = dok.brutto * 100;
            }
          
            reszta = reszta * 100;
            // Only a document with an empty fiscal number is printed, so a document that already
            // has one is never printed twice. In that case the method returns "" and shows no
            // message.
            if (dok.nrFiskalny == "")
            {
                // The result of Otwarcie is not checked here. If the link did not open, the
                // ReadVAT call that follows is expected to return a non-zero code, which leads to
                // the error path.
                Otwarcie();
                // The first slot goes into vatZwol and is not used when matching rates. The next
                // seven go into vatOpo through vatTax7, which correspond to rate numbers 1–7 in
                // the item loop below.
                wynik = this.trans._ReadVAT(ref vatZwol, ref vatOpo, ref vatNor, ref vatSre, ref vatTax4, ref vatTax5, ref vatTax6, ref vatTax7);


                if (wynik == 0)
                {

                    if (mDanePodstawowe.NrDokumentuDrukarkiFiskalnej)
                    {
                        wynik = this.trans._pFillLines(12, dok.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "").PrzytnijTekst(32), ref nagl);
                    }
                    if (wynik == 0)
                    {
                        wynik = this.trans._pFillLines(2, dok.platnosc.PrzytnijTekst(32), ref nagl);
                        if (wynik == 0)
                        {
                            // paragonOtwarty becomes true only after ReceiptBegin succeeds, so the
                            // error path cancels only a receipt that really started.
                            if ((wynik = this.trans._ReceiptBegin()) == 0)
                            {
                                paragonOtwarty = true;

                                // The buyer's NIP is sent only when the document has one.
                                // Otherwise wynik stays 0 from ReceiptBegin.
                                if (dok.nip != "")
                                {
                                    wynik = this.trans._pReceiptPurchaserNIP(dok.nip);
                                }
                                if (wynik == 0)
                                {
                                    // Payment and change, already in hundredths, are passed as
                                    // whole numbers. Convert.ToInt32 rounds any fraction left in
                                    // the decimal.
                                    this.trans._pFillPayment(1, dok.platnosc.PrzytnijTekst(32), Convert.ToInt32(wplata), Convert.ToInt32(reszta));
                                    if (wynik == 0)
                                    {

                                        pozycja.pierwszyRekord();
                                        // Walks every item of the document until czyPoczatek
                                        // reports true after nastepnyRekord. The first non-zero
                                        // driver code leaves the loop with wynik still set, and
                                        // the error path follows.
                                        while (!pozycja.czyPoczatek())
                                        {
                                            string nazwa = pozycja.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                                            int VATnr = 0;
                                            // An item marked "zw" (compared case-insensitively)
                                            // takes the first slot, from 1 to 7, that holds 10000.
                                            // If no slot matches, VATnr stays 0 and is sent as it
                                            // is.
                                            if (pozycja.vatStawka.ToLower() == "zw")
                                            {
                                                if (vatOpo == 10000)
                                                {
                                                    VATnr = 1;
                                                }
                                                else if (vatNor == 10000)
                                                {
                                                    VATnr = 2;
                                                }
                                                else if (vatSre == 10000)
                                                {
                                                    VATnr = 3;
                                                }
                                                else if (vatTax4 == 10000)
                                                {
                                                    VATnr = 4;
                                                }
                                                else if (vatTax5 == 10000)
                                                {
                                                    VATnr = 5;
                                                }
                                                else if (vatTax6 == 10000)
                                                {
                                                    VATnr = 6;
                                                }
                                                else if (vatTax7 == 10000)
                                                {
                                                    VATnr = 7;
                                                }

                                            }
                                            else
                                            {
                                                // Any other rate is scaled by 100 twice and matched
                                                // against the slots in order. For example, a
                                                // vatStawkaWartosc of 0.23 gives 2300 and matches
                                                // the first slot holding 2300; a rate no slot holds
                                                // leaves VATnr at 0.
                                                if (vatOpo == Convert.ToInt32((pozycja.vatStawkaWartosc * 100) * 100))
                                                {
                                                    VATnr = 1;
                                                }
                                                else if (vatNor == Convert.ToInt32((pozycja.vatStawkaWartosc * 100) * 100))
                                                {
                                                    VATnr = 2;
                                                }
                                                else if (vatSre == Convert.ToInt32((pozycja.vatStawkaWartosc * 100) * 100))
                                                {
                                                    VATnr = 3;
                                                }
                                                else if (vatTax4 == Convert.ToInt32((pozycja.vatStawkaWartosc * 100) * 100))
                                                {
                                                    VATnr = 4;
                                                }
                                                else if (vatTax5 == Convert.ToInt32((pozycja.vatStawkaWartosc * 100) * 100))
                                                {
                                                    VATnr = 5;
                                                }
                                                else if (vatTax6 == Convert.ToInt32((pozycja.vatStawkaWartosc * 100) * 100))
                                                {
                                                    VATnr = 6;
                                                }
                                                else if (vatTax7 == Convert.ToInt32((pozycja.vatStawkaWartosc * 100) * 100))
                                                {
                                                    VATnr = 7;
                                                }
                                            }


                                            // Unit price after the percentage discount, in
                                            // hundredths. For example, a price of 10.00 with rabat
                                            // 15 gives 8.50, which becomes 850. Quantity is sent
                                            // in thousandths, so 1.5 becomes 1500. The item value
                                            // is sent in hundredths.
                                            int _cena = Convert.ToInt32((pozycja.cenaBrutto - (pozycja.cenaBrutto * pozycja.rabat / 100)) * 100);
                                            int _omg = 3;
                                            int _ilosc = Convert.ToInt32((pozycja.ilosc) * 1000);
                                            int _wartosc = Convert.ToInt32((pozycja.brutto) * 100);
                                            // With a discount, the item goes out at the full unit
                                            // price and full value, and the difference is sent as
                                            // a separate discount. For example, 3 × 10.00 gives
                                            // brutto1 30.00; if the item's brutto is 25.50, the
                                            // discount is 450.
                                            if (pozycja.rabat != 0)
                                            {
                                                decimal brutto1 = Decimal.Round((pozycja.cenaBrutto * pozycja.ilosc), 2);
                                                int _wartosc2 = Convert.ToInt32((brutto1) * 100);
                                                // The fourth argument is 1 here and 0 in the
                                                // undiscounted branch. The discount call is made
                                                // only when this item call returns 0.
                                                wynik = this.trans._pReceiptItem(1, nazwa, VATnr, 1, _ilosc, _omg, pozycja.jm.PrzytnijTekst(4), Convert.ToInt32(pozycja.cenaBrutto * 100), ref _wartosc2);
                                                if (wynik != 0) break;
                                                wynik = this.trans._DiscountOrSurcharge(1, Convert.ToInt32((brutto1 - pozycja.brutto) * 100));
                                            }
                                            else
                                            {
                                                // Without a discount, _cena equals the full price in
                                                // hundredths, and the stored gross value is sent as
                                                // the item value.
                                                wynik = this.trans._pReceiptItem(1, nazwa, VATnr, 0, _ilosc, _omg, pozycja.jm.PrzytnijTekst(4), _cena, ref _wartosc);
                                            }
                                            if (wynik != 0) break;
                                            pozycja.nastepnyRekord();
                                        }
                                        if (wynik == 0)
                                        {
                                            // The drawer opens before the receipt is ended, and
                                            // only when the setting is on. A non-zero code from it
                                            // skips ReceiptEnd and goes to the error path, which
                                            // cancels the receipt.
                                            if (mDanePodstawowe.SzufladaDrukarkiFiskalnej)
                                            {
                                                wynik = this.trans._OpenDrawer(1);
                                            }
                                            if (wynik == 0)
                                            {
                                                if ((wynik = this.trans._ReceiptEnd(0)) == 0)
                                                {
                                                    // Cleared as soon as the receipt is ended, so a
                                                    // later failure while reading numbers does not send
                                                    // a cancel for a receipt that is already closed.
                                                    paragonOtwarty = false;
                                                    int nr = 0;
                                                    int nrDzien = 0;
                                                    // The receipt number and the daily report number are
                                                    // read only after ReceiptEnd succeeds. Both are
                                                    // saved on the document by PoprawFiskalizacje.
                                                    wynik = this.trans._ReceiptNumber(ref nr);
                                                    if (wynik == 0)
                                                    {
                                                        wynik = this.trans._DailyReportNumber(ref nrDzien);
                                                        if (wynik == 0)
                                                        {
                                                            // The connection is still open here because NrKasy
                                                            // queries the device. It is closed right after,
                                                            // before the document is saved. If NrKasy fails it
                                                            // returns null, and an empty till number is saved.
                                                            string[] nrKasy = NrKasy();
                                                            this.Zamkniecie();
                                                            dok.PoprawFiskalizacje(dok.id, nr, nrDzien, nrKasy != null ? nrKasy[0] : "");

                                                            // The receipt number read from the device is
                                                            // returned as the result, and callers use a
                                                            // non-empty value as the sign of success.
                                                            return nr.ToString();

                                                        }

                                                    }
                                                }


                                            }
                                        }


                                    }
                                }
                            }
                        }
                    }
                }
                // Shared failure path for any non-zero code from ReadVAT through
                // DailyReportNumber. It shows the message, cancels the receipt if it is still
                // open, and closes the link, so the next print starts from a closed connection.
                this.trans._pErrMessage(wynik, ref _komunikat);
                cFunkcje.OknoWiadomosciBlad(_komunikat.Replace("\0", ""));
                if (paragonOtwarty) ReceiptCancel();
                this.Zamkniecie();
            }
            return "";

        }
    }
}
