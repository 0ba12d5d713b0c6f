// Zastępczy serwer usług zewnętrznych, których tu nie ma (to nie są serwery administracji ani UE):
// na 127.0.0.1 odpowiada jak Wykaz podatników VAT (REST JSON), "Sprawdź status VAT" Ministerstwa
// Finansów (SOAP) i VIES (SOAP). Każdą odpowiedź liczy z zapytania i z rejestru podatników z pliku
// (Rejestr). Program kieruje zapytania tutaj ustawieniem "serwer_uslug" (np. http://127.0.0.1:8123).
// Pod /ksef/api/ odpowiada jak API KSeF (SerwerKsef, ustawienie lokalne "KSeFAdres"); wersja programu,
// kursy walut i licencja: SerwerProgramu.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace Stubs.Serwer
{
    public class SerwerUslug : IDisposable
    {
        private const string NsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string NsMf = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01";
        private const string NsVies = "urn:ec.europa.eu:taxud:vies:services:checkVat:types";

        private readonly HttpListener sluchacz = new HttpListener();
        private readonly Rejestr rejestr;
        private readonly SerwerKsef ksef;
        private readonly SerwerProgramu programu;
        private readonly Thread watek;

        public int Port { get; }

        /// <summary>Adres serwera do ustawienia "serwer_uslug", np. http://127.0.0.1:8123.</summary>
        public string Adres => "http://127.0.0.1:" + Port;

        /// <param name="port">Port na 127.0.0.1; 0 = wolny port wybrany przez system.</param>
        /// <param name="plikRejestru">Plik rejestru podatników (numer;status;nazwa;adres;rachunki;regon).</param>
        /// <param name="plikKsef">Plik tokenów KSeF (token;NIP); bez niego serwer nie odpowiada jak KSeF.</param>
        /// <param name="plikWersji">Plik wersji programu dla sprawdzania aktualizacji (SerwerProgramu).</param>
        /// <param name="plikKursow">Plik kursów walut (SerwerProgramu).</param>
        public SerwerUslug(int port, string plikRejestru, string plikKsef = null, string plikWersji = null, string plikKursow = null)
        {
            rejestr = new Rejestr(plikRejestru);
            programu = new SerwerProgramu(plikWersji, plikKursow);
            if (plikKsef != null)
                ksef = new SerwerKsef(plikKsef);
            Port = port != 0 ? port : WolnyPort();
            sluchacz.Prefixes.Add(Adres + "/");
            sluchacz.Start();
            watek = new Thread(Sluchaj) { IsBackground = true };
            watek.Start();
        }

        private static int WolnyPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void Sluchaj()
        {
            while (sluchacz.IsListening)
            {
                HttpListenerContext k;
                try
                {
                    k = sluchacz.GetContext();
                }
                catch
                {
                    return;
                }
                try
                {
                    Obsluz(k);
                }
                catch (Exception ex)
                {
                    // Klient, który już się rozłączył (odpowiedź zamknięta), nie dostaje odpowiedzi; serwer słucha dalej.
                    try
                    {
                        Odpowiedz(k, 500, "text/plain; charset=utf-8", ex.Message);
                    }
                    catch (ObjectDisposedException) { }
                    catch (HttpListenerException) { }
                    catch (IOException) { }
                }
            }
        }

        /// <summary>Wybiera usługę po ścieżce i metodzie zapytania.</summary>
        protected virtual void Obsluz(HttpListenerContext k)
        {
            string sciezka = k.Request.Url.AbsolutePath;
            if (ksef != null && sciezka.StartsWith(SerwerKsef.Przedrostek))
            {
                string tresc;
                using (StreamReader r = new StreamReader(k.Request.InputStream, Encoding.UTF8))
                    tresc = r.ReadToEnd();
                int status = ksef.Obsluz(k.Request.HttpMethod, k.Request.Url.PathAndQuery, k.Request.Headers["SessionToken"], tresc, out string odpowiedz);
                Odpowiedz(k, status, odpowiedz.StartsWith("<") ? "application/xml; charset=utf-8" : "application/json; charset=utf-8", odpowiedz);
            }
            else if (k.Request.HttpMethod == "GET" && SerwerProgramu.Obsluguje(sciezka))
            {
                int status = programu.Obsluz(sciezka, out string odpowiedz);
                Json(k, status, odpowiedz);
            }
            else if (k.Request.HttpMethod == "GET" && sciezka.StartsWith("/api/check/"))
            {
                BialaLista(k, sciezka);
            }
            else if (k.Request.HttpMethod == "POST")
            {
                string tresc;
                using (StreamReader r = new StreamReader(k.Request.InputStream, Encoding.UTF8))
                    tresc = r.ReadToEnd();
                // Every POST is handled as SOAP, whatever its path, and the operation is picked
                // only from the first element of the Body. Both the MF and the VIES operations
                // therefore answer at any address, unlike the real services, which each have their
                // own address. A body that is not XML makes XDocument.Parse throw, and the client
                // gets a plain-text 500 from Sluchaj.
                Soap(k, XDocument.Parse(tresc));
            }
            else
            {
                Odpowiedz(k, 404, "text/plain; charset=utf-8", "Nie ma takiej usługi.");
            }
        }

        #region Wykaz podatników VAT (Biała lista)

        /// <summary>
        /// /api/check/nip/{nip}/bank-account/{rachunek} i /api/check/regon/{regon}/bank-account/{rachunek}:
        /// accountAssigned "TAK", gdy podmiot jest czynnym albo zwolnionym podatnikiem VAT i ma ten
        /// rachunek w rejestrze, inaczej "NIE". Błędny NIP albo rachunek: 400 z kodem i komunikatem.
        /// </summary>
        private void BialaLista(HttpListenerContext k, string sciezka)
        {
            Match m = Regex.Match(sciezka, "^/api/check/(nip|regon)/([^/]*)/bank-account/([^/]*)$");
            if (!m.Success)
            {
                Json(k, 400, "{\"code\":\"WL-100\",\"message\":\"Nieprawidłowe zapytanie.\"}");
                return;
            }
            string identyfikator = Rejestr.Numer(Uri.UnescapeDataString(m.Groups[2].Value));
            string rachunek = Rejestr.Numer(Uri.UnescapeDataString(m.Groups[3].Value));
            if (m.Groups[1].Value == "nip" && !Rejestr.PoprawnyNip(identyfikator))
            {
                Json(k, 400, "{\"code\":\"WL-113\",\"message\":\"Nieprawidłowy NIP: " + JsonTekst(identyfikator) + ".\"}");
                return;
            }
            if (rachunek.Length != 26 || !rachunek.All(char.IsDigit))
            {
                Json(k, 400, "{\"code\":\"WL-109\",\"message\":\"Nieprawidłowy numer rachunku: " + JsonTekst(rachunek) + ".\"}");
                return;
            }
            Podmiot p = m.Groups[1].Value == "nip" ? rejestr.PoNumerze(identyfikator) : rejestr.PoRegonie(identyfikator);
            bool przypisany = p != null && (p.Status == "C" || p.Status == "Z") && p.Rachunki.Contains(rachunek);
            string id = Guid.NewGuid().ToString("N").Substring(0, 5).ToUpperInvariant() + "-" + DateTime.Now.ToString("HHmmss");
            Json(k, 200, "{\"result\":{\"accountAssigned\":\"" + (przypisany ? "TAK" : "NIE") + "\",\"requestId\":\"" + id +
                "\",\"requestDateTime\":\"" + DateTimeOffset.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture) + "\"}}");
        }

        private static string JsonTekst(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private static void Json(HttpListenerContext k, int kod, string json)
        {
            Odpowiedz(k, kod, "application/json; charset=utf-8", json);
        }

        #endregion

        #region SOAP: status VAT MF i VIES

        private void Soap(HttpListenerContext k, XDocument zapytanie)
        {
            XElement cialo = zapytanie.Root?.Element(XName.Get("Body", NsSoap));
            XElement pierwszy = cialo?.Elements().FirstOrDefault();
            if (pierwszy != null && pierwszy.Name == XName.Get("NIP", NsMf))
            {
                StatusVat(k, pierwszy.Value, cialo.Element(XName.Get("Data", NsMf))?.Value);
            }
            else if (pierwszy != null && pierwszy.Name == XName.Get("checkVat", NsVies))
            {
                Vies(k, pierwszy.Element(XName.Get("countryCode", NsVies))?.Value, pierwszy.Element(XName.Get("vatNumber", NsVies))?.Value);
            }
            else
            {
                Blad(k, "Nieznana operacja.");
            }
        }

        /// <summary>Status podatnika VAT dla NIP (na dziś albo na dzień z Data) z rejestru.</summary>
        private void StatusVat(HttpListenerContext k, string nip, string data)
        {
            nip = Rejestr.Numer(nip);
            string kod, komunikat;
            DateTime dzien;
            if (!Rejestr.PoprawnyNip(nip))
            {
                kod = "I";
                komunikat = "Błąd zapytania - Nieprawidłowy Numer Identyfikacji Podatkowej";
            }
            else if (data != null && (!DateTime.TryParseExact(data.Length >= 10 ? data.Substring(0, 10) : data, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dzien) || dzien > DateTime.Today))
            {
                kod = "D";
                komunikat = "Błąd zapytania - Nieprawidłowa data";
            }
            else
            {
                // The register keeps one status per entity, so a valid Data gives the same answer
                // as no date at all, while the MF service answers with the status on the requested
                // day.
                Podmiot p = rejestr.PoNumerze(nip);
                kod = p == null ? "N" : p.Status;
                switch (kod)
                {
                    case "C":
                        komunikat = "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT czynny";
                        break;
                    case "Z":
                        komunikat = "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT zwolniony";
                        break;
                    default:
                        kod = "N";
                        komunikat = "Podmiot o podanym identyfikatorze podatkowym NIP nie jest zarejestrowany jako podatnik VAT";
                        break;
                }
            }
            Soap(k, 200, "<WynikOperacji xmlns=\"" + NsMf + "\"><Kod>" + kod + "</Kod><Komunikat>" + SecurityElement.Escape(komunikat) + "</Komunikat></WynikOperacji>");
        }

        /// <summary>
        /// VIES: numer ważny, gdy kraj+numer (dla PL także sam NIP) jest w rejestrze jako czynny;
        /// kraj nie z dwóch liter albo numer nie z 2-12 liter i cyfr: błąd INVALID_INPUT.
        /// </summary>
        private void Vies(HttpListenerContext k, string kraj, string numer)
        {
            kraj = Rejestr.Numer(kraj);
            numer = Rejestr.Numer(numer);
            // Any two letters pass as a country code, so a code outside the EU gets valid false
            // here, whereas VIES answers INVALID_INPUT for a country it does not serve.
            if (!Regex.IsMatch(kraj, "^[A-Z]{2}$") || !Regex.IsMatch(numer, "^[A-Z0-9]{2,12}$"))
            {
                Blad(k, "INVALID_INPUT");
                return;
            }
            Podmiot p = rejestr.PoNumerze(kraj + numer) ?? (kraj == "PL" ? rejestr.PoNumerze(numer) : null);
            bool wazny = p != null && p.Status == "C";
            Soap(k, 200, "<checkVatResponse xmlns=\"" + NsVies + "\"><countryCode>" + kraj + "</countryCode><vatNumber>" + numer +
                "</vatNumber><requestDate>" + DateTime.Today.ToString("yyyy-MM-dd") + "</requestDate><valid>" + (wazny ? "true" : "false") +
                "</valid><name>" + SecurityElement.Escape(wazny ? p.Nazwa : "---") + "</name><address>" + SecurityElement.Escape(wazny ? p.Adres : "---") +
                "</address></checkVatResponse>");
        }

        private static void Blad(HttpListenerContext k, string tekst)
        {
            Soap(k, 500, "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(tekst) + "</faultstring></soap:Fault>");
        }

        private static void Soap(HttpListenerContext k, int kod, string cialo)
        {
            Odpowiedz(k, kod, "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + NsSoap + "\"><soap:Body>" + cialo + "</soap:Body></soap:Envelope>");
        }

        #endregion

        private static void Odpowiedz(HttpListenerContext k, int kod, string typ, string tresc)
        {
            byte[] bajty = new UTF8Encoding(false).GetBytes(tresc);
            k.Response.StatusCode = kod;
            k.Response.ContentType = typ;
            k.Response.KeepAlive = false;
            k.Response.ContentLength64 = bajty.Length;
            k.Response.OutputStream.Write(bajty, 0, bajty.Length);
            k.Response.OutputStream.Close();
        }

        public void Dispose()
        {
            sluchacz.Close();
        }
    }
}
