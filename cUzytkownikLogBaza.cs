/*
 * Creates the uzytkownik_log columns, advancing the progress bar once per column. It indexes fir,
 * uzytkownik_id and urzadzenie, the columns used by company filtering and by Wylogowanie's
 * condition. On an upgrade from below 5110, it assigns the first company to rows without one.
 */
namespace ZaldeVel
{
    class cUzytkownikLogBaza : cUzytkownikLogPola
    {
        /// <summary>
        /// This matches the six Kolumna calls, and so the six progres.Step calls, in StrukturaBazy.
        /// </summary>
        internal const int iloscPol = 6;
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB create = new cCreateDB();
            create.Kolumna("uzytkownik_log", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik_log", Pole_UZYTKOWNIK_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik_log", Pole_URZADZENIE, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            create.Kolumna("uzytkownik_log", Pole_IP, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            // Both dates use the data column type, which agrees with cUzytkownikLog writing a date
            // without time for MySQL.
            create.Kolumna("uzytkownik_log", Pole_DATA_LOGOWANIA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            create.Kolumna("uzytkownik_log", Pole_DATA_WYLOGOWANIA, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            create.Indeks("uzytkownik_log", "ifir", Pole_FIRMA);
            create.Indeks("uzytkownik_log", "iuzytkownik_id", Pole_UZYTKOWNIK_ID);
            create.Indeks("uzytkownik_log", "iurzadzenie", Pole_URZADZENIE);
        }

        /// <summary>
        /// Unlike the user table's earlier steps, this runs for version 0 as well.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }

        /// <summary>
        /// Sets fir to the first company's id in log rows where it is null or 0; errors from
        /// pierwszyRekord are ignored, and nothing is written when czyPoczatek reports true.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {
            }
            if (!firma.czyPoczatek())
            {
                object[,] t2 = new object[1, 2];
                t2[0, 0] = Pole_FIRMA;
                t2[0, 1] = firma.id;
                string t3 = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik_log", t2, t3);
            }
        }
    }
}
