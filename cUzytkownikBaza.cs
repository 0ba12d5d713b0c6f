/*
 * Creates and upgrades the uzytkownik table. StrukturaBazy declares each column through cCreateDB,
 * advances the progress bar once per column, and indexes fir. Aktualizacja runs the version steps
 * in ascending order, each only for databases older than its threshold. KontoAdministratora builds
 * an unsaved admin object, which step 4200 inserts.
 */
namespace ZaldeVel
{
    class cUzytkownikBaza : cUzytkownikPola
    {
        internal const int iloscPol = 23;

        /// <summary>
        /// The varchar lengths limit stored values: nazwa to 50 characters, encrypted haslo and
        /// pass to 150, and the encrypted token to 255.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB create = new cCreateDB();
            create.Kolumna("uzytkownik", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_NAZWISKO, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_HASLO, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PASS, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_CZYUSUNAC, cCreateDB.TypZnaku.bajt, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_ADMIN, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_SPRZEDAZ, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_ZAKUPY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_KONTRAHENCI, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_TOWARY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_FINANSE, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_OFERTY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_WZ, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_CMR, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_NOTY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_HANDLOWCY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_KILOMETROWKA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_PRZELEWY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_RAPORTY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_USTAWIENIA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_PRAWA_KSEF, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_TOKEN, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            create.Kolumna("uzytkownik", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
            progres.Step();

            // The fir index backs the per-company filtering of user rows.
            create.Indeks("uzytkownik", "ifir", Pole_FIRMA);
        }// koniec funkcji

        /// <summary>
        /// Version 0 skips the first three steps and runs only 5110. For example, version 4210 runs
        /// 4215, 4318 and 5110, while version 4318 runs only 5110. The order matters because later
        /// steps assume the data left by earlier ones.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4200)
                Aktualizacja4200();
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4215)
                Aktualizacja4215();
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4318)
                Aktualizacja4318();
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }//koniec funkcji

        /// <summary>
        /// For each row with a non-empty pass, the code decrypts it with AES and the old resource
        /// key. It then passes the plain text to the pass setter, which re-encrypts it with the
        /// login key and iv, and PoprawHaslo writes it back, clearing haslo and rebuilding the
        /// token.
        /// </summary>
        private static void Aktualizacja4318()
        {
            cUzytkownik uzytkownik = new cUzytkownik();
            IZestawRekordowService RS = new ZestawRekordowService("select * from uzytkownik ");
            while (RS.czyKoniec() == false)
            {
                if (RS.wartoscTekstowa(Pole_PASS) != "")
                {
                    string pass = Crypto.DecryptStringAES(RS.wartoscTekstowa(Pole_PASS), Properties.Resources.pass_old);
                    uzytkownik.id = RS.wartoscCalkowita("id");
                    uzytkownik.Odswiez();
                    uzytkownik.pass = pass;
                    uzytkownik.PoprawHaslo(RS.wartoscCalkowita("id"));
                }
                // The loop ends when czyKoniec turns true after the last row.
                RS.nastepnyRekord();
            }
        }// koniec funkcji

        private static void Aktualizacja4215()
        {
            // The update touches only non-admin rows whose p1 is still null, so rows whose rights
            // were already set are left alone and a second run changes nothing.
            mDanePodstawowe.mDB.querySql("update uzytkownik set  p1= 63, p2= 63, p3= 31, p4= 31, p5= 31, p6= 15, p7= 15, p8= 15, p9= 15, p10 = 31, p11= 31, p12= 15, p13= 1, p14= 1  where admin<>1  and p1 is null");
        }// koniec funkcji

        private static void Aktualizacja4200()
        {
            // Restoration happens only when no row has admin=1 and a row named "admin" exists with
            // admin 0. A new row is then inserted through Dodaj, and the existing row is not
            // changed.
            if (new ZestawRekordowService("select * from uzytkownik  where admin=1").Ilosc() == 0 && new ZestawRekordowService("select * from uzytkownik  where admin=0  and "+ Pole_NAZWA + "='admin'").wartoscCalkowita("id") > 0)
            { // przywrócenie praw dla admina
                KontoAdministratora().Dodaj();
            }

        }// koniec funkcji

        /// <summary>
        /// The administrator account "admin" without a password and with its full rights, not yet
        /// saved: Aktualizacja4200 restores it, the first-run form creates it on a new database.
        /// </summary>
        internal static cUzytkownik KontoAdministratora()
        {
            cUzytkownik uzytkownik = new cUzytkownik();
            uzytkownik.czyUsunac = 0;
            uzytkownik.nazwisko = "Administrator";
            // The name comes from the constant Pole_ADMIN, whose value is "admin".
            uzytkownik.nazwa = Pole_ADMIN;
            uzytkownik.haslo = "";
            uzytkownik.admin = 1;
            uzytkownik.prawaSprzedaz = 1;
            uzytkownik.prawaZakupy = 1;
            // prawaRaporty, prawaUstawienia and prawaKsef are not set here, so their fields keep
            // the default 0 when Dodaj writes them.
            uzytkownik.prawaKontrahenci = 15;
            uzytkownik.prawaTowary = 7;
            uzytkownik.prawaFinanse = 7;
            uzytkownik.prawaOferty = 7;
            uzytkownik.prawaWz = 1;
            uzytkownik.prawaCmr = 1;
            uzytkownik.prawaNoty = 1;
            uzytkownik.prawaHandlowcy = 1;
            uzytkownik.prawaKilometrowka = 1;
            uzytkownik.prawaPrzelewy = 7;
            return uzytkownik;
        }

        /// <summary>
        /// Fills fir with the first company's id in user rows where fir is null or 0. Any exception
        /// from pierwszyRekord is swallowed, and nothing is written when czyPoczatek then reports
        /// true.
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
                mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik", t2, t3);
            }
        }// koniec funkcji
    }
}
