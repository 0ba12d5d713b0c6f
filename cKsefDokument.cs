/*
 * Reads and writes KSeF invoice records in the ksef_dokumenty table, filtered by company, KSeF
 * environment and seller NIP. Instance lookups such as CzyJestReferenceNumber and
 * CzyJestDokumentPoId load rows into daneZBazy, and the inherited getters then read the current
 * record. Dodaj inserts a row built from the setter-filled fields, and ZapiszXml stores the
 * compressed XML of an existing row separately. Static helpers update notes and purchase-document
 * links, return grid tables per document type, and build the verification link that DodajKodQr
 * embeds as a QR code in invoice HTML.
 */
using System;
using System.Windows.Forms;
using System.Data;

using ZaldeVel.Ksef.Type;
using ZaldeVel.Class;
using Newtonsoft.Json;

namespace ZaldeVel
{
    class cKsefDokument : cKsefDokumentPola
    {
        /// <summary>
        /// Returns the latest acquisitionTimestamp stored for the current company, environment and
        /// seller NIP with the given type (1 sales, 2 purchase, 3 other entity). Callers get
        /// DateTime.MinValue when no usable date exists.
        /// </summary>
        internal DateTime OstatniaData(Int32 typ)
        {
            string zapytanie = "select max(acquisitionTimestamp) as data " +
                " from ksef_dokumenty " +
                " where fir=" + mDanePodstawowe.IDFirmy.ToString() +
                " and srodowisko = " + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                " and nip_sprzedawcy = '" + cFunkcje.KonwersjaDoSql(mDanePodstawowe.nipFirmy) + "' "  +
                " and typ = " + typ.ToString();

            // The aggregate query always yields a single row; its column is aliased as data so the
            // next lines can read it.
            daneZBazy = new ZestawRekordowService(zapytanie);

            DateTime dataPierwsza = new DateTime(1990, 1, 1);
            // The comparison is strict, so a stored maximum of exactly 1990-01-01 also maps to
            // DateTime.MinValue, as does any earlier value.
            if (daneZBazy.wartoscData("data") > dataPierwsza)
                return daneZBazy.wartoscData("data");
            else
                return DateTime.MinValue;
        }
        /// <summary>
        /// Loads every row of the current company carrying the given KSeF number into daneZBazy. It
        /// filters neither by environment nor by type.
        /// </summary>
        internal void CzyJestReferenceNumber(string referenceNumber)
        {
            string zapytanie = null;

            // For a null or empty number daneZBazy becomes null, so callers must check it before
            // reading properties.
            if (!string.IsNullOrEmpty(referenceNumber))
            {
                zapytanie = "select * from ksef_dokumenty " +
                    " where fir=" + mDanePodstawowe.IDFirmy.ToString() +
                    " and ksefReferenceNumber = '" + cFunkcje.KonwersjaDoSql(referenceNumber) + "'";                

                daneZBazy = new ZestawRekordowService(zapytanie);
            }
            else
                daneZBazy = null;
        }
        /// <summary>
        /// Inserts a new row from the backing fields set through the properties and stores the new
        /// id in mId_insert. id_dok, numer_dok, xml and notatka are not part of the insert; the XML
        /// is written later by ZapiszXml.
        /// </summary>
        public void Dodaj()
        {
            object[,] KoncowaTablica = new object[,]
                {
                    {Pole_FIRMA, mDanePodstawowe.IDFirmy},
                    {Pole_TYP, _typ},
                    {Pole_invoiceReferenceNumber, _invoiceReferenceNumber},
                    {Pole_ksefReferenceNumber, _ksefReferenceNumber},
                    {Pole_invoicingDate, mDanePodstawowe.MySql == 1 ? _invoicingDate.ToString("yyyy-MM-dd") : _invoicingDate.ToString()},
                    {Pole_acquisitionTimestamp, mDanePodstawowe.MySql == 1 ? _acquisitionTimestamp.ToString("yyyy-MM-dd H:mm:ss") : _acquisitionTimestamp.ToString()},
                    {Pole_invoiceHash, _invoiceHash},
                    {Pole_nip, _nip},
                    {Pole_Nazwa, _nazwa},                    
                    {Pole_subjectBy, _subjectBy},
                    {Pole_subjectByK, _subjectByK},
                    {Pole_subjectTo, _subjectTo},
                    {Pole_subjectToKList, _subjectToKList},
                    {Pole_subjectsOtherList, _subjectsOtherList},
                    {Pole_subjectsAuthorizedList, _subjectsAuthorizedList},
                    {Pole_net, mDanePodstawowe.MySql == 1 ? _net.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _net.ToString()},
                    {Pole_vat, mDanePodstawowe.MySql == 1 ? _vat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vat.ToString()},
                    {Pole_gross, mDanePodstawowe.MySql == 1 ? _gross.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _gross.ToString()},
                    {Pole_currency, _currency != null ? _currency : ""},
                    {Pole_SRODOWISKO_KSEF, mDanePodstawowe.SrodowiskoKSeF},
                    {Pole_NIP_SPRZEDAWCY,mDanePodstawowe.nipFirmy  },
                    {Pole_FA_P17_ANNOTATION, _faP17Annotation},
                    {Pole_INVOICE_TYPE, _invoiceType},
                    {Pole_SCHEMA_VERSION, _schemaVersion}
                };

            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("ksef_dokumenty", KoncowaTablica, "");

        }
        /// <summary>
        /// Updates only the xml column of the row with the given id. It writes _xml, which the xml
        /// setter has already compressed.
        /// </summary>
        internal void ZapiszXml(Int32 id)

        {
            object[,] KoncowaTablica = new object[,]
                {
                    {Pole_XML, _xml},
                };

            string wherePole = " id=" + id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("ksef_dokumenty", KoncowaTablica, wherePole);
        }
        /// <summary>
        /// Saves a note on one row. Ids below 1 are ignored, so no update runs for an unsaved
        /// record.
        /// </summary>
        public static void ZapiszNotatke(Int32 Id, string Notatka)
        {
            if (Id < 1)
                return;

            object[,] KoncowaTablica = new object[,]
                {
                    {Pole_NOTATKA, Notatka},
                };

            string wherePole = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("ksef_dokumenty", KoncowaTablica, wherePole);
        }
        /// <summary>
        /// Links a KSeF row to a purchase document by its id and number. Ids below 1 are ignored.
        /// </summary>
        public static void ZapiszIdDokumentZakupowy(Int32 Id, Int32 idDokZakupowy, string nrDokZakupowy)
        {
            if (Id < 1)
                return;

            object[,] KoncowaTablica = new object[,]
                {
                    {Pole_ID_DOK, idDokZakupowy},
                    {Pole_NUMER_DOK,nrDokZakupowy}
                };

            string wherePole = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("ksef_dokumenty", KoncowaTablica, wherePole);
        }
        /// <summary>
        /// Clears the purchase-document link by setting id_dok to 0 and numer_dok to empty.
        /// </summary>
        public static void UsunInforamcjeODokumencieZakupowym(Int32 idDokZakupowy)
        {
            if (idDokZakupowy < 1)
                return;

            object[,] KoncowaTablica = new object[,]
                {
                    {Pole_ID_DOK, 0},
                    {Pole_NUMER_DOK,""}
                };

            // The filter matches on id_dok, not on the row id, so every KSeF row linked to that
            // purchase document is cleared.
            string wherePole = " id_dok=" + idDokZakupowy.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("ksef_dokumenty", KoncowaTablica, wherePole);
        }
        /// <summary>
        /// Loads one row by id into daneZBazy. A non-positive id sets daneZBazy to null, which
        /// callers must check.
        /// </summary>
        internal void CzyJestDokumentPoId(int id)
        {
            if (id > 0)
            {
                string zapytanie = "select * from ksef_dokumenty where id=" + id.ToString();

                daneZBazy = new ZestawRekordowService(zapytanie);
            }
            else
                daneZBazy = null;
        }

        /// <summary>
        /// Reads id_dok from the currently loaded record, so a record must be loaded first. Any
        /// positive value means the invoice is already linked to a purchase document.
        /// </summary>
        internal bool CzyJestZakup()
        {
            if (idDok > 0)
                return true;

            return false;
        }
        /// <summary>
        /// Returns grid rows of type 3 for the current environment and seller NIP, newest
        /// acquisition first with id descending as the tie-breaker. czynotatka is 'N' when a note
        /// exists and empty otherwise.
        /// </summary>
        internal static DataTable PobierzPodmiotuInnego(string przedzialCzasu)
        {
            try
            {
                string zapytanie = "";

                // MySQL uses if(); the other dialect needs IIf with a bracketed column name. Keep
                // the two branches in step when changing columns.
                if (mDanePodstawowe.MySql == 1)
                {
                    zapytanie = "select id, " +
                    " invoiceType, " +
                    " invoiceReferenceNumber,                    " +
                    " ksefReferenceNumber, " +                    
                    " if(notatka<>'','N','') as czynotatka , " +
                    " invoicingDate, nazwa, nip, net, gross, waluta, numer_dok " +
                    " from ksef_dokumenty " +
                    " where srodowisko=" + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                    " and nip_sprzedawcy = '" + cFunkcje.KonwersjaDoSql(mDanePodstawowe.nipFirmy) + "' " +
                    " and typ=3 " + przedzialCzasu +
                    " order by acquisitionTimestamp desc , " +
                    " id desc              " +
                    " ";
                }
                else
                {
                    zapytanie = "select id, " +
                    " invoiceType, " +
                    " invoiceReferenceNumber, " +
                    " ksefReferenceNumber, " +                    
                    " IIf([notatka]<>'','N','') as czynotatka , " +
                    " invoicingDate, nazwa, nip, net, gross, waluta, numer_dok " +
                    " from ksef_dokumenty " +
                    " where srodowisko=" + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                    " and nip_sprzedawcy = '" + cFunkcje.KonwersjaDoSql(mDanePodstawowe.nipFirmy) + "' " +
                    " and typ=3 " + przedzialCzasu +
                    " order by acquisitionTimestamp desc, " +
                    " id desc              " +
                    " ";
                }

                return mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);
            }
            catch (Exception ex)
            {
                cLogiBledow.BladBazy(ex.Message);
                // On a database error the message is logged and null is returned, which callers
                // must handle.
                return null;
            }
        }
        /// <summary>
        /// Same query as PobierzPodmiotuInnego but for type 1. przedzialCzasu follows the same
        /// rules.
        /// </summary>
        internal static DataTable PobierzSprzedazowe(string przedzialCzasu)
        {
            try
            {
                string zapytanie = "";

                if (mDanePodstawowe.MySql == 1)
                {
                    zapytanie = "select id, " +
                    " invoiceType, " +
                    " invoiceReferenceNumber,                    " +
                    " ksefReferenceNumber, " +
                    " if(notatka<>'','N','') as czynotatka , " +
                    " invoicingDate, nazwa, nip, net, gross, waluta, numer_dok " +
                    " from ksef_dokumenty " +
                    " where srodowisko=" + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                    " and nip_sprzedawcy = '" + cFunkcje.KonwersjaDoSql(mDanePodstawowe.nipFirmy) + "' " +
                    " and typ=1 " + przedzialCzasu +
                    " order by acquisitionTimestamp desc, " +
                    " id desc              " +
                    " ";
                }
                else
                {
                    zapytanie = "select id, " +
                    " invoiceType, " +
                    " invoiceReferenceNumber,                    " +
                    " ksefReferenceNumber, " +
                    " IIf([notatka]<>'','N','') as czynotatka , " +
                    " invoicingDate, nazwa, nip, net, gross, waluta, numer_dok " +
                    " from ksef_dokumenty " +
                    " where srodowisko=" + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                    " and nip_sprzedawcy = '" + cFunkcje.KonwersjaDoSql(mDanePodstawowe.nipFirmy) + "' " +
                    " and typ=1 " + przedzialCzasu +
                    " order by acquisitionTimestamp desc, " +
                    " id desc              " +
                    " ";
                }

                return mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);
            }
            catch (Exception ex)
            {
                cLogiBledow.BladBazy(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same query as PobierzPodmiotuInnego but for type 2. przedzialCzasu follows the same
        /// rules.
        /// </summary>
        internal static DataTable PobierzZakupy(string przedzialCzasu)
        {
            try
            {
                string zapytanie = "";

                if (mDanePodstawowe.MySql == 1)
                {
                    zapytanie = "select id, " +
                    " invoiceType, " +
                    " invoiceReferenceNumber,                    " +
                    " ksefReferenceNumber, " +                    
                    " if(notatka<>'','N','') as czynotatka, " +
                    " invoicingDate, nazwa, nip, net, gross, waluta, numer_dok " +
                    " from ksef_dokumenty " +
                    " where srodowisko = " + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                    " and nip_sprzedawcy = '" + cFunkcje.KonwersjaDoSql(mDanePodstawowe.nipFirmy) + "' " +
                    " and typ=2 " + przedzialCzasu +
                    " order by acquisitionTimestamp desc, " +
                    " id desc              " +
                    " ";
                }
                else
                {
                    zapytanie = "select id, " +
                    " invoiceType, " +
                    " invoiceReferenceNumber,  " +
                    " ksefReferenceNumber, " +                    
                    " IIf([notatka]<>'','N','') as czynotatka , " +
                    " invoicingDate, nazwa, nip, net, gross, waluta, numer_dok " +
                    " from ksef_dokumenty " +
                    " where srodowisko=" + mDanePodstawowe.SrodowiskoKSeF.ToString() +
                    " and nip_sprzedawcy = '" + cFunkcje.KonwersjaDoSql(mDanePodstawowe.nipFirmy) + "' " +
                    " and typ=2 " + przedzialCzasu +
                    " order by acquisitionTimestamp desc, " +
                    " id desc              " +
                    " ";
                }

                return mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);
            }
            catch (Exception ex)
            {
                cLogiBledow.BladBazy(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds the invoice verification link from the KSeF number and the SHA hash. Environment
        /// 1 and 2 each have their own host, and any other value uses the third host.
        /// </summary>
        internal static string urlWeryfikacyjnyFaktury(string ksefReferenceNumber, string hashSHA)
        {
            string link = "";
            // The hash is passed through Uri.EscapeDataString so characters such as '/', '+' or
            // '=' do not break the path segment.
            if (mDanePodstawowe.SrodowiskoKSeF == 1)
                link = "https://ksef-test.mf.gov.pl/web/verify/" + ksefReferenceNumber + "/" +
                    Uri.EscapeDataString(hashSHA);
            else if (mDanePodstawowe.SrodowiskoKSeF == 2)
                link = "https://ksef-demo.mf.gov.pl/web/verify/" + ksefReferenceNumber + "/" +
                    Uri.EscapeDataString(hashSHA);
            else
                link = "https://ksef.mf.gov.pl/web/verify/" + ksefReferenceNumber + "/" +
                    Uri.EscapeDataString(hashSHA);

            return link;
        }
        internal string DodajKodQr(string html)
        {
            // invoiceHash is stored as JSON and read from the current record, so a record must be
            // loaded before this call.
            FileUnlimitedHashType HashSHA = JsonConvert.DeserializeObject<FileUnlimitedHashType>(invoiceHash);
            string link = urlWeryfikacyjnyFaktury(ksefReferenceNumber, HashSHA.hashSHA.value);

            //generuje kod QR
            string QrCode = cQRCodeGenerator.Generuj(link);
                 
            // The link appears both behind the QR image and as clickable text, for readers who
            // cannot scan the code.
            string htmlQrCode = "<hr/>" +
                "<table class=\"break-word\">  " +
                "<tr>  <td >" +
                "<img height=\"100\" alt=\"qrcode\"" +
                " src=\"data:image/png;base64," + QrCode + "\" />  </td>  " +
                "<td >" +
                "<b>Sprawdź, czy Twoja faktura znajduje się w KSeF!</b><br/>" +
                "<b>" + ksefReferenceNumber + "</b><br/>" +
                "<small>Nie możesz zeskanować kodu z obrazka? Kliknij w link weryfikacyjny i przejdż do weryfikacji faktury!<br/>" +
                "<a style=\"text-decoration: none;\" href=\"" + link + "\">" + link + "</a></small>" +
                "  </td></tr></table>";
            
            // Every occurrence of the QR-Code placeholder is replaced. Without a placeholder the
            // HTML is returned unchanged.
            html = html.Replace("QR-Code", htmlQrCode);
            return html;
        }
    }
}
