/*
 * Defines the columns of the VAT table with one progress step each, indexes iddok for the
 * per-document lookups and deletes in cVat, and indexes fir. Upgrades from below 5110, including
 * version 0, assign the first company to rows that have none.
 */
namespace ZaldeVel
{
    class cVatBaza : cVatPola
    {
        /// <summary>
        /// This matches the eleven Kolumna calls and progres.Step calls in StrukturaBazy.
        /// </summary>
        internal const int iloscPol = 11;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB create = new cCreateDB();
      
            create.Kolumna(Pole_VAT, Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_IDDOK, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_VATW, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_VATNAZWA, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_NETTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            // The table and one of its columns share the name held in Pole_VAT.
            create.Kolumna(Pole_VAT, Pole_VAT, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_BRUTTO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_BRUTTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_NETTO_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_VAT_WALUTA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            create.Kolumna(Pole_VAT, Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // cVat.CzyJest and cVat.Usun both filter on this column.
            create.Indeks(Pole_VAT, "iiddok", Pole_IDDOK);
            create.Indeks(Pole_VAT, "ifir", Pole_FIRMA);
        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }

        /// <summary>
        /// Sets fir to the first company's id in VAT rows where it is null or 0; errors from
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
                mDanePodstawowe.mDB.ZapiszDoBazy(Pole_VAT, t2, t3);
            }
        }
    }
}
