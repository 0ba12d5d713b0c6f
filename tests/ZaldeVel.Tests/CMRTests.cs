/*
 * UI-level tests that drive the CMR note and export confirmation windows as a user would. Each
 * test opens a window from its list, fills designer fields found by reflection, adds goods lines
 * through the goods list and line dialogs, and saves. It then checks the database rows, the list
 * grid and the print preview's text. Modal dialogs are answered by handlers passed to ZOknami,
 * which runs the action through ZKomunikatami and returns every message text shown. Where no
 * message is expected, the tests assert that this list is empty. Goods get random codes, so rows
 * left by other tests in the shared database do not match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.CMR;
using ZaldeVel.Towary;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class CMRTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; the globals
        /// are only created when still null, so values set by other test classes are kept.
        /// </summary>
        public CMRTests()
        {
            if (mDanePodstawowe.mParametry == null)
                mDanePodstawowe.mParametry = new cParametry();
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
            // A saved document opens in the preview window (the other setting prints at once).
            mDanePodstawowe.PodgladD = false;
        }

        /// <summary>
        /// Runs the action; every window it opens (modally) is handled once by the handler for its
        /// type (which returns false while the window is not ready yet), and every message box is
        /// closed. Returns the message texts.
        /// </summary>
        private static List<string> ZOknami(Action akcja, params (Type typ, Func<Form, bool> wypelnij)[] okna)
        {
            // Forms already handled: the callback keeps being offered the same open window, and a
            // handler that has returned true must not fill it a second time.
            var zrobione = new HashSet<Form>();
            return ZKomunikatami(akcja, f =>
            {
                // When no type matches, FirstOrDefault on value tuples gives the default tuple
                // whose handler is null, and the null check on the next line skips it.
                var okno = okna.FirstOrDefault(o => o.typ == f.GetType());
                if (okno.wypelnij != null && !zrobione.Contains(f) && okno.wypelnij(f))
                    zrobione.Add(f);
            });
        }

        /// <summary>The form's control held in the designer field of that name.</summary>
        private static T Kontrolka<T>(Control forma, string nazwa) where T : Control
        {
            // Walks up from the runtime type so that designer fields declared private in a base
            // form are found; DeclaredOnly keeps each lookup to one class, so the most derived
            // field of that name wins.
            for (Type t = forma.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo pole = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (pole != null)
                    return (T)pole.GetValue(forma);
            }
            // Throwing with the form and field names makes a renamed designer field fail clearly
            // instead of as a null reference.
            throw new MissingFieldException(forma.GetType().Name, nazwa);
        }

        private static void Wpisz(Form forma, string pole, string tekst) => Kontrolka<Control>(forma, pole).Text = tekst;

        private static void Klik(Form forma, string przycisk) => Kontrolka<Button>(forma, przycisk).PerformClick();

        private static List<string> Kolumna(Form lista, string kolumna) =>
            Kontrolka<DataGridView>(lista, "Grid").Rows.Cast<DataGridViewRow>().Select(w => Convert.ToString(w.Cells[kolumna].Value)).ToList();

        /// <summary>
        /// Find searches all descendants; the first child of the preview control holds the rendered
        /// text, and an absent preview throws on the [0] index.
        /// </summary>
        private static string Podglad(Form wydruk) => wydruk.Controls.Find("podglad", true)[0].Controls[0].Text;

        private static string Towar(string nazwa, string jm)
        {
            // A "C" plus ten hex digits of a new Guid gives each run its own code; appending the
            // code to the name lets the asserts find exactly this good.
            string kod = "C" + Guid.NewGuid().ToString("N").Substring(0, 10);
            new cTowary { indeks = kod, nazwa = nazwa + " " + kod, jm = jm, cena = 10m, cenaBrutto = 12.30m, rodzaj = 0, notatka = "" }.Dodaj();
            return kod;
        }

        /// <summary>The goods list opened by a goods line window: the good is found by its code and used.</summary>
        private static (Type, Func<Form, bool>) WyborTowaru(string kod) => (typeof(fListaTowarow), f =>
        {
            Wpisz(f, "txtSzukaj", kod);
            Klik(f, "btUzyj");
            return true;
        });

        /// <summary>A goods line window is ready once a good has been picked in it (its Dodaj button is on).</summary>
        private static (Type, Func<Form, bool>) PozycjaTowaru<T>(Action<Form> wypelnij) where T : Form => (typeof(T), f =>
        {
            // Until a good has been taken, btDodaj stays disabled; returning false leaves the
            // window out of zrobione, so it is offered to this handler again later.
            if (!Kontrolka<Button>(f, "btDodaj").Enabled)
                return false;
            wypelnij(f);
            Klik(f, "btDodaj");
            return true;
        });

        [Fact]
        public void CMR_ZDwomaTowaramiZapisanyZListy_DostajeNumerJestNaLiscieIMaWydruk()
        {
            string kod1 = Towar("Palety drewniane EUR", "szt");
            string kod2 = Towar("Kartony klapowe", "szt");
            string kod3 = Towar("Skrzynie", "szt");
            var lista = new fListaCMR();
            lista.Show();
            Klik(lista, "btDodaj");
            // Single also checks that btDodaj opened exactly one editor.
            fCMR okno = Application.OpenForms.OfType<fCMR>().Single();
            // The number text and the counter are read before anything is saved, so they can be
            // compared with the saved row and with the next note.
            string numer = okno.txtNrDok.Text;
            int nr = Convert.ToInt32(Kontrolka<Control>(okno, "txtNr").Text);

            Wpisz(okno, "TxtNazwa_1", "Transbud Sp. z o.o.");
            Wpisz(okno, "TxtMiasto_1", "Kraków");
            Wpisz(okno, "TxtNazwa_2", "Müller GmbH");
            Wpisz(okno, "TxtMiasto_2", "Berlin");
            Wpisz(okno, "TxtKraj_2", "Niemcy");
            Wpisz(okno, "txtNazwa_16", "Szybki Transport s.c.");
            Wpisz(okno, "txtNrrej_16", "KR 7788C");
            // Every line gets quantity 12 but its own weight, so the saved rows can be told apart.
            foreach (var (kod, waga) in new[] { (kod1, "420"), (kod2, "35"), (kod3, "80") })
            {
                // ZOknami wraps the click on the editor's btDodaj: the goods list is answered with
                // this code, then the line dialog is filled once it has a good.
                List<string> komunikaty = ZOknami(() => Klik(okno, "btDodaj"), WyborTowaru(kod), PozycjaTowaru<fDodajAsortyment>(f =>
                {
                    Wpisz(f, "txtIlosc", "12");
                    Wpisz(f, "txtWaga", waga);
                    Wpisz(f, "txtRodzaj", "paleta");
                }));
                Assert.Empty(komunikaty);
            }
            // Sorted by name (Skrzynie first), the selected line is the one deleted.
            DataGridView siatka = Kontrolka<DataGridView>(okno, "Grid");
            // Descending by name puts the third good (S) above the first (P) and the second (K),
            // so row 0 is the line to delete.
            siatka.Sort(siatka.Columns["colNazwa"], ListSortDirection.Descending);
            siatka.CurrentCell = siatka.Rows[0].Cells["colNazwa"];
            // The delete confirmation is answered Yes, and two of the three lines must remain.
            TowaryTests.ZKomunikatami(() => Klik(okno, "btUsun"), DialogResult.Yes);
            Assert.Equal(2, siatka.Rows.Count);
            okno.btZapisz.PerformClick();

            // The saved note is found by its number text, which is kept in cmr.nazwa.
            DataTable cmr = BazaFixture.Zapytanie("select id, nr, nazwa, nazwa_2, nrrej_16 from cmr where nazwa = '" + numer + "'");
            int id = Convert.ToInt32(cmr.Rows[0]["id"]);
            Assert.Equal(nr, Convert.ToInt32(cmr.Rows[0]["nr"]));
            Assert.Equal("Müller GmbH", cmr.Rows[0]["nazwa_2"]);
            // Ordered by id, the rows come back in the order they were added, so rows 0 and 1 are
            // the first two goods and the deleted third is absent.
            DataTable pozycje = BazaFixture.Zapytanie("select nazwa, ilosc, waga, rodzaj from cmr_poz where cmr_id = " + id + " order by id");
            Assert.Equal(2, pozycje.Rows.Count);
            // StartsWith allows for the code that Towar appended to the name.
            Assert.StartsWith("Palety drewniane EUR", (string)pozycje.Rows[0]["nazwa"]);
            Assert.Equal("420", pozycje.Rows[0]["waga"]);
            Assert.StartsWith("Kartony klapowe", (string)pozycje.Rows[1]["nazwa"]);
            Assert.Equal(12m, Convert.ToDecimal(pozycje.Rows[1]["ilosc"]));

            // The list is refreshed with the new note; the next note gets the next number.
            Assert.Contains(numer, Kolumna(lista, "colNazwa"));
            // A new editor is opened only to read its counter, which must be one past the saved
            // note's, with a different number text.
            var nastepny = new fCMR();
            nastepny.Show();
            Assert.Equal((nr + 1).ToString(), Kontrolka<Control>(nastepny, "txtNr").Text);
            Assert.NotEqual(numer, nastepny.txtNrDok.Text);
            nastepny.Close();

            // Single fails if saving opened no preview or more than one.
            wCMR wydruk = Application.OpenForms.OfType<wCMR>().Single();
            string tekst = Podglad(wydruk);
            Assert.Contains("CMR nr " + numer, tekst);
            Assert.Contains("1. Nadawca: Transbud Sp. z o.o.", tekst);
            Assert.Contains("2. Odbiorca: Müller GmbH", tekst);
            Assert.Contains("Palety drewniane EUR " + kod1, tekst);
            Assert.Contains("Kartony klapowe " + kod2, tekst);
            Assert.Contains("Nr rej.: KR 7788C", tekst);
            wydruk.Close();

            // Printing from the list: with no printer here the print fails with the program's message
            // and no print date is written.
            List<string> druk = ZOknami(() => typeof(fListaCMR).GetMethod("mnuDrukujDokument_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(lista, new object[] { lista, EventArgs.Empty }));
            // The program's print-failure message must be among the texts, and datadruk must still
            // be NULL, which comes back as DBNull.
            Assert.Contains(druk, k => k.Contains("Nie można wydrukować dokumentu."));
            Assert.Equal(DBNull.Value, BazaFixture.Zapytanie("select datadruk from cmr where id = " + id).Rows[0][0]);
            lista.Close();
        }

        [Fact]
        public void PotwierdzenieWywozu_ZapisaneZListy_JestNaLiscieIMaWydruk()
        {
            string kod = Towar("Okna PCV", "kpl");
            var lista = new fListaPotwiedzenWywozu();
            lista.Show();
            Klik(lista, "btDodaj");
            fPotwierdzenieWywozu okno = Application.OpenForms.OfType<fPotwierdzenieWywozu>().Single();
            string numer = okno.txtNrDok.Text;

            // These text boxes are public fields and are set directly; the prefix and the number
            // of the NIP are separate fields that the printout joins.
            okno.txtNazwaK.Text = "Nordic Byg ApS";
            okno.txtMiasto.Text = "Kopenhaga";
            Wpisz(okno, "txtNip2", "DK");
            Wpisz(okno, "txtNip", "12345678");
            okno.txtPrzyczyna.Text = "Dostawa wewnątrzwspólnotowa";
            List<string> komunikaty = ZOknami(() => Klik(okno, "btDodaj"), WyborTowaru(kod), PozycjaTowaru<fDodajAsortymentPotwierdzenieWywozu>(f => Wpisz(f, "txtIlosc", "6")));
            Assert.Empty(komunikaty);
            okno.btZapisz.PerformClick();

            // The join with typdok lets the saved type be checked by its short code.
            DataTable dok = BazaFixture.Zapytanie("select dok.id, nazwak, przyczyna, typdok.skrot from dok join typdok on typdok.id = dok.typ where dok.nazwa = '" + numer + "'");
            int id = Convert.ToInt32(dok.Rows[0]["id"]);
            Assert.Equal("PWYT", dok.Rows[0]["skrot"]);
            Assert.Equal("Nordic Byg ApS", dok.Rows[0]["nazwak"]);
            DataTable pozycje = BazaFixture.Zapytanie("select nazwa, ilosc, jm from dane where nrdok = " + id);
            // Assert.Single checks that there is exactly one line and returns it.
            Assert.Equal("Okna PCV " + kod, Assert.Single(pozycje.Rows.Cast<DataRow>())["nazwa"]);
            Assert.Equal(6m, Convert.ToDecimal(pozycje.Rows[0]["ilosc"]));
            Assert.Equal("kpl", pozycje.Rows[0]["jm"]);

            Assert.Contains(numer, Kolumna(lista, "colNazwa"));
            var wydruk = Application.OpenForms.OfType<wPotwierdzenieWywozu>().Single();
            string tekst = Podglad(wydruk);
            Assert.Contains("POTWIERDZENIE WYWOZU nr " + numer, tekst);
            Assert.Contains("Nordic Byg ApS", tekst);
            // The printout joins the prefix and number with a space after "NIP:".
            Assert.Contains("NIP: DK 12345678", tekst);
            Assert.Contains("Przyczyna wywozu: Dostawa wewnątrzwspólnotowa", tekst);
            Assert.Contains("Okna PCV " + kod, tekst);
            wydruk.Close();
            lista.Close();
        }

        /// <summary>An export confirmation saved as the editor saves it, with its list open.</summary>
        private static fListaPotwiedzenWywozu ListaZPotwierdzeniem(int nr, string kontrahent, out int id)
        {
            // The row is written through cDok rather than the editor; nazwa and nazwaKontrahent
            // both get the contractor text, and typ is the id of the PWYT type.
            var dok = new cDok { Nr = nr, nazwa = kontrahent, typ = new cTypDok("PWYT").id, nazwaKontrahent = kontrahent, wyst = DateTime.Today, przyczyna = "Eksport" };
            dok.Dodaj();
            id = dok.id_insert;
            // The list is opened after the insert so that it loads the new row.
            var lista = new fListaPotwiedzenWywozu();
            lista.Show();
            return lista;
        }

        [Fact]
        public void PotwierdzenieWywozu_EdytowaneZListy_ZachowujeNumer()
        {
            var lista = ListaZPotwierdzeniem(3, "Fjord AS", out int id);
            // ListyZakupWzOfertTests.Zaznacz selects the row with this id, so that btEdycja opens
            // this document.
            ListyZakupWzOfertTests.Zaznacz(lista, id);
            Klik(lista, "btEdycja");
            fPotwierdzenieWywozu okno = Application.OpenForms.OfType<fPotwierdzenieWywozu>().Single();
            okno.txtPrzyczyna.Text = "Naprawa";
            okno.btZapisz.PerformClick();
            DataTable dok = BazaFixture.Zapytanie("select nr, przyczyna from dok where id = " + id);
            // nr is compared as text through Convert.ToString, so the check does not depend on the
            // numeric type the driver returns; the number 3 must survive the edit.
            Assert.Equal(("3", "Naprawa"), (Convert.ToString(dok.Rows[0]["nr"]), dok.Rows[0]["przyczyna"]));
            lista.Close();
        }

        [Fact]
        public void PotwierdzenieWywozu_SzukanieNaLiscie_ZostawiaPasujace()
        {
            // A second confirmation that the search must leave out; its list is closed at once.
            ListaZPotwierdzeniem(1, "Sauna Oy", out _).Close();
            var lista = ListaZPotwierdzeniem(2, "Hytte AS", out int id);
            var szukaj = Kontrolka<TextBox>(lista, "lbSzukaj");
            szukaj.Text = "Hytte";
            // Filtering happens in the private KeyUp handler of the search box, so it is invoked
            // by reflection after the text is set.
            typeof(fListaPotwiedzenWywozu).GetMethod("lbSzukaj_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lista, new object[] { szukaj, new KeyEventArgs(Keys.E) });
            // Only the id of the second confirmation may remain in the colId column.
            Assert.Equal(new[] { id.ToString() }, Kolumna(lista, "colId"));
            lista.Close();
        }
    }
}
