/*
 * Builds and migrates the ksef table. StrukturaBazy defines each column through cCreateDB, calling
 * progres.Step after each column, and then adds four indexes. Aktualizacja runs each migration
 * step whose version threshold is above the database version.
 */
namespace ZaldeVel
{
    internal class cKSeFBaza : cKSeFPola
	{
		internal const int iloscPol = 9;

		internal static void StrukturaBazy(fProgresBar progres)
		{
			cCreateDB zapytanie = new cCreateDB();

			zapytanie.Kolumna("ksef", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
			progres.Step();

			zapytanie.Kolumna("ksef", Pole_UZYTKOWNIK_ID, cCreateDB.TypZnaku.calkowity, 0);
			progres.Step();

            zapytanie.Kolumna("ksef", Pole_TOKEN_SESJA, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();

            zapytanie.Kolumna("ksef", Pole_REFERENCE_NUMBER, cCreateDB.TypZnaku.varchar, 250);
            progres.Step();

            zapytanie.Kolumna("ksef", Pole_UPO, cCreateDB.TypZnaku.memo, 0);
            progres.Step();

            zapytanie.Kolumna("ksef", Pole_DATA_OTWARCIA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            zapytanie.Kolumna("ksef", Pole_ZAMKNIETY, cCreateDB.TypZnaku.bajt, 0);
            progres.Step();

            zapytanie.Kolumna("ksef", Pole_PROCESSING_CODE, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();

            zapytanie.Indeks("ksef", "iuzytkownik_id", Pole_UZYTKOWNIK_ID);
            zapytanie.Indeks("ksef", "izamkniety", Pole_ZAMKNIETY);
            zapytanie.Indeks("ksef", "iprocesigcode", Pole_PROCESSING_CODE);
            zapytanie.Indeks("ksef", "ifir", Pole_FIRMA);
        }

		/// <summary>
		/// The steps run in ascending order. A database below 5026 first gets the column copy and
		/// then the firm fill, so the fill sees the final column layout.
		/// </summary>
		internal static void Aktualizacja(int aktualnaWersjaBazy)
		{
			if (aktualnaWersjaBazy < 5026)
			{
				Aktualizacja5026();

			}
			if (aktualnaWersjaBazy < 5110)
			{
				Aktualizacja5110();
			}
		}

		/// <summary>
		/// Gives rows with no firm (fir NULL or 0) the id of the first firm record. An exception
		/// while reading that record is swallowed, and the update is skipped whenever czyPoczatek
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

				mDanePodstawowe.mDB.ZapiszDoBazy("ksef", zmienne, warunki);

			}
		}

		/// <summary>
		/// Copies urzytkownik_id into Pole_UZYTKOWNIK_ID, then drops the old index and column; the
		/// copy has to come first or the values are lost. When the old column is absent the whole
		/// step is skipped, so running it again is harmless.
		/// </summary>
		private static void Aktualizacja5026()
		{
			if (mDanePodstawowe.mDB.CzyJestPole("ksef", "urzytkownik_id"))
			{
				mDanePodstawowe.mDB.querySql("update ksef set  " +
											Pole_UZYTKOWNIK_ID + " = urzytkownik_id "
											);
							
				cCreateDB update = new cCreateDB();
				update.UsunIndeks("ksef", "iurzytkownik_id");
				update.UsunKolumne("ksef", "urzytkownik_id");

				
			}
		}
	}
}
