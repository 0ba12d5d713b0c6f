/*
 * Creates the columns and indexes of the "dok" table and brings its existing rows up to date when
 * the stored database version is older than a given step. StrukturaBazy registers every column and
 * then every index with one cCreateDB instance, ticking the caller's progress bar along the way.
 * Aktualizacja is the entry point for upgrades: it runs the private Aktualizacja steps in
 * ascending version order, each one a set of UPDATE or DELETE/INSERT passes over existing rows.
 * The largest step, Aktualizacja2028, rebuilds each document's per-rate totals from its rows in
 * "dane" and rewrites them through cVat. AktualizacjaBank5006 is a separate entry point that
 * Aktualizacja does not call.
 */
using ZaldeVel;
using System;



namespace ZaldeVel
{
    /// <summary>
    /// The Pole_ column-name members used without qualification throughout are reached through the
    /// base class cDokPola.
    /// </summary>
    class cDokBaza : cDokPola
    {
        /// <summary>
        /// Used as the varchar length of the MIEJSCE, NRFISKALNY and DOBOWYNRFISKALNY columns, so
        /// changing it changes the declared width of all three at once.
        /// </summary>
        internal const int iloscPol = 100;
        /// <summary>
        /// Each Kolumna call names the table, the column, its type and a length that is non-zero
        /// only for varchar columns. The progress bar advances after each column, except that MARZA
        /// and ZAPLACONY share one step. Indexes are added only after every column is defined, and
        /// they add no progress steps.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            // One cCreateDB instance receives every column and index call for "dok", so the whole
            // definition goes through it in the order written here.
            cCreateDB T = new cCreateDB();

            T.Kolumna("dok", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            T.Kolumna("dok", Pole_NAZWA_DOK, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();
            T.Kolumna("dok", Pole_NR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_TYP, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_MARZA, cCreateDB.TypZnaku.calkowity, 0);
            T.Kolumna("dok", Pole_ZAPLACONY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NETTOCZYBRUTTO, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_IDKONTRAHENT, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NAZWAKONTRAHENT, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            T.Kolumna("dok", Pole_INDEKS, cCreateDB.TypZnaku.varchar, 40);
            progres.Step();
            T.Kolumna("dok", Pole_OSOBA_FIZYCZNA, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            T.Kolumna("dok", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            T.Kolumna("dok", Pole_NRDOMU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            T.Kolumna("dok", Pole_NRLOKALU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            T.Kolumna("dok", Pole_KOD, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            T.Kolumna("dok", Pole_MIASTO, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            T.Kolumna("dok", Pole_PESEL, cCreateDB.TypZnaku.varchar, 11);
            progres.Step();
            T.Kolumna("dok", Pole_NRDOWODU, cCreateDB.TypZnaku.varchar, 11);
            progres.Step();
            T.Kolumna("dok", Pole_NIP_PREFIX_UE, cCreateDB.TypZnaku.varchar, 3);
            progres.Step();
            T.Kolumna("dok", Pole_REGON, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            T.Kolumna("dok", Pole_KRS, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            T.Kolumna("dok", Pole_PLATNOSC, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            T.Kolumna("dok", Pole_WYSTAWIENIA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            T.Kolumna("dok", Pole_WYSTAWIENIA_KSEF, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            T.Kolumna("dok", Pole_SPRZEDAZY, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            T.Kolumna("dok", Pole_TERMIN, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NETTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_VAT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BRUTTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NETTO_ZAKUP, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_VAT_ZAKUP, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BRUTTO_ZAKUP, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NETTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_VAT_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BRUTTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NETTO_CAL, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BRUTTO_CAL, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NETTO_CAL_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BRUTTO_CAL_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_OSOBA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            T.Kolumna("dok", Pole_KOREKTA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_SKORYGOWANY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_PRZYCZYNA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            T.Kolumna("dok", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            T.Kolumna("dok", Pole_OPIS_DLUGA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            T.Kolumna("dok", Pole_WYSTAWIL, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            // MIEJSCE takes its width from iloscPol, which is 100.
            T.Kolumna("dok", Pole_MIEJSCE, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            T.Kolumna("dok", Pole_ZAPLACONO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_OTRZ, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NRDOKDOS, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            T.Kolumna("dok", Pole_OZNACZENIE_JPK_VAT, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();
            T.Kolumna("dok", Pole_OZNACZENIE_DOWODU_SPRZEDAZY, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();
            T.Kolumna("dok", Pole_OZNACZENIE_DOWODU_ZAKUPU, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();
            T.Kolumna("dok", Pole_TRANSAKCJA_VAT, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_DOKUMENT_FISKALIZOWANY, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            T.Kolumna("dok", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_WALUTA, cCreateDB.TypZnaku.varchar, 5);
            progres.Step();
            T.Kolumna("dok", Pole_KURS, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            T.Kolumna("dok", Pole_ZDNIA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BANK, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            T.Kolumna("dok", Pole_ODBIORCA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            T.Kolumna("dok", Pole_ODBIORCA2, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            T.Kolumna("dok", Pole_ULICAODBIORCA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            T.Kolumna("dok", Pole_NRDOMUODBIORCA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            T.Kolumna("dok", Pole_NRLOKALUODBIORCA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            T.Kolumna("dok", Pole_KODPOCZTOWYODBIORCA, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            T.Kolumna("dok", Pole_MIEJSCOWOSCODBIORCA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_KRAJOD_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_KRAJODBIORCA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_NIPODBIORCA, cCreateDB.TypZnaku.varchar, 25);
            progres.Step();
            T.Kolumna("dok", Pole_REGONODBIORCA, cCreateDB.TypZnaku.varchar, 25);
            progres.Step();
            T.Kolumna("dok", Pole_OBCY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BEZTERMINU, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            T.Kolumna("dok", Pole_BEZKURSU, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NROBCY, cCreateDB.TypZnaku.varchar, 40);
            progres.Step();
            T.Kolumna("dok", Pole_STATUS, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_ISZALICZKA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_ISKONCOWA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_IDZALICZKA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_IDPOPZALICZKA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_IDZAMOWIENIE, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_MC, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            T.Kolumna("dok", Pole_DATAEMAIL, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_DATADRUK, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NOTATKA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NRFISKALNY, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            T.Kolumna("dok", Pole_DOBOWYNRFISKALNY, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            T.Kolumna("dok", Pole_DOPARAGONU, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_NRFAKTURY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_PODZIELNAPLATNOSC, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            T.Kolumna("dok", Pole_REFERENCENUMBERKSEF, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_NRKSEF, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_DATAWYSYLKIKSEF, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_DATAPOTWIERDZENIAKSEF, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_ID_KSEF, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_OPISKSEF, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            T.Kolumna("dok", Pole_INVOICEHASHKSEF, cCreateDB.TypZnaku.varchar, 255);
            // The seven columns above form the base KSeF set: reference number, KSeF number, send
            // time, confirmation time, id, description and hash.
            progres.Step();

            // The _DEMO set repeats the base KSeF columns with the same types and lengths, and the
            // _TEST set below repeats them again; a column added to one set has no counterpart in
            // the others unless it is added there too.
            T.Kolumna("dok", Pole_REFERENCENUMBERKSEF_DEMO, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_NRKSEF_DEMO, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_DATAWYSYLKIKSEF_DEMO, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_DATAPOTWIERDZENIAKSEF_DEMO, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_ID_KSEF_DEMO, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_OPISKSEF_DEMO, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            T.Kolumna("dok", Pole_INVOICEHASHKSEF_DEMO, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            T.Kolumna("dok", Pole_REFERENCENUMBERKSEF_TEST, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_NRKSEF_TEST, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            T.Kolumna("dok", Pole_DATAWYSYLKIKSEF_TEST, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_DATAPOTWIERDZENIAKSEF_TEST, cCreateDB.TypZnaku.czas, 0);
            progres.Step();
            T.Kolumna("dok", Pole_ID_KSEF_TEST, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            T.Kolumna("dok", Pole_OPISKSEF_TEST, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            T.Kolumna("dok", Pole_INVOICEHASHKSEF_TEST, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            // Each index covers a single column and is named by the second argument; the three
            // KSeF id columns get one index each, matching the three column sets above.
            T.Indeks("dok", "idoparagonu", Pole_DOPARAGONU);
            T.Indeks("dok", "inrfaktury", Pole_NRFAKTURY);
            T.Indeks("dok", "iskorygowany", Pole_SKORYGOWANY);
            T.Indeks("dok", "ikorekta", Pole_KOREKTA);
            T.Indeks("dok", "iwyst", Pole_WYSTAWIENIA);
            T.Indeks("dok", "ityp", Pole_TYP);
            T.Indeks("dok", "iidkontr", Pole_IDKONTRAHENT);
            T.Indeks("dok", "izaplacony", Pole_ZAPLACONY);
            T.Indeks("dok", "inazwa", Pole_NAZWA);
            T.Indeks("dok", "inrfiskalny", Pole_NRFISKALNY);
            T.Indeks("dok", "idobowynrfiskalny", Pole_DOBOWYNRFISKALNY);
            T.Indeks("dok", "iidzam", Pole_IDZAMOWIENIE);
            T.Indeks("dok", "iid_ksef", Pole_ID_KSEF);
            T.Indeks("dok", "iid_ksef_demo", Pole_ID_KSEF_DEMO);
            T.Indeks("dok", "iid_ksef_test", Pole_ID_KSEF_TEST);
            T.Indeks("dok", "ifir", Pole_FIRMA);
        }
        /// <summary>
        /// A step runs when the stored version is below its number, so an older database runs every
        /// later step in turn. For example, version 1300 skips 1245 and runs 1303, 1331, 1400,
        /// 2028, 2930, 4327 and 5110 in that order. Every step except 5110 also requires a non-zero
        /// version, so version 0 runs only 5110.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1245)
            {
                Aktualizacja1245();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1303)
            {
                Aktualizacja1303();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1331)
            {
                Aktualizacja1331();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1400)
            {
                Aktualizacja1400();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2028)
            {
                Aktualizacja2028();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2930)
            {
                Aktualizacja2930();
            }
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327)
            {
                Aktualizacja4327();
            }
            // With no non-zero check, this step runs for version 0 as well as for any version
            // below 5110.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }

        }

        /// <summary>
        /// Replaces NULL in kraj_id and krajod_id with 0. Only NULL rows match the WHERE clauses,
        /// so a second run changes nothing.
        /// </summary>
        private static void Aktualizacja4327()
        {
            mDanePodstawowe.mDB.querySql("update dok  set kraj_id=0  where kraj_id is null ");
    
            mDanePodstawowe.mDB.querySql("update dok  set krajod_id=0  where krajod_id is null ");
     

        }
        /// <summary>
        /// Replaces NULL with 0 in five integer columns. Each statement touches only rows that are
        /// still NULL, so the step can be repeated without effect.
        /// </summary>
        private static void Aktualizacja2930()
        {
            mDanePodstawowe.mDB.querySql("update dok  set idzal = 0  where idzal is null");
            mDanePodstawowe.mDB.querySql("update dok  set idpopzal = 0  where idpopzal is null");
            mDanePodstawowe.mDB.querySql("update dok  set iszaliczka = 0  where iszaliczka is null");
            mDanePodstawowe.mDB.querySql("update dok  set iskoncowa = 0  where iskoncowa is null");
            mDanePodstawowe.mDB.querySql("update dok  set idzam = 0  where idzam is null");
     
        }
        /// <summary>
        /// Rounds to two decimal places by formatting with "0.00" and parsing the text back. Both
        /// calls use the current culture, so the decimal separator written is the one read. For
        /// example, 12.3456 becomes "12.35" and then 12.35.
        /// </summary>
        private static decimal Zaokraglij(decimal wartosc)
        {
            // The result always has two decimal places, so sums of rounded values stay at cent
            // precision.
            return Convert.ToDecimal(wartosc.ToString("0.00"));
        }
        /// <summary>
        /// Sets the netto/brutto flag and the _cal amount copies on documents, then rebuilds every
        /// document's per-rate totals. Totals come from "dane" rows: pass 0 adds the document's own
        /// rows, and pass 1 subtracts the rows of the document it corrects. Rates are taken from
        /// the document's own rows, and up to eight are summed and saved.
        /// </summary>
        private static void Aktualizacja2028()
        {
            int a = 0;

            cParametry p = new cParametry();

            // The flag written below is 1 when the parameter CzyJestLogiczna(Pole_BRUTTO, 0) is
            // true and 0 otherwise.
            if (!mDanePodstawowe.mParametry.CzyJestLogiczna(Pole_BRUTTO, 0))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }

            // Only rows whose flag is 0 are updated; rows with NULL or 1 do not match
            // "nettoczybrutto=0" and keep their current flag and _cal values. Each matched row
            // gets copies of netto, brutto and their currency amounts in the _cal columns.
            mDanePodstawowe.mDB.querySql("update dok " + " set " + Pole_NETTOCZYBRUTTO + "=" + a
                       + " , "
                       + " netto_cal=netto, "
                       + " brutto_cal=brutto, "
                       + " netto_cal_waluta=netto_waluta, "
                       + " brutto_cal_waluta=brutto_waluta "
                       + "  where nettoczybrutto=0");

            decimal vatW;

            // Each document id in dok is processed once, in the order the query returns them.
            IZestawRekordowService ciDok = new ZestawRekordowService("select id from dok ");
            IZestawRekordowService ciDokument;
            IZestawRekordowService ciDane;
            IZestawRekordowService ciKurs;
            int idDok;

            while (!ciDok.czyKoniec())
            {
                // The arrays are indexed by rate slot starting at 1 and are recreated for each
                // document, so totals never carry over from the previous one. Later loops read
                // slots 1 to 8.
                string[] arrVatStawka = new string[11];
                decimal[] arrVatStawkaWartosc = new decimal[11];
                decimal[] arrNetto = new decimal[11];
                decimal[] arrNetto_waluta = new decimal[11];
                decimal[] arrVAT = new decimal[11];
                decimal[] arrVAT_waluta = new decimal[11];
                decimal[] arrBrutto = new decimal[11];
                decimal[] arrBrutto_waluta = new decimal[11];

                idDok = ciDok.wartoscCalkowita("id");

                // Lists the distinct (label, value) rate pairs on this document's rows, highest
                // value first. For example, values 0.23, 0.08 and 0.05 fill slots 1, 2 and 3.
                ciDane = new ZestawRekordowService("select vat, vatw  from dane "
                 + " where " + "nrdok" + " =" + idDok
                                        + " group by vat, vatw  order by vatw desc  "
                    );
                // i counts slots from 1 and ends one past the last slot filled. It is reused as
                // the slot index further down.
                int i = 1;

                while (!ciDane.czyKoniec())
                {
                    arrVatStawka[i] = ciDane.wartoscTekstowa(Pole_VAT);
                    arrVatStawkaWartosc[i] = ciDane.wartoscDziesietna("vatw");
                    ciDane.nastepnyRekord();
                    i = i + 1;
                }

                // The full dok row supplies the type, flag, corrected-document id and kurs used
                // for every slot.
                ciDokument = new ZestawRekordowService("SELECT * " + " FROM dok where id = " + idDok.ToString());
                ciDokument.pierwszyRekord();

                while (!ciDokument.czyKoniec())
                {
                    cTypDok typDok = new cTypDok(ciDokument.wartoscCalkowita(Pole_TYP));
                    // For FM and KFM documents, the rows' brutto_zakup is subtracted from the
                    // amounts in the non-currency branch below.
                    bool marza = typDok.Skrot == "FM" || typDok.Skrot == "KFM";
                    // The flag from the current document is used in both passes, including when
                    // the corrected document's rows are summed.
                    int nettoCzyBrutto = ciDokument.wartoscCalkowita(Pole_NETTOCZYBRUTTO);
                    int skorygowany = ciDokument.wartoscCalkowita(Pole_SKORYGOWANY);

                    // pass 0 adds the document's own rows, pass 1 subtracts the rows of the corrected document
                    for (int przebieg = 0; przebieg < 2; przebieg++)
                    {
                        // When SKORYGOWANY is zero or negative, the document corrects nothing and
                        // only pass 0 runs.
                        if (przebieg == 1 && skorygowany <= 0)
                        {
                            break;
                        }

                        // In pass 1, rows are read from the corrected document and their amounts
                        // are negated through znak.
                        int nrDok = przebieg == 0 ? ciDokument.wartoscCalkowita("id") : skorygowany;
                        decimal znak = przebieg == 0 ? 1 : -1;

                        // Only slots 1 to 8 are summed. Empty slots are skipped, so a document
                        // with three rates does three queries per pass.
                        for (i = 1; i <= 8; i++)
                        {
                            if (string.IsNullOrEmpty(arrVatStawka[i]))
                            {
                                continue;
                            }

                            // Single quotes in the rate label are doubled so it can sit inside the
                            // SQL literal. Rows are matched by label only, and the label list
                            // comes from the current document, so a rate found only on the
                            // corrected document is not subtracted.
                            ciDane = new ZestawRekordowService("select "
                               + " netto,  brutto,  netto_waluta, brutto_waluta, brutto_zakup "
                               + " , vatw  from dane " + " where " + "nrdok" + " = " + nrDok
                               + " and " + "vat" + " ='" + arrVatStawka[i].Replace("'", "''") + "'");

                            // Starts as the slot's own rate value; the row loop overwrites it with
                            // the value from each row read.
                            vatW = arrVatStawkaWartosc[i];

                            if (przebieg == 0)
                            {
                                // In pass 0 the rate comes from the current document's row, which
                                // is already open.
                                ciKurs = ciDokument;
                            }
                            else
                            {
                                // In pass 1 the rate comes from the corrected document. The result
                                // set is not advanced, so its first row supplies kurs for every
                                // data row.
                                ciKurs = new ZestawRekordowService("SELECT kurs  FROM dok " + " where id = " + skorygowany);
                            }

                            // stawka is a fraction, so 1 + stawka turns netto into brutto; for
                            // example, 0.23 gives a factor of 1.23.
                            decimal stawka = arrVatStawkaWartosc[i];

                            while (!ciDane.czyKoniec())
                            {
                                decimal kurs = ciKurs.wartoscDziesietna(Pole_KURS);

                                // A kurs of 0 or 1 sends the row to the plain branch, which uses
                                // netto, brutto and brutto_zakup. Any other kurs uses the _waluta
                                // amounts and converts them with kurs.
                                if (kurs != 1 && kurs != 0)
                                {
                                    // Netto-based currency row. For example, netto_waluta 100,
                                    // stawka 0.23 and kurs 4.5 add 100, 123 and 23 to the currency
                                    // totals, and 450.00, 103.50 and 553.50 to netto, VAT and
                                    // brutto.
                                    if (nettoCzyBrutto == 0)
                                    {
                                        decimal nettoWaluta = ciDane.wartoscDziesietna(Pole_NETTO_WALUTA);

                                        arrNetto_waluta[i] += znak * nettoWaluta;
                                        arrBrutto_waluta[i] += znak * (nettoWaluta * (1 + stawka));
                                        arrVAT_waluta[i] += znak * (nettoWaluta * (1 + stawka) - nettoWaluta);

                                        arrNetto[i] += znak * Zaokraglij(nettoWaluta * kurs);
                                        arrVAT[i] += znak * Zaokraglij(nettoWaluta * kurs * stawka);
                                        arrBrutto[i] += znak * Zaokraglij(nettoWaluta * (1 + stawka) * kurs);
                                    }
                                    else
                                    {
                                        // Brutto-based currency row. For example, brutto_waluta
                                        // 123 at 0.23 gives netto 100.00 and VAT 23 in currency;
                                        // with kurs 4.5 it adds 450.00 netto, 103.50 VAT and
                                        // 553.50 brutto.
                                        decimal bruttoWaluta = ciDane.wartoscDziesietna(Pole_BRUTTO_WALUTA);

                                        arrNetto_waluta[i] += znak * Zaokraglij(bruttoWaluta / (1 + stawka));
                                        arrBrutto_waluta[i] += znak * bruttoWaluta;
                                        arrVAT_waluta[i] += znak * (bruttoWaluta - Zaokraglij(bruttoWaluta / (1 + stawka)));

                                        arrNetto[i] += znak * Zaokraglij(bruttoWaluta / (1 + stawka) * kurs);
                                        // The double negation evaluates to (brutto - brutto / (1 +
                                        // stawka)) * kurs, which is the VAT part converted by
                                        // kurs.
                                        arrVAT[i] += znak * Zaokraglij(-(-bruttoWaluta + bruttoWaluta / (1 + stawka)) * kurs);
                                        arrBrutto[i] += znak * Zaokraglij(bruttoWaluta * kurs);
                                    }
                                }
                                else
                                {
                                    // Plain amounts with margin handling. For example, on FM with
                                    // netto 1000, brutto_zakup 615 and stawka 0.23, the purchase
                                    // netto is 615 / 1.23 = 500. The row adds netto 500.00, VAT
                                    // 230 - 115 = 115.00 and brutto 1230 - 615 = 615.00.
                                    if (nettoCzyBrutto == 0)
                                    {
                                        decimal netto = ciDane.wartoscDziesietna(Pole_NETTO);
                                        decimal bruttoZakup = ciDane.wartoscDziesietna(Pole_BRUTTO_ZAKUP);

                                        arrNetto[i] += znak * Zaokraglij(netto - (marza ? Zaokraglij(bruttoZakup / (1 + stawka)) : 0));
                                        arrVAT[i] += znak * Zaokraglij(netto * stawka - (marza ? Zaokraglij(Zaokraglij(bruttoZakup / (1 + stawka)) * stawka) : 0));
                                        arrBrutto[i] += znak * Zaokraglij(netto * (1 + stawka) - (marza ? bruttoZakup : 0));
                                    }
                                    else
                                    {
                                        // For margin types the purchase brutto is taken off first,
                                        // so brutto 1230 with brutto_zakup 615 leaves 615. That
                                        // gives netto 500.00 and VAT 115.00.
                                        decimal brutto = ciDane.wartoscDziesietna(Pole_BRUTTO) - (marza ? ciDane.wartoscDziesietna(Pole_BRUTTO_ZAKUP) : 0);

                                        arrNetto[i] += znak * Zaokraglij(brutto / (1 + stawka));
                                        arrVAT[i] += znak * Zaokraglij(-(-brutto + brutto / (1 + stawka)));
                                        arrBrutto[i] += znak * Zaokraglij(brutto);
                                    }
                                }
                                // vatW keeps the rate value of the last row read. If the rate has
                                // no rows in this pass, it keeps the rate value of this slot.
                                vatW = ciDane.wartoscDziesietna("vatw");
                                ciDane.nastepnyRekord();
                            }

                            // When SumowanieVAT is false, the per-row VAT is replaced by VAT
                            // computed once from the slot total. For example, two rows of netto
                            // 0.10 at 0.23 sum to VAT 0.04 row by row, but Zaokraglij(0.20 * 0.23)
                            // gives 0.05. This runs after each pass, so in pass 1 it works on the
                            // total after subtraction. Only the domestic arrays are recomputed;
                            // the currency totals keep their summed values.
                            if (!mDanePodstawowe.SumowanieVAT)
                            {
                                // The flag picks which total is kept: brutto-based documents keep
                                // arrBrutto and derive netto and VAT from it, while netto-based
                                // documents keep arrNetto and derive VAT and brutto.
                                if (nettoCzyBrutto != 0)
                                {
                                    arrNetto[i] = Zaokraglij(arrBrutto[i] / (1 + vatW));
                                    arrVAT[i] = arrBrutto[i] - Zaokraglij(arrBrutto[i] / (1 + vatW));
                                }
                                else
                                {
                                    arrVAT[i] = Zaokraglij(arrNetto[i] * vatW);
                                    arrBrutto[i] = arrVAT[i] + arrNetto[i];
                                }
                            }

                            ciDane.Close();
                        }
                    }

                    ciDokument.nastepnyRekord();
                }

                // Old rows for the document are deleted from the table named by Pole_VAT before
                // new ones are inserted, so repeating the step does not duplicate them. A document
                // with no "dane" rows ends up with no rows there.
                mDanePodstawowe.mDB.querySql("delete from " + Pole_VAT + " where " + "iddok" + " = " + idDok);

                i = 1;

                // Inserts one row per non-empty slot from 1 to 8, carrying the rate label, rate
                // value and the summed domestic and currency amounts.
                while (i <= 8)
                {
                    if (!string.IsNullOrEmpty(arrVatStawka[i]))
                    {
                        cVat vat = new cVat();
                        vat.idDok = idDok;
                        vat.vatStawkaWartosc = arrVatStawkaWartosc[i];
                        vat.vatStawka = arrVatStawka[i];
                        vat.netto = arrNetto[i];
                        vat.brutto = arrBrutto[i];
                        vat.netto_waluta = arrNetto_waluta[i];
                        vat.brutto_waluta = arrBrutto_waluta[i];
                        vat.vat = arrVAT[i];
                        vat.Dodaj();
                    }
                    i = i + 1;
                }

                ciDok.nastepnyRekord();
            }

        }
        /// <summary>
        /// For each of 17 type codes, fills Pole_NAZWA_DOK on documents of that type where it is
        /// empty or NULL. The value is the type's own name, or a fixed default when that name is
        /// empty. The whole step sits in a try with an empty catch, so an exception stops the codes
        /// after it without any error reaching Aktualizacja, which then goes on to the next step.
        /// </summary>
        private static void Aktualizacja1400()
        {
            try
            {
                string tmp;
                // cTypDok is looked up by its short code; its id goes into the WHERE clause and
                // its nazwa is preferred over the default text.
                cTypDok T = new cTypDok("FV");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Faktura VAT";
                }
                else
                {
                    tmp = T.nazwa;
                }

                object[,] arrPola =
                {
                {Pole_NAZWA_DOK, tmp}
            };
                // Only rows of this type whose name is blank or NULL are written, so names already
                // stored are kept.
                string wr = string.Format("typ = {0} and ({1}='' or {2} is null )", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);

                T = new cTypDok("KFV");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Faktura korygująca VAT";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and ({1}='' or {2} is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("FVW");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Faktura walutowa";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and ( {1} ='' or  {2}  is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("KFVW");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Faktura korygująca walutowa";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and ({1}='' or {2} is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("WDT");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Wewnątrzwspólnotowa dostawa towaru";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and ( {1} ='' or  {2}  is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("KWDT");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Wewnątrzwspólnotowa korekta dostawy towaru";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("FPV");

                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Faktura proforma";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("PAR");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Paragon";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and ( {1} ='' or  {2}  is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("FZ");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Faktura zakupu";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("KFZ");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Korekta faktury zakupu";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("GW");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Gwarancja";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("KP");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Kasa przyjmie";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("NOT");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Nota korygująca";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("RUP");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Rachunek uproszczony";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("RAC");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Faktura bez VAT";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("KRU");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Korekta rachunku uproszczonego";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
                T = new cTypDok("KRA");
                if (string.IsNullOrEmpty(T.nazwa))
                {
                    tmp = "Korekta faktury bez VAT";
                }
                else
                {
                    tmp = T.nazwa;
                }
                arrPola = new object[,]
                {
                {Pole_NAZWA_DOK, tmp}
            };
                wr = string.Format("typ = {0} and (  {1}  ='' or   {2}   is null) ", T.id, Pole_NAZWA_DOK, Pole_NAZWA_DOK);
                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Derives currency amounts by dividing netto, brutto and vat by kurs, for example netto
        /// 450 at kurs 4.5 gives netto_waluta 100. The step is limited to rows with a non-zero
        /// kurs, which avoids dividing by zero, and to rows whose netto_waluta is 0. Rows where
        /// netto_waluta is NULL do not match.
        /// </summary>
        private static void Aktualizacja1331()
        {

            mDanePodstawowe.mDB.querySql("update dok " + " set " + " netto_waluta=netto/ kurs" + " , " + "brutto_waluta" + "=" + "brutto" + "/ kurs, " + " vat_waluta=vat/ kurs "
                                         + " where kurs<>0  and netto_waluta=0");
        }
        /// <summary>
        /// Replaces NULL STATUS with 0, leaving set values unchanged.
        /// </summary>
        private static void Aktualizacja1303()
        {
            object[,] arrPola =
            {
            {Pole_STATUS, 0}
        };

            mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, Pole_STATUS + " is null");

        }
        /// <summary>
        /// Writes the current local time into Pole_AKTUALIZACJA on every row; the " 1 = 1"
        /// condition matches them all.
        /// </summary>
        private static void Aktualizacja1245()
        {

            DateTime d;
            d = DateTime.Now;

            object[,] arrPola =
            {
            {Pole_AKTUALIZACJA, (mDanePodstawowe.MySql == 1 ? d.ToString("yyyy-MM-dd HH:mm:ss") : d.ToString())}
        };
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, " 1 = 1");


        }
        /// <summary>
        /// Changes the BANK value on every document from zBanku to naBanku. The old value is
        /// compared as a quoted text literal, and the new one is passed as an int to ZapiszDoBazy.
        /// </summary>
        internal static void AktualizacjaBank5006(int zBanku, int naBanku)
        {
            object[,] arrPola =
            {
            {Pole_BANK, naBanku}
        };

            mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, string.Format("{0} ='{1}'", Pole_BANK, zBanku));
        }
        /// <summary>
        /// Assigns the first company to documents without one, then sets the OSOBA_FIZYCZNA flag on
        /// every document.
        /// </summary>
        private static void Aktualizacja5110()
        {


            cFirma firma = new cFirma();

            // Errors from pierwszyRekord are swallowed; the czyPoczatek check below decides
            // whether a company id is used.
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {

            }

            object[,] arrPola;
            string wr;

            // The company update is skipped when czyPoczatek reports true, so fir stays as it is
            // in that case.
            if (!firma.czyPoczatek())
            {
                arrPola = new object[,]
                {
                {Pole_FIRMA, firma.id}
            };
                // Rows with NULL or 0 in fir get the id of the first company record.
                wr = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
            }

            arrPola = new object[,]
  {
                {Pole_OSOBA_FIZYCZNA, false}
  };
            // Sets NULL flags to false first, so every row has a value before the rule below sets
            // some of them to true.
            wr = "osoba_fiz is null";

            mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);

            arrPola = new object[,]
  {
                {Pole_OSOBA_FIZYCZNA, true}
  };
            // Rows get true when nip, regon and krs are all empty strings and at least one of
            // these holds: a pesel, a nrdowodu, or nazwak equal to 'Klient detaliczny'. This check
            // covers every row, not just those set to false above. A NULL nip, regon or krs fails
            // the '' comparison, so such rows keep their earlier value.
            wr = "( nip = '' " + " and " + "regon = ''" + " and " + "krs = '') and"
            + "(pesel <> ''" + " or " + "nrdowodu" + "  <> ''" +
            " or " + "nazwak= 'Klient detaliczny' )";


            mDanePodstawowe.mDB.ZapiszDoBazy("dok", arrPola, wr);
        }

    }
}
