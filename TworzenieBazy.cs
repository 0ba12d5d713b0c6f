/*
 * Brings the database in line with the running program. SprawdzBazeNowa runs each table's
 * structure step in a fixed order behind a progress window and, for a new database, seeds starting
 * data, runs the updates with version 0 and records the version. SprawdzBaze does the same for an
 * existing database: structure first, then the updates for the stored version's weight, and only
 * then saves the current program version. The updates expect the structure to exist, and the
 * version is written last so it changes only after everything before it has run.
 */
using System;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.CMR;
using ZaldeVel.Kilometrowka;
using ZaldeVel.Noty;
using ZaldeVel.Przelewy;
using ZaldeVel.Towary;

namespace ZaldeVel
{
    /// <summary>
    /// Zakłada lub aktualizuje bazę danych: struktura każdej tabeli (StrukturaBazy), potem jej
    /// aktualizacje po wersjach (Aktualizacja) i na końcu wersja programu w tabeli wer.
    /// </summary>
    class TworzenieBazy
    {
        /// <summary>
        /// Tworzy brakujące tabele, kolumny i indeksy; dla nowej bazy zapisuje też jej pierwsze dane
        /// (rodzaje dokumentów, słowniki) i aktualizacje wersji 0 (nowa baza).
        /// </summary>
        public void SprawdzBazeNowa(bool nowaBaza)
        {
            fProgresBar progres = new fProgresBar();
            progres.setText(nowaBaza ? "Tworzenie bazy danych..." : "Aktualizacja bazy danych...");
            // The maximum is the sum of iloscPol for exactly the tables whose StrukturaBazy is
            // called below, one term per table; adding or removing a table means changing both
            // lists.
            progres.SetMax(cWerBaza.iloscPol + cFirmaBaza.iloscPol + cBankiBaza.iloscPol + cParametryBaza.iloscPol
                + cUzytkownikBaza.iloscPol + cUzytkownikLogBaza.iloscPol + cTypDokBaza.iloscPol + cDokBaza.iloscPol
                + cVatBaza.iloscPol + cSlownikBaza.iloscPol + cPozycjaBaza.iloscPol + cPowiazanieBaza.iloscPol
                + cHandlowiecBaza.iloscPol + cDokHandBaza.iloscPol + cKontrahentBaza.iloscPol + cKategorieBaza.iloscPol
                + cTowaryBaza.iloscPol + cInwentaryzacjeBaza.iloscPol + cInwentPozBaza.iloscPol + cKSeFBaza.iloscPol
                + cKSeFLogBaza.iloscPol + cKsefDokumentBaza.iloscPol + cKosztyEksploatacyjneBaza.iloscPol
                + cFinanseBaza.iloscPol + cFinansePozBaza.iloscPol + cPrzelewBaza.iloscPol + cPojazdBaza.iloscPol
                + cTrasyBaza.iloscPol + cEwidencjaPrzebieguBaza.iloscPol + cCMRBaza.iloscPol + cCMRPozycjeBaza.iloscPol
                + cNotaBaza.iloscPol + Bialalista.cBialaListaBaza.iloscPol);
            progres.Show();

            cWerBaza.StrukturaBazy(progres);
            cFirmaBaza.StrukturaBazy(progres);
            cBankiBaza.StrukturaBazy(progres);
            cParametryBaza.StrukturaBazy(progres);
            cUzytkownikBaza.StrukturaBazy(progres);
            cUzytkownikLogBaza.StrukturaBazy(progres);
            cTypDokBaza.StrukturaBazy(progres);
            cDokBaza.StrukturaBazy(progres);
            cVatBaza.StrukturaBazy(progres);
            cSlownikBaza.StrukturaBazy(progres);
            cPozycjaBaza.StrukturaBazy(progres);
            cPowiazanieBaza.StrukturaBazy(progres);
            cHandlowiecBaza.StrukturaBazy(progres);
            cDokHandBaza.StrukturaBazy(progres);
            cKontrahentBaza.StrukturaBazy(progres);
            cKategorieBaza.StrukturaBazy(progres);
            cTowaryBaza.StrukturaBazy(progres);
            cInwentaryzacjeBaza.StrukturaBazy(progres);
            cInwentPozBaza.StrukturaBazy(progres);
            cKSeFBaza.StrukturaBazy(progres);
            cKSeFLogBaza.StrukturaBazy(progres);
            cKsefDokumentBaza.StrukturaBazy(progres);
            cKosztyEksploatacyjneBaza.StrukturaBazy(progres);
            cFinanseBaza.StrukturaBazy(progres);
            cFinansePozBaza.StrukturaBazy(progres);
            cPrzelewBaza.StrukturaBazy(progres);
            cPojazdBaza.StrukturaBazy(progres);
            cTrasyBaza.StrukturaBazy(progres);
            cEwidencjaPrzebieguBaza.StrukturaBazy(progres);
            cCMRBaza.StrukturaBazy(progres);
            cCMRPozycjeBaza.StrukturaBazy(progres);
            cNotaBaza.StrukturaBazy(progres);
            Bialalista.cBialaListaBaza.StrukturaBazy(progres);
            // The window is closed before seeding data and running updates, so those steps run
            // with no progress shown.
            progres.Close();

            if (nowaBaza)
            {
                mDanePodstawowe.mParametry = new cParametry();
                cTypDokBaza.InicjacjaDanychDoBazy();
                cSlownikBaza.InicjacjaDanychDoBazy();
                // Wersja 0 oznacza nową bazę: kroki przenoszące stare dane są pomijane.
                Aktualizacja(0);
                // Version 0 was just used for the updates; saving the program version here records
                // that the new database is already current.
                ZapiszWersje();
            }
        }

        /// <summary>
        /// Aktualizuje bazę zapisaną w wersji programu wersja (np. "5.1.0.3").
        /// </summary>
        public void SprawdzBaze(string wersja)
        {
            // Passing false skips seeding and the version save inside SprawdzBazeNowa, so the
            // updates below run with the old stored version. If an update throws, ZapiszWersje is
            // not reached and the old version stays stored.
            SprawdzBazeNowa(false);
            Aktualizacja(Waga(wersja));
            ZapiszWersje();
        }

        /// <summary>
        /// Wersja a.b.c.d jako a*1000+b*100+c*10+d, tak jak ją waży okno główne.
        /// </summary>
        internal static int Waga(string wersja)
        {
            // A null or empty version gives one empty part, TryParse fails, and the weight is 0,
            // the same value used for a new database.
            string[] czesci = (wersja ?? "").Split('.');
            int[] wagi = { 1000, 100, 10, 1 };
            int w = 0;
            for (int i = 0; i < czesci.Length && i < wagi.Length; i++)
            {
                int liczba;
                if (!int.TryParse(czesci[i], out liczba))
                    break;
                w += liczba * wagi[i];
            }
            return w;
        }

        /// <summary>
        /// Each listed table gets the same weight, in this order. Tables not listed here have no
        /// update step run.
        /// </summary>
        private static void Aktualizacja(int wersja)
        {
            cFirmaBaza.Aktualizacja(wersja);
            cUzytkownikBaza.Aktualizacja(wersja);
            cUzytkownikLogBaza.Aktualizacja(wersja);
            cTypDokBaza.Aktualizacja(wersja);
            cDokBaza.Aktualizacja(wersja);
            cVatBaza.Aktualizacja(wersja);
            cKontrahentBaza.Aktualizacja(wersja);
            cKategorieBaza.Aktualizacja(wersja);
            cInwentaryzacjeBaza.Aktualizacja(wersja);
            cInwentPozBaza.Aktualizacja(wersja);
            cKSeFBaza.Aktualizacja(wersja);
            cKsefDokumentBaza.Aktualizacja(wersja);
            cKosztyEksploatacyjneBaza.Aktualizacja(wersja);
        }

        /// <summary>
        /// Zapisuje wersję programu w tabeli wer (jeden wiersz).
        /// </summary>
        private static void ZapiszWersje()
        {
            // Odswiez loads the stored row first. If none exists, it is added; otherwise the
            // existing row is overwritten by its id, so the table keeps a single row.
            cWer wer = new cWer();
            wer.Odswiez();
            // ProductVersion is the running program's dotted version string, the format that Waga
            // reads on the next update.
            wer.nazwa = Application.ProductVersion;
            if (wer.czyPoczatek())
                wer.Dodaj();
            else
                wer.Zapisz(wer.id);
        }
    }
}
