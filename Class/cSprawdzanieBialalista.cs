/*
 * Checks whether a bank account belongs to a taxpayer in the Ministry of Finance VAT register and
 * records the answer. Sprawdz strips spaces and hyphens from the inputs and calls Execute, which
 * queries the register API by NIP, or by REGON when NIP is empty. Only when Execute returns false
 * does ExecuteVeldetix query a second service with the same arguments. Both paths parse the JSON
 * reply into wynik or Error, save a cBialaLista row under the given client id, and show an
 * information or warning message. Service addresses pass through mDanePodstawowe.AdresUslugi.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.Serialization.Json;
using ZaldeVel.Bialalista; 
using System.Windows.Forms; // dla MessageBox

namespace ZaldeVel.Class
{
    class cSprawdzanieBialalista
    {
        /// <summary>
        /// Sprawdza rachunek w Wykazie podatnikow VAT (wl-api.mf.gov.pl).
        /// Zwraca false, gdy serwis zwrocil kod WL-191 lub nie odpowiedzial.
        /// </summary>
        /// <param name="NIP"></param>
        /// <param name="Regon"></param>
        /// <param name="nrKonta"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Execute(string NIP, string Regon, string nrKonta, int id)
        {
            
            // kod and message are filled only from an HTTP error body; the other fields only from
            // a successful reply.
            string kod = "";      
            string message = "";
            string accountAssigned = "";
            string requestDateTime = "";
            string requestId = "";
            string json = "";


            try
            { 
                // wytyczne: https://www.gov.pl/documents/33587/135523/Instrukcja+weryfikacji+rachunku+bankowego+c.pdf/0c4e70cf-4c7c-151b-cccf-4ed174707fee?t=1522747851294
                using (WebClient wc = new WebClient())
                {
                    // These ServicePointManager settings are process-wide and affect every later
                    // request; |= adds TLS 1.2 and 1.3 while keeping protocols already enabled.
                    System.Net.ServicePointManager.Expect100Continue = true;
                    System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                    wc.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (Windows NT x.y; Win64; x64; rv:10.0) Gecko/20100101 Firefox/10.0";
                    

                    // Both addresses are built up front, but only one of them is requested below.
                    string dataNIP = mDanePodstawowe.AdresUslugi("https://wl-api.mf.gov.pl/api/check/nip/") + NIP + "/bank-account/" + nrKonta;

                    string dataRegon = mDanePodstawowe.AdresUslugi("https://wl-api.mf.gov.pl/api/check/regon/") + Regon + "/bank-account/" + nrKonta;


                    wc.UseDefaultCredentials = true;                   
                    try
                    {

                        // NIP wins whenever it is non-empty after Sprawdz's cleanup; REGON is used
                        // only when NIP is "".
                        if (NIP != "") { 
                            json = wc.DownloadString(dataNIP);
                        }       
                        else { 
                            json = wc.DownloadString(dataRegon);
                        }

                    }
                    catch (WebException ex)
                    {                        
                        // A WebException that carries a response means the server answered with an
                        // error status, and its body is read as an Error JSON.
                        if (ex.Response != null)
                        {
                            using (var errorResponse = (HttpWebResponse)ex.Response)
                            {
                                using (var reader = new System.IO.StreamReader(errorResponse.GetResponseStream()))
                                {
                                    var errorJson = reader.ReadToEnd();
                                    // If the body does not parse, kod stays "" and the else branch
                                    // shows message, which is then also "".
                                    try {
                                        System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(errorJson));
                                        Error l = (Error)new DataContractJsonSerializer(typeof(Error)).ReadObject(stream);
                                        kod = l.code;
                                        message = l.message;
                                    }
                                    catch {}

                                    // WL-191 is the only HTTP error that returns false, and false
                                    // is what makes Sprawdz call ExecuteVeldetix.
                                    if (kod == "WL-191")
                                    {
                                        return false; 
                                    }
                                    else { 
                                        string messageX = new System.IO.StreamReader(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(message))).ReadToEnd();

                                        

                                        // Any coded error other than WL-191 is shown here, and
                                        // returning true means the second service is not tried.
                                        cFunkcje.OknoWiadomosciBlad(messageX);
                                        return true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A network failure with no HTTP response returns false, so the
                            // fallback service is tried in that case.
                            return false; // Bez odpowiedzi serwera.
                        }
                    }
                } // using (WebClient wc = new WebClient())
                #region -------------------- responsy
                // 1
                // {"result":{"accountAssigned":"TAK","requestId":"77777-80938-MPVAT-KY3B2-PNHE4-A","requestDateTime":"2015-06-24T15:39:33+02:00"}}
                // 2
                // {"code":"WL-191","message":"Nie znaleziono rachunku w bazie\"}"                    
                #endregion
                
                #region  ------------------    pobieranie danych z json    -----------------------
                try
                {
                    // A body that does not match wynik leaves accountAssigned, requestDateTime and
                    // requestId as "".
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
                    wynik Wynik = (wynik)new DataContractJsonSerializer(typeof(wynik)).ReadObject(stream);
                    accountAssigned = Wynik.result.accountAssigned;
                    requestDateTime = Wynik.result.requestDateTime;
                    requestId = Wynik.result.requestId;
                }
                catch
                {
                }
                #endregion
                #region -------------------    odczytanie do bazy    --------------------------
                cBialaLista oRachunki = new cBialaLista();
                oRachunki.klient_id = id; // Z HyperLink
                oRachunki.identyfikator = requestId.ToString();
                oRachunki.numer = nrKonta;
                // Only the exact text "TAK" counts as positive. The timestamp is converted with
                // Convert.ToDateTime, which shifts an offset such as +01:00 to local time; an
                // empty requestDateTime throws and lands in the outer catch.
                oRachunki.pozytywny = (accountAssigned == "TAK"); // To co oddal web
                // Format daty: 2018-03-25T20:54:04+01:00
                oRachunki.data = Convert.ToDateTime(requestDateTime);
                // Reached only when the date converted, so a row is saved before any message is
                // shown.
                oRachunki.Dodaj(); // Zapis do bazy
                #endregion
                #region -------------------- powiadamianie    -------------------------------
                if (accountAssigned == "TAK")
                {
                    cFunkcje.OknoWiadomosciInformacyjne("Sprawdzany numer rachunku jest zgodny ze stosowanym wzorcem i pasuje do jednego z rachunków wyświetlonych na Wykazie podatników VAT. Identyfikator wyszukiwania: " + requestId);
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Brak sprawdzanego numeru rachunku w Wykazie podatników VAT.");
                }
                #endregion
                return true; 
            } // try
            catch
            {
            }            
            // Reached only through the outer catch; any exception there returns true with nothing
            // saved or shown, and the second service is not tried.
            return true;
        }


        /// <summary>
        /// Metoda zapasowa, gdy Execute(...) nie znalazl rachunku
        /// </summary>
        /// <param name="NIP"></param>
        /// <param name="Regon"></param>
        /// <param name="nrKonta"></param>
        /// <param name="id"></param>
        public static void ExecuteVeldetix (string NIP, string Regon, string nrKonta, int id)
        {
            try {
                var json ="";
                // The same process-wide protocol settings as in Execute, repeated because this
                // method can run on its own.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                
                using (WebClient wc = new WebClient()) {
                    wc.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (Windows NT x.y; Win64; x64; rv:10.0) Gecko/20100101 Firefox/10.0";
                                      
                    // NIP, REGON and the account number are appended as they come from Sprawdz,
                    // already free of spaces and hyphens.
                    string dataVeldetix = mDanePodstawowe.AdresUslugi("https://www.veldetix.pl/bialalista.php?akcja=check_numer")
                     + "&nip=" + NIP
                     + "&regon=" + Regon
                     + "&nr=" + nrKonta;

                    wc.UseDefaultCredentials = true;                    
                    // Any download failure jumps to the outer catch and shows the
                    // service-unavailable message.
                    json = wc.DownloadString(dataVeldetix);
                }

                string kod = "";
                string komunikat = "";
                string accountAssigned = "";
                string requestDateTime = "";
                string requestId = "";

                #region -------------------- responsy ------------------------------
                
                // 1
                // {"result":{"accountAssigned":"TAK","requestId":"77777-80938-MPVAT-KY3B2-PNHE4-A","requestDateTime":"2015-06-24T15:39:33+02:00"}}
                // 2
                // {"code":"WL-191","message":"Nie znaleziono rachunku w bazie\"}"

                #endregion

                #region  ------------------    pobieranie danych z json    -----------------------
                try
                {
                    // The same body is parsed twice, once as a success and once as an Error; each
                    // failed parse is swallowed, so whichever shape matches fills its own fields.
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
                    wynik Wynik = (wynik)new DataContractJsonSerializer(typeof(wynik)).ReadObject(stream);
                    accountAssigned = Wynik.result.accountAssigned;
                    requestDateTime = Wynik.result.requestDateTime;
                    requestId = Wynik.result.requestId;
                }
                catch
                {
                }

                try
                {
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
                    Error l = (Error)new DataContractJsonSerializer(typeof(Error)).ReadObject(stream);
                    kod = l.code;
                    komunikat = l.message;
                }
                catch
                {
                }
                #endregion
                #region -------------------- komunikaty ------------------------------
                // A non-empty error message wins: it is shown and the method returns before saving
                // anything, WL-191 included.
                if (komunikat != "" && komunikat != null)
                {
                    string komunikat2 = new System.IO.StreamReader(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(komunikat)),
                                                                            System.Text.Encoding.UTF8,
                                                                            true).ReadToEnd();
                    
                    cFunkcje.OknoWiadomosciBlad(komunikat2);
                    return; // Wychodzimy z procedury                       
                }
                #endregion
                #region -------------------    odczytanie do bazy    --------------------------
                cBialaLista oRachunki = new cBialaLista();
                oRachunki.klient_id = id; // Z HyperLink
                oRachunki.identyfikator = requestId.ToString();
                oRachunki.numer = nrKonta;
                oRachunki.pozytywny = (accountAssigned == "TAK"); // To co oddal web
                // Format daty: 2018-03-25T20:54:04+01:00
                oRachunki.data = Convert.ToDateTime(requestDateTime);
                // An empty or unparsable requestDateTime throws before this line, so the outer
                // catch shows the not-responding message and nothing is saved.
                oRachunki.Dodaj(); // Zapis do bazy
                #endregion
                #region -------------------- powiadamianie    -------------------------------
                if (accountAssigned == "TAK")
                {
                    cFunkcje.OknoWiadomosciInformacyjne("Sprawdzany numer rachunku jest zgodny ze stosowanym wzorcem i pasuje do jednego z rachunków wyświetlonych na Wykazie podatników VAT. Identyfikator wyszukiwania: " + requestId);
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Brak sprawdzanego numeru rachunku w Wykazie podatników VAT.");
                }
                #endregion
            } // try 
            catch
            {
                // Also reached when parsing the date or saving the row fails, not only on network
                // errors.
                cFunkcje.OknoWiadomosciBlad("Serwis Wykazu podatników VAT Ministerstwo Finansów - Krajowa Administracja Skarbowa nie odpowiada. Spróbuj później.");
            }

        }


        /// <summary>
        /// Sprawdza czy rachunek znajduje sie w Białej Liście
        /// </summary>
        /// <param name="NIP"></param>
        /// <param name="Regon"></param>
        /// <param name="nrKonta"></param>
        /// <param name="Id"></param>
        public void Sprawdz(string NIP, string Regon, string nrKonta, int Id)
        {
            // Trim plus removal of spaces and hyphens turns "12 1090-1014" into "1210901014"; a
            // null argument would throw here.
            NIP = NIP.Trim().Replace(" ", "").Replace("-", "");
            nrKonta = nrKonta.Trim().Replace(" ", "").Replace("-", "");
            Regon = Regon.Trim().Replace(" ", "").Replace("-", "");

            // The second service runs only on false, which Execute returns for WL-191 or for an
            // error with no response.
            if (!Execute(NIP, Regon, nrKonta, Id)) { 
                ExecuteVeldetix(NIP, Regon, nrKonta, Id); 
            }             
        }
    }
}
