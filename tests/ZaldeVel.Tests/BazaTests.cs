/*
 * Integration tests against the shared MySQL test database of the Baza collection. They check that
 * a second SprawdzBazeNowa pass leaves the schema, start-up rows and error log unchanged. They
 * also check that queries run at once from a pool thread and from the calling thread each get
 * their own rows, that cFirma and cKontrahent read back what they saved, and how
 * KolejnyNumerDokumentu picks numbers. xUnit runs the tests of one collection one at a time but in
 * no fixed order, so each test creates its own rows or resets the typdok row it changes.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZaldeVel.Sprzedaz.Numeracja;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class BazaTests
    {
        /// <summary>
        /// Builds one text snapshot of the schema: every column with its type, every indexed
        /// column, and the row counts of typdok, slownik and wer, one line per row with fields
        /// joined by "|". Two equal snapshots mean no column, index or start-up row was added in
        /// between.
        /// </summary>
        private static string Schemat()
        {
            var kolumny = BazaFixture.Zapytanie("select table_name, column_name, column_type from information_schema.columns where table_schema = database() order by 1, 2");
            var indeksy = BazaFixture.Zapytanie("select table_name, index_name, column_name from information_schema.statistics where table_schema = database() order by 1, 2, 3");
            var wiersze = BazaFixture.Zapytanie("select (select count(*) from typdok) t, (select count(*) from slownik) s, (select count(*) from wer) w");
            return string.Join("\n", kolumny.Rows.Cast<DataRow>().Concat(indeksy.Rows.Cast<DataRow>()).Concat(wiersze.Rows.Cast<DataRow>())
                .Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void NowaBazaMaSchematIDaneStartowe_DrugiePrzejscieNicNieZmienia()
        {
            // Taken before the second pass, so that equality with the later snapshot shows that
            // the pass changed nothing.
            string przed = Schemat();
            // A column line reads table|column|type, so this matches the skrot column of typdok
            // whatever its type.
            Assert.Contains("typdok|skrot", przed);
            // An index line reads table|index|column; this one is the ityp index on slownik's typ
            // column.
            Assert.Contains("slownik|ityp|typ", przed);
            Assert.Single(BazaFixture.Zapytanie("select id from typdok where skrot = 'FV'").Rows);
            Assert.Equal("6.0.0.0", BazaFixture.Zapytanie("select nazwa from wer").Rows[0][0]);
            Assert.Equal(6000, TworzenieBazy.Waga("6.0.0.0"));
            Assert.Equal(5300, TworzenieBazy.Waga("5.3"));

            // The error log is read before the second pass so that the later comparison covers
            // only that pass.
            string dziennik = BazaFixture.DziennikBledow();
            new TworzenieBazy().SprawdzBazeNowa(true);

            Assert.Equal(przed, Schemat());
            // An index that cCreateDB.Indeks made is found, not created a second time (which would log an error).
            Assert.Equal(dziennik, BazaFixture.DziennikBledow());
        }

        [Fact]
        public void ZapytaniaZWatkuWTleIZWatkuOkienNaraz_KazdeDostajeSwojWynik()
        {
            // As the sales list's KSeF send (a pool thread) while the lists' timers poll the database on the UI thread.
            string dziennik = BazaFixture.DziennikBledow();
            // The pool thread checks 0..299 and this thread checks 1000..1299; because the ranges
            // do not overlap, a result delivered to the wrong thread cannot pass.
            bool tlo = false, okna = false;
            var komunikaty = Komunikaty.ZKomunikatami(() =>
            {
                var zadanie = System.Threading.Tasks.Task.Run(() => Enumerable.Range(0, 300).All(i => Convert.ToInt32(BazaFixture.Zapytanie("select " + i).Rows[0][0]) == i));
                okna = Enumerable.Range(1000, 300).All(i => Convert.ToInt32(BazaFixture.Zapytanie("select " + i).Rows[0][0]) == i);
                // Result is read only after this thread's 300 queries, so both loops run at the
                // same time; a failure on the pool thread is rethrown here, wrapped in an
                // AggregateException.
                tlo = zadanie.Result;
            });
            // Any message box shown while the queries ran would appear in this list, so an empty
            // list means no query reported an error to the user.
            Assert.Empty(komunikaty);
            Assert.True(tlo && okna);
            Assert.Equal(dziennik, BazaFixture.DziennikBledow());
        }

        [Fact]
        public void FirmaIKontrahentZapisaniPrzezSwojeKlasySaOdczytywaniBezZmian()
        {
            var firma = new cFirma { nazwa = "Zakład Ślusarski Łódź", nip = "7251801126", miejscowosc = "Łódź", kodPocztowy = "90-001" };
            firma.Dodaj();
            var odczyt = new cFirma();
            // The fresh cFirma must hold the saved name, NIP and postal code, so the Polish
            // letters survive the round trip through the database.
            Assert.False(odczyt.czyPoczatek());
            Assert.Equal("Zakład Ślusarski Łódź", odczyt.nazwa);
            Assert.Equal("7251801126", odczyt.nip);
            Assert.Equal("90-001", odczyt.kodPocztowy);

            // The name contains double quotes and Polish letters, and it must come back unchanged.
            string nazwa = "Hurtownia \"Mróz\" Kowalski i S-ka";
            var kontrahent = new cKontrahent { nazwa = nazwa, nip = "5260250274", miejscowosc = "Kraków" };
            kontrahent.Dodaj();
            // id_insert is the id of the row just inserted; after CzyJest, k must carry that row's
            // fields.
            var k = new cKontrahent { id = kontrahent.id_insert };
            Assert.True(k.CzyJest());
            Assert.Equal("5260250274", k.nip);
            Assert.Equal("Kraków", k.miejscowosc);
            Assert.Equal(nazwa, k.nazwa);
        }

        [Fact]
        public void KolejnyNumerDokumentuIdzieZaLicznikiemTypuIOmijaZajeteNumery()
        {
            var typ = new cTypDok("FV");
            int idTypu = typ.id;
            // The FV type gets the format FV/#n/#R with counter 0 and mc 0, so numbering starts
            // over whatever earlier tests issued.
            mDanePodstawowe.mDB.querySql("update typdok set format = 'FV/#n/#R', nr = 0, mc = 0 where id = " + idTypu);
            var data = new DateTime(2026, 3, 15);

            var numer = new KolejnyNumerDokumentu(idTypu, data);
            numer.NowyNumerDokumentu(0);
            // With the counter at 0 the first number is 1; #R gives the four-digit year.
            Assert.Equal("FV/1/2026", numer.NumerDokumentu);

            // Number 2 is taken by a document entered by hand: saving number 2 moves on to 3 and the counter follows.
            mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "nazwa", "FV/2/2026" }, { "typ", idTypu }, { "nr", 2 }, { "wyst", "2026-03-15" } }, "");
            numer = new KolejnyNumerDokumentu(idTypu, data);
            numer.SprawdzNumer(2);
            Assert.Equal("FV/3/2026", numer.NumerDokumentu);
            Assert.Equal(3, new cTypDok("FV").nr);

            // A new generator continues from the counter of 3 that SprawdzNumer left behind,
            // giving 4.
            numer = new KolejnyNumerDokumentu(idTypu, data);
            numer.NowyNumerDokumentu(0);
            Assert.Equal("FV/4/2026", numer.NumerDokumentu);

            // Monthly numbering starts from the highest number issued in the document's month.
            mDanePodstawowe.mDB.querySql("update typdok set format = '#N/#M/#r', mc = 1 where id = " + idTypu);
            numer = new KolejnyNumerDokumentu(idTypu, new DateTime(2026, 4, 1));
            numer.NowyNumerDokumentu(0);
            // #N pads the number to four digits, #M is the two-digit month and #r the two-digit
            // year; the following month has no documents of this type, so it starts at 1.
            Assert.Equal("0001/04/26", numer.NumerDokumentu);
            numer = new KolejnyNumerDokumentu(idTypu, data);
            numer.NowyNumerDokumentu(0);
            // This gives 0003: one past the hand-entered number 2 in that month, not past the
            // type's counter.
            Assert.Equal("0003/03/26", numer.NumerDokumentu);
        }
    }
}
