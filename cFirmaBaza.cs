/*
 * Maintains the structure and stored data of the firma table across program versions.
 * StrukturaBazy declares every column through cCreateDB and advances a progress bar once per
 * column. Aktualizacja runs version-gated upgrade steps: they set null country ids to 0,
 * re-encrypt stored secrets with the login key and IV, and drop three columns and one index when
 * they are present. All members are static and work through mDanePodstawowe.mDB, so they act on
 * whatever database that object is connected to.
 */
using System;
using System.Linq;

namespace ZaldeVel
{
    internal class cFirmaBaza : cFirmaPola
    {

        /// <summary>
        /// Used below as the varchar width for the street, bank and bank-address columns, so
        /// changing it changes the width requested for all of them.
        /// </summary>
        internal const int iloscPol = 70;

        #region Modyfikacja struktury bazy danych

        /// <summary>
        /// Calls Kolumna once for each of the 70 columns and steps progres after each call, so the
        /// bar's range should allow 70 steps. The calkowity, memo and taknie types are passed a
        /// width of 0. progres must not be null.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB utw = new cCreateDB();

            utw.Kolumna("firma", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_ULICA, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_DOMU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_LOKALU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_KOD_POCZTOWY, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            utw.Kolumna("firma", Pole_MIEJSCOWOSC, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            // Country ids are integer columns paired with text names; Aktualizacja4327 replaces
            // their nulls with 0.
            utw.Kolumna("firma", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_KRAJ, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utw.Kolumna("firma", Pole_WYSTAWIENIE, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utw.Kolumna("firma", Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_KRS, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utw.Kolumna("firma", Pole_NIP_PREFIX_UE, cCreateDB.TypZnaku.varchar, 2);
            progres.Step();
            utw.Kolumna("firma", Pole_EUPLVATID, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_IMPLVATID, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_REGON, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_BDO, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utw.Kolumna("firma", Pole_NAZWA_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_ULICA_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_DOMU_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_LOKALU_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_KOD_POCZTOWY_SPRZEWDACY, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            utw.Kolumna("firma", Pole_MIEJSCOWOSC_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utw.Kolumna("firma", Pole_KRAJ_ID_SPRZEDAWCY, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_KRAJ_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utw.Kolumna("firma", Pole_NIP_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_KRS_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            utw.Kolumna("firma", Pole_NIP_PREFIX_UE_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 2);
            progres.Step();
            utw.Kolumna("firma", Pole_REGON_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_BDO_SPRZEDAWCY, cCreateDB.TypZnaku.varchar, 50);
            progres.Step();
            utw.Kolumna("firma", Pole_OSOBA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_TEL1, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_TEL2, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            utw.Kolumna("firma", Pole_FAX, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            // There are six groups of bank name, address and account number, numbered none through
            // 5, each account with width 150. None of the save methods in cFirma writes these
            // columns.
            utw.Kolumna("firma", Pole_BANK, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_ADRES, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_KONTA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utw.Kolumna("firma", Pole_BANK1, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_ADRES1, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_KONTA1, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utw.Kolumna("firma", Pole_BANK2, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_ADRES2, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_KONTA2, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utw.Kolumna("firma", Pole_BANK3, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_ADRES3, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_KONTA3, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utw.Kolumna("firma", Pole_BANK4, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_ADRES4, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_KONTA4, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utw.Kolumna("firma", Pole_BANK5, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_ADRES5, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            utw.Kolumna("firma", Pole_NR_KONTA5, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utw.Kolumna("firma", Pole_OPIS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_OPIS_DLUGA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            utw.Kolumna("firma", Pole_WWW, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            utw.Kolumna("firma", Pole_GWARANCJA, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_LOGO, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_ZWOLNIE_VAT, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_PODSTAWA_ZWOLNIENIA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL_BODY, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL_FROM, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL_UDW, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL_SUBJECT, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL_SMTP_SERVER, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL_SMTP_USER, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // Values stored in this password column, and in the config and vtt memo columns, in
            // existing databases are re-encrypted by Aktualizacja4319.
            utw.Kolumna("firma", Pole_EMAIL_SMTP_PASS, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // The port is stored as text of up to 10 characters, not as an integer.
            utw.Kolumna("firma", Pole_EMAIL_SMTP_PORT, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            utw.Kolumna("firma", Pole_EMAIL_SMTP_SSL, cCreateDB.TypZnaku.taknie, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_VTT, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
            utw.Kolumna("firma", Pole_CONFIG, cCreateDB.TypZnaku.memo, 0);
            progres.Step();
        }
        #endregion

        /// <summary>
        /// Metoda aktualizuje dane w tabeli firma na podstawie ostatniej synchronizowanej verji programu
        /// kiedy wbiera wartość 0 to została nowa instalacja programu i nie wykonujemy metody.
        /// be brała by pod uwagę wcześniejsze wersje
        /// </summary>
        /// <param name="aktualnaWersjaBazy"></param>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // Version 0 marks a fresh install, so the two older steps are skipped.
            // Aktualizacja5030 is not gated on 0 and runs there too; it drops only columns that
            // exist. For example, 4320 runs 4327 and 5030, 4318 runs all three in order, and 5030
            // or above runs none.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4319) Aktualizacja4319();
            if(aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327) Aktualizacja4327();
            if (aktualnaWersjaBazy < 5030) Aktualizacja5030();
        }

        private static void Aktualizacja4327()
        {
            // Sets null country ids to 0 in both columns; rows that already have a value are left
            // untouched.
            mDanePodstawowe.mDB.querySql("update firma  set kraj_id=0  where kraj_id is null "); 
            mDanePodstawowe.mDB.querySql("update firma  set krajsp_id=0  where krajsp_id is null "); 
        }

        private static void Aktualizacja4319()
        {
           // Values are read without advancing the set, so only the row it is positioned on is
           // converted, and an empty table skips every step.
           IZestawRekordowService zbazy = new ZestawRekordowService("select * from firma");
            if (zbazy.Ilosc() > 0)
            {
                if (zbazy.wartoscTekstowa(Pole_CONFIG) != "")
                {
                    // Config moves from the AES_Decrypt scheme to EncryptSSL with the login key
                    // and IV; if decryption yields an empty string, the stored text is left as it
                    // was.
                    String odszyfrowanyConfig = ZaldeVel.Class.AES_Decrypt.Decrypt(zbazy.wartoscTekstowa(Pole_CONFIG));
                    if (odszyfrowanyConfig != "")
                    {
                        // The update is limited to the id of the row that was read.
                        mDanePodstawowe.mDB.querySql("update firma set config='" + mDanePodstawowe.EncryptSSL(odszyfrowanyConfig,
                             mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv)
                             + "' " + String.Format(" where id = {0}", zbazy.wartoscCalkowita("id")));
                    }                        
                }
                if (zbazy.wartoscTekstowa(Pole_EMAIL_SMTP_PASS) != "")
                {
                    // The SMTP password goes through the same decrypt, re-encrypt and write-back
                    // steps as config.
                    String odszyfrowanyPass = ZaldeVel.Class.AES_Decrypt.Decrypt(zbazy.wartoscTekstowa(Pole_EMAIL_SMTP_PASS));
                    if (odszyfrowanyPass != "")
                    {
                        mDanePodstawowe.mDB.querySql("update firma  set emailsmtppass='" + mDanePodstawowe.EncryptSSL(odszyfrowanyPass,
                       mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) + "' "
                       + String.Format(" where id ={0}",zbazy.wartoscCalkowita("id")));
                    }
                }
                if (zbazy.wartoscTekstowa(Pole_VTT) != "")
                {
                    // Unlike the other two values, VTT is decrypted with Crypto.DecryptStringAES
                    // and a fixed key. Any exception is swallowed, so a value that cannot be
                    // decrypted stays unchanged and the upgrade goes on.
                    try
                    {
                        String odszyfrowanyVTT = Crypto.DecryptStringAES(zbazy.wartoscTekstowa(Pole_VTT), "VTT_KEY_PLACEHOLDER");
                        if (odszyfrowanyVTT != "")
                        {
                            mDanePodstawowe.mDB.querySql("update firma  set vtt='" + mDanePodstawowe.EncryptSSL(odszyfrowanyVTT,
                                 mDanePodstawowe.logowanie_key, mDanePodstawowe.logowanie_iv) + "' "
                                 + String.Format(" where id ={0}", zbazy.wartoscCalkowita("id")));
                        }
                    }
                    catch { }
                }
            }
        }

        private static void Aktualizacja5030()
        {
            // Each drop is guarded by CzyJestPole, so a column is removed only when present and
            // repeated runs change nothing further.
            if (mDanePodstawowe.mDB.CzyJestPole("firma", "wspolni_klienci"))
            {
                cCreateDB utw = new cCreateDB();
                utw.UsunKolumne("firma", "wspolni_klienci");
            }

            if (mDanePodstawowe.mDB.CzyJestPole("firma", "wspolne_towary"))
            {
                cCreateDB utw = new cCreateDB();
                utw.UsunKolumne("firma", "wspolne_towary");
            }

            if (mDanePodstawowe.mDB.CzyJestPole("firma", "fir"))
            {
                cCreateDB utw = new cCreateDB();
                // The ifir index is dropped before the fir column. Only the column's presence is
                // checked, not the index's.
                utw.UsunIndeks("firma", "ifir");
                utw.UsunKolumne("firma", "fir");
            }
        }
    }
}
