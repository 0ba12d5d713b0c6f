/*
 * End-to-end tests of the sales, purchase, offer, WZ and correction editors on the shared test
 * database. Wystaw clicks the editor's buttons while a Uzytkownik timer answers every dialog they
 * open. The tests then read dok, dane and vat to check totals, VAT per rate, numbering, currency
 * conversion, margin sums and refusals to save. A Uzytkownik must exist before Wystaw is called,
 * because its timer closes the modal lists and line dialogs that the clicks open. Disposing it
 * stops the timer and closes every open form. Errors raised on the UI thread collect in
 * Uzytkownik.Bledy, and several tests assert that it stays empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZaldeVel.Sprzedaz;
using static ZaldeVel.Tests.Komunikaty;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// The document editor (fDokument, fKorekta) as the menus open it: Typ, Odpal, buyer from the
    /// contractor list, lines through the line dialogs, save; read back from dok, dane and vat.
    /// </summary>
    [Collection("Baza")]
    public class DokumentTests
    {
        /// <summary>
        /// Settings is only created when still null, so an instance set by another test class is
        /// kept.
        /// </summary>
        public DokumentTests()
        {
            if (mDanePodstawowe.oSettings == null)
                mDanePodstawowe.oSettings = new Settings();
        }

        /// <summary>One line as the user enters it in the line dialog.</summary>
        internal sealed class Pozycja
        {
            /// <summary>
            /// Id of the good to pick in the goods list.
            /// </summary>
            public int Id;
            public decimal Ilosc = 1m;
            /// <summary>
            /// Written to txtRabat as given; RabatIZaokraglenieSumVat uses 10 for a 10% discount.
            /// </summary>
            public decimal Rabat;
            /// <summary>
            /// Entered only when the dialog is the margin dialog fDodajTowar_marza.
            /// </summary>
            public decimal CenaZakupu;
            /// <summary>
            /// Zero keeps the dialog's own sale price; any other value overwrites txtSprzedaz.
            /// </summary>
            public decimal Cena;
        }

        /// <summary>
        /// Answers the editor's dialogs as a user does: picks the contractor and the goods in
        /// their lists, fills the line dialog and presses Dodaj, enters the payment, and closes
        /// every message box, keeping its text.
        /// </summary>
        internal sealed class Uzytkownik : IDisposable
        {
            /// <summary>
            /// Contractor id given to the contractor list; with 0, Wystaw never opens that list.
            /// </summary>
            public int Kontrahent;
            /// <summary>
            /// Lines waiting to be entered: the goods list only peeks at the head, and the line
            /// dialog dequeues it, so each line answers one goods list and one line dialog.
            /// </summary>
            public readonly Queue<Pozycja> Pozycje = new Queue<Pozycja>();
            /// <summary>
            /// Text typed into the payment dialog fZaplacono.
            /// </summary>
            public string Zaplacono = "0";
            /// <summary>
            /// Message texts in the order their boxes were closed.
            /// </summary>
            public readonly List<string> Komunikaty = new List<string>();
            /// <summary>
            /// A WinForms timer ticks on the UI thread, and it also ticks inside a modal dialog's
            /// message loop; that is how it reaches dialogs opened by a PerformClick that has not
            /// yet returned.
            /// </summary>
            private readonly Timer czas = new Timer { Interval = 100 };
            /// <summary>
            /// Set while a tick runs; a tick that starts while it is set returns at once.
            /// </summary>
            private bool zajety;

            /// <summary>Errors raised on the UI thread; a handler stays subscribed so that Mono does not end the application on one.</summary>
            public static readonly List<Exception> Bledy = new List<Exception>();

            static Uzytkownik()
            {
                // Subscribed once per process in the static constructor, so handlers do not pile
                // up as instances are made.
                Application.ThreadException += (s, e) => Bledy.Add(e.Exception);
            }

            public Uzytkownik()
            {
                // Bledy is static and shared by all tests, so it is emptied whenever a new user
                // starts.
                Bledy.Clear();
                czas.Tick += Odpowiedz;
                czas.Start();
            }

            private void Odpowiedz(object sender, EventArgs e)
            {
                if (zajety) return;
                zajety = true;
                try
                {
                    // OpenForms is copied with ToList, because closing forms while enumerating the
                    // live collection would change it under the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are recognised only by a type name containing MessageBox.
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            Komunikaty.Add(Tekst(f));
                            f.Close();
                        }
                        else if (f is Kontrahenci.fListKontrahentow lk && f.Visible)
                        {
                            // The contractor id goes into mId_ before the list is closed.
                            lk.mId_ = Kontrahent;
                            f.Close();
                        }
                        else if (f is Towary.fListaTowarow lt && f.Visible && Pozycje.Count > 0)
                        {
                            // Peek leaves the line queued for the line dialog that follows.
                            lt.mId_ = Pozycje.Peek().Id;
                            f.Close();
                        }
                        else if (f is fDodajTowar d && f.Visible && d.txtNazwa.Text != "" && Pozycje.Count > 0)
                        {
                            Pozycja p = Pozycje.Dequeue();
                            if (p.Cena != 0m)
                                d.txtSprzedaz.Text = p.Cena.ToString();
                            d.txtIlosc.Text = p.Ilosc.ToString();
                            d.Przelicz(1);
                            d.txtRabat.Text = p.Rabat.ToString();
                            // Only the margin dialog has a purchase-price field.
                            if (d is fDodajTowar_marza m)
                                m.txtCenaZakupuBrutto.Text = p.CenaZakupu.ToString();
                            d.btDodaj.PerformClick();
                        }
                        else if (f is fWyberzKurs k && f.Visible)
                        {
                            Pole<Button>(k, "btWybierz").PerformClick();
                        }
                        else if (f is fZaplacono z && f.Visible)
                        {
                            z.txtZaplacono.Text = Zaplacono;
                            Pole<Button>(z, "btZatwierdz").PerformClick();
                        }
                    }
                }
                finally
                {
                    // Cleared in finally, so an exception in one tick does not block all later
                    // ticks.
                    zajety = false;
                }
            }

            public void Dispose()
            {
                // The timer is disposed first, so no tick answers forms while they are being
                // closed.
                czas.Dispose();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Close();
            }
        }

        /// <summary>
        /// Same reflection walk as in CMRTests: it finds a field by name in the object's type or
        /// any base type, and throws when none has it.
        /// </summary>
        internal static T Pole<T>(object o, string nazwa)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo p = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, nazwa);
        }

        /// <summary>
        /// Looks up the slownik row with typ 0 and the given code, such as "23%".
        /// </summary>
        private static int VatId(string kod) => Convert.ToInt32(BazaFixture.Zapytanie("select id from slownik where typ = 0 and kod = '" + kod + "'").Rows[0][0]);

        internal static int Towar(string nazwa, string vat, decimal cena, decimal cenaBrutto)
        {
            // A "D" plus ten hex digits of a new Guid keeps each good unique; the new row's id is
            // returned.
            var t = new Towary.cTowary { indeks = "D" + Guid.NewGuid().ToString("N").Substring(0, 10), nazwa = nazwa, jm = "szt.", vat = VatId(vat), cena = cena, cenaBrutto = cenaBrutto, rodzaj = 1, notatka = "" };
            t.Dodaj();
            return t.id_insert;
        }

        internal static int Kontrahent()
        {
            var k = new cKontrahent { nazwa = "Odbiorca " + Guid.NewGuid().ToString("N").Substring(0, 6), nip = "5260250274", miejscowosc = "Kraków", KodPocztowy = "30-001", ulica = "Długa" };
            k.Dodaj();
            return k.id_insert;
        }

        /// <summary>Opens the editor as the menu does, picks the buyer, adds the lines, saves; returns the new document's id.</summary>
        internal static int Wystaw(Uzytkownik u, string kod, int wywolanie, Action<fDokument> przedZapisem, params Pozycja[] pozycje)
        {
            // Typ is the id of the type with this short code; the tests pass Wywolanie 0 for sales
            // documents, 1 for FZ, 2 for OFE and 3 for WZ.
            var f = new fDokument { Typ = new cTypDok(kod).id, Wywolanie = wywolanie };
            f.Show();
            f.Odpal();
            // btLista opens the contractor list, which the timer answers with u.Kontrahent; with 0
            // the list is never opened.
            if (u.Kontrahent != 0)
                Pole<Button>(f, "btLista").PerformClick();
            // Runs after the buyer and before the lines, so a test can set the currency, header
            // fields or a button's state.
            przedZapisem?.Invoke(f);
            foreach (Pozycja p in pozycje)
            {
                // Each line is queued just before its btDodaj click, so the timer's answers go to
                // this line.
                u.Pozycje.Enqueue(p);
                Pole<Button>(f, "btDodaj").PerformClick();
            }
            // The new id is found by comparing max(id) before and after the save: 41 before and 42
            // after gives 42, and 41 both times gives 0, which the refusal tests expect.
            int przed = Convert.ToInt32(BazaFixture.Zapytanie("select coalesce(max(id), 0) from dok").Rows[0][0]);
            Pole<Button>(f, "btZapisz").PerformClick();
            return Convert.ToInt32(BazaFixture.Zapytanie("select coalesce(max(id), 0) from dok").Rows[0][0]) is int po && po > przed ? po : 0;
        }

        internal static DataRow Dok(int id) => BazaFixture.Zapytanie("select * from dok where id = " + id).Rows[0];

        private static DataTable Vat(int id) => BazaFixture.Zapytanie("select vatnazwa, netto, vat, brutto from vat where iddok = " + id + " order by vatnazwa");

        private static decimal Liczba(object o) => Convert.ToDecimal(o);

        private static int IleDokumentow() => Convert.ToInt32(BazaFixture.Zapytanie("select count(*) from dok").Rows[0][0]);

        [Fact]
        public void FakturaDwieStawkiVatSumyINastepnyNumer()
        {
            int t23 = Towar("Farba", "23%", 100m, 123m), t8 = Towar("Książka", "8%", 50m, 54m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                int id = Wystaw(u, "FV", 0, null, new Pozycja { Id = t23, Ilosc = 2 }, new Pozycja { Id = t8, Ilosc = 3 });
                DataRow dok = Dok(id);
                // 2 × 100 net at 23% is 200 + 46 and 3 × 50 at 8% is 150 + 12, so the totals are
                // 350 net, 58 VAT and 408 gross.
                Assert.Equal(new[] { 350m, 58m, 408m }, new[] { Liczba(dok["netto"]), Liczba(dok["vat"]), Liczba(dok["brutto"]) });
                Assert.Equal(2, Convert.ToInt32(BazaFixture.Zapytanie("select count(*) from dane where nrdok = " + id).Rows[0][0]));
                DataTable vat = Vat(id);
                // vatnazwa is ordered as text, so "23%" comes before "8%".
                Assert.Equal(new[] { "23%", "8%" }, vat.Rows.Cast<DataRow>().Select(r => (string)r["vatnazwa"]));
                Assert.Equal(new[] { 200m, 46m, 246m }, new[] { Liczba(vat.Rows[0]["netto"]), Liczba(vat.Rows[0]["vat"]), Liczba(vat.Rows[0]["brutto"]) });
                Assert.Equal(new[] { 150m, 12m, 162m }, new[] { Liczba(vat.Rows[1]["netto"]), Liczba(vat.Rows[1]["vat"]), Liczba(vat.Rows[1]["brutto"]) });

                // Another FV by the same user must get the next nr.
                int nastepna = Wystaw(u, "FV", 0, null, new Pozycja { Id = t8 });
                Assert.Equal(Convert.ToInt32(dok["nr"]) + 1, Convert.ToInt32(Dok(nastepna)["nr"]));
                Assert.Empty(Uzytkownik.Bledy);
            }
        }

        [Fact]
        public void FakturaWalutowaPrzeliczanaPoKursie()
        {
            int t23 = Towar("Maszyna", "23%", 400m, 492m), t8 = Towar("Instrukcja", "8%", 40m, 43.20m);
            DateTime wczoraj = DateTime.Today.AddDays(-1);
            // The rate service has the sale day's rate too; the day before's is the one taken.
            StartTests.ZSerwerem("", wczoraj.ToString("yyyy-MM-dd") + ";EUR;1;4.0000\n" + DateTime.Today.ToString("yyyy-MM-dd") + ";EUR;1;4.5000\n", () =>
            {
                // A German buyer: the printouts give its VAT number with the prefix.
                var niemiec = new cKontrahent { nazwa = "Käufer " + Guid.NewGuid().ToString("N").Substring(0, 6), nipPrefixUE = "DE", nip = "811234567", miejscowosc = "Berlin", KodPocztowy = "10115", ulica = "Hauptstraße" };
                niemiec.Dodaj();
                using (var u = new Uzytkownik { Kontrahent = niemiec.id_insert })
                {
                    int id = Wystaw(u, "FVW", 0, f =>
                    {
                        ComboBox waluta = Pole<ComboBox>(f, "cbWaluta");
                        waluta.SelectedIndex = waluta.FindStringExact("EUR");
                        Pole<Button>(f, "btKurs").PerformClick();
                    }, new Pozycja { Id = t23, Ilosc = 2 }, new Pozycja { Id = t8, Ilosc = 5 });
                    // The message shows the collected texts and errors when nothing was saved.
                    Assert.True(id != 0, string.Join("|", u.Komunikaty) + string.Join("|", Uzytkownik.Bledy));
                    DataRow dok = Dok(id);
                    Assert.Equal(new object[] { "EUR", 4m, wczoraj }, new[] { dok["waluta"], Liczba(dok["kurs"]), dok["zdnia"] });
                    // 400 zł is 100 EUR a piece, 40 zł 10 EUR; the totals in złoty go back at the same rate.
                    Assert.Equal(new[] { 250m, 300m, 1000m, 1200m }, new[] { Liczba(dok["netto_waluta"]), Liczba(dok["brutto_waluta"]), Liczba(dok["netto"]), Liczba(dok["brutto"]) });

                    // Opened again as the sales list opens it: its lines and the rate's date are back.
                    var edytor = new fDokument { ID = id, Wywolanie = 0 };
                    edytor.Show();
                    edytor.Odpal();
                    Assert.Equal(2, Pole<DataGridView>(edytor, "Grid").Rows.Count);
                    Assert.Equal(wczoraj, Pole<DateTimePicker>(edytor, "txtZdnia").Value);
                    edytor.Close();

                    // Template A, and B (from PRO on), print the amounts in the currency and the buyer's number with its prefix.
                    int pro = mDanePodstawowe.PRO;
                    // PRO is global, so its value is saved here and restored in finally.
                    mDanePodstawowe.PRO = 1;
                    var wydruk = new wDokument(id, "dok", false);
                    try
                    {
                        ComboBox szablon = Pole<ComboBox>(wydruk, "cbSzablon");
                        foreach (string nazwa in new[] { "Wydruk podstawowy B", "Wydruk podstawowy A" })
                        {
                            // Choosing a template renders the preview again, and its first child's
                            // text is then checked.
                            szablon.SelectedIndex = szablon.FindStringExact(nazwa);
                            string tekst = wydruk.podglad.Controls[0].Text;
                            Assert.Contains("Do zapłaty: " + 300m.ToString("0.00") + " EUR", tekst);
                            // VAT in złoty is 2 × 400 × 23% = 184 plus 5 × 40 × 8% = 16, which
                            // makes 200.
                            Assert.Contains("Kurs EUR: " + 4m.ToString("0.0000") + " PLN z dnia " + wczoraj.ToString("yyyy-MM-dd") + "   VAT w PLN: " + 200m.ToString("0.00") + " PLN", tekst);
                            // Template A writes "NIP: " and template B writes "NIP " before the
                            // prefixed number.
                            Assert.Contains("NIP" + (nazwa.EndsWith("A") ? ": " : " ") + "DE811234567", tekst);
                        }
                    }
                    finally
                    {
                        mDanePodstawowe.PRO = pro;
                        wydruk.Dispose();
                    }
                    Assert.Empty(Uzytkownik.Bledy);
                }
            });
        }

        [Fact]
        public void FakturaMarzaVatOdMarzy()
        {
            int t = Towar("Rower używany", "23%", 121.95m, 150m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                // _nettoczybrutto is set to index 1 before the line is added; the line is 2 pieces
                // with a gross purchase price of 100.
                int id = Wystaw(u, "FM", 0, f => f._nettoczybrutto.SelectedIndex = 1, new Pozycja { Id = t, Ilosc = 2, CenaZakupu = 100m });
                Assert.True(id != 0, string.Join("|", u.Komunikaty) + string.Join("|", Uzytkownik.Bledy));
                DataRow dok = Dok(id);
                DataRow poz = BazaFixture.Zapytanie("select cenab_zakup, brutto_zakup, brutto from dane where nrdok = " + id).Rows[0];
                Assert.Equal(new[] { 100m, 200m, 300m }, new[] { Liczba(poz["cenab_zakup"]), Liczba(poz["brutto_zakup"]), Liczba(poz["brutto"]) });
                // The document keeps the sale and the purchase (gross, and net at the line's rate) that its margin is worked out from.
                Assert.Equal(new[] { 300m, 200m, 162.60m }, new[] { Liczba(dok["brutto"]), Liczba(dok["brutto_zakup"]), Liczba(dok["netto_zakup"]) });
            }
        }

        [Fact]
        public void ParagonDlaKlientaDetalicznegoZaplaconyGotowka()
        {
            int t = Towar("Kawa", "8%", 10m, 10.80m);
            // The receipt takes the retail customer (code "detaliczny") without asking.
            if (!new cKontrahent().CzyJestKod("detaliczny"))
                new cKontrahent { nazwa = "Klient detaliczny", indeks = "detaliczny", miejscowosc = "" }.Dodaj();
            // With no Kontrahent, btLista is never clicked; the payment dialog is answered with
            // the full gross amount.
            using (var u = new Uzytkownik { Zaplacono = "21.60" })
            {
                int id = Wystaw(u, "PAR", 0, null, new Pozycja { Id = t, Ilosc = 2 });
                DataRow dok = Dok(id);
                // 2 × 10 = 20 net, 8% gives 1.60 VAT, 21.60 gross, and all of it is paid.
                Assert.Equal(new[] { 20m, 1.60m, 21.60m, 21.60m }, new[] { Liczba(dok["netto"]), Liczba(dok["vat"]), Liczba(dok["brutto"]), Liczba(dok["zaplacono"]) });
                Assert.NotEqual(0, Convert.ToInt32(dok["idkontr"]));
            }
        }

        [Fact]
        public void KorektaFakturyZapisujeRoznice()
        {
            int t = Towar("Farba", "23%", 100m, 123m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                int fv = Wystaw(u, "FV", 0, null, new Pozycja { Id = t, Ilosc = 3 });
                // As the sales list opens it (Korekta), and the list is refreshed after saving.
                var lista = new fListaDokumentow();
                lista.Show();
                // Wywolanie_dok gives the correction the open list to refresh after saving.
                var k = new fKorekta { ID = fv, Wywolanie = 0, Wywolanie_dok = lista };
                k.Show();
                k.Odpalk(false);
                DataGridView siatka = Pole<DataGridView>(k, "Grid");
                // The selected cell picks the line that btZmien changes; the line dialog then
                // takes quantity 1 from the queue.
                siatka.CurrentCell = siatka.Rows[0].Cells["colNazwa"];
                u.Pozycje.Enqueue(new Pozycja { Id = t, Ilosc = 1 });
                Pole<Button>(k, "btZmien").PerformClick();
                Pole<TextBox>(k, "txtZmiana").Text = "Zwrot części towaru";
                int przed = IleDokumentow();
                Pole<Button>(k, "btZapisz").PerformClick();
                Assert.True(przed + 1 == IleDokumentow(), string.Join("|", u.Komunikaty) + string.Join("|", Uzytkownik.Bledy));
                int id = Convert.ToInt32(BazaFixture.Zapytanie("select max(id) from dok").Rows[0][0]);
                DataRow kor = Dok(id);
                Assert.Equal(new cTypDok("KFV").id, Convert.ToInt32(kor["typ"]));
                // Going from 3 to 1 removes 2 × 100 net, so the correction holds -200 net, -46 VAT
                // and -246 gross.
                Assert.Equal(new[] { -200m, -46m, -246m }, new[] { Liczba(kor["netto"]), Liczba(kor["vat"]), Liczba(kor["brutto"]) });
                // The original invoice's korekta column must point to the new correction.
                Assert.Equal(id, Convert.ToInt32(Dok(fv)["korekta"]));
            }
        }

        [Fact]
        public void ZakupOfertaIWzTymSamymEdytorem()
        {
            int t = Towar("Śruby", "23%", 10m, 12.30m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                // The supplier's document number is filled in before the line; 10 × 6 = 60 net,
                // 73.80 gross at 23%.
                int fz = Wystaw(u, "FZ", 1, f => f.txtDokDostawcy.Text = "FS/7/2024", new Pozycja { Id = t, Ilosc = 10, Cena = 6m });
                DataRow zakup = Dok(fz);
                Assert.Equal(new[] { 60m, 73.80m }, new[] { Liczba(zakup["netto"]), Liczba(zakup["brutto"]) });
                Assert.Equal("FS/7/2024", zakup["nrdokdos"]);

                int ofe = Wystaw(u, "OFE", 2, null, new Pozycja { Id = t, Ilosc = 5 });
                Assert.Equal(new cTypDok("OFE").id, Convert.ToInt32(Dok(ofe)["typ"]));
                // 5 × 12.30 = 61.50 gross.
                Assert.Equal(61.50m, Liczba(Dok(ofe)["brutto"]));

                int wz = Wystaw(u, "WZ", 3, null, new Pozycja { Id = t, Ilosc = 4 });
                Assert.Equal(new cTypDok("WZ").id, Convert.ToInt32(Dok(wz)["typ"]));
                // 4 × 12.30 = 49.20 gross.
                Assert.Equal(49.20m, Liczba(Dok(wz)["brutto"]));
                Assert.Empty(Uzytkownik.Bledy);
            }
        }

        [Fact]
        public void RabatIZaokraglenieSumVat()
        {
            int[] t = { Towar("Uszczelka A", "23%", 0.07m, 0.09m), Towar("Uszczelka B", "23%", 0.07m, 0.09m), Towar("Uszczelka C", "23%", 0.07m, 0.09m) };
            int r = Towar("Wiertarka", "23%", 200m, 246m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                int id = Wystaw(u, "FV", 0, null, new Pozycja { Id = t[0] }, new Pozycja { Id = t[1] }, new Pozycja { Id = t[2] }, new Pozycja { Id = r, Rabat = 10m });
                Assert.True(id != 0, string.Join("|", u.Komunikaty) + string.Join("|", Uzytkownik.Bledy));
                // The 10% discount makes 180 net. Each 0.07 line would have 0.02 VAT (0.0161 rounded), but the
                // rate's VAT is rounded once from the rate's net: 23% of 180.21 = 41.45, not 41.40 + 3 * 0.02.
                DataTable vat = Vat(id);
                // 180 net plus 3 × 0.07 makes 180.21; with 41.45 VAT the gross is 221.66.
                Assert.Equal(new[] { 180.21m, 41.45m, 221.66m }, new[] { Liczba(vat.Rows[0]["netto"]), Liczba(vat.Rows[0]["vat"]), Liczba(vat.Rows[0]["brutto"]) });
                // The discounted line itself is saved in dane with 180 net.
                Assert.Equal(180m, Liczba(BazaFixture.Zapytanie("select netto from dane where nrdok = " + id + " and idtow = " + r).Rows[0][0]));
            }
        }

        [Fact]
        public void EdytorNieZapisujeBezPozycjiBezNabywcyIPonadLimit()
        {
            int t = Towar("Klej", "23%", 5m, 6.15m);
            using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
            {
                // With no lines, Wystaw returns 0 and the refusal message is kept.
                Assert.Equal(0, Wystaw(u, "FV", 0, null));
                Assert.Contains(u.Komunikaty, k => k.Contains("Brak pozycji na dokumencie."));

                // A purchase needs the supplier's document number.
                Assert.Equal(0, Wystaw(u, "FZ", 1, null, new Pozycja { Id = t, Cena = 4m }));
                Assert.Contains(u.Komunikaty, k => k.Contains("nr dokumentu dostawy"));
            }
            using (var u = new Uzytkownik())
            {
                // No buyer chosen: nothing is saved.
                Assert.Equal(0, Wystaw(u, "FV", 0, f => Pole<Button>(f, "btDodaj").Enabled = true, new Pozycja { Id = t }));
            }
            // Trial is global, so its value is saved and restored in finally.
            int trial = mDanePodstawowe.Trial;
            try
            {
                // Without a licence a month takes a limited number of documents.
                var miesiac = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                int typ = new cTypDok("FV").id;
                // The current month is filled up to the limit, counting documents that earlier
                // tests already made; the added rows use numbers from 9000 and names starting
                // "FV/L", which the finally block deletes.
                int juz = new cDok().IleDokumentowWDanymMiesiacu(0, DateTime.Today);
                for (int i = juz; i < mDanePodstawowe.LimitDokumentowBezLicencji; i++)
                    new cDok { Nr = 9000 + i, nazwa = "FV/L" + i, typ = typ, wyst = miesiac, sprz = miesiac, termin = miesiac }.Dodaj();
                // With Trial set the limit applies, so the next FV must be refused.
                mDanePodstawowe.Trial = 1;
                using (var u = new Uzytkownik { Kontrahent = Kontrahent() })
                {
                    Assert.Equal(0, Wystaw(u, "FV", 0, null, new Pozycja { Id = t }));
                    Assert.Contains(u.Komunikaty, k => k.Contains("bez licencji"));
                }
            }
            finally
            {
                mDanePodstawowe.Trial = trial;
                cZapytanieSql.Wykonaj("delete from dok where nazwa like 'FV/L%'");
            }
        }
    }
}
