/*
 * Defines the kategorie table's columns and firm index and applies version-dependent data
 * upgrades. Aktualizacja can insert a root row and give firmless rows the firm id. StrukturaBazy
 * calls progres.Step once per column, nine times in total, matching iloscPol.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    class cKategorieBaza: cKategoriePola
    {
        /// <summary>
        /// Keep this equal to the number of Kolumna/Step pairs.
        /// </summary>
        internal const int iloscPol = 9;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB dodaj = new cCreateDB();

	        dodaj.Kolumna("kategorie", Pole_FIRMA,         cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
	        dodaj.Kolumna("kategorie", Pole_IDK,           cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
	        // usun, przesun and broot use the taknie type; the upgrade below fills them with the
	        // byte value of true.
	        dodaj.Kolumna("kategorie", Pole_USUN,          cCreateDB.TypZnaku.taknie,     0);       progres.Step();
	        dodaj.Kolumna("kategorie", Pole_NAZWA,         cCreateDB.TypZnaku.varchar,    200);     progres.Step();
	        dodaj.Kolumna("kategorie", Pole_NAZWAFULL,     cCreateDB.TypZnaku.memo,       0);       progres.Step();
	        dodaj.Kolumna("kategorie", Pole_PRZESUN,       cCreateDB.TypZnaku.taknie,     0);       progres.Step();
	        dodaj.Kolumna("kategorie", Pole_BROOT,         cCreateDB.TypZnaku.taknie,     0);       progres.Step();
	        dodaj.Kolumna("kategorie", Pole_SORT,          cCreateDB.TypZnaku.calkowity,  0);       progres.Step();
	        dodaj.Kolumna("kategorie", Pole_AKTUALIZACJA,  cCreateDB.TypZnaku.czas,       0);       progres.Step();
            
            dodaj.Indeks("kategorie", "ifir", Pole_FIRMA);
        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Version 0 skips this step but still runs the 5110 step. Version 1200 runs both, 1286
            // first, and the inserted row has fir 1, so the 5110 step does not touch it.
            if ((aktualnaWersjaBazy != 0) && (aktualnaWersjaBazy < 1286))
            {
                Aktualizacja1286();
            }

            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        private static void Aktualizacja1286()
        {
            // Convert.ToByte(true) gives 1, so the row gets idk -1, usun, przesun and broot 1,
            // name Wszystko, sort 0 and fir 1.
            string query = "Insert into kategorie (idk,usun,przesun,nazwa,nazwafull,broot,sort,fir) values (-1," + 
                            Convert.ToByte(true).ToString() + "," + 
                            Convert.ToByte(true).ToString() + ",'Wszystko','Wszystko'," + 
                            Convert.ToByte(true).ToString() + ",0,1)";

            mDanePodstawowe.mDB.querySql(query);
        }

        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();

            try 
            {
                // Any exception is swallowed; czyPoczatek then decides.
                firma.pierwszyRekord();
            }
            catch
            {
            }

            if (!firma.czyPoczatek())
            {
                object[,] daneDoZapisu = {  {Pole_FIRMA , firma.id } };

                // Matches rows whose firm is null or 0.
                string warunkiAktualizacji = "fir is null or fir = 0 ";

                mDanePodstawowe.mDB.ZapiszDoBazy("kategorie", daneDoZapisu, warunkiAktualizacji);
            }
        }
    }
}
