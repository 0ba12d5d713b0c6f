/*
 * Drives fListaDokumentow directly, reading its private controls by reflection and finding rows by
 * colId. Helpers insert FV documents with net and VAT derived from gross. The tests cover the
 * period combo filter, blank painting of NULL icon cells, paying through mnuOplac and fOplac, and
 * sending to KSeF through a local SerwerUslug. Each test removes its documents and restores shared
 * settings in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Sprzedaz;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// The sales list (fListaDokumentow) as the main window opens it: the period filter, a payment
    /// from its context menu and sending the selected invoice to KSeF.
    /// </summary>
    [Collection("Baza")]
    public class ListaDokumentowTests
    {
        /// <summary>
        /// Creates the global parameters and settings only when no earlier test has.
        /// </summary>
        public ListaDokumentowTests()
        {
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
        }

        /// <summary>
        /// Net is gross / 1.23 rounded to 2 places and VAT the rest: 615 gives 500.00 and 115.00,
        /// 246 gives 200.00 and 46.00.
        /// </summary>
        private static int Faktura(string numer, DateTime wyst, decimal brutto, int idK = 0, string nip = "")
        {
            var dok = new cDok
            {
                Nr = 1, nazwa = numer, typ = new cTypDok("FV").id, idKontrahent = idK, nazwaKontrahent = "Lista Test Sp. z o.o.", nip = nip,
                miasto = "Kraków", kodPocztowy = "30-001", platnosc = "przelew",
                wyst = wyst, sprz = wyst, termin = wyst.AddDays(14), netto = Math.Round(brutto / 1.23m, 2), vat = brutto - Math.Round(brutto / 1.23m, 2), brutto = brutto
            };
            dok.Dodaj();
            return dok.id_insert;
        }

        /// <summary>
        /// Reads an instance field by name, public or not. A wrong name makes GetField return null,
        /// so the call fails with NullReferenceException.
        /// </summary>
        private static T Pole<T>(Form okno, string nazwa) =>
            (T)okno.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(okno);

        private static fListaDokumentow Lista()
        {
            var lista = new fListaDokumentow();
            lista.Show();
            // Lets queued window messages run before the test inspects the grid.
            Application.DoEvents();
            return lista;
        }

        /// <summary>
        /// Returns null when no row has the id, which tests use to assert a row is absent.
        /// </summary>
        private static DataGridViewRow Wiersz(fListaDokumentow lista, int id) =>
            Pole<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>().FirstOrDefault(w => Convert.ToInt32(w.Cells["colId"].Value) == id);

        private static void Wybierz(fListaDokumentow lista, int id)
        {
            DataGridView grid = Pole<DataGridView>(lista, "Grid");
            // Throws if the id is not in the grid; both the current cell and Selected are set.
            grid.CurrentCell = Wiersz(lista, id).Cells["colNazwa"];
            grid.Rows[grid.CurrentCell.RowIndex].Selected = true;
        }

        [Fact]
        public void ListaPokazujeFakturyOkresu()
        {
            // First day of this month, so the day before it falls in the previous month.
            DateTime miesiac = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            int biezaca = Faktura("FV/LD/1", miesiac, 123m);
            int poprzednia = Faktura("FV/LD/2", miesiac.AddDays(-1), 246m);
            var lista = Lista();
            ComboBox okresy = Pole<ComboBox>(lista, "cbOkresy");
            try
            {
                okresy.SelectedIndex = 0;   // Bieżący miesiąc
                Assert.NotNull(Wiersz(lista, biezaca));
                Assert.Equal(BazaFixture.Zapytanie("select nazwa from dok where id = " + biezaca).Rows[0][0], Wiersz(lista, biezaca).Cells["colNazwa"].Value);
                Assert.Equal(123m, Convert.ToDecimal(Wiersz(lista, biezaca).Cells["colBrutto"].Value));
                Assert.Null(Wiersz(lista, poprzednia));

                okresy.SelectedIndex = 1;   // Poprzedni miesiąc
                Assert.NotNull(Wiersz(lista, poprzednia));
                Assert.Null(Wiersz(lista, biezaca));
            }
            finally
            {
                // Restored before closing so the combo is left on the current month.
                okresy.SelectedIndex = 0;
                lista.Close();
                new cDok().Usun(biezaca);
                new cDok().Usun(poprzednia);
            }
        }

        [Fact]
        public void ListaRysujeWierszeZPustymiIkonami()
        {
            int id = Faktura("FV/LD/IKONY", DateTime.Today, 123m);
            var lista = Lista();
            try
            {
                // The icon columns of a document never printed nor sent hold NULL: the grid paints, and those cells show nothing.
                DataGridViewRow wiersz = Wiersz(lista, id);
                // A document never printed nor sent holds DBNull in this column.
                Assert.Equal(DBNull.Value, wiersz.Cells["colCzyDruk"].Value);
                DataGridView grid = Pole<DataGridView>(lista, "Grid");
                using (var obraz = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(obraz, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                    var komorka = grid.GetCellDisplayRectangle(grid.Columns["colCzyDruk"].Index, wiersz.Index, false);
                    var kolory = new HashSet<int>();
                    // One-pixel border skipped so gridlines do not add colours.
                    for (int x = komorka.Left + 1; x < komorka.Right - 1; x++)
                        for (int y = komorka.Top + 1; y < komorka.Bottom - 1; y++)
                            kolory.Add(obraz.GetPixel(x, y).ToArgb());
                    // One colour means no icon or text was drawn inside the cell.
                    Assert.Single(kolory);
                }
            }
            finally
            {
                lista.Close();
                new cDok().Usun(id);
            }
        }

        [Fact]
        public void OplacenieZListyRozliczaFakture()
        {
            int id = Faktura("FV/LD/3", DateTime.Today, 615m);
            var lista = Lista();
            try
            {
                // Remainder equals gross before any payment.
                Assert.Equal(615m, Convert.ToDecimal(Wiersz(lista, id).Cells["colPozostalo"].Value));
                Wybierz(lista, id);
                // Without the finance module (PRO+ with finances on) the list pays through fOplac, the whole remainder by default.
                Assert.False(mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse);
                // The second callback gets each form that opens; it saves fOplac as filled in,
                // which is the whole remainder.
                var komunikaty = ZKomunikatami(() => Pole<ToolStripMenuItem>(lista, "mnuOplac").PerformClick(), f =>
                {
                    if (f is fOplac oplac)
                        ((Button)oplac.Controls.Find("btZapisz", true)[0]).PerformClick();
                });
                Assert.Empty(komunikaty);
                DataTable dok = BazaFixture.Zapytanie("select zaplacono, zaplacony from dok where id = " + id);
                Assert.Equal(615m, Convert.ToDecimal(dok.Rows[0]["zaplacono"]));
                // zaplacony becomes 1 once the full 615 is paid.
                Assert.Equal(1, Convert.ToInt32(dok.Rows[0]["zaplacony"]));
                // The grid row is refreshed after paying.
                Assert.Equal(0m, Convert.ToDecimal(Wiersz(lista, id).Cells["colPozostalo"].Value));
            }
            finally
            {
                lista.Close();
                new cDok().Usun(id);
            }
        }

        [Fact]
        public void WyslanieZListyDoKSeFNadajeNumer()
        {
            const string nipFirmy = "1234563218", nipNabywcy = "5260250274";
            string plik = Path.Combine(Path.GetTempPath(), "zaldevel-lista-ksef-" + Guid.NewGuid().ToString("N") + ".txt");
            // Only the company token; no supplier login is needed here.
            File.WriteAllText(plik, "TOKEN-FIRMY;" + nipFirmy + "\n");
            File.WriteAllText(plik + ".rejestr", "");
            DataTable firmy = BazaFixture.Zapytanie("select id, nip from firma");
            // PRO is saved so finally can restore it after 411 changes it.
            int pro = mDanePodstawowe.PRO;
            var kontrahent = new cKontrahent { nazwa = "Lista Test Sp. z o.o.", nip = nipNabywcy, miejscowosc = "Kraków", KodPocztowy = "30-001" };
            kontrahent.Dodaj();
            var typ = new cTypDok("FV");
            int id = Faktura("FV/LD/KSEF", DateTime.Today, 1230m, kontrahent.id_insert, nipNabywcy);
            new cPozycja
            {
                nrDok = id, nazwa = "Usługa montażu", jm = "szt", ilosc = 1m, cena = 1000m, cenaBrutto = 1230m,
                netto = 1000m, brutto = 1230m, vatStawka = "23", vatStawkaWartosc = 0.23m
            }.Dodaj(typ.rodzaj, typ.stan, 0);
            new cZapiszVat().ZapiszVat(id, typ.id, 1);
            using (var serwer = new Stubs.Serwer.SerwerUslug(0, plik + ".rejestr", plik))
            {
                try
                {
                    // KSeF as the licence (PRO, KSeF module) and the user's token set it, on the replacement server.
                    mDanePodstawowe.oSettings.Items["KSeFAdres"] = serwer.Adres + "/ksef/api";
                    if (firmy.Rows.Count == 0)
                        new cFirma { nazwa = "Firma Testowa" }.Dodaj();
                    cZapytanieSql.Wykonaj("update firma set nip = ?", "PL 123-456-32-18");
                    mDanePodstawowe.nipFirmy = nipFirmy;
                    mDanePodstawowe.czyWlaczonyKSeF = true;
                    mDanePodstawowe.SrodowiskoKSeF = 1;
                    mDanePodstawowe.uzytkownikToken = "TOKEN-FIRMY";
                    mDanePodstawowe.PRO = 1;

                    var lista = Lista();
                    Wybierz(lista, id);
                    Button wyslij = Pole<Button>(lista, "btWyslijDoKsef");
                    Assert.True(wyslij.Enabled);
                    var dok = new cDok();
                    // Current context kept so it can be put back right after the click.
                    var watek = System.Threading.SynchronizationContext.Current;
                    var komunikaty = ZKomunikatami(() =>
                    {
                        // As in the program, the list's await comes back on the UI thread (here the test's).
                        System.Threading.SynchronizationContext.SetSynchronizationContext(new StartTests.Kolejka());
                        wyslij.PerformClick();
                        System.Threading.SynchronizationContext.SetSynchronizationContext(watek);
                        // The send runs off the UI thread; the list takes the answer back on it.
                        for (DateTime koniec = DateTime.Now.AddSeconds(20); DateTime.Now < koniec && Convert.ToString(Wiersz(lista, id).Cells["colNrKsef"].Value) == ""; )
                        {
                            // Runs the actions Kolejka collected on this thread, where the list's
                            // continuation updates the row.
                            while (StartTests.Kolejka.Zadania.TryDequeue(out Action zadanie))
                                zadanie();
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(20);
                        }
                    });
                    dok.CzyJestDokumentPoId(id);
                    Assert.StartsWith(nipFirmy + "-" + DateTime.UtcNow.ToString("yyyyMMdd") + "-", dok.nrKSeF);
                    Assert.Contains(komunikaty, k => k.Contains("Dokument został wysłany do KSef"));
                    Assert.Equal(dok.nrKSeF, Wiersz(lista, id).Cells["colNrKsef"].Value);
                    // Row shows "A" once the number is set.
                    Assert.Equal("A", Wiersz(lista, id).Cells["colCzyKSeF"].Value);
                    // Button is disabled for a document that already has a KSeF number.
                    Assert.False(wyslij.Enabled);
                    lista.Close();
                }
                finally
                {
                    // Globals are reset here, before the server is disposed by the using block.
                    mDanePodstawowe.PRO = pro;
                    mDanePodstawowe.czyWlaczonyKSeF = false;
                    mDanePodstawowe.uzytkownikToken = "";
                    mDanePodstawowe.oSettings.Items.Remove("KSeFAdres");
                    cZapytanieSql.Wykonaj("delete from ksef");
                    // Same restore rule as KsefTests: delete the firm if none existed, else put
                    // back each NIP by id.
                    if (firmy.Rows.Count == 0)
                        cZapytanieSql.Wykonaj("delete from firma");
                    foreach (DataRow r in firmy.Rows)
                        cZapytanieSql.Wykonaj("update firma set nip = ? where id = ?", r[1], r[0]);
                    new cDok().Usun(id);
                    File.Delete(plik);
                    File.Delete(plik + ".rejestr");
                    if (Directory.Exists(plik + ".faktury"))
                        Directory.Delete(plik + ".faktury", true);
                }
            }
        }
    }
}
