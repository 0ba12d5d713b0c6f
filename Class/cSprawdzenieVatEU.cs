/*
 * Checks an EU VAT number through the VIES checkVat SOAP client and reports the outcome to the
 * user in message boxes. The one-string Get splits off the first two characters as the country
 * code and calls the two-argument Get, which returns a filled instance only when the service
 * reports the number as valid. Invalid numbers, service errors and input shorter than three
 * characters all return null, while null arguments throw. The private constructor means instances
 * come only from Get.
 */
using ZaldeVel.SprawdzenieVatEUVIES;
using System;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    class cSprawdzenieVatEU
    {

        cSprawdzenieVatEU()
        {
        }

        public string CountryCode { get; private set; }

        public string VatNumber { get; private set; }

        public string Address { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            // Address lines from the service are joined with ", " so the result fits on one line
            // of the message.
            return this.CountryCode + " " + this.VatNumber + ": " + this.Name + ", " + this.Address.Replace("\n", ", ");
        }

        public static cSprawdzenieVatEU Get(string countryCodeAndVatNumber)
        {
            if (countryCodeAndVatNumber == null)
            {
                throw new ArgumentNullException("countryCodeAndVatNumber");
            }

            if (countryCodeAndVatNumber.Length < 3)
            {
                // Too short
                return null;
            }

            // Example: "PL1234567890" becomes country "PL" and number "1234567890".
            return Get(countryCodeAndVatNumber.Substring(0, 2), countryCodeAndVatNumber.Substring(2));
        }

        public static cSprawdzenieVatEU Get(string countryCode, string vatNumber)
        {
            if (countryCode == null)
            {
                throw new ArgumentNullException("countryCode");
            }

            if (vatNumber == null)
            {
                throw new ArgumentNullException("vatNumber");
            }

            try
            {
                // Call web service

                string _countryCode = countryCode;
                string _vatNumber = vatNumber;
                string _address_ = "";
                string _name_ = "";
                bool _valid_ = false;
                
                Cursor.Current = Cursors.WaitCursor;
                var client = new checkVatPortTypeClient();
                // Both values are passed by ref, so the instance stores them as the service
                // returned them, not as typed.
                client.checkVat(ref _countryCode,  ref _vatNumber,  out _valid_,  out _name_, out _address_);

                if (_valid_)
                {
                    cSprawdzenieVatEU tmp = new cSprawdzenieVatEU();
                    tmp.CountryCode = _countryCode;
                    tmp.VatNumber = _vatNumber;
                    tmp.Name = _name_;
                    tmp.Address = _address_;

                    Cursor.Current = Cursors.Default;

                    cFunkcje.OknoWiadomosciInformacyjne("Numer VAT jest aktywny. " + tmp.ToString());
                    return tmp;

                }
                else
                {
                    Cursor.Current = Cursors.Default;

                    cFunkcje.OknoWiadomosciOstrzezenie("Nieważny numer VAT dla transakcji transgranicznych w obrębie UE.");

                    return null;
                }
            }
            catch (Exception _ex)
            {
                Cursor.Current = Cursors.Default;

                // A SOAP fault with message "INVALID_INPUT" means a malformed number. Every other
                // exception, network failures included, is reported as the service being
                // unavailable.
                if (_ex.Message == "INVALID_INPUT")
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny numer VAT.");
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Usługa niedostępna.");
                }

                return null;
            }
        }
    }
}
