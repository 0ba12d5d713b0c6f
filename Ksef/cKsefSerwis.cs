using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZaldeVel.Ksef.Response;
using ZaldeVel.Ksef.Type;
using ZaldeVel.Class.Ksef;

namespace ZaldeVel.Ksef
{
    /// <summary>
    /// Klient API KSeF (JSON przez HTTP) dla firmy o podanym NIP. Z tokenem sesji działa w otwartej
    /// już sesji, bez niego sesję otwiera LogowanieTokenem. Adres serwisu wynika ze środowiska
    /// (1 testowe, 2 demonstracyjne, inne produkcyjne), a ustawienie lokalne "KSeFAdres" go zastępuje.
    /// Błąd serwisu zgłaszany jest wyjątkiem z opisem błędu podanym przez KSeF.
    /// </summary>
    internal class cKsefSerwis
    {
        private const int RozmiarStrony = 100;
        private static readonly HttpClient klient = new HttpClient();
        private static readonly JsonSerializerSettings ustawieniaJson = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        private readonly string nip;
        private readonly string adres;

        internal string sessionToken;
        internal string sessionReferenceNumber = "";
        internal SendInvoiceResponse StatusSendInvoice;

        public cKsefSerwis(string nip, string tokenSesji, int srodowisko)
        {
            this.nip = nip;
            sessionToken = tokenSesji;

            if (srodowisko == 1)
                adres = "https://ksef-test.mf.gov.pl/api/";
            else if (srodowisko == 2)
                adres = "https://ksef-demo.mf.gov.pl/api/";
            else
                adres = "https://ksef.mf.gov.pl/api/";

            object adresLokalny;
            if (mDanePodstawowe.oSettings.Items.TryGetValue("KSeFAdres", out adresLokalny) && Convert.ToString(adresLokalny) != "")
                adres = Convert.ToString(adresLokalny).TrimEnd('/') + "/";
        }

        /// <summary>
        /// Otwiera sesję interaktywną tokenem autoryzacyjnym w kontekście NIP firmy.
        /// </summary>
        internal void LogowanieTokenem(string token)
        {
            var zadanie = new
            {
                contextIdentifier = new { type = "onip", identifier = nip },
                token = token
            };
            JObject odpowiedz = JObject.Parse(Wyslij(HttpMethod.Post, "online/Session/InitToken", zadanie));
            sessionReferenceNumber = (string)odpowiedz["referenceNumber"];
            sessionToken = (string)odpowiedz.SelectToken("sessionToken.token");
        }

        /// <summary>
        /// Wysyła fakturę (XML) w otwartej sesji; odpowiedź zostaje w StatusSendInvoice.
        /// </summary>
        internal void WyslijdokumentFakture(string faktura)
        {
            byte[] bajty = Encoding.UTF8.GetBytes(faktura);
            var zadanie = new
            {
                invoiceHash = new
                {
                    hashSHA = new { algorithm = "SHA-256", encoding = "Base64", value = cHashSHA.Digest(faktura) },
                    fileSize = bajty.Length
                },
                invoicePayload = new { type = "plain", invoiceBody = Convert.ToBase64String(bajty) }
            };
            StatusSendInvoice = Odczytaj<SendInvoiceResponse>(Wyslij(HttpMethod.Put, "online/Invoice/Send", zadanie));
        }

        internal StatusInvoiceResponse SprawdzenieStatusuWyslanejFaktury(string elementReferenceNumber)
        {
            return Odczytaj<StatusInvoiceResponse>(Wyslij(HttpMethod.Get, "online/Invoice/Status/" + Uri.EscapeDataString(elementReferenceNumber)));
        }

        /// <summary>
        /// Status bieżącej sesji (tej, do której należy token sesji).
        /// </summary>
        internal SessionStatusResponse SprawdzSesje()
        {
            return Odczytaj<SessionStatusResponse>(Wyslij(HttpMethod.Get, "online/Session/Status"));
        }

        /// <summary>
        /// Status dowolnej sesji firmy po jej numerze referencyjnym.
        /// </summary>
        internal SessionStatusResponse SprawdzSesjeOgolna(string referenceNumber)
        {
            return Odczytaj<SessionStatusResponse>(Wyslij(HttpMethod.Get, "online/Session/Status/" + Uri.EscapeDataString(referenceNumber)));
        }

        internal StatusResponse statusUPO(string referenceNumber)
        {
            return Odczytaj<StatusResponse>(Wyslij(HttpMethod.Get, "common/Status/" + Uri.EscapeDataString(referenceNumber)));
        }

        internal void ZamknijAktywnaSesje()
        {
            Wyslij(HttpMethod.Get, "online/Session/Terminate");
        }

        /// <summary>Faktury, w których firma jest sprzedawcą, przyjęte od podanej chwili.</summary>
        internal QueryInvoiceSyncResponse ZapytanieOFakturySprzedazowe(DateTime odKiedy)
        {
            return ZapytanieOFaktury("subject1", odKiedy);
        }

        /// <summary>Faktury, w których firma jest nabywcą, przyjęte od podanej chwili.</summary>
        internal QueryInvoiceSyncResponse ZapytanieOFakturyZakupowe(DateTime odKiedy)
        {
            return ZapytanieOFaktury("subject2", odKiedy);
        }

        /// <summary>Faktury, w których firma jest podmiotem innym (trzecim), przyjęte od podanej chwili.</summary>
        internal QueryInvoiceSyncResponse ZapytanieOFakturyPodmiotuInnego(DateTime odKiedy)
        {
            return ZapytanieOFaktury("subject3", odKiedy);
        }

        /// <summary>
        /// Szuka wśród faktur sprzedażowych firmy faktury o podanym numerze.
        /// </summary>
        internal QueryInvoiceSyncResponse PobierzSzukajPoNumerze(string numerFaktury)
        {
            var kryteria = new { subjectType = "subject1", type = "detail", invoiceNumber = numerFaktury };
            return Zapytanie(kryteria);
        }

        /// <summary>
        /// Pobiera fakturę (XML) po numerze KSeF.
        /// </summary>
        internal string PobierzDokumentFaktura(string ksefReferenceNumber)
        {
            return Wyslij(HttpMethod.Get, "online/Invoice/Get/" + Uri.EscapeDataString(ksefReferenceNumber));
        }

        private QueryInvoiceSyncResponse ZapytanieOFaktury(string typPodmiotu, DateTime odKiedy)
        {
            var kryteria = new
            {
                subjectType = typPodmiotu,
                type = "incremental",
                acquisitionTimestampThresholdFrom = odKiedy.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"),
                acquisitionTimestampThresholdTo = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")
            };
            return Zapytanie(kryteria);
        }

        /// <summary>
        /// Zapytanie o faktury stronami po RozmiarStrony; nagłówki wszystkich stron trafiają do jednej odpowiedzi.
        /// </summary>
        private QueryInvoiceSyncResponse Zapytanie(object kryteria)
        {
            QueryInvoiceSyncResponse wynik = null;
            for (int strona = 0; ; strona++)
            {
                QueryInvoiceSyncResponse odpowiedz = Odczytaj<QueryInvoiceSyncResponse>(Wyslij(HttpMethod.Post,
                    "online/Query/Invoice/Sync?PageSize=" + RozmiarStrony + "&PageOffset=" + strona, new { queryCriteria = kryteria }));
                if (odpowiedz == null)
                    return wynik;
                if (odpowiedz.invoiceHeaderList == null)
                    odpowiedz.invoiceHeaderList = new List<InvoiceHeaderType>();
                if (wynik == null)
                    wynik = odpowiedz;
                else
                    wynik.invoiceHeaderList.AddRange(odpowiedz.invoiceHeaderList);
                if (odpowiedz.invoiceHeaderList.Count < RozmiarStrony)
                    return wynik;
            }
        }

        private static T Odczytaj<T>(string tekst) where T : class
        {
            return string.IsNullOrEmpty(tekst) ? null : JsonConvert.DeserializeObject<T>(tekst, ustawieniaJson);
        }

        /// <summary>
        /// Wysyła żądanie (treść jako JSON) z tokenem sesji w nagłówku SessionToken i zwraca treść odpowiedzi.
        /// </summary>
        private string Wyslij(HttpMethod metoda, string sciezka, object tresc = null)
        {
            HttpRequestMessage zadanie = new HttpRequestMessage(metoda, adres + sciezka);
            zadanie.Headers.Add("Accept", "application/json");
            if (!string.IsNullOrEmpty(sessionToken))
                zadanie.Headers.Add("SessionToken", sessionToken);
            if (tresc != null)
                zadanie.Content = new StringContent(JsonConvert.SerializeObject(tresc), Encoding.UTF8, "application/json");

            using (HttpResponseMessage odpowiedz = klient.SendAsync(zadanie).GetAwaiter().GetResult())
            {
                string tekst = odpowiedz.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!odpowiedz.IsSuccessStatusCode)
                    throw new InvalidOperationException(OpisBledu(tekst, (int)odpowiedz.StatusCode));
                return tekst;
            }
        }

        /// <summary>
        /// Opis błędu z odpowiedzi KSeF: exception.exceptionDetailList[0].exceptionDescription.
        /// </summary>
        private static string OpisBledu(string tekst, int kodHttp)
        {
            string opis = null;
            try
            {
                opis = (string)JObject.Parse(tekst).SelectToken("exception.exceptionDetailList[0].exceptionDescription");
            }
            catch (JsonException)
            {
            }
            return string.IsNullOrEmpty(opis) ? "Błąd serwisu KSeF (HTTP " + kodHttp + ")." : opis;
        }
    }
}
