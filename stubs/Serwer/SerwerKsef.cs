// Zastępczy serwer usług (stubs/Serwer), część KSeF: to nie jest Krajowy System e-Faktur. Odpowiada
// na ścieżki API KSeF, które woła klient programu (cKsefSerwis), pod adresem serwera z przedrostkiem
// /ksef/api/ (ustawienie lokalne "KSeFAdres", np. http://127.0.0.1:8123/ksef/api). Otwiera sesję
// tylko dla tokenu zapisanego w swoim pliku danych (token;NIP w wierszu), przyjmuje fakturę FA(2)
// (sprawdza skrót, XML i sprzedawcę), nadaje numer KSeF, podaje status faktury i sesji oraz UPO
// zamkniętej sesji, szuka faktur, które przechowuje, po dacie przyjęcia i stronie (sprzedawca,
// nabywca, podmiot trzeci) albo po numerze, i oddaje fakturę po numerze KSeF. Przyjęte faktury
// zapisuje w folderze obok pliku danych (<plik>.faktury), więc zostają po ponownym starcie.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs.Serwer
{
    public class SerwerKsef
    {
        /// <summary>Przedrostek ścieżek KSeF na serwerze usług.</summary>
        public const string Przedrostek = "/ksef/api/";

        private class Sesja
        {
            public string Numer;
            public string Token;
            public string Nip;
            public bool Zamknieta;
            public DateTime Otwarcie;
            public readonly List<Faktura> Faktury = new List<Faktura>();
        }

        private class Faktura
        {
            public string NumerElementu;
            public string NumerSesji;
            public string NumerKsef;
            public int Kod;
            public string Opis;
            public DateTime Przyjecie;
            public string Skrot;
            public int Rozmiar;
            public string Xml;
            public XElement Dane;
        }

        private readonly object zamek = new object();
        private readonly Dictionary<string, string> tokeny = new Dictionary<string, string>();
        /// <summary>
        /// Sessions are kept only in this list and are never written to disk. After a restart,
        /// their tokens get 401, their UPO requests get 404, and the element numbers of invoices
        /// reloaded from the folder get 404, because those invoices belong to no session. KSeF, by
        /// contrast, keeps session status and UPO available after the session ends.
        /// </summary>
        private readonly List<Sesja> sesje = new List<Sesja>();
        private readonly List<Faktura> faktury = new List<Faktura>();
        private readonly string folderFaktur;
        private readonly Random los = new Random();

        /// <param name="plikDanych">Plik UTF-8: w wierszu token;NIP (kontekst, w którym token otwiera sesję); # zaczyna komentarz.</param>
        public SerwerKsef(string plikDanych)
        {
            foreach (string wiersz in File.ReadAllLines(plikDanych, Encoding.UTF8))
            {
                if (wiersz.Trim() == "" || wiersz.TrimStart().StartsWith("#"))
                    continue;
                string[] p = wiersz.Split(';');
                if (p.Length >= 2)
                    tokeny[p[0].Trim()] = Nip(p[1]);
            }
            folderFaktur = plikDanych + ".faktury";
            Directory.CreateDirectory(folderFaktur);
            string spis = Path.Combine(folderFaktur, "spis.txt");
            if (File.Exists(spis))
            {
                foreach (string wiersz in File.ReadAllLines(spis, Encoding.UTF8))
                {
                    string[] p = wiersz.Split('\t');
                    if (p.Length < 4)
                        continue;
                    string xml = File.ReadAllText(Path.Combine(folderFaktur, p[0] + ".xml"), Encoding.UTF8);
                    faktury.Add(new Faktura
                    {
                        NumerKsef = p[0], Przyjecie = DateTime.ParseExact(p[1], "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal),
                        NumerElementu = p[2], NumerSesji = p[3], Kod = 200, Opis = "Dokument przetworzony pomyślnie",
                        Xml = xml, Skrot = Skrot(Encoding.UTF8.GetBytes(xml)), Rozmiar = Encoding.UTF8.GetByteCount(xml), Dane = XElement.Parse(xml)
                    });
                }
            }
        }

        private static string Nip(string tekst)
        {
            return (tekst ?? "").Replace(" ", "").Replace("-", "").Replace("PL", "").Trim();
        }

        private static string Skrot(byte[] bajty)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(bajty));
        }

        private static string Czas(DateTime utc)
        {
            return utc.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
        }

        /// <summary>Wyjątek KSeF: odpowiedź z kodem HTTP i opisem błędu w exception.exceptionDetailList.</summary>
        private class BladKsef : Exception
        {
            public readonly int Status;
            public readonly int Kod;
            public BladKsef(int status, int kod, string opis) : base(opis)
            {
                Status = status;
                Kod = kod;
            }
        }

        /// <summary>
        /// Obsługuje jedno zapytanie: metoda HTTP, ścieżka z zapytaniem (od przedrostka /ksef/api/),
        /// nagłówek SessionToken i treść. Zwraca kod HTTP; odpowiedz to treść (JSON, a dla pobrania
        /// faktury jej XML).
        /// </summary>
        public int Obsluz(string metoda, string sciezka, string tokenSesji, string tresc, out string odpowiedz)
        {
            lock (zamek)
            {
                try
                {
                    int status = Wykonaj(metoda, sciezka, tokenSesji, tresc, out object wynik);
                    odpowiedz = wynik as string ?? JsonConvert.SerializeObject(wynik);
                    return status;
                }
                catch (BladKsef b)
                {
                    odpowiedz = Blad(b.Kod, b.Message);
                    return b.Status;
                }
                catch (JsonException)
                {
                    odpowiedz = Blad(21405, "Błąd walidacji danych wejściowych.");
                    return 400;
                }
            }
        }

        private static string Blad(int kod, string opis)
        {
            return JsonConvert.SerializeObject(new
            {
                exception = new
                {
                    timestamp = Czas(DateTime.UtcNow),
                    exceptionDetailList = new[] { new { exceptionCode = kod, exceptionDescription = opis } }
                }
            });
        }

        private int Wykonaj(string metoda, string sciezka, string tokenSesji, string tresc, out object wynik)
        {
            string zapytanie = "";
            int q = sciezka.IndexOf('?');
            if (q >= 0)
            {
                zapytanie = sciezka.Substring(q + 1);
                sciezka = sciezka.Substring(0, q);
            }
            if (sciezka.StartsWith(Przedrostek))
                sciezka = sciezka.Substring(Przedrostek.Length);
            string[] czesci = sciezka.Split('/').Select(Uri.UnescapeDataString).ToArray();
            string droga = metoda + " " + string.Join("/", czesci.Take(3));

            if (metoda == "POST" && sciezka == "online/Session/InitToken")
                return OtworzSesje(JObject.Parse(tresc), out wynik);
            if (metoda == "GET" && czesci.Length == 3 && czesci[0] == "common" && czesci[1] == "Status")
                return StatusUpo(czesci[2], out wynik);

            Sesja sesja = sesje.FirstOrDefault(s => s.Token == tokenSesji);
            if (sesja == null)
                throw new BladKsef(401, 21113, "Brak autoryzacji.");

            if (metoda == "GET" && sciezka == "online/Session/Status")
                return StatusSesji(sesja, out wynik);
            if (metoda == "GET" && czesci.Length == 4 && droga == "GET online/Session/Status")
                return StatusSesji(sesje.FirstOrDefault(s => s.Numer == czesci[3] && s.Nip == sesja.Nip)
                    ?? throw new BladKsef(404, 21170, "Brak sesji o wskazanym numerze referencyjnym."), out wynik);
            if (metoda == "GET" && czesci.Length == 4 && droga == "GET online/Invoice/Get")
                return PobierzFakture(sesja, czesci[3], out wynik);
            if (metoda == "GET" && sciezka == "online/Session/Terminate")
            {
                CzynnaSesja(sesja);
                sesja.Zamknieta = true;
                wynik = new { timestamp = Czas(DateTime.UtcNow), referenceNumber = sesja.Numer, processingCode = 200, processingDescription = "Sesja interaktywna zamknięta" };
                return 200;
            }

            CzynnaSesja(sesja);
            if (metoda == "PUT" && sciezka == "online/Invoice/Send")
                return PrzyjmijFakture(sesja, JObject.Parse(tresc), out wynik);
            if (metoda == "GET" && czesci.Length == 4 && droga == "GET online/Invoice/Status")
                return StatusFaktury(sesja, czesci[3], out wynik);
            if (metoda == "POST" && sciezka == "online/Query/Invoice/Sync")
                return Szukaj(sesja, JObject.Parse(tresc), zapytanie, out wynik);

            throw new BladKsef(404, 21100, "Nie ma takiej usługi.");
        }

        private static void CzynnaSesja(Sesja sesja)
        {
            if (sesja.Zamknieta)
                throw new BladKsef(400, 21171, "Sesja interaktywna zakończona.");
        }

        private string NowyNumer(int dlugosc)
        {
            const string znaki = "0123456789ABCDEF";
            var sb = new StringBuilder();
            for (int i = 0; i < dlugosc; i++)
                sb.Append(znaki[los.Next(znaki.Length)]);
            return sb.ToString();
        }

        private int OtworzSesje(JObject z, out object wynik)
        {
            string nip = Nip((string)z.SelectToken("contextIdentifier.identifier"));
            string token = (string)z["token"] ?? "";
            // The token from the request is compared as sent against the token;NIP pairs from the
            // data file. KSeF instead takes the token only encrypted with its public key, together
            // with an authorisation challenge.
            if (!tokeny.TryGetValue(token, out string nipTokenu) || nipTokenu != nip)
                throw new BladKsef(401, 21301, "Nieprawidłowy token autoryzacyjny dla NIP " + nip + ".");
            var sesja = new Sesja
            {
                Numer = DateTime.UtcNow.ToString("yyyyMMdd") + "-SE-" + NowyNumer(10) + "-" + NowyNumer(10) + "-" + NowyNumer(2),
                Token = NowyNumer(64),
                Nip = nip,
                Otwarcie = DateTime.UtcNow
            };
            sesje.Add(sesja);
            wynik = new
            {
                timestamp = Czas(sesja.Otwarcie),
                referenceNumber = sesja.Numer,
                sessionToken = new { token = sesja.Token, context = new { contextIdentifier = new { type = "onip", identifier = nip } } }
            };
            return 201;
        }

        private static XElement Element(XElement rodzic, params string[] droga)
        {
            XElement e = rodzic;
            foreach (string nazwa in droga)
            {
                e = e?.Elements().FirstOrDefault(x => x.Name.LocalName == nazwa);
            }
            return e;
        }

        private static string Wartosc(XElement rodzic, params string[] droga)
        {
            return Element(rodzic, droga)?.Value;
        }

        private int PrzyjmijFakture(Sesja sesja, JObject z, out object wynik)
        {
            byte[] bajty = Convert.FromBase64String((string)z.SelectToken("invoicePayload.invoiceBody") ?? "");
            if ((string)z.SelectToken("invoiceHash.hashSHA.value") != Skrot(bajty) || (int?)z.SelectToken("invoiceHash.fileSize") != bajty.Length)
                throw new BladKsef(400, 21164, "Skrót albo rozmiar faktury nie zgadza się z jej treścią.");

            var f = new Faktura
            {
                NumerElementu = DateTime.UtcNow.ToString("yyyyMMdd") + "-EE-" + NowyNumer(10) + "-" + NowyNumer(10) + "-" + NowyNumer(2),
                NumerSesji = sesja.Numer,
                Skrot = Skrot(bajty),
                Rozmiar = bajty.Length,
                Xml = Encoding.UTF8.GetString(bajty)
            };
            // The invoice is checked and given its KSeF number within this call, so its first
            // status query already gives the final code 200 or 425. KSeF processes sent invoices
            // asynchronously and can report code 100 first.
            f.Opis = Sprawdz(sesja, f);
            if (f.Opis == null)
            {
                f.Kod = 200;
                f.Opis = "Dokument przetworzony pomyślnie";
                DateTime teraz = DateTime.UtcNow;
                f.Przyjecie = new DateTime(teraz.Year, teraz.Month, teraz.Day, teraz.Hour, teraz.Minute, teraz.Second, DateTimeKind.Utc);
                string numer = sesja.Nip + "-" + f.Przyjecie.ToString("yyyyMMdd") + "-" + NowyNumer(12);
                f.NumerKsef = numer + "-" + Suma(numer);
                faktury.Add(f);
                File.WriteAllText(Path.Combine(folderFaktur, f.NumerKsef + ".xml"), f.Xml, new UTF8Encoding(false));
                File.AppendAllText(Path.Combine(folderFaktur, "spis.txt"),
                    f.NumerKsef + "\t" + Czas(f.Przyjecie) + "\t" + f.NumerElementu + "\t" + f.NumerSesji + "\n", Encoding.UTF8);
            }
            else
            {
                f.Kod = 425;
            }
            sesja.Faktury.Add(f);
            wynik = new
            {
                timestamp = Czas(DateTime.UtcNow),
                referenceNumber = sesja.Numer,
                processingCode = 100,
                processingDescription = "Przetwarzanie dokumentu rozpoczęte",
                elementReferenceNumber = f.NumerElementu
            };
            return 202;
        }

        /// <summary>Suma kontrolna numeru KSeF: CRC-8 (wielomian 0x07) jego znaków, szesnastkowo.</summary>
        private static string Suma(string tekst)
        {
            byte crc = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(tekst))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
            }
            return crc.ToString("X2");
        }

        /// <summary>Opis odrzucenia faktury albo null, gdy jest przyjęta.</summary>
        private string Sprawdz(Sesja sesja, Faktura f)
        {
            try
            {
                f.Dane = XElement.Parse(f.Xml);
            }
            catch (System.Xml.XmlException ex)
            {
                return "Dokument nie jest poprawnym XML: " + ex.Message;
            }
            // Only the root name, KodFormularza, WariantFormularza, four Fa fields, the seller NIP
            // and duplicates are checked here. KSeF validates the whole document against the FA(2)
            // schema, so documents accepted here may be rejected there.
            if (f.Dane.Name.LocalName != "Faktura" || Wartosc(f.Dane, "Naglowek", "KodFormularza") != "FA" || Wartosc(f.Dane, "Naglowek", "WariantFormularza") != "2")
                return "Dokument nie jest zgodny ze schemą FA(2).";
            foreach (string pole in new[] { "P_1", "P_2", "P_15", "RodzajFaktury" })
                if (string.IsNullOrEmpty(Wartosc(f.Dane, "Fa", pole)))
                    return "Dokument nie jest zgodny ze schemą FA(2): brak pola Fa/" + pole + ".";
            if (Nip(Wartosc(f.Dane, "Podmiot1", "DaneIdentyfikacyjne", "NIP")) != sesja.Nip)
                return "NIP sprzedawcy nie jest NIP-em kontekstu sesji.";
            string numer = Wartosc(f.Dane, "Fa", "P_2");
            if (faktury.Any(x => Nip(Wartosc(x.Dane, "Podmiot1", "DaneIdentyfikacyjne", "NIP")) == sesja.Nip && Wartosc(x.Dane, "Fa", "P_2") == numer))
                return "Duplikat faktury: faktura o numerze " + numer + " jest już w KSeF.";
            return null;
        }

        private object StatusElementu(Faktura f)
        {
            return new
            {
                processingCode = f.Kod,
                processingDescription = f.Opis,
                elementReferenceNumber = f.NumerElementu,
                ksefReferenceNumber = f.NumerKsef,
                invoiceNumber = f.Dane != null ? Wartosc(f.Dane, "Fa", "P_2") : null,
                acquisitionTimestamp = f.NumerKsef != null ? Czas(f.Przyjecie) : null
            };
        }

        private int StatusFaktury(Sesja sesja, string numerElementu, out object wynik)
        {
            Faktura f = sesje.Where(s => s.Nip == sesja.Nip).SelectMany(s => s.Faktury).FirstOrDefault(x => x.NumerElementu == numerElementu)
                ?? throw new BladKsef(404, 21165, "Faktura o podanym identyfikatorze nie istnieje.");
            wynik = new
            {
                timestamp = Czas(DateTime.UtcNow),
                referenceNumber = f.NumerSesji,
                elementReferenceNumber = f.NumerElementu,
                processingCode = f.Kod,
                processingDescription = f.Opis,
                invoiceStatus = f.NumerKsef == null ? null : new { invoiceNumber = Wartosc(f.Dane, "Fa", "P_2"), ksefReferenceNumber = f.NumerKsef, acquisitionTimestamp = Czas(f.Przyjecie) }
            };
            return 200;
        }

        /// <summary>Status sesji: 100 otwarta, 200 zamknięta (UPO gotowe), z listą statusów jej faktur.</summary>
        private int StatusSesji(Sesja sesja, out object wynik)
        {
            wynik = new
            {
                timestamp = Czas(DateTime.UtcNow),
                referenceNumber = sesja.Numer,
                processingCode = sesja.Zamknieta ? 200 : 100,
                processingDescription = sesja.Zamknieta ? "Sesja interaktywna przetworzona pomyślnie" : "Sesja interaktywna otwarta",
                numberOfElements = sesja.Faktury.Count,
                invoiceStatusList = sesja.Faktury.Select(StatusElementu).ToList()
            };
            return 200;
        }

        /// <summary>Status przetwarzania sesji; zamknięta ma UPO (XML w base64) z fakturami przyjętymi w niej.</summary>
        private int StatusUpo(string numerSesji, out object wynik)
        {
            Sesja sesja = sesje.FirstOrDefault(s => s.Numer == numerSesji)
                ?? throw new BladKsef(404, 21170, "Brak sesji o wskazanym numerze referencyjnym.");
            string upo = null;
            if (sesja.Zamknieta)
            {
                XNamespace ns = "http://ksef.mf.gov.pl/schema/gtw/svc/types/upo";
                // The UPO built here is plain unsigned XML, while the UPO that KSeF issues is
                // signed by the Ministry of Finance.
                var dokument = new XElement(ns + "Potwierdzenie",
                    new XElement(ns + "NumerReferencyjnySesji", sesja.Numer),
                    new XElement(ns + "Uwierzytelnienie", new XElement(ns + "IdKontekstu", new XElement(ns + "Nip", sesja.Nip))),
                    sesja.Faktury.Where(f => f.NumerKsef != null).Select(f => new XElement(ns + "Dokument",
                        new XElement(ns + "NumerKSeFDokumentu", f.NumerKsef),
                        new XElement(ns + "NumerFaktury", Wartosc(f.Dane, "Fa", "P_2")),
                        new XElement(ns + "DataPrzeslaniaDokumentu", Czas(f.Przyjecie)),
                        new XElement(ns + "SkrotDokumentu", f.Skrot))));
                upo = Convert.ToBase64String(Encoding.UTF8.GetBytes(new XDeclaration("1.0", "UTF-8", null) + dokument.ToString()));
            }
            wynik = new
            {
                processingCode = sesja.Zamknieta ? 200 : 100,
                processingDescription = sesja.Zamknieta ? "Sesja przetworzona, UPO wygenerowane" : "Sesja w toku",
                referenceNumber = sesja.Numer,
                timestamp = Czas(DateTime.UtcNow),
                upo = upo
            };
            return 200;
        }

        /// <summary>NIP-y podmiotów trzecich (Podmiot3) faktury.</summary>
        private static IEnumerable<string> Podmioty3(Faktura f)
        {
            return f.Dane.Elements().Where(e => e.Name.LocalName == "Podmiot3").Select(e => Nip(Wartosc(e, "DaneIdentyfikacyjne", "NIP")));
        }

        private static bool Strona(Faktura f, string typ, string nip)
        {
            if (typ == "subject1")
                return Nip(Wartosc(f.Dane, "Podmiot1", "DaneIdentyfikacyjne", "NIP")) == nip;
            if (typ == "subject2")
                return Nip(Wartosc(f.Dane, "Podmiot2", "DaneIdentyfikacyjne", "NIP")) == nip;
            if (typ == "subject3")
                return Podmioty3(f).Contains(nip);
            throw new BladKsef(400, 21405, "Nieznany typ podmiotu " + typ + ".");
        }

        private int Szukaj(Sesja sesja, JObject z, string zapytanie, out object wynik)
        {
            JToken k = z["queryCriteria"] ?? throw new BladKsef(400, 21405, "Brak kryteriów zapytania.");
            var parametry = zapytanie.Split('&').Select(p => p.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
            int rozmiar = parametry.TryGetValue("PageSize", out string r) ? int.Parse(r) : 10;
            int strona = parametry.TryGetValue("PageOffset", out string s) ? int.Parse(s) : 0;

            string typPodmiotu = (string)k["subjectType"];
            IEnumerable<Faktura> znalezione = faktury.Where(f => Strona(f, typPodmiotu, sesja.Nip));
            if ((string)k["type"] == "incremental")
            {
                DateTime od = Data((string)k["acquisitionTimestampThresholdFrom"]);
                DateTime doKiedy = Data((string)k["acquisitionTimestampThresholdTo"]);
                znalezione = znalezione.Where(f => f.Przyjecie >= od && f.Przyjecie <= doKiedy);
            }
            else if ((string)k["type"] == "detail")
            {
                string numer = (string)k["invoiceNumber"];
                if (numer != null)
                    znalezione = znalezione.Where(f => Wartosc(f.Dane, "Fa", "P_2") == numer);
            }
            else
                throw new BladKsef(400, 21405, "Nieznany rodzaj zapytania " + (string)k["type"] + ".");

            List<Faktura> lista = znalezione.OrderBy(f => f.Przyjecie).ToList();
            wynik = new
            {
                timestamp = Czas(DateTime.UtcNow),
                referenceNumber = sesja.Numer,
                numberOfElements = lista.Count,
                pageSize = rozmiar,
                pageOffset = strona,
                invoiceHeaderList = lista.Skip(strona * rozmiar).Take(rozmiar).Select(Naglowek).ToList()
            };
            return 200;
        }

        private static DateTime Data(string tekst)
        {
            return DateTime.Parse(tekst, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        private static decimal Kwota(string tekst)
        {
            return string.IsNullOrEmpty(tekst) ? 0 : decimal.Parse(tekst, CultureInfo.InvariantCulture);
        }

        /// <summary>Identyfikator (NIP) i nazwa podmiotu faktury.</summary>
        private static (object identyfikator, object nazwa) Podmiot(XElement podmiot)
        {
            string nip = Nip(Wartosc(podmiot, "DaneIdentyfikacyjne", "NIP"));
            return (nip != "" ? new { type = "onip", identifier = nip } : new { type = "none", identifier = (string)null },
                new { type = "fn", fullName = Wartosc(podmiot, "DaneIdentyfikacyjne", "Nazwa") });
        }

        /// <summary>Nagłówek faktury do wyniku zapytania, policzony z jej XML.</summary>
        private static object Naglowek(Faktura f)
        {
            XElement fa = Element(f.Dane, "Fa");
            decimal netto = fa.Elements().Where(e => e.Name.LocalName.StartsWith("P_13_")).Sum(e => Kwota(e.Value));
            bool waluta = Wartosc(fa, "KodWaluty") != "PLN";
            decimal vat = fa.Elements().Where(e => e.Name.LocalName.StartsWith("P_14_") && e.Name.LocalName.EndsWith("W") == waluta).Sum(e => Kwota(e.Value));
            XElement sprzedawca = Element(f.Dane, "Podmiot1");
            XElement nabywca = Element(f.Dane, "Podmiot2");
            var s = Podmiot(sprzedawca);
            var n = Podmiot(nabywca);
            return new
            {
                invoiceReferenceNumber = Wartosc(fa, "P_2"),
                ksefReferenceNumber = f.NumerKsef,
                invoiceHash = new { hashSHA = new { algorithm = "SHA-256", encoding = "Base64", value = f.Skrot }, fileSize = f.Rozmiar },
                invoicingDate = Wartosc(fa, "P_1"),
                acquisitionTimestamp = Czas(f.Przyjecie),
                subjectBy = new { issuedByIdentifier = s.identyfikator, issuedByName = s.nazwa },
                subjectTo = new { issuedToIdentifier = n.identyfikator, issuedToName = n.nazwa },
                subjectsOtherList = f.Dane.Elements().Where(e => e.Name.LocalName == "Podmiot3").Select(e => { var p = Podmiot(e); return new { subjectOtherIdentifier = p.identyfikator, subjectOtherName = p.nazwa }; }).ToList(),
                net = netto.ToString("0.00", CultureInfo.InvariantCulture),
                vat = vat.ToString("0.00", CultureInfo.InvariantCulture),
                gross = Kwota(Wartosc(fa, "P_15")).ToString("0.00", CultureInfo.InvariantCulture),
                currency = Wartosc(fa, "KodWaluty"),
                faP17Annotation = Wartosc(fa, "Adnotacje", "P_17") == "1",
                invoiceType = Wartosc(fa, "RodzajFaktury"),
                schemaVersion = (string)Element(f.Dane, "Naglowek", "KodFormularza")?.Attribute("wersjaSchemy")
            };
        }

        /// <summary>Faktura (XML) po numerze KSeF, jeżeli firma kontekstu sesji jest jej stroną.</summary>
        private int PobierzFakture(Sesja sesja, string numerKsef, out object wynik)
        {
            Faktura f = faktury.FirstOrDefault(x => x.NumerKsef == numerKsef && (Strona(x, "subject1", sesja.Nip) || Strona(x, "subject2", sesja.Nip) || Strona(x, "subject3", sesja.Nip)))
                ?? throw new BladKsef(404, 21164, "Faktura o podanym identyfikatorze nie istnieje.");
            wynik = f.Xml;
            return 200;
        }
    }
}
