/*
 * Tests the purchase, WZ and offer list windows, using documents saved through the editor helpers
 * of DokumentTests (Wystaw, Towar, Kontrahent, Dok, Pole), brought in by using static. Zaznacz
 * makes the document's row the current one in a list's grid, and a menu item of that list then
 * acts on it. The payment item settles a purchase. FakturaZListy presses an invoice item, saves
 * the editor it opens and returns the new invoice's id. Powiazania then confirms that the source
 * document and the invoice are linked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Sprzedaz;
using static ZaldeVel.Tests.DokumentTests;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// The purchase, WZ and offer lists as the main menu opens them: a document saved through the
    /// editor shows in its list, and the list's own menu settles it or turns it into an invoice.
    /// </summary>
    [Collection("Baza")]
    public class ListyZakupWzOfertTests
    {
        /// <summary>
        /// Both shared statics are created only when missing, so whatever an earlier test set is
        /// kept.
        /// </summary>
        public ListyZakupWzOfertTests()
        {
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
        }

        /// <summary>Finds the document's row in the list's grid and makes it the only selected, current row.</summary>
        internal static void Zaznacz(Form lista, int id)
        {
            DataGridView grid = Pole<DataGridView>(lista, "Grid");
            // The row is matched on its colId cell. FirstOrDefault yields null when the document
            // is not listed, and the next assertion reports that with the list's title.
            DataGridViewRow wiersz = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(r.Cells["colId"].Value) == id);
            Assert.True(wiersz != null, "Brak dokumentu " + id + " na liście " + lista.Text);
            // Clearing first, then setting the current cell and Selected, leaves this row as the
            // only selected one, whatever was selected when the list loaded.
            grid.ClearSelection();
            grid.CurrentCell = wiersz.Cells["colNazwa"];
            wiersz.Selected = true;
        }

        /// <summary>Presses the list's menu item and saves the invoice it opens; returns the invoice's id.</summary>
        private static int FakturaZListy(Form lista, string pozycjaMenu)
        {
            // Comparing the highest id before and after the save shows whether a new document row
            // was written. If none was, the message lists the errors Uzytkownik collected.
            int przed = Convert.ToInt32(BazaFixture.Zapytanie("select max(id) from dok").Rows[0][0]);
            Pole<ToolStripMenuItem>(lista, pozycjaMenu).PerformClick();
            // When several editors are open, the last one is taken as the one this menu item just
            // opened.
            fDokument faktura = Application.OpenForms.OfType<fDokument>().Last();
            Pole<Button>(faktura, "btZapisz").PerformClick();
            int id = Convert.ToInt32(BazaFixture.Zapytanie("select max(id) from dok").Rows[0][0]);
            Assert.True(id > przed, "Faktura nie zapisana: " + string.Join("|", Uzytkownik.Bledy));
            // The saved document must have the FV type.
            Assert.Equal(new cTypDok("FV").id, Convert.ToInt32(Dok(id)["typ"]));
            return id;
        }

        /// <summary>
        /// Counts links in either direction: source to invoice, or invoice to source.
        /// </summary>
        private static int Powiazania(int zrodlo, int faktura) => Convert.ToInt32(BazaFixture.Zapytanie(
            "select count(*) from powiazanie where (dok_id = " + zrodlo + " and dokz_id = " + faktura + ") or (dok_id = " + faktura + " and dokz_id = " + zrodlo + ")").Rows[0][0]);

        [Fact]
        public void ZakupZEdytoraNaLiscieZakupowOplaconyZListy()
        {
            int t = Towar("Wkręty", "23%", 10m, 12.30m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            using (var oplata = new Timer { Interval = 100 })
            {
                // The list's payment dialog comes up modal, with the amount still due; the user saves it.
                oplata.Tick += (s, e) =>
                {
                    foreach (fOplac o in Application.OpenForms.OfType<fOplac>().Where(o => o.Visible).ToList())
                        Pole<Button>(o, "btZapisz").PerformClick();
                };
                oplata.Start();
                int fz = Wystaw(u, "FZ", 1, f => f.txtDokDostawcy.Text = "FS/18/2024", new Pozycja { Id = t, Ilosc = 10, Cena = 6m });
                var lista = new Zakupy.fListaDokumentowZakupowych();
                lista.Show();
                Zaznacz(lista, fz);
                Pole<ToolStripMenuItem>(lista, "mnuOplac").PerformClick();
                DataRow dok = Dok(fz);
                // 10 × 6.00 = 60.00 netto, plus 23% VAT = 73.80. Paying the amount the dialog
                // offers settles the purchase in full.
                Assert.Equal(new[] { 73.80m, 73.80m }, new[] { Convert.ToDecimal(dok["brutto"]), Convert.ToDecimal(dok["zaplacono"]) });
                Assert.Equal(1, Convert.ToInt32(dok["zaplacony"]));
                Assert.Empty(Uzytkownik.Bledy);
            }
        }

        [Fact]
        public void WzNaLiscieWzIFakturaNaJejPodstawie()
        {
            int t = Towar("Kątowniki", "23%", 20m, 24.60m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                // Three items at 20.00 netto, so the invoice gets 60.00 netto and 73.80 brutto at
                // 23%.
                int wz = Wystaw(u, "WZ", 3, null, new Pozycja { Id = t, Ilosc = 3 });
                var lista = new Wz.fListaWZ();
                lista.Show();
                Zaznacz(lista, wz);
                int fv = FakturaZListy(lista, "menuFakturaVatNaPodstawie");
                Assert.Equal(new[] { 60m, 73.80m }, new[] { Convert.ToDecimal(Dok(fv)["netto"]), Convert.ToDecimal(Dok(fv)["brutto"]) });
                // The invoice must keep the WZ's contractor.
                Assert.Equal(Dok(wz)["idkontr"], Dok(fv)["idkontr"]);
                Assert.Equal(1, Powiazania(wz, fv));
                Assert.Empty(Uzytkownik.Bledy);
            }
        }

        [Fact]
        public void OfertaNaLiscieOfertIFakturaNaJejPodstawie()
        {
            int t = Towar("Panele", "8%", 50m, 54m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                // Two items at 50.00 netto at 8% give 100.00 netto and 108.00 brutto on the
                // invoice.
                int ofe = Wystaw(u, "OFE", 2, null, new Pozycja { Id = t, Ilosc = 2 });
                var lista = new Oferty.fListaOfert();
                lista.Show();
                Zaznacz(lista, ofe);
                int fv = FakturaZListy(lista, "menuFakturaVatNaPodstawie");
                Assert.Equal(new[] { 100m, 108m }, new[] { Convert.ToDecimal(Dok(fv)["netto"]), Convert.ToDecimal(Dok(fv)["brutto"]) });
                Assert.Equal(Dok(ofe)["idkontr"], Dok(fv)["idkontr"]);
                Assert.Equal(1, Powiazania(ofe, fv));
                Assert.Empty(Uzytkownik.Bledy);
            }
        }
    }
}
