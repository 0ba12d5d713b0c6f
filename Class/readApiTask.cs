/*
 * Asks the license server about a key. The two public methods differ only in the program name they
 * send. ZapytajSerwer builds an encrypted query from klucz, klucze_moduly, the product version and
 * the host name, and sends it. It parses the JSON reply into getLic, and on confirmation saves the
 * whole reply as the company configuration and sets waznoscProgramu. Callers set klucz and
 * klucze_moduly before calling.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    /// <summary>
    /// Klient serwera licencji. Wysyła klucz licencji (z kluczami modułów) zaszyfrowany kluczem API
    /// i odczytuje odpowiedź (getLic). Pusty wynik znaczy, że serwer potwierdził licencję: jej dane
    /// są wtedy zapisane w konfiguracji firmy, a data ważności w waznoscProgramu. Każdy inny wynik
    /// to odmowa z opisem: odmowa serwera, brak połączenia, zła odpowiedź albo brak klucza.
    /// </summary>
    class readApiTask
    {
        /// <summary>
        /// A const built at compile time, so mDanePodstawowe.StronaWWW must itself be a constant
        /// string.
        /// </summary>
        private const string AdresSerwera = "https://www." + mDanePodstawowe.StronaWWW + "/api/licencja.php";

        internal string klucz = "";
        internal string klucze_moduly = "";
        /// <summary>
        /// Stays MinValue unless a confirmed reply carries a parsable data_do. A later call whose
        /// reply lacks one keeps the earlier value.
        /// </summary>
        internal DateTime waznoscProgramu = DateTime.MinValue;

        internal string GetLicencjaZaldeVel()
        {
            return ZapytajSerwer("zaldevel");
        }

        internal string GetLicencjaFakturyPro()
        {
            return ZapytajSerwer("fakturypro");
        }

        private string ZapytajSerwer(string program)
        {
            // Checked before anything else, so no request is sent without a key.
            if (string.IsNullOrEmpty(klucz))
            {
                return "Brak klucza licencyjnego.";
            }

            // The fields are joined with ";;" in the order key, module keys, version, host name,
            // then encrypted with the API key and IV and Base64-encoded. Base64 can contain '+',
            // '/' and '=', which is why the value is escaped when it is put in the URL.
            string parametr = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(klucz + ";;" + klucze_moduly + ";;" + Application.ProductVersion + ";;" + IPGlobalProperties.GetIPGlobalProperties().HostName, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
            string odpowiedz;
            try
            {
                ServicePointManager.Expect100Continue = true;
                // The |= adds TLS 1.2 to the protocols already enabled instead of replacing them.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                HttpWebRequest zapytanie = (HttpWebRequest)WebRequest.Create(mDanePodstawowe.AdresUslugi(AdresSerwera + "?p=" + program + "&s=" + Uri.EscapeDataString(parametr)));
                // 15000 ms is 15 seconds. A timeout ends in the generic catch below as "no
                // connection".
                zapytanie.Timeout = 15000;
                using (WebResponse wynik = zapytanie.GetResponse())
                using (StreamReader czytnik = new StreamReader(wynik.GetResponseStream(), Encoding.UTF8))
                {
                    odpowiedz = czytnik.ReadToEnd();
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                // GetResponse throws for an HTTP error status, but the reply still exists, so its
                // numeric status (for example 403) goes into the message.
                return "Serwer licencji odrzucił zapytanie (" + ((int)((HttpWebResponse)ex.Response).StatusCode).ToString() + ").";
            }
            catch
            {
                // Every other failure, such as DNS, timeout or TLS errors, is reported as no
                // connection.
                return "Brak połączenia z serwerem licencji.";
            }

            getLic licencja = null;
            try
            {
                // Invalid JSON throws and leaves licencja null, and an empty body also
                // deserializes to null; both lead to the "invalid reply" message.
                licencja = Newtonsoft.Json.JsonConvert.DeserializeObject<getLic>(odpowiedz);
            }
            catch
            {
            }
            if (licencja == null)
            {
                return "Niepoprawna odpowiedź serwera licencji.";
            }
            if (!string.IsNullOrEmpty(licencja.err))
            {
                return "Serwer licencji odrzucił klucz: " + licencja.err;
            }
            // Confirmation needs a non-empty nazwa and a returned key equal to the sent one,
            // ignoring case. Otherwise nothing is saved.
            if (string.IsNullOrEmpty(licencja.nazwa) || !string.Equals(licencja.klucz, klucz, StringComparison.OrdinalIgnoreCase))
            {
                return "Serwer licencji nie potwierdził licencji.";
            }

            DateTime data;
            if (DateTime.TryParse(licencja.data_do, out data))
            {
                waznoscProgramu = data;
            }
            cFirma firma = new cFirma();
            // The raw reply text, not the parsed getLic object, is stored as the configuration.
            firma.config = odpowiedz;
            firma.ZapiszKonfiguracje();
            // The empty string is the success signal checked by callers.
            return "";
        }
    }
}
