/*
 * Defines the ksef_dokumenty table and its upgrade steps. StrukturaBazy adds the 28 columns
 * through cCreateDB, each followed by one progress step, so iloscPol matches the column count, and
 * then creates indexes on the filter and sort columns. Aktualizacja runs data fixes chosen by the
 * stored database version.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Zawiera pola klasy cKsefDokument
    /// </summary>   
    class cKsefDokumentBaza : cKsefDokumentPola
    {
        /// <summary>
        /// Ilość kolum tabeli ksef_dokumenty
        /// </summary> 
        internal const Int32 iloscPol = 28;
       
        /// <summary>
        /// Definicja struktury bazy danych
        /// </summary> 
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB C = new cCreateDB();

            // Adding or removing a column here needs a matching change to iloscPol and to the
            // progress steps.
            C.Kolumna("ksef_dokumenty", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_SRODOWISKO_KSEF, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_NIP_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_ID_DOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_NUMER_DOK, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_invoiceReferenceNumber, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_ksefReferenceNumber, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();

            // invoicingDate is date-only while acquisitionTimestamp is a time column, matching the
            // two formats used in cKsefDokument.Dodaj.
            C.Kolumna("ksef_dokumenty", Pole_invoicingDate, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_acquisitionTimestamp, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // taknie is the yes/no type read back through wartoscLogiczna.
            C.Kolumna("ksef_dokumenty", Pole_FA_P17_ANNOTATION, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_INVOICE_TYPE, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_SCHEMA_VERSION, cCreateDB.TypZnaku.varchar, 5);
            progres.Step();

            // The hash is stored as a memo because it holds JSON that DodajKodQr deserializes.
            C.Kolumna("ksef_dokumenty", Pole_invoiceHash, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_nip, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_Nazwa, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_subjectBy, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_subjectByK, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_subjectTo, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_subjectToKList, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_subjectsOtherList, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_subjectsAuthorizedList, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            // The amounts use the currency type, and cKsefDokument.Dodaj sends them with a dot
            // separator for MySQL.
            C.Kolumna("ksef_dokumenty", Pole_net, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_vat, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_gross, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_currency, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();


            // xml and notatka are memo columns written by separate updates, not by the insert.
            C.Kolumna("ksef_dokumenty", Pole_XML, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            C.Kolumna("ksef_dokumenty", Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();


            //Utworzenie kluczy
            C.Indeks("ksef_dokumenty", "ifir", Pole_FIRMA);
            // The type and seller-NIP indexes cover the filters of the Pobierz queries and
            // OstatniaData.
            C.Indeks("ksef_dokumenty", "ityp", Pole_TYP);
            C.Indeks("ksef_dokumenty", "iksefReferenceNumber", Pole_ksefReferenceNumber);
            C.Indeks("ksef_dokumenty", "iinvoiceReferenceNumber", Pole_invoiceReferenceNumber);
            C.Indeks("ksef_dokumenty", "iinvoicingDate", Pole_invoicingDate);
            // This index supports both the max() in OstatniaData and the newest-first ordering of
            // the grids.
            C.Indeks("ksef_dokumenty", "iacquisitionTimestamp", Pole_acquisitionTimestamp);
            C.Indeks("ksef_dokumenty", "inipsprzedawcy", Pole_NIP_SPRZEDAWCY);

        }

        /// <summary>
        /// Runs each upgrade step only for databases older than its version. For example, 5100 runs
        /// Aktualizacja5110, while 5110 or higher skips it.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }

        /// <summary>
        /// Assigns the first company's id to rows that have no company, either null or 0.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma Firma = new cFirma();

            try
            {
                // An exception while moving to the first company is swallowed. The check below
                // then decides whether any update runs.
                Firma.pierwszyRekord();
            }
            catch
            {

            }

            // The update runs only when czyPoczatek reports false after the attempt to move to the
            // first record.
            if (!Firma.czyPoczatek())
            {
                object[,] KoncowaTablica = new object[,]
                {
                    {Pole_FIRMA, Firma.id }
                };

                // Both null and 0 are matched, so rows from either state get the company.
                string wherePole = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("ksef_dokumenty", KoncowaTablica, wherePole);
            }
        }
    }
}
