/*
 * Defines and upgrades the klienci table of contractors. StrukturaBazy requests each column with
 * its type and size through cCreateDB and then four indexes, stepping the progress bar once per
 * column. Aktualizacja takes the stored schema version and runs, in ascending order, each data
 * migration newer than it. The migrations rewrite existing rows through mDanePodstawowe.mDB,
 * either with ZapiszDoBazy (column/value pairs plus a condition) or with raw SQL text. The largest
 * one, Aktualizacja4327, replaces free-text country names in klienci, dok, nota, firma and finanse
 * with ids of cSlownik entries, adding missing entries as it goes, and CytujSql escapes those
 * names before they are spliced into SQL.
 */
using System;
using System.Data.OleDb;
using ADOX;

namespace ZaldeVel
{
    /// <summary>
    /// Adds only static schema and migration code to cKontrahentPola, whose Pole_ constants supply
    /// the column names used here.
    /// </summary>
    class cKontrahentBaza : cKontrahentPola
    {
        /// <summary>
        /// Used below as the varchar length of the four city and country columns, so changing it
        /// resizes all four at once.
        /// </summary>
        internal const int iloscPol = 50;

        /// <summary>
        /// Requests the whole klienci column set in a fixed order and calls progres.Step once after
        /// each column, 47 steps in all, with no step for the indexes.
        /// </summary>
        internal static void StrukturaBazy(fProgresBar progres)
        {
            // A single cCreateDB instance receives every column and index request for the table.
            cCreateDB createDB = new cCreateDB();

            // Each call passes the table, a Pole_ column name and a cCreateDB.TypZnaku type;
            // varchar calls also pass a maximum length, for example 255 for the name and 30 for
            // the index code.
            createDB.Kolumna("klienci", Pole_FIRMA, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            createDB.Kolumna("klienci", Pole_OSOBA_FIZYCZNA, cCreateDB.TypZnaku.taknie);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NAZWA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("klienci", Pole_INDEKS, cCreateDB.TypZnaku.varchar, 30);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NIP, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NIP_PREFIX_UE, cCreateDB.TypZnaku.varchar, 3);
            progres.Step();
            createDB.Kolumna("klienci", Pole_PESEL, cCreateDB.TypZnaku.varchar, 11);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NR_DOWODU, cCreateDB.TypZnaku.varchar, 11);
            progres.Step();
            createDB.Kolumna("klienci", Pole_REGON, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            createDB.Kolumna("klienci", Pole_ULICA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NR_DOMU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NR_LOKALU, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KOD_POCZTOWY, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            // Length comes from iloscPol (50), not from a literal like the neighbouring columns.
            createDB.Kolumna("klienci", Pole_MIEJSCOWOSC, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KRAJ_ID, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KRAJ, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            createDB.Kolumna("klienci", Pole_OSOBA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("klienci", Pole_TEL, cCreateDB.TypZnaku.varchar, 100);
            progres.Step();
            createDB.Kolumna("klienci", Pole_EMAIL, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("klienci", Pole_BANK, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NR_KONTA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("klienci", Pole_CENNIK, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KONTAKT, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("klienci", Pole_HANDLOWIEC, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            createDB.Kolumna("klienci", Pole_ODBIORCA, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("klienci", Pole_ODBIORCA2, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            createDB.Kolumna("klienci", Pole_ULICA_ODBIORCA, cCreateDB.TypZnaku.varchar, 70);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NR_DOMU_ODBIORCA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NR_LOKALU_ODBIORCA, cCreateDB.TypZnaku.varchar, 20);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KOD_POCZTOWY_ODBIORCA, cCreateDB.TypZnaku.varchar, 10);
            progres.Step();
            createDB.Kolumna("klienci", Pole_MIEJSCOWOSC_ODBIORCA, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KRAJ_ODBIORCA_ID, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KRAJ_ODBIORCA, cCreateDB.TypZnaku.varchar, iloscPol);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NIP_ODBIORCY, cCreateDB.TypZnaku.varchar, 25);
            progres.Step();
            createDB.Kolumna("klienci", Pole_REGON_ODBIORCY, cCreateDB.TypZnaku.varchar, 25);
            progres.Step();
            // This timestamp column is the one Aktualizacja1245 fills for old rows.
            createDB.Kolumna("klienci", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas);
            progres.Step();
            createDB.Kolumna("klienci", Pole_OBCY, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            // Aktualizacja1303 later sets this column to 0 wherever it is null.
            createDB.Kolumna("klienci", Pole_STATUS, cCreateDB.TypZnaku.calkowity);
            progres.Step();
            createDB.Kolumna("klienci", Pole_OPIS, cCreateDB.TypZnaku.memo);
            progres.Step();
            createDB.Kolumna("klienci", Pole_DOMYSLNY_TERMIN, cCreateDB.TypZnaku.varchar, 200);
            progres.Step();
            createDB.Kolumna("klienci", Pole_KRS, cCreateDB.TypZnaku.varchar, 15);
            progres.Step();
            createDB.Kolumna("klienci", Pole_RABAT, cCreateDB.TypZnaku.waluta);
            progres.Step();
            createDB.Kolumna("klienci", Pole_NOTATKA, cCreateDB.TypZnaku.memo);
            progres.Step();
            // These two flags are filled for existing rows by Aktualizacja4034 from the documents
            // that reference each contractor.
            createDB.Kolumna("klienci", Pole_TYP_ODBIORCA, cCreateDB.TypZnaku.taknie);
            progres.Step();
            createDB.Kolumna("klienci", Pole_TYP_DOSTAWCA, cCreateDB.TypZnaku.taknie);
            progres.Step();
            createDB.Kolumna("klienci", Pole_DOMYSLNY_ID_BANKU, cCreateDB.TypZnaku.varchar, 255);
            progres.Step();
            // Last column request, so the progress bar has taken its final step here.
            createDB.Kolumna("klienci", Pole_JPK_TP, cCreateDB.TypZnaku.taknie);
            progres.Step();

            // The index requests come after every column request, so each indexed column (nazwa,
            // fir, indeks, nip) has already been asked for.
            createDB.Indeks("klienci", "inazwa", Pole_NAZWA);
            createDB.Indeks("klienci", "ifir", Pole_FIRMA);
            createDB.Indeks("klienci", "iindeks", Pole_INDEKS);
            createDB.Indeks("klienci", "inip", Pole_NIP);

        }

        /// <summary>
        /// Each step runs only when the stored version is below that step's number, and the steps
        /// run oldest first, so later steps see data already fixed by earlier ones. Version 0 runs
        /// only Aktualizacja1245 and Aktualizacja5110, because the other three also require a
        /// non-zero version; 1300 runs 1303, 4034, 4327 and 5110; 5110 or above runs nothing.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 1245) Aktualizacja1245();
            // The != 0 guard skips these middle migrations for a version of 0, while the first and
            // last steps still run for it.
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 1303) Aktualizacja1303();
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4034) Aktualizacja4034();
            if (aktualnaWersjaBazy != 0 && aktualnaWersjaBazy < 4327) Aktualizacja4327();
            // Runs for every version below 5110, including 0.
            if (aktualnaWersjaBazy < 5110)Aktualizacja5110();
        }

        /// <summary>
        /// Escapes a value for use inside single quotes in the SQL built below. Null becomes an
        /// empty string. Single quotes are doubled on every engine, and backslashes are doubled
        /// only when mDanePodstawowe.MySql is 1; for example a\b'c becomes a\\b''c on MySQL and
        /// a\b''c otherwise.
        /// </summary>
        private static string CytujSql(string wartosc)
        {
            if (wartosc == null) return "";
            if (mDanePodstawowe.MySql == 1) wartosc = wartosc.Replace("\\", "\\\\");
            return wartosc.Replace("'", "''");
        }

        /// <summary>
        /// Maps country names to cSlownik ids. It first sets nulls to defaults, then runs one pass
        /// per table and column that holds a country name. Each pass selects the distinct names
        /// whose id is still 0, makes sure a subTyp 6 dictionary entry exists for each name, and
        /// writes that entry's id into every row carrying the name.
        /// </summary>
        private static void Aktualizacja4327()
        {
            Object[,] sqlPole;

            // Null cennik becomes -1 and null country ids become 0. The selects below look only
            // for rows with an id equal to 0, which a null id would not match.
            sqlPole = new Object[,] { { Pole_CENNIK, -1 } };
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "cennik is null");
            sqlPole = new Object[,] { { Pole_KRAJ_ID, 0 } };
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "kraj_id is null");
            sqlPole = new Object[,] { { Pole_KRAJ_ODBIORCA_ID, 0 } };
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "krajod_id is null");


            // One cSlownik object is reused across all passes; each iteration sets its nazwa and
            // subTyp again before the lookup.
            cSlownik slownik = new cSlownik(6);
            
            // Distinct non-empty client country names that still have no id; group by yields each
            // name once, so each name is looked up and written only once in this pass.
            IZestawRekordowService zestaw = new ZestawRekordowService("select kraj " +
                                                    " from klienci " +
                                                    " where kraj<>'' " +
                                                    " and kraj_id=0 " +
                                                    " group by kraj ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa(Pole_KRAJ);
                slownik.subTyp = 6;


                // A result below 1 means no entry with this name and subtype was found, so a new
                // one is added with krajUE, domyslny and czyUsunac set to 0 and an empty kod.
                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE =  0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }

                // The lookup is repeated after a possible Dodaj, and slownik.id is read only
                // inside this branch, so the updates use the id left on the object by this check.
                // When the entry still cannot be found, the name keeps id 0.
                if (slownik.CzyJestPoTypie() > 0)
                {
                    // The id is stored as text in the value slot of the column/value pair passed
                    // to ZapiszDoBazy.
                    sqlPole = new Object[,] { { Pole_KRAJ_ID, null } };
                    sqlPole[0, 1] = slownik.id.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "kraj ='" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                    // The recipient country columns of klienci also get this id wherever they hold
                    // the same name, so the krajod pass below only meets names that never appear
                    // in kraj.
                    sqlPole = new Object[,] { { Pole_KRAJ_ODBIORCA_ID, null } };
                    sqlPole[0, 1] = slownik.id.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "krajod ='" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                    // A client's country name is also applied to the matching country columns in
                    // dok, nota, firma and finanse. This lets the later per-table passes skip
                    // names already resolved here.
                    mDanePodstawowe.mDB.querySql("update dok " +
                                                           " set " +
                                                           " kraj_id=" + slownik.id.ToString() +
                                                           "  where kraj= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                    mDanePodstawowe.mDB.querySql("update dok " +
                                                           " set " +
                                                           " krajod_id=" + slownik.id.ToString() +
                                                           "  where krajod= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                    mDanePodstawowe.mDB.querySql("update nota " +
                                                           " set " +
                                                           " kraj_id=" + slownik.id.ToString() +
                                                           "  where kraj= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");
                    mDanePodstawowe.mDB.querySql("update nota " +
                                                           " set " +
                                                           " krajs_id=" + slownik.id.ToString() +
                                                           "  where krajs= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");
                    mDanePodstawowe.mDB.querySql("update firma " +
                                                           " set " +
                                                           " kraj_id=" + slownik.id.ToString() +
                                                           "  where kraj= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");
                    mDanePodstawowe.mDB.querySql("update firma " +
                                                           " set " +
                                                           " krajsp_id=" + slownik.id.ToString() +
                                                           "  where krajsp= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");
                    mDanePodstawowe.mDB.querySql("update finanse " +
                                                           " set kraj_id=" + slownik.id.ToString() +
                                                           "  where kraj= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");
                }
                // Advancing is required for czyKoniec to eventually end the loop.
                zestaw.nastepnyRekord();
            }
            // Second pass: recipient country names in klienci that did not match any client kraj
            // value above.
            zestaw = new ZestawRekordowService("select krajod " +
                                                    " from klienci " +
                                                    " where  krajod<>'' " +
                                                    " and krajod_id =0 " +
                                                    " group by krajod" );
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa(Pole_KRAJ_ODBIORCA);
                slownik.subTyp = 6;


                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE =  0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }

                // Only krajod_id in klienci is written in this pass; other tables are handled by
                // their own passes.
                if (slownik.CzyJestPoTypie() > 0)
                {
                    sqlPole = new Object[,] { { Pole_KRAJ_ODBIORCA_ID, null } };
                    sqlPole[0, 1] = slownik.id.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "krajod ='" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ_ODBIORCA)) + "'");
                }
                zestaw.nastepnyRekord();

            }


            // Pass over dok for kraj names not reached from klienci. Each matched name is also
            // written to krajod_id in dok, the same pairing the klienci pass uses.
            zestaw = new ZestawRekordowService("select kraj " +
                                                    " from dok " +
                                                    " where kraj<>'' " +
                                                    " and kraj_id=0 " +
                                                    " group by kraj ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa(Pole_KRAJ);
                slownik.subTyp = 6;


                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE = 0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }

                if (slownik.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql("update dok " +
                                                           " set " +
                                                           " kraj_id=" + slownik.id.ToString() +
                                                           "  where kraj= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                    mDanePodstawowe.mDB.querySql("update dok " +
                                                           " set" +
                                                           " krajod_id=" + slownik.id.ToString() +
                                                           "  where krajod= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                }
                zestaw.nastepnyRekord();
            }
            // Remaining recipient country names in dok, read through the Pole_KRAJ_ODBIORCA column
            // constant.
            zestaw = new ZestawRekordowService("select krajod " +
                                                    " from dok " +
                                                    " where krajod<>'' " +
                                                    " and krajod_id=0 " +
                                                    " group by krajod ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa(Pole_KRAJ_ODBIORCA);
                slownik.subTyp = 6;


                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE = 0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }

                if (slownik.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql("update dok " +
                                                           " set" +
                                                           " krajod_id=" + slownik.id.ToString() +
                                                           "  where krajod= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ_ODBIORCA)) + "'");

                }
                zestaw.nastepnyRekord();
            }
            // Pass over nota kraj names; the matching id is also written to krajs_id wherever
            // krajs holds the same name.
            zestaw = new ZestawRekordowService("select kraj " +
                                                   " from nota " +
                                                   " where kraj<>'' " +
                                                   " and kraj_id=0 " +
                                                   " group by kraj ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa(Pole_KRAJ);
                slownik.subTyp = 6;

                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE = 0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }
                if (slownik.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql("update nota " +
                                                           " set" +
                                                           " kraj_id=" + slownik.id.ToString() +
                                                           "  where kraj= '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");
                    mDanePodstawowe.mDB.querySql("update nota " +
                                                           " set "+
                                                           " krajs_id = " + slownik.id.ToString() +
                                                           " where krajs = '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                }
                zestaw.nastepnyRekord();
            }
            // Remaining krajs names in nota, read by the literal column name krajs instead of a
            // Pole_ constant.
            zestaw = new ZestawRekordowService("select krajs " +
                                                    " from nota " +
                                                    " where krajs<>'' " +
                                                    " and krajs_id = 0 " +
                                                    " group by krajs ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa("krajs");
                slownik.subTyp = 6;

                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE = 0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }
                if (slownik.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql("update nota " +
                                                           " set "  +
                                                           " krajs_id = " + slownik.id.ToString() +
                                                           "  where krajs = '" + CytujSql(zestaw.wartoscTekstowa("krajs")) + "'");

                }
                zestaw.nastepnyRekord();
            }
            // Pass over firma kraj names; the id also goes to krajsp_id where krajsp matches.
            zestaw = new ZestawRekordowService("select kraj" +
                                                   " from firma " +
                                                   " where kraj<>'' " +
                                                   " and kraj_id = 0 " +
                                                   " group by kraj ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa(Pole_KRAJ);
                slownik.subTyp = 6;

                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE = 0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }
                if (slownik.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql("update firma " +
                                                           " set "  +
                                                           " kraj_id = " + slownik.id.ToString() +
                                                           "  where kraj = '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");
                    mDanePodstawowe.mDB.querySql("update firma "+
                                                           " set" +
                                                           " krajsp_id = " + slownik.id.ToString() +
                                                           "  where krajsp = '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                }
                zestaw.nastepnyRekord();
            }
            // Remaining krajsp names in firma, read by the literal column name krajsp.
            zestaw = new ZestawRekordowService("select krajsp " +
                                                    " from firma " +
                                                    " where krajsp<>'' " +
                                                    " and krajsp_id = 0 " +
                                                    " group by krajsp ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa("krajsp");
                slownik.subTyp = 6;

                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE = 0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }
                if (slownik.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql("update firma " +
                                                           " set" +
                                                           " krajsp_id = " + slownik.id.ToString() +
                                                           "  where krajsp = '" + CytujSql(zestaw.wartoscTekstowa("krajsp")) + "'");

                }
                zestaw.nastepnyRekord();
            }
            // Last pass, over finanse, which has only the kraj column to resolve.
            zestaw = new ZestawRekordowService("select kraj " +
                                                    " from finanse " +
                                                    " where kraj<>'' " +
                                                    " and kraj_id = 0 " +
                                                    " group by kraj ");
            while (!zestaw.czyKoniec())
            {
                slownik.nazwa = zestaw.wartoscTekstowa(Pole_KRAJ);
                slownik.subTyp = 6;

                if (slownik.CzyJestPoTypie() < 1)
                {
                    slownik.krajUE = 0;
                    slownik.kod = "";
                    slownik.czyUsunac = 0;
                    slownik.domyslny = 0;
                    slownik.Dodaj();
                }
                if (slownik.CzyJestPoTypie() > 0)
                {
                    mDanePodstawowe.mDB.querySql("update finanse " +
                                                           " set kraj_id = " + slownik.id.ToString() +
                                                           "  where kraj = '" + CytujSql(zestaw.wartoscTekstowa(Pole_KRAJ)) + "'");

                }
                zestaw.nastepnyRekord();
            }
        }

        /// <summary>
        /// Sets the two role flags on contractors from the documents that reference them, then
        /// marks as odbiorca every contractor whose typ_dostawca equals 0.
        /// </summary>
        private static void Aktualizacja4034()
        {
            Object[,] sqlPole = new Object[,] { { Pole_TYP_ODBIORCA, 1 } };
            // Contractors whose id appears as idkontr on a document with a type listed in
            // cTypDokZapytanieSelect.Sprzedazowe become odbiorca.
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, " id in (select idkontr from dok where typ in (" + cTypDokZapytanieSelect.Sprzedazowe + "))");

            sqlPole = new Object[,] { { Pole_TYP_DOSTAWCA, 1 } };
            // The same for document types in cTypDokZapytanieSelect.Zakupowe, setting
            // typ_dostawca.
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, " id in (select idkontr from dok where typ in (" + cTypDokZapytanieSelect.Zakupowe + "))");

            sqlPole = new Object[,] { { Pole_TYP_ODBIORCA, 1 } };
            // Must follow the supplier update. Run earlier, it would also mark as odbiorca
            // contractors that the previous step is about to flag as suppliers, because their
            // typ_dostawca would still be 0.
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "typ_dostawca=0");
        }

        
        /// <summary>
        /// Gives rows created before the status column existed a status of 0.
        /// </summary>
        private static void Aktualizacja1303()
        {
            Object[,] sqlPole = new Object[,] { { Pole_STATUS, 0 } };

            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, "status is null");
        }

        /// <summary>
        /// Stamps the aktualizacja column of every klienci row with the current local time.
        /// </summary>
        private static void Aktualizacja1245()
        {
            DateTime ktoraGodz = new DateTime();
            ktoraGodz = DateTime.Now;
            Object[,] sqlPole = new Object[,] { { Pole_AKTUALIZACJA, null } };
            // MySQL receives the fixed yyyy-MM-dd HH:mm:ss pattern; other engines receive
            // DateTime.ToString, whose format follows the current culture.
            sqlPole[0, 1] = mDanePodstawowe.MySql == 1 ? ktoraGodz.ToString("yyyy-MM-dd HH:mm:ss") : ktoraGodz.ToString();

            // The condition 1 = 1 matches every row.
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, " 1 = 1");
        }

        /// <summary>
        /// Not called by Aktualizacja; the caller passes both bank numbers. Rows whose nrbanku text
        /// equals zBanku get naBanku as their default bank id; for example zBanku 3 and naBanku 7
        /// change rows with nrbanku '3' to 7.
        /// </summary>
        internal static void AktualizacjaBank5006(int zBanku,int naBanku)
        {
            Object[,] sqlPole = new Object[,]{{Pole_DOMYSLNY_ID_BANKU,naBanku }};
            // The integer is compared as a quoted string, so it must match the stored text
            // exactly.
            string kryt = "nrbanku= '" + zBanku.ToString() + "'";
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci",sqlPole,kryt);
        }

        /// <summary>
        /// Assigns a firm to clients without one and fills the osoba_fiz flag.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            // Any exception from pierwszyRekord is swallowed, so the czyPoczatek check below alone
            // decides whether a firm id is assigned.
            try
            {
                firma.pierwszyRekord();
            }
            catch { }
            // Rows with a null or 0 fir receive the id of the record reached by pierwszyRekord.
            if (!firma.czyPoczatek())
            {
                //wszystkie są poczatek jest pierwsza w bazie niech będzie nasz
                Object[,] sqlPole = new Object[,] { { Pole_FIRMA, firma.id } };
                string kryt = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole, kryt);
            }

            // Null osoba_fiz becomes false first, so the next update only has to pick out the rows
            // that should be true.
            Object[,] sqlPole2 = new Object[,] { { Pole_OSOBA_FIZYCZNA, false } };
            string kryt2 = "osoba_fiz is null";
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole2, kryt2);
            sqlPole2 = new Object[,] { { Pole_OSOBA_FIZYCZNA, true } };
            // Applies to every row that matches, whatever its earlier value. For example, a row
            // with empty nip, regon and krs and a non-empty pesel becomes true, while a row with
            // any non-empty nip stays false. Null in nip, regon or krs does not equal an empty
            // string, so such rows are not matched.
            kryt2 = "(nip = '' and regon = '' and krs = '')  and (pesel <> '' or nrdowodu  <> '' or nazwa= 'Klient detaliczny')";
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", sqlPole2, kryt2);
        }
    }
}
