/*
 * Builds and migrates the paliwo table. StrukturaBazy adds seven columns, stepping the progress
 * bar after each one, then indexes fir and idsam. Aktualizacja runs the firm fill for databases
 * below version 5110.
 */
namespace ZaldeVel
{
    class cKosztyEksploatacyjneBaza : cKosztyEksploatacyjnePola
    {
        /// <summary>
        /// Equals the seven Step calls in StrukturaBazy; change both together when a column is
        /// added.
        /// </summary>
        internal const int iloscPol = 7;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB zapytanie = new cCreateDB();
            //  TABELA paliwo
            zapytanie.Kolumna("paliwo", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            zapytanie.Kolumna("paliwo", Pole_ID_SAM, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            zapytanie.Kolumna("paliwo", Pole_NR_FAKT, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();

            zapytanie.Kolumna("paliwo", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();

            zapytanie.Kolumna("paliwo", Pole_CENA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            // datazak is created with the data type while aktualizacja below uses czas.
            zapytanie.Kolumna("paliwo", Pole_DATA_ZAK, cCreateDB.TypZnaku.data, 0);
            progres.Step();

            zapytanie.Kolumna("paliwo", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            zapytanie.Indeks("paliwo", "ifir", Pole_FIRMA);
            zapytanie.Indeks("paliwo", "iidsam", Pole_ID_SAM);

        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        /// <summary>
        /// Gives rows with no firm (fir NULL or 0) the id of the first firm record. An exception
        /// while reading that record is ignored, and the update is skipped whenever czyPoczatek
        /// returns true.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            try
            {
                firma.pierwszyRekord();
            }
            catch
            { }
            if (!firma.czyPoczatek())
            {

                object[,] zmienne = {
									    {Pole_FIRMA,firma.id}
								    };
                string warunki = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("paliwo", zmienne, warunki);

            }
        }
    }
}
