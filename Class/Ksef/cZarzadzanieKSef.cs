using ZaldeVel.Ksef;
using ZaldeVel.Ksef.Response;
using ZaldeVel.Ksef.Type;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace ZaldeVel.Class.Ksef
{
    internal class cZarzadzanieKSef
    {
        cKsefSerwis ksefSerwis;
        string token;
        string nip;

        public cZarzadzanieKSef()
        {
            //Sprawdzenie czy KSeF jest ustawiony
            if (mDanePodstawowe.czyWlaczonyKSeF)
            {
                ZaladujSerwisKSeF();
                
            }
        }

        private void ZaladujSerwisKSeF()
        {
            cFirma firma = new cFirma();
            // Spaces, dashes and "PL" are stripped and the result is cut to 10 characters, so "PL
            // 123-456-32-18" becomes "1234563218"; the value must then pass the NIP check or
            // construction fails.
            nip = cRozszerzenia.PrzytnijTekst(firma.nip.Trim().Replace(" ", "").Replace("-", "").Replace("PL", ""), 10);
            //Sprawdznie czy nip firmy jest dobry
            if (cFirma.PoprawnoscNip(nip) == false)
            {
                throw new InvalidOperationException("Nieprawidłowy numer NIP firmowy " + firma.nip);
            }


            string tokenSesji = "";

            token = mDanePodstawowe.uzytkownikToken;
            // Only a user with a stored access token can sign in; an empty token throws, and so
            // does a failed attempt to get a session token.
            if (token != "")
            {
                //Jeżeli ktoś jest zalogowany do Fakturki i ma przypisane hasło do notowania to wykonuje autoryzację przy pomocy access tokenu
                //Najpierw sprwadzam czy jest token sesji
                tokenSesji = PobierzTokenUzytkownika();
                //Jeżeli nie ma sesji to zakłada nową i otwieram nową sesję
                if (tokenSesji == "")
                {
                    // A new session is opened and saved only when no open session exists; errors
                    // inside are logged and thrown again with the same message.
                    tokenSesji = PobierzNowyTokenSesji();
                }

                //Jeżeli mam token dla usera to ładuje KSeF z tym tokenem otwartej sesji
                if (tokenSesji != "")
                {
                    //Najpierw łąduje token dla uzytkownika jako priorytetowy
                    ksefSerwis = new cKsefSerwis(nip, tokenSesji, mDanePodstawowe.SrodowiskoKSeF);

                }
                else
                {
                    throw new InvalidOperationException("Serwis KSeF nie odpowiada.");
                }
            }
            else
            {
                //Wysyłają dokument nie ma token usera
                throw new InvalidOperationException("Brak tokenu do połącznia z KSeF.");
            }


        }

        /// <summary>
        /// Metoda tworzy i otwiera nową sesję pobierając z niej token Sesji. 
        /// </summary>
        /// <returns></returns>
        private string PobierzNowyTokenSesji()
        {
            try
            {
                //Otwieram serwis bez tokenu
                cKsefSerwis ksefNowySerwis = new cKsefSerwis(nip, "", mDanePodstawowe.SrodowiskoKSeF);
                //Logowanie się na nowo używając Tokena
                ksefNowySerwis.LogowanieTokenem(token);
                
                //Zapisuje sesję w bazie danych
                cKSeF cKSeF = new cKSeF();
                cKSeF.tokenSesji = ksefNowySerwis.sessionToken;
                cKSeF.referenceNumber = ksefNowySerwis.sessionReferenceNumber;
                cKSeF.dataOtwarcia = DateTime.Now;
                // The session row is written with its opening time; ZamknijSesjeUzytkownika uses
                // that time to decide when the session is older than 20 minutes.
                cKSeF.Dodaj();
                //Zwracam token Sesji
                return ksefNowySerwis.sessionToken;


            }
            catch (Exception e)
            {
                //Logowanie błędów KSeF
                cLogiBledow.BladKSeF(e.Message.ToString());
                throw new InvalidOperationException(e.Message.ToString());
            }
        }

        /// <summary>
        /// Metoda odczytuje dokument z Fakturki i wysyła w standardzie KSeF do KSeF.
        /// Jeżeli nie ma wysyłanego dokumentu to zgłasza błąd. 
        /// </summary>
        public bool wyslijDokument(int id)
        {

            cDok cDok = new cDok();
            // The document is loaded before the try, so a failure here reaches the caller instead
            // of being shown as a KSeF warning.
            cDok.CzyJestDokumentPoId(id);

            try
            {
                //Sprawdzamy w serwisie KSeF czy jakikolwiek serwis jest załadowany
                //jeżeli kilku użytkwoników korzysta z tej samej bazy danych  dla drugiego
                //serwis będzie nie załadowny stąd sprawdzamy powtórne załadowanie
                if (ksefSerwis == null)
                {
                    // The service may be null when the constructor ran with KSeF switched off or
                    // on another user's instance, so it is loaded lazily before use; a load
                    // failure is shown as a warning and the method returns false.
                    ZaladujSerwisKSeF();
                }

                //Sprawdzenie czy już jest link dla dokumnetu czyli wysłany do KSeF
                if (string.IsNullOrEmpty(cDok.referenceNumberKSeF))
                {
                    try
                    {
                        //Sprawdzam w KSeF czy czasem nie jest już zapisany ten dokument
                        QueryInvoiceSyncResponse QueryInvoiceSync = ksefSerwis.PobierzSzukajPoNumerze(cDok.nazwa);

                        //Szukanie czy w KSeF nie jest juz dokument o numerze
                        if (QueryInvoiceSync != null)
                        { //Z powodu problemy z KSeF może tutaj dawać null jeżeli otwartych sesji było dużo dlatego sprawdzam czy null



                            //Dokument o takim numerze nie ma w KSeF
                            if (QueryInvoiceSync.invoiceHeaderList == null || QueryInvoiceSync.invoiceHeaderList.Count == 0)
                            {
                                //Generowanie dokumentu do wysłania KSeF FA2
                                eFaktura2Generator eFaktury = new eFaktura2Generator(id);
                                string invoice = eFaktury.Generuj();

                                //Wysłanie dokumentu do KSeF i zapisanie dokumentu

                                
                                ksefSerwis.WyslijdokumentFakture(invoice);


                                //WSZYTYWANIE STATUSÓW KSEF
                                if (ksefSerwis.StatusSendInvoice != null)
                                {
                                    //Zapisuje referenceNumber w Faktrukce
                                    

                                    cDok.ZapiszRefenceNumberDoKSeF(id, ksefSerwis.StatusSendInvoice.elementReferenceNumber, ksefSerwis.StatusSendInvoice.processingDescription, cHashSHA.Digest(invoice));
                                    
                                    //Sprawdzenie czy nie wystąpił jakiś błąd wczytując fakturę do KSeF
                                    sprawdzRefeneceNumber(id);
                                }
                                else
                                {
                                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                                    return false;
                                }
                            }
                            else
                            {
                                //Zakładamy, że może być w bazie KSeF jest dokument ale wprowadzony przez inny program
                                //wtedy należy porównać dokument czyli nr faktury (Bo to sprawdzam) data wystawienia i kwota Brutto
                                if (cDok.brutto == Convert.ToDecimal(QueryInvoiceSync.invoiceHeaderList[0].gross.Replace(".", mDanePodstawowe.Przecinek)) && cDok.wyst.ToString("yyyy-MM-dd") == QueryInvoiceSync.invoiceHeaderList[0].invoicingDate.ToString() &&
                                     cDok.nazwaKontrahent == QueryInvoiceSync.invoiceHeaderList[0].subjectTo.issuedToName.fullName.ToString()
                                   )
                                {
                                    //wczytune dokumenty które są w lokalnej bazie danych Fakturki i są w KSeF to zapisuje odpowiedni status w Fakturce
                                    cDok.ZapiszNrKSeF(id, QueryInvoiceSync.invoiceHeaderList[0].ksefReferenceNumber, "Dokument wprowadzony do KSeF przez inne narzędzie", QueryInvoiceSync.invoiceHeaderList[0].acquisitionTimestamp);
                                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument został już wysłany do KSeF");
                                    return true;
                                    
                                }
                                else
                                {
                                    //Dokument w KSeF o podanym numerze istnieje, ale nie jest żródłowym dokumentem 
                                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Dokument o numerze " + cDok.nazwa + " jest już w KSeF i różni się od wysyłanego.");
                                    // The number is already taken in KSeF by different content, so
                                    // the pending send mark is cleared and false is returned
                                    // without generating or sending anything.
                                    cDok.UsunWysylkeNrKSeF(cDok.id, "Dokument jest już w KSeF i różni się od wysyłanego.");
                                    return false;
                                 }
                            }
                        }
                        else
                        {//Nie pobrał listy faktur w KSeF
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                            return false;
                        }

                    }
                    catch (Exception e)
                    {
                        // These comparisons are made on exact message text, so any change in
                        // wording from the service or cKsefSerwis quietly moves an error into the
                        // plain warning branch.
                        if(e.Message.ToString() == "Dokument nie jest zgodny ze schemą (json)")
                        {
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString() + "\nProblem z serwerem odbierającym KSeF \nSpróbuj póżniej.");
                        }
                        else
                        { 
                            cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
                        }
                        // For an ended, unauthorised, missing or expired session, the stored open
                        // session is closed so the next call can build a new one; the document
                        // stays unsent and false is returned.
                        if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                        {
                            ZamknijSesje(PobierzTokenUzytkownika());
                        }
                        
                        return false;
                    }

                    // True is returned once the send returned a status and the reference number
                    // was saved for the document.
                    return true;
                }
                else
                {
                    cFunkcje.OknoWiadomosciKSeFInformacyjne("Dokument został już wysłany do KSeF");

                    // A document with a stored reference number is never sent again; this path
                    // returns false even though the document is in KSeF.
                    return false;
                }
            }
            catch (Exception e)
            {
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
            }
            return false;
        }



        /// <summary>
        /// Metoda Zapytanie o faktury sprzedażowe 
        /// </summary> 
        /// <param >+
        /// odKiedy - Data, od której  mają być przeszukane faktury sprzedażowe
        /// </param>
        public QueryInvoiceSyncResponse ZapytanieOFakturySprzedazowe(DateTime odKiedy)
        {


            try
            {
                //Sprawdzamy w serwisie KSeF czy jakikolwiek serwis jest załadowany
                //jeżeli kilku użytkwoników korzysta z tej samej bazy danych  dla drugiego
                //serwis będzie nie załadowny stąd sprawdzamy powtórne załadowanie
                if (ksefSerwis == null)
                {
                    ZaladujSerwisKSeF();
                }

                // On any error null is returned after the warning, so callers must handle a null
                // response.
                return ksefSerwis.ZapytanieOFakturySprzedazowe(odKiedy);

            }
            catch (Exception e)
            {
                cLogiBledow.BladKSeF(e.Message.ToString());
                // Unlike the purchase and third-party queries, this one also writes the error to
                // the KSeF error log.
                if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                {
                    ZamknijSesje(PobierzTokenUzytkownika());
                }
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
            }
            return null;

        }

        /// <summary>
        /// Metoda Zapytanie o faktury zakupowe 
        /// </summary> 
        /// <param >+
        /// odKiedy - Data, od której  mają być przeszukane faktury zakupowe
        /// </param>
        public QueryInvoiceSyncResponse ZapytanieOFakturyZakupowe(DateTime odKiedy)
        {
            

            try
            {
                //Sprawdzamy w serwisie KSeF czy jakikolwiek serwis jest załadowany
                //jeżeli kilku użytkwoników korzysta z tej samej bazy danych  dla drugiego
                //serwis będzie nie załadowny stąd sprawdzamy powtórne załadowanie
                if (ksefSerwis == null)
                {
                    ZaladujSerwisKSeF();
                }

                return ksefSerwis.ZapytanieOFakturyZakupowe(odKiedy);

            }
            catch (Exception e)
            {
                if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                {
                    ZamknijSesje(PobierzTokenUzytkownika());
                }
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
            }
            return null;

        }


        /// <summary>
        /// Metoda Zapytanie o faktury podmiotu innego 
        /// </summary> 
        /// <param >+
        /// odKiedy - Data, od której  mają być przeszukane faktury podmiotu innego
        /// </param>
        public QueryInvoiceSyncResponse ZapytanieOFakturyPodmiotuInnego(DateTime odKiedy)
        {
            

            try
            {
                //Sprawdzamy w serwisie KSeF czy jakikolwiek serwis jest załadowany
                //jeżeli kilku użytkwoników korzysta z tej samej bazy danych  dla drugiego
                //serwis będzie nie załadowny stąd sprawdzamy powtórne załadowanie
                if (ksefSerwis == null)
                {
                    ZaladujSerwisKSeF();
                }

                return ksefSerwis.ZapytanieOFakturyPodmiotuInnego(odKiedy);

            }
            catch (Exception e)
            {
                if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                {
                    ZamknijSesje(PobierzTokenUzytkownika());
                }
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
            }
            return null;

        }


        /// <summary>
        /// Pobieranie tokena użytkownika z bazy danych Fakturki
        /// </summary>
        /// <returns></returns>
        public static string PobierzTokenUzytkownika()
        {
           string tokenSesji = "";
            cKSeF cKSeF = new cKSeF();
            cKSeF.OdswiezNieZamkniete();
            // An empty string means no usable open session; the caller then opens a new one.
            if (cKSeF.tokenSesji != "" && cKSeF.zamkniety == 0)
                tokenSesji = cKSeF.tokenSesji;
            return tokenSesji;
        }


        /// <summary>
        /// Metoda zamyka sesję która trwa więcej niż 20 minut, żeby odświezyć sesję
        /// </summary>
        /// <returns></returns>
        /// 
        internal void ZamknijSesjeUzytkownika()
        {
            //A główna metoda to ZamknijSesjeUzytkownikow i powinna być przed odczytem.
            string tokenSesji = "";

            if (mDanePodstawowe.uzytkownikToken != "")
            {
                cKSeF cKSeF = new cKSeF();
                cKSeF.OdswiezNieZamkniete();
                TimeSpan ts = DateTime.Now.Subtract(cKSeF.dataOtwarcia);
                // Sessions older than 20 minutes are closed so the next operation opens a fresh
                // one. Example: opened at 10:00 and checked at 10:21 gives 21 minutes, so the
                // session is closed.
                if (ts.TotalMinutes > 20)
                {
                    tokenSesji = PobierzTokenUzytkownika();
                    ZamknijSesje(tokenSesji);
                }

            }

        }

        /// <summary>
        /// Metoda zamyka wszystkie niezamkniete sesję użytkowników w celu zwolnienia miejsca.
        /// </summary>
        internal void ZamknijSesjeUzytkownikow()
        {
            try
            {
                if (mDanePodstawowe.uzytkownikToken != "")
                {
                    cKSeF cKSeF = new cKSeF();
                    cKSeF.OdswiezWszystkieNieZamkniete();
                    cKSeF.pierwszyRekord();
                    // Every unclosed session of every user is closed. Errors are swallowed, so a
                    // failure part way through leaves the rest open without any message.
                    while (!cKSeF.czyPoczatek())
                    {
                        ZamknijSesje(cKSeF.tokenSesji);
                        cKSeF.nastepnyRekord();
                    }


                }
            }
            catch { }

        }

        /// <summary>
        /// Metoda zamyka sesję w KSeF, bazie danych Fakturki i wpisuje dokument
        /// </summary>
        /// 
        private void ZamknijSesje(string tokenSesji)
        {
            try
            {
                cKSeF cKSeF = new cKSeF();
                cKSeF.CzyJestSesja(tokenSesji);
                // Only the database row is matched by token. The remote call ends the session that
                // this instance's service holds, which may not be the one for the given token.
                if (cKSeF.tokenSesji != "")
                {
                    cKSeF.ZakmnijSesje(cKSeF.id);
                    //Zamykam sesję interaktywną w KSeF
                    if (ksefSerwis != null)
                    {
                        ksefSerwis.ZamknijAktywnaSesje();
                    }
                }

            }

            catch (Exception e)
            {
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
            }

        }
        /// <summary>
        /// Metoda sprawdza status  sesji w KSeF i zapisuje do bazyDanych KSeF
        /// </summary>
        internal int sprawdzenieSesjiInteraktywnej()
        {
            
            try
            {
                if (ksefSerwis == null)
                {
                    ZaladujSerwisKSeF();
                }

                SessionStatusResponse  sessionStatusResponse = ksefSerwis.SprawdzSesje();
                //Jeżeli sprwadłem sesję bez wyrzucenia błędu to sprawdzam czy pobrałem dane w żądaniu
                if (sessionStatusResponse != null)
                {

                    //Jeżeli sesja została przeprocesowana poprawnie
                    if (sessionStatusResponse.processingCode == 200 || sessionStatusResponse.processingCode == 315 || sessionStatusResponse.processingCode == 100)
                    {

                        //Pobrane statusy wszystkich faktur z sesji
                        if (sessionStatusResponse.invoiceStatusList != null && sessionStatusResponse.invoiceStatusList.Count > 0)
                        {
                            //Uaktualnienie dokumentu o KsefREference
                            cDok cDok = new cDok();

                            foreach (SessionInvoiceStatusType sessionInvoiceStatusType in sessionStatusResponse.invoiceStatusList)
                            {
                                //Przeprocesowalny dokument

                                if (sessionInvoiceStatusType.processingCode == 200)
                                {

                                    //Dokument jest w Fakturce że posiada numer Reference, którego otrzymałem z odpowiedzi
                                    int id = cDok.CzyJestPoReferenceNumber(sessionInvoiceStatusType.elementReferenceNumber);
                                    if (id != 0)
                                    {
                                        //w KSeF jest numer KSeF z Fakturki
                                        cDok.ZapiszNrKSeF(id, sessionInvoiceStatusType.ksefReferenceNumber, sessionInvoiceStatusType.processingDescription, sessionInvoiceStatusType.acquisitionTimestamp);
                                    }
                                }
                                //Nie przeprocesowalny dokument odrzucony
                                else if (sessionInvoiceStatusType.processingCode == 425)
                                {//Błąd ze schemą KSeF
                                    //Dokument jest w Fakturce że posiada numer Reference, którego otrzymałem z odpowiedzi
                                    int id = cDok.CzyJestPoReferenceNumber(sessionInvoiceStatusType.elementReferenceNumber);
                                    if (id != 0)
                                    {
                                        //w KSeF jest numer KSeF z Fakturki
                                        cDok.UsunWysylkeNrKSeF(id, sessionInvoiceStatusType.processingDescription);
                                    }
                                }
                            }


                        }

                        return sessionStatusResponse.processingCode;

                    }

                }
                else
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                    return 0;
                }
            }
            catch (Exception e)
            {
                if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                {
                    ZamknijSesje(PobierzTokenUzytkownika());
                }
                else
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
                }


                return 0;
            }

            return 0;
        }



        internal int sprawdzenieSesjiOgolnej(string ReferenceNumber)
        {
            //Problem jak nie masz aktywnej interaktywnej sesji to wtedy sesja ogólna nie sprawdza się
            if (ReferenceNumber != "")
            {
                try
                {
                    if (ksefSerwis == null)
                    {
                        ZaladujSerwisKSeF();
                    }



                    SessionStatusResponse sessionStatusResponse = ksefSerwis.SprawdzSesjeOgolna(ReferenceNumber);
                    //Jeżeli sprwadłem sesję bez wyrzucenia błędu to sprawdzam czy pobrałem dane w żądaniu
                    if (sessionStatusResponse != null)
                    {

                        //Jeżeli sesja została przeprocesowana poprawnie
                        if (sessionStatusResponse.processingCode == 200 || sessionStatusResponse.processingCode == 315)
                        {

                            //Pobrane statusy wszystkich faktur z sesji
                            if (sessionStatusResponse.invoiceStatusList != null && sessionStatusResponse.invoiceStatusList.Count > 0)
                            {
                                //Uaktualnienie dokumentu o KsefREference
                                cDok cDok = new cDok();

                                foreach (SessionInvoiceStatusType sessionInvoiceStatusType in sessionStatusResponse.invoiceStatusList)
                                {
                                    //Przeprocesowalny dokument

                                    if (sessionInvoiceStatusType.processingCode == 200)
                                    {

                                        //Dokument jest w Fakturce że posiada numer Reference, którego otrzymałem z odpowiedzi
                                        int id = cDok.CzyJestPoReferenceNumber(sessionInvoiceStatusType.elementReferenceNumber);
                                        if (id != 0)
                                        {
                                            //w KSeF jest numer KSeF z Fakturki
                                            cDok.ZapiszNrKSeF(id, sessionInvoiceStatusType.ksefReferenceNumber, sessionInvoiceStatusType.processingDescription, sessionInvoiceStatusType.acquisitionTimestamp);
                                        }
                                    }
                                    //Nie przeprocesowalny dokument odrzucony
                                    else if (sessionInvoiceStatusType.processingCode == 425)
                                    {//Błąd ze schemą KSeF
                                        //Dokument jest w Fakturce że posiada numer Reference, którego otrzymałem z odpowiedzi
                                        int id = cDok.CzyJestPoReferenceNumber(sessionInvoiceStatusType.elementReferenceNumber);
                                        if (id != 0)
                                        {
                                            //w KSeF jest numer KSeF z Fakturki
                                            cDok.UsunWysylkeNrKSeF(id, sessionInvoiceStatusType.processingDescription);
                                        }
                                    }
                                }


                            }
                            //Przyłączam w sesji zakończoną jej wynik procesowania
                            cKSeF cKSeFsesja = new cKSeF();
                            cKSeFsesja.CzyJestPoReferenceNumber(ReferenceNumber);
                            cKSeFsesja.processingCode = sessionStatusResponse.processingCode;
                            cKSeFsesja.ZapiszProcessingCode(cKSeFsesja.id);
                            return sessionStatusResponse.processingCode;

                        }

                    }
                    else
                    {
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                    {
                        ZamknijSesje(PobierzTokenUzytkownika());
                    }                    
                    else //Nie ma autentykacji albo nie ma referenceNumber sesji
                    {
                        // An authorisation error or an unknown reference number marks the stored
                        // session with code 404 and returns 404, so it is not treated as
                        // unprocessed again.
                        if (e.Message == "Brak autoryzacji.")
                        {

                            cKSeF cKSeFsesja = new cKSeF();
                            cKSeFsesja.CzyJestPoReferenceNumber(ReferenceNumber);
                            cKSeFsesja.processingCode = 404;
                            cKSeFsesja.ZapiszProcessingCode(cKSeFsesja.id);
                            return 404;

                        }
                        else if (e.Message == "Brak sesji o wskazanym numerze referencyjnym."){
                            cKSeF cKSeFsesja = new cKSeF();
                            cKSeFsesja.CzyJestPoReferenceNumber(ReferenceNumber);
                            cKSeFsesja.processingCode = 404;
                            cKSeFsesja.ZapiszProcessingCode(cKSeFsesja.id);

                            return 404;
                        }
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
                    }

                    


                    return 0;
                }
            }
                return 0;
        } 



        
        /// <summary>
        /// Metoda sprawdza status wysłanej faktury KSeF i zapisuje do bazyDanych KSeF i Fakturki
        /// </summary>
        /// <param name="id"></param>
        internal int sprawdzRefeneceNumber(int id)
        {

            try
            {
                if (ksefSerwis == null)
                {
                    //Wczytuje serrwis KSeF
                    ZaladujSerwisKSeF();
                }

                cDok cDok = new cDok();
                    cDok.CzyJestDokumentPoId(id);

                //Sprawdzenie czy nie ma referenceksefznumber, jeżeli Nie ma to wykonuje jakiś wzorzec algorytm
                if (cDok.nrKSeF == "" && cDok.referenceNumberKSeF != "")
                {
                    //Jeżeli otrzymana została odpowiedź na wysłanie faktury to pobierz refenreceNumber, a jeżeli nie to zaznacz fakturę jako nie ma w KSeF.
                    try
                    {

                        //Pobrana została odpowiedź o wysłaniu faktury do KSeF
                        StatusInvoiceResponse statusInvoiceResponse = ksefSerwis.SprawdzenieStatusuWyslanejFaktury(cDok.referenceNumberKSeF);
                        if (statusInvoiceResponse != null)
                        {
                            //Może być procesowana poprawnie aż do końca
                            if (statusInvoiceResponse.processingCode == 200)
                            {
                                //Uaktualnienie dokumentu o KsefREference
                                cDok.ZapiszNrKSeF(id, statusInvoiceResponse.invoiceStatus.ksefReferenceNumber, statusInvoiceResponse.processingDescription, statusInvoiceResponse.invoiceStatus.acquisitionTimestamp);

                                return statusInvoiceResponse.processingCode;
                            }
                            else if (statusInvoiceResponse.processingCode == 100) { //Jeszcze nie jest procesowalna dlatego trzeba ponowić próbę 
                                // Code 100 means the invoice is not processed yet; the caller is
                                // expected to try again later.
                                return statusInvoiceResponse.processingCode;
                            }
                            else if (statusInvoiceResponse.processingCode == 425)
                            {
                                // A rejection clears the send mark so the document can be sent
                                // again, then falls through to return 0.
                                cDok.UsunWysylkeNrKSeF(id, statusInvoiceResponse.processingDescription);
                                cFunkcje.OknoWiadomosciKSeFBlad("Faktura została odrzucona przez KSeF. " + statusInvoiceResponse.processingDescription);
                            }
                        }
                        else {

                            cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                            // -1 means "status unknown, keep the document as it is and try again",
                            // and is used both for no answer and for a caught error.
                            return -1;
                        }       

                    }
                    catch (Exception e)
                    {
                        if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                        {
                            ZamknijSesje(PobierzTokenUzytkownika());
                        }
                        if (e.Message.ToString() == "Faktura o podanym identyfikatorze nie istnieje.")
                        {
                            //Faktura z numerem ksef reference nie istnieje dlatego robimy ponża reselekcje
                            return -1;
                        }
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());

                        //Zostawić tak jak siedzi. Czyli nie ma statusu. Czyli spróbuj ponownie
                        return -1;
                    }


                }
            }
            catch (Exception e)
            {
                cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
            }
            return 0;
        }



        internal void sprawdzStatus(string referenceNumber)
        {
            //Jeżeli jest referenceNumber(czyli dodana do sesji)
            if (referenceNumber != "")
            {
                try
                {

                if (ksefSerwis == null)
                {
                    ZaladujSerwisKSeF();
                }


                StatusResponse statusResponse =  ksefSerwis.statusUPO(referenceNumber);
                    if (statusResponse != null)
                    {
                        if (statusResponse.processingCode == 200)
                        {
                            // The UPO arrives Base64 encoded; it is decoded as UTF-8 text and
                            // stored as a JSON string literal, so readers must deserialise it
                            // before use.
                            string upo = statusResponse.upo != null ? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(statusResponse.upo)) : null;
                            if (upo != null)
                            {
                                cKSeF cKSeF = new cKSeF();
                                cKSeF.CzyJestPoReferenceNumber(referenceNumber);
                                cKSeF.upo = Newtonsoft.Json.JsonConvert.SerializeObject(upo);
                                cKSeF.ZapiszUpo(cKSeF.id);
                            }
                        }
                    }
                else
                {
                        cFunkcje.OknoWiadomosciKSeFOstrzezenie("Serwis KSeF nie odpowiada.");
                    }

                }
                catch (Exception e)
                {
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());

                }

            }

        }

        internal void WszytanieStatusowSesjiOgolnej()
        {
            cKSeF cKSeF = new cKSeF();
            cKSeF.OdswiezWszystkieZamknieteNiePrzetworzone();
            // The loop checks sessions through a second manager built here, not through this
            // instance; the constructor of that manager loads its own service only when KSeF is
            // switched on, and may throw if the company NIP or user token is not valid.
            cZarzadzanieKSef cZarzadzanieKSef = new cZarzadzanieKSef();
            // The loop runs until czyPoczatek reports true, and the record pointer moves only
            // through nastepnyRekord; no call to pierwszyRekord is made first, so the start
            // position is whatever the refresh leaves.
            while (!cKSeF.czyPoczatek())
            {
                //Wczytanie statusu sesji ogólnej
                sprawdzStatus(cKSeF.referenceNumber);

                //Wczytanie sesji ogólnej
                //Jeżeli przy wczytywaniu sesji ogólnej nie ma żadnej podesji to nie wykonuj w ogóle w pętli wczytywania statusu
                
                if (cZarzadzanieKSef.sprawdzenieSesjiOgolnej(cKSeF.referenceNumber) == 0)
                {
                    // A result of 0 stops the whole loop, so one session that fails, gets no
                    // answer or returns an unhandled processing code leaves every later
                    // unprocessed session unchecked until the next call.
                    break;
                }                

                cKSeF.nastepnyRekord();

            }

        }

        /// <summary>
        /// Metoda pobiera fakturę z KSeF po ksef references number
        /// </summary>
        /// <param name="ksefReferenceNumber"></param>
        /// <returns></returns>
        internal string PobierzDokument(string ksefReferenceNumber)
        {
            if (ksefReferenceNumber != "")
            {
                try
                {
                    if (ksefSerwis == null)
                    {
                        ZaladujSerwisKSeF();
                    }
                    // On error the method shows a warning and returns an empty string, the same
                    // value as for an empty reference number, so callers cannot tell an error from
                    // an empty input.
                    return ksefSerwis.PobierzDokumentFaktura(ksefReferenceNumber);
                }
                catch (Exception e)
                {
                    if (e.Message.ToString() == "Sesja interaktywna zakończona." || e.Message.ToString() == "Brak autoryzacji." || e.Message.ToString() == "Brak sesji." || e.Message.ToString() == "Sesja interaktywna wygasła.")
                    {
                        ZamknijSesje(PobierzTokenUzytkownika());
                    }
                    cFunkcje.OknoWiadomosciKSeFOstrzezenie(e.Message.ToString());
                }
            }
            return "";
        }
    }

}
