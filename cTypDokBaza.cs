/*
 * Defines the typdok table, upgrades its existing rows and seeds the default document types.
 * StrukturaBazy registers fifteen columns and five indexes through cCreateDB, and steps a progress
 * bar once per column. Aktualizacja takes the stored database version and runs, in the order
 * listed, every upgrade block whose threshold that version is below. Each block either ensures a
 * document type through cTypDokRodzaje or calls a private AktualizacjaNNNN method that rewrites
 * rows through mDanePodstawowe.mDB. InicjacjaDanychDoBazy ensures the full set of types. Column
 * names come from the Pole_ constants, and code values from the RODZAJ_ and TYP_DOK_ constants
 * inherited from cTypDokPola.
 */
using System;
namespace ZaldeVel
{
    #region cTypDokBaza : cTypDokPola // INFO KLASA: (tabela: typdok.dbt) definiuje budowę bazy + aktualizacja po wersjach + inicjacja wartości domyślnych
    // klasa zawsze do wiekszej edycji :
    // uwaga: [1]: zawsze sprawdzać Alias poleceniem sprawdź 
    // uwaga: [2]: przy dodawaniu, usuwania, modyfikacji klasy nalezy sprawdzić kod w: cTypDok.cs 
    // uwaga: [3]: nie uzywac znaku "," ani "." w definicjach dodatowych pól 
    // uwaga: [4]: sprawdzdac zgodność ilości pól - ilePol - z wczytywanymi polami w funkcji Baza.UtowrzPolaDodatkowe(), typeof;

    internal class cTypDokBaza : cTypDokPola
    {
        /// <summary>
        /// Ilość pól w tabeli dokumentu
        /// </summary>
        internal const int iloscPol = 16;

        /// <summary>
        /// tworzenie struktury tabeli do bazy DBD
        /// </summary>
        /// <param name="progres"></param>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            // Every column and index is declared on this one cCreateDB instance against the table
            // name "typdok". The length argument is 50, 255 or 10 for the varchar columns and 0
            // for the integer and memo columns.
            cCreateDB m = new cCreateDB();
            // podstawowe pola
            m.Kolumna("typdok", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            // There is one Step per column, fifteen in all, so a column added here needs its own
            // Step call to keep the bar in line with the work. progres must not be null, since
            // Step is called on it directly.
            progres.Step();

            m.Kolumna("typdok", Pole_FORMAT, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();

            m.Kolumna("typdok", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            m.Kolumna("typdok", Pole_NR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_POKAZKOD, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_POKAZEAN, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_MC, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            // skrot holds at most 10 characters, and the upgrade methods below find rows by this
            // code, for example 'FV', 'KFVW' or 'OFE'.
            m.Kolumna("typdok", Pole_SKROT, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();

            m.Kolumna("typdok", Pole_RODZAJ, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_TYP_DOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_REJESTR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_REJESTR_OSS, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_FINANSE, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_STAN, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            m.Kolumna("typdok", Pole_OPIS, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            // Indexes are declared only after all columns, and each one names a column declared
            // above.
            m.Indeks("typdok", "iskrot", Pole_SKROT);
            m.Indeks("typdok", "irodzaj", Pole_RODZAJ);
            m.Indeks("typdok", "irejestr", Pole_REJESTR);
            m.Indeks("typdok", "ifir", Pole_FIRMA);
            // This composite index lists its columns as literal text instead of Pole_FINANSE and
            // Pole_RODZAJ, so renaming either constant means changing this string too.
            m.Indeks("typdok", "ifinanse", "finanse, rodzaj");
        }

        /// <summary>
        /// Aktualizacja w danej wersji
        /// </summary>
        /// <param name="aktualnaWersjaBazy">aktualny numer wersji bazy</param>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // wersja 1.12.3
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1123)
            {
                // Every block is guarded the same way: a version of 0 skips all of them. The
                // blocks are independent ifs, not else-if, so an older database runs each block
                // whose threshold its version is below, from top to bottom. Example: a stored
                // version of 1250 skips every block up to the 1247 one and runs everything from
                // the 1265 block on.
                cTypDokRodzaje.CzyJestTypDokumentuProforma();
            }

            // wersja 1.22.5
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1225)
            {
                cTypDokRodzaje.CzyJestTypDokumentuParagon();
            }

            // wersja 1.22.8 
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1228)
            {
                // Aktualizacja1228 rewrites the existing sales rows before the two purchase types
                // are ensured.
                Aktualizacja1228();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaZakupu();
                cTypDokRodzaje.CzyJestTypDokumentuDokumentZakupuKorekta();
            }

            // wersja 1.22.9
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1229)
            {
                cTypDokRodzaje.CzyJestTypDokumentuGwarancja();
            }

            // wersja 1.24.2
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy <= 1240)
            {
                // Unlike the other guards, this one is inclusive, so a database stored at exactly
                // 1240 runs it as well.
                cTypDokRodzaje.CzyJestTypDokumentuKasaPrzyjmie();
            }

            // wersja 1.24.7 - wewnatrzwspolnotowa faktura
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1247)
            {
                cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowa();
            }

            // wersja 1.26.5
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1265)
            {
                Aktualizacja1265();
            }

            // wersja 1.26.9
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1269)
            {
                Aktualizacja1269();
            }

            // wersja 1.27.4
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1274)
            {
                cTypDokRodzaje.CzyJestTypDokumentuNota();
            }

            // wersja 1.28.2
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1282)
            {
                cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowaKorekta();
            }

            // wersja 1.28.8
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1288)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowa();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaKorekta();
            }
            // wersja 1.29.4
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1294)
            {
                cTypDokRodzaje.CzyJestTypDokumentuBankPrzyjmie();
            }

            // wersja 1.33.0
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1330)
            {
                cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczony();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVat();
                cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczonyKorekta();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatKorekta();
            }

            // wersja 1.40.0 - 08/09/2014 - zmiana nazw 
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1400)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarza();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarzaKorekta();
                // Aktualizacja1400 fills names only where they are empty or null, so running it
                // after the type checks leaves any stored name as it is.
                Aktualizacja1400();
            }
            // wersja 1.40.1 - 11/09/2014 - zmiana nazw 
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1401)
            {
                // At exactly 1400 the block above is skipped and only this one runs, which fills
                // the FPV name alone.
                Aktualizacja1401();
            }

            // wersja 2.00 - 29/05/2015 - nowe rodzaje dokumentów
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2000)
            {
                cTypDokRodzaje.CzyJestTypDokumentuParagonKorekta();
                // FakturaMarza and its correction are also ensured in the 1400 block, so a
                // database below 1400 reaches both calls.
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarza();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaMarzaKorekta();
            }

            // wersja 2.01.5 - 06/08/2015 -  nowe dokumenty
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2015)
            {
                cTypDokRodzaje.CzyJestTypDokumentuProformaWalutowa();
                cTypDokRodzaje.CzyJestTypDokumentuProforamBezVat();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWaluta();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWalutaKorekta();
            }

            // wersja 2.00.2  - 16/09/2015 - nowe rodzaje dokumentow - kasa, bank - wydaj
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2002)
            {
                // This threshold is lower than the one in the block above, but blocks run in
                // listed order. A database below 2002 therefore ensures the types of the 2015
                // block before these two.
                cTypDokRodzaje.CzyJestTypDokumentuKasaWyda();
                cTypDokRodzaje.CzyJestTypDokumentuBankWyda();
            }
            // wersja 2.02.8  - 21/11/2015 - nowe rodzaje dokumentow - zamowienie
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2028)
            {
                cTypDokRodzaje.CzyJestTypDokumentuZamowienie();
                // Zamowienie is ensured first, so that Aktualizacja2028, which sets stan from
                // rejestr across the whole table, also reaches the order type's row when its
                // rejestr is 0 or 1.
                Aktualizacja2028();
            }

            // wersja 2.80.0 - miesiące i uwzględnianie w finansach
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2800)
            {
                // Aktualizacja2800 resets finanse on every row, so it replaces any finanse value
                // set earlier in this pass.
                Aktualizacja2800();
            }

            // wersja 2.09.8  - 01/10/2016 - nowe rodzaje dokumentow - faktura zaliczka
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 2930)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowa();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowaKorekta();
            }

            // wersja 2.10.8  - 25/10/2016 - nowe rodzaje dokumentow - oferta
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4010)
            {
                cTypDokRodzaje.CzyJestTypDokumentuOferta();
            }

            // nowe rodzaje dokumentow - WZ
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4020)
            {
                cTypDokRodzaje.CzyJestTypDokumentuWZ();
            }

            // wersja 4.02.7  - 12/09/2018 - zmiana ID dokumentu Oferta na 6  !!!!!!!
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4027)
            {
                // Aktualizacja4027 runs after the Oferta block above, so an OFE row ensured there
                // is also given the RODZAJ_OFERTA and TYP_DOK_OFERTA codes.
                Aktualizacja4027();
            }

            // wersja 4.03.9  - 10/03/2019 - nowy dokument Oferta walutowa
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4039)
            {
                cTypDokRodzaje.CzyJestTypDokumentuOfertaWalutowa();
            }

            // wersja 4.04.5  - 15/05/2019 - faktura bez VAT korekta
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4045)
            {
                // FakturaBezVatKorekta is also ensured in the 1330 block, so a database below 1330
                // reaches both calls.
                cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatKorekta();
            }

            // wersja 4.11.8  - 30/07/2021 - RAW i KRAW brak wlicz do ilości dokumentów 
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4118)
            {
                Aktualizacja4118();
            }

            // wersja 4.20.3  - 9-12-2021 - CMR
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4203)
            {
                cTypDokRodzaje.CzyJestTypDokumentuListPrzewozowyCMR();
            }

            // wersja 4.32.5  - 13/04/2022 - OSS walutowa
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4325)
            {
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSS();
                cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSSKorekta();
            }

            // wersja 4.32.6  - 13/04/2022 - OSS   rejestr = 0
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4326)
            {
                // Aktualizacja4326 runs after the OSS currency types are ensured above, so their
                // rows are included when null flags are set to 0.
                Aktualizacja4326();
            }

            // wersja 5.00.8  - 21/05/2024 - potwierdzenie wywozu
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 5008)
            {
                cTypDokRodzaje.CzyJestTypDokumentuPotwierdzenieWywozu();
            }

            // wersja 5.11.0
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 5110)
            {
                // Aktualizacja5110 is the last step, and it assigns a firm to rows whose fir
                // column is still empty.
                Aktualizacja5110();
            }
        }
        /// <summary>
        /// Each statement replaces NULL with 0 in one flag column (rejestr_oss, pokazkod or
        /// pokazean). Rows already holding a value are left alone, so a second run changes nothing.
        /// The column names are interpolated into the SQL text from the Pole_ constants.
        /// </summary>
        private static void Aktualizacja4326()
        {
            mDanePodstawowe.mDB.querySql($"update typdok " +
                                    $" set {Pole_REJESTR_OSS}=0 " +
                                    $" where {Pole_REJESTR_OSS} is null ");

            mDanePodstawowe.mDB.querySql($"update typdok " +
                                    $" set {Pole_POKAZKOD}=0 " +
                                    $" where {Pole_POKAZKOD} is null ");
            mDanePodstawowe.mDB.querySql($"update typdok " +
                                    $" set {Pole_POKAZEAN}=0 " +
                                    $" where {Pole_POKAZEAN} is null ");
        }
        /// <summary>
        /// Loads the RAW and KRAW types by code and sets rejestr to 0 on each one by id. The Skrot
        /// comparison confirms that the loaded row carries the requested code; when it does not, no
        /// update is sent, so a database without these types is left as it is.
        /// </summary>
        private static void Aktualizacja4118()
        {
            var tDokRAW = new cTypDok("RAW");
            if (tDokRAW.Skrot == "RAW")
            {
                // The id is appended with ToString, which gives for example "where id=12" for a
                // row whose id is 12.
                string sq = $"update typdok " +
                    $" set  {Pole_REJESTR}=0  where id=" + tDokRAW.id.ToString();
                mDanePodstawowe.mDB.querySql(sq);
            }

            var tDokKRAW = new cTypDok("KRAW");
            if (tDokKRAW.Skrot == "KRAW")
            {
                string sq = $"update typdok " +
                    $" set  {Pole_REJESTR}=0  where id=" + tDokKRAW.id.ToString();
                mDanePodstawowe.mDB.querySql(sq);
            }
        }
        /// <summary>
        /// Sets rodzaj to RODZAJ_OFERTA and typ_dok to TYP_DOK_OFERTA, the strings "6" and "9",
        /// which are written into the SQL as bare numbers. The update matches by skrot, not by the
        /// loaded id, so every row coded OFE changes; the Skrot check only decides whether the
        /// update is sent.
        /// </summary>
        private static void Aktualizacja4027()
        {
            var tDok = new cTypDok("OFE");
            if (tDok.Skrot == "OFE")
            {
                mDanePodstawowe.mDB.querySql(
                   $"update typdok " +
                   $" set  {Pole_RODZAJ} = {cTypDokPola.RODZAJ_OFERTA}, " +
                                 $" {Pole_TYP_DOK} = {cTypDokPola.TYP_DOK_OFERTA} " +
                   $" where {Pole_SKROT} = 'OFE'"
                    );
            }
        }
        /// <summary>
        /// Sets mc to 0 where it is null, then recomputes finanse for the whole table in order.
        /// First it writes 0 everywhere, then 1 for rows with rejestr 1 and rodzaj 0 or 1, and then
        /// 1 for the RAC and KRA codes. The reset must come first, or it would wipe out the 1s.
        /// Example: a row with rejestr 1 and rodzaj 2 ends at 0, while a RAC row with rejestr 0
        /// ends at 1.
        /// </summary>
        private static void Aktualizacja2800()
        {
            //SetMC
            object[,] wartosciDoZapisania = new object[,] { { Pole_MC, 0 } };
            // This condition names mc literally rather than using Pole_MC, as do the rejestr,
            // rodzaj and skrot conditions below.
            string warunekWhere = "mc is null";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);
            //SetInicjalizacja           
            wartosciDoZapisania = new object[,] { { Pole_FINANSE, 0 } };
            // " 1=1 " is true for every row, so this write covers the whole table.
            warunekWhere = " 1=1 ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_FINANSE, 1 } };
            warunekWhere = "rejestr=1 and rodzaj =1 ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_FINANSE, 1 } };
            warunekWhere = "rejestr=1 and rodzaj =0 ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_FINANSE, 1 } };
            // like without wildcards matches the code 'RAC' as a whole and works as an equality
            // test.
            warunekWhere = "skrot like 'RAC' ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_FINANSE, 1 } };
            warunekWhere = "skrot like 'KRA' ";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

        }
        /// <summary>
        /// Copies rejestr into stan for rows where rejestr is 0 or 1, then forces stan to 1 for RAC
        /// and KRA whatever their rejestr is. Rows with a null or other rejestr keep their stan.
        /// Example: a RAC row with rejestr 0 gets 0 from the second write and then 1 from the
        /// third.
        /// </summary>
        private static void Aktualizacja2028()
        {
            //wersja >= 2028
            object[,] wartosciDoZapisania = new object[,] { { Pole_STAN, 1 } };
            string warunekWhere = "rejestr=1";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_STAN, 0 } };
            warunekWhere = "rejestr=0";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_STAN, 1 } };
            warunekWhere = "skrot='RAC'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_STAN, 1 } };
            warunekWhere = "skrot='KRA'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            wartosciDoZapisania = new object[,] { { Pole_STAN, 1 } };
            warunekWhere = "skrot='RAC'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);
        }
        /// <summary>
        /// Fills the FPV name with "Proforma" only where it is empty or null, so a name the user
        /// has set is kept.
        /// </summary>
        private static void Aktualizacja1401()
        {
            cTypDok d = new cTypDok("FPV");
            object[,] wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Proforma" } };
            // The filter joins the loaded id with the empty-name test, giving for example "id = 7
            // and (nazwa='' or nazwa is null)" for id 7.
            string warunekWhere = $"id = {d.id} and ({Pole_NAZWA}='' or {Pole_NAZWA} is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);
        }
        /// <summary>
        /// Applies the same fill-if-empty rule to nine codes. FV, FVW, WDT and RAC get "Faktura";
        /// KFV, KFVW, KWDT and KRA get "Faktura korygująca"; FPV gets "Proforma". Each code is
        /// loaded into a fresh cTypDok to get its id before the write.
        /// </summary>
        private static void Aktualizacja1400()
        {
            cTypDok d = new cTypDok("FV");
            object[,] wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura" } };
            string warunekWhere = $"id = {d.id} and ({Pole_NAZWA}='' or {Pole_NAZWA} is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("KFV");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura korygująca" } };
            warunekWhere = $"id = {d.id} and ({Pole_NAZWA}='' or {Pole_NAZWA} is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("FVW");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura" } };
            warunekWhere = $"id = {d.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("KFVW");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura korygująca" } };
            warunekWhere = $"id = {d.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("WDT");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura" } };
            warunekWhere = $"id = {d.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("KWDT");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura korygująca" } };
            warunekWhere = $"id = {d.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("FPV");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Proforma" } };
            warunekWhere = $"id = {d.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("RAC");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura" } };
            warunekWhere = $"id = {d.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

            d = new cTypDok("KRA");
            wartosciDoZapisania = new object[,] { { Pole_NAZWA, "Faktura korygująca" } };
            warunekWhere = $"id = {d.id} and ( {Pole_NAZWA} ='' or  {Pole_NAZWA}  is null)";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);

        }
        /// <summary>
        /// Sets rejestr to 1 for every row coded WDT, with no condition on its current value.
        /// </summary>
        private static void Aktualizacja1269()
        {
            object[,] wartoscDoZapisania = new object[,] { { Pole_REJESTR, 1 } };
            string warunekWhere = "skrot ='WDT'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunekWhere);
        }
        /// <summary>
        /// Renames every KP row to "Kasa przyjmie" unconditionally, unlike the fill-if-empty
        /// updates of Aktualizacja1400, so a custom name is replaced.
        /// </summary>
        private static void Aktualizacja1265()
        {
            object[,] wartosciDoZapisania = new object[,]
            {
                { Pole_NAZWA, "Kasa przyjmie" }
            };
            string warunekWhere = "skrot ='KP'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartosciDoZapisania, warunekWhere);
        }
        /// <summary>
        /// Assigns rodzaj, typ_dok and rejestr to six codes. FV, FVMP and PAR become sales with
        /// TYP_DOK_SPRZEDAZ, and KFV and FKMP become sales corrections with
        /// TYP_DOK_KOREKTA_SPRZEDAZ, all with rejestr 1. FPV is renamed "Faktura proforma" and gets
        /// rejestr 0.
        /// </summary>
        private static void Aktualizacja1228()
        {
            // The RODZAJ_ and TYP_DOK_ constants are strings, so Int32.Parse turns them into ints
            // for the integer columns; for example, RODZAJ_SPRZEDAZ "0" becomes 0.
            object[,] wartoscDoZapisania = new object[,] { { Pole_RODZAJ, Int32.Parse(RODZAJ_SPRZEDAZ) },
                                                           { Pole_TYP_DOK, Int32.Parse(TYP_DOK_SPRZEDAZ) },
                                                           { Pole_REJESTR, 1 } };
            string warunekWhere = "skrot ='FV'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunekWhere);

            wartoscDoZapisania = new object[,] { { Pole_RODZAJ, Int32.Parse(RODZAJ_SPRZEDAZ) },
                                                 { Pole_TYP_DOK, Int32.Parse(TYP_DOK_KOREKTA_SPRZEDAZ) },
                                                 { Pole_REJESTR, 1 } };
            warunekWhere = "skrot ='KFV'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunekWhere);

            wartoscDoZapisania = new object[,] { { Pole_NAZWA, "Faktura proforma" },
                                                 { Pole_RODZAJ, Int32.Parse(RODZAJ_SPRZEDAZ) },
                                                 { Pole_TYP_DOK, Int32.Parse(TYP_DOK_SPRZEDAZ) },
                                                 { Pole_REJESTR, 0 } };
            warunekWhere = "skrot ='FPV'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunekWhere);

            wartoscDoZapisania = new object[,] { { Pole_RODZAJ, Int32.Parse(RODZAJ_SPRZEDAZ) },
                                                 { Pole_TYP_DOK, Int32.Parse(TYP_DOK_SPRZEDAZ) },
                                                 { Pole_REJESTR, 1 } };
            warunekWhere = "skrot ='FVMP'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunekWhere);

            wartoscDoZapisania = new object[,] { { Pole_RODZAJ, Int32.Parse(RODZAJ_SPRZEDAZ) },
                                                 { Pole_TYP_DOK, Int32.Parse(TYP_DOK_KOREKTA_SPRZEDAZ) },
                                                 { Pole_REJESTR, 1 } };
            warunekWhere = "skrot ='FKMP'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunekWhere);

            wartoscDoZapisania = new object[,] { { Pole_RODZAJ, Int32.Parse(RODZAJ_SPRZEDAZ) },
                                                 { Pole_TYP_DOK, Int32.Parse(TYP_DOK_SPRZEDAZ) },
                                                 { Pole_REJESTR, 1 } };
            warunekWhere = "skrot ='PAR'";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunekWhere);
        }
        /// <summary>
        /// Fills fir with the id of the firm loaded by pierwszyRekord, on rows where fir is null or
        /// 0. Rows that already have a firm keep it.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma f = new cFirma();
            // Any exception from pierwszyRekord is swallowed, so the write below depends only on
            // what czyPoczatek reports afterwards.
            try
            {
                f.pierwszyRekord();
            }
            catch
            {
            }

            // The write happens only when czyPoczatek returns false; otherwise the table is left
            // unchanged.
            if (!f.czyPoczatek())
            {
                object[,] wartoscDoZapisania = new object[,] { { Pole_FIRMA, f.id } };
                string warunek = $"{Pole_FIRMA} is null or {Pole_FIRMA} = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("typdok", wartoscDoZapisania, warunek);
            }
        }

        /// <summary>
        /// inicjacja pierwszych danych z programu
        /// </summary>
        internal static void InicjacjaDanychDoBazy()
        {
            // Ensures each document type in a fixed order. Every type that an upgrade block in
            // Aktualizacja ensures also appears here, plus Faktura and FakturaKorekta, which are
            // called only here. A version of 0 skips every upgrade block, so a new type added
            // there also needs a call in this list.
            cTypDokRodzaje.CzyJestTypDokumentuFaktura();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaMarza();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaMarzaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowa();
            cTypDokRodzaje.CzyJestTypDokumentuWewnatrzwspolnotowaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuProforma();
            cTypDokRodzaje.CzyJestTypDokumentuOferta();
            cTypDokRodzaje.CzyJestTypDokumentuOfertaWalutowa();
            cTypDokRodzaje.CzyJestTypDokumentuWZ();
            cTypDokRodzaje.CzyJestTypDokumentuProformaWalutowa();
            cTypDokRodzaje.CzyJestTypDokumentuProforamBezVat();
            cTypDokRodzaje.CzyJestTypDokumentuZamowienie();
            cTypDokRodzaje.CzyJestTypDokumentuParagon();
            cTypDokRodzaje.CzyJestTypDokumentuParagonKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczony();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVat();
            cTypDokRodzaje.CzyJestTypDokumentuRachunekUproszczonyKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaZakupu();
            cTypDokRodzaje.CzyJestTypDokumentuDokumentZakupuKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuGwarancja();
            cTypDokRodzaje.CzyJestTypDokumentuKasaPrzyjmie();
            cTypDokRodzaje.CzyJestTypDokumentuBankPrzyjmie();
            cTypDokRodzaje.CzyJestTypDokumentuKasaWyda();
            cTypDokRodzaje.CzyJestTypDokumentuBankWyda();
            cTypDokRodzaje.CzyJestTypDokumentuNota();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowa();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWaluta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaBezVatWalutaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowa();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaZaliczkowaKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuListPrzewozowyCMR();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSS();
            cTypDokRodzaje.CzyJestTypDokumentuFakturaWalutowaOSSKorekta();
            cTypDokRodzaje.CzyJestTypDokumentuPotwierdzenieWywozu();
        }
    }
    #endregion
}
