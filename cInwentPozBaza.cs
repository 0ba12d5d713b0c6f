/*
 * Defines the columns and indexes of the inwent_poz table and applies data upgrades that depend on
 * the stored database version. StrukturaBazy adds eleven columns and calls progres.Step once after
 * each. Aktualizacja runs the upgrade step whose threshold is above the current version.
 */
using System.Windows.Forms;

namespace ZaldeVel   
{
    class cInwentPozBaza : cInwentPozPola
    {
        /// <summary>
        /// Equals the number of Kolumna/Step pairs in StrukturaBazy; keep the two in step when a
        /// column is added or removed.
        /// </summary>
        internal const int iloscPol = 11;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB dodaj = new cCreateDB();

	        dodaj.Kolumna("inwent_poz", Pole_FIRMA,       cCreateDB.TypZnaku.calkowity,  0);        progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_INWENT_ID,   cCreateDB.TypZnaku.calkowity,  0);        progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_IDTOW,       cCreateDB.TypZnaku.calkowity,  0);        progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_NAZWA,       cCreateDB.TypZnaku.varchar,    255);      progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_INDEKS,      cCreateDB.TypZnaku.varchar,    30);       progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_JM,          cCreateDB.TypZnaku.varchar,    10);       progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_EAN,         cCreateDB.TypZnaku.varchar,    50);       progres.Step();
	        // The four numeric columns use the waluta type and back the decimal properties stan,
	        // ilosc, cena and wartosc.
	        dodaj.Kolumna("inwent_poz", Pole_STAN,        cCreateDB.TypZnaku.waluta,  0);        progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_ILOSC,       cCreateDB.TypZnaku.waluta,   0);        progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_CENA,        cCreateDB.TypZnaku.waluta,  0);        progres.Step();
	        dodaj.Kolumna("inwent_poz", Pole_WARTOSC,     cCreateDB.TypZnaku.waluta,  0);        progres.Step();

            // The inwent_id index serves the where clause of cInwentPoz.UsunWszystkiePoz; the
            // other two cover the product id and firm columns.
            dodaj.Indeks("inwent_poz", "iinwent_id", Pole_INWENT_ID);
            dodaj.Indeks("inwent_poz", "iidtow", Pole_IDTOW);
            dodaj.Indeks("inwent_poz", "ifir", Pole_FIRMA);
        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // A stored version of 5100 runs the step, while 5110 or higher skips it.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();

            // An exception from pierwszyRekord is swallowed, and czyPoczatek alone then decides
            // whether the update runs.
            try 
            {
                firma.pierwszyRekord();
            }
            catch
            {
            }

            // Runs only when czyPoczatek returns false. Every inwent_poz row without a firm is
            // then given firma.id.
            if (!firma.czyPoczatek())
            {
                object[,] daneDoZapisu = {  {Pole_FIRMA , firma.id } };

                // Covers both a missing firm (null) and a zero firm.
                string warunkiAktualizacji = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("inwent_poz", daneDoZapisu, warunkiAktualizacji);
            }
        }
    }
}
