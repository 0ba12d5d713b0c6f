/*
 * Defines the columns and indexes of the inwent table and gives rows that have no firm the firm id
 * when the stored version is below 5110. StrukturaBazy calls progres.Step once per column.
 */
using System.Windows.Forms;

namespace ZaldeVel
{
    class cInwentaryzacjeBaza: cInwentaryzacjePola
    {
        /// <summary>
        /// Matches the six Kolumna/Step pairs below.
        /// </summary>
        internal const int iloscPol = 6;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB dodaj = new cCreateDB();

	        dodaj.Kolumna("inwent", Pole_FIRMA,       cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
	        dodaj.Kolumna("inwent", Pole_DATA,        cCreateDB.TypZnaku.data,       0);       progres.Step();
	        dodaj.Kolumna("inwent", Pole_OPIS,        cCreateDB.TypZnaku.varchar,    255);     progres.Step();
	        dodaj.Kolumna("inwent", Pole_ZATWIERDZONY,cCreateDB.TypZnaku.bajt,       0);       progres.Step();
	        dodaj.Kolumna("inwent", Pole_NOTATKA,     cCreateDB.TypZnaku.memo,       0);       progres.Step();
	        dodaj.Kolumna("inwent", Pole_AKTUALIZACJA,cCreateDB.TypZnaku.czas,       0);       progres.Step();

            // Indexes the date and firm columns.
            dodaj.Indeks("inwent", "idata", Pole_DATA);
            dodaj.Indeks("inwent", "ifir", Pole_FIRMA);
        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // A stored version of 5000 runs the step; 5110 or higher skips it.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();

            // Any exception is swallowed, and czyPoczatek then decides whether rows are updated.
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {
            }

            if (!firma.czyPoczatek())
            {
                object[,] daneDoZapisu = {  {Pole_FIRMA , firma.id } };

                string warunkiAktualizacji = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("inwent", daneDoZapisu, warunkiAktualizacji);
            }
        }

    }
}
