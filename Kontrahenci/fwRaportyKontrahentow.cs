/*
 * Builds period reports on contractors' documents on top of the cWydruk period window. Drukuj
 * reads the from and to dates and makes the end exclusive. It then creates a wZestawienie with the
 * template and title, passes the typed dates as Od and Do, lets the subclass register its tables,
 * and prints or previews. Subclasses differ only in their query and totals: a contractor's sales
 * documents, the goods sold to or bought from it, or unpaid documents, which three subclasses
 * build through Nierozliczone, filtered by contractor or by a search text.
 */
using System;
using System.Data;
using System.Drawing;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Zestawienia z listy kontrahentów: okno okresu (cWydruk), a Podgląd/Drukuj otwiera okno
    /// wydruku wZestawienie z danymi zestawienia za okres od-do (daty wystawienia dokumentów).
    /// </summary>
    internal abstract class cWydrukKontrahenta : cWydruk
    {
        private readonly string szablon;

        protected cWydrukKontrahenta(string tytul, string szablon, string nazwa)
        {
            this.szablon = szablon;
            // Inherited key, read when the window loads through OdczytaniePozycjiOkna.
            nazwaFormy = nazwa;
            Text = tytul;
            // The period menu opens next to the button, offset 20 pixels left and 20 pixels down.
            btOkres.Click += (s, e) => menuOkresy.Show(btOkres, new Point(-20, 20));
            Load += (s, e) => OdczytaniePozycjiOkna();
        }

        /// <summary>Rejestruje w oknie wydruku tabele zestawienia za okres [od, do).</summary>
        protected abstract void Dane(wZestawienie wydruk, DateTime od, DateTime doDnia);

        protected override void Drukuj(cWydrukTyp typ)
        {
            try
            {
                // One day is added to the to date so the whole last day passes wyst < ?; a to date
                // D keeps every document dated before D plus one day.
                DateTime od = Data(txtOd), doDnia = Data(txtDo).AddDays(1);
                wZestawienie wydruk = new wZestawienie(szablon, Text);
                wydruk.Parametr("Od", txtOd.Text);
                wydruk.Parametr("Do", txtDo.Text);
                Dane(wydruk, od, doDnia);
                wydruk.MdiParent = mDanePodstawowe._MDI;
                wydruk.Drukuj(typ);
                // Only the preview opens as a window.
                if (typ == cWydrukTyp.Podglad)
                {
                    wydruk.Show();
                }
            }
            catch (Exception x)
            {
                // Any exception from the block above is shown as an error message instead of
                // propagating.
                cFunkcje.OknoWiadomosciBlad(x.Message);
            }
        }

        /// <summary>Nazwa kontrahenta do nagłówka zestawienia.</summary>
        protected static string Kontrahent(int id)
        {
            cKontrahent k = new cKontrahent { id = id };
            // Returns an empty text when CzyJest finds no contractor with this id.
            return k.CzyJest() ? k.nazwa : "";
        }

        /// <summary>
        /// Dokumenty nierozliczone (niezapłacone, brutto różne od zera) wystawione w okresie, z
        /// kwotą pozostałą do zapłaty; warunek kontrahenta i jego wartości dopisuje wywołujący.
        /// </summary>
        protected static DataTable Nierozliczone(string typy, DateTime od, DateTime doDnia, string warunek, params object[] wartosci)
        {
            // Parameters are positional: the fixed text uses od and doDnia first, then the
            // caller's condition, so its values follow. For example, the condition and d.idkontr =
            // ? with id 7 gives od, doDnia, 7.
            object[] w = new object[wartosci.Length + 2];
            w[0] = od;
            w[1] = doDnia;
            wartosci.CopyTo(w, 2);
            // The inner join with klienci keeps only documents whose contractor exists. pozostalo
            // is brutto less zaplacono; for example, a gross of 1230 with 500 paid leaves 730.
            DataTable t = cZapytanieSql.Tabela(
                "select d.nazwak, d.nazwa, d.nrdokdos, d.wyst, d.termin, d.brutto, d.zaplacono, d.brutto - d.zaplacono as pozostalo from dok d " +
                "inner join klienci k on d.idkontr = k.id where d.zaplacony = 0 and d.brutto <> 0 and d.typ in (" + typy + ") and d.wyst >= ? and d.wyst < ? " +
                warunek + " order by d.nazwak, d.wyst", w);
            return t;
        }
    }

    /// <summary>Sprzedaż kontrahenta za okres: jego dokumenty sprzedaży z sumą.</summary>
    internal class fwSprzedazKontrahenta : cWydrukKontrahenta
    {
        private readonly int idKontrahenta;

        internal fwSprzedazKontrahenta(int id) : base("Sprzedaż kontrahenta", "Sprzedaz kontrahenta", "WSKK")
        {
            idKontrahenta = id;
        }

        protected override void Dane(wZestawienie wydruk, DateTime od, DateTime doDnia)
        {
            DataTable dokumenty = cZapytanieSql.Tabela("select nazwa, wyst, termin, netto, vat, brutto, zaplacono from dok where idkontr = ? and typ in (" +
                cTypDokZapytanieSelect.Sprzedazowe + ") and wyst >= ? and wyst < ? order by wyst, nr", idKontrahenta, od, doDnia);
            wydruk.Parametr("Kontrahent", Kontrahent(idKontrahenta));
            wydruk.Dane("Dokumenty", dokumenty);
            wydruk.Dane("Razem", wSprzedazKontahentom.Razem(dokumenty, "netto", "vat", "brutto", "zaplacono"));
        }
    }

    /// <summary>Towary sprzedane kontrahentowi (rodzaj 0) albo kupione od niego (rodzaj 1) w okresie: ilość i wartość każdego.</summary>
    internal class fwSprzedazTowarowKontrahenta : cWydrukKontrahenta
    {
        private readonly int idKontrahenta;
        private readonly int rodzaj;

        /// <summary>
        /// rodzaj 1 selects purchases; any other value means sales, in both the title and the
        /// query.
        /// </summary>
        internal fwSprzedazTowarowKontrahenta(int id, int rodzaj) : base(rodzaj == 1 ? "Zakup towarów od kontrahenta" : "Sprzedaż towarów kontrahentowi", "Towary kontrahenta", "WSTK")
        {
            idKontrahenta = id;
            this.rodzaj = rodzaj;
        }

        protected override void Dane(wZestawienie wydruk, DateTime od, DateTime doDnia)
        {
            // Grouping by code, name and unit together means the same code with a different name
            // or unit shows as its own line.
            DataTable towary = cZapytanieSql.Tabela("select p.indeks, p.nazwa, p.jm, sum(p.ilosc) as ilosc, sum(p.netto) as netto, sum(p.brutto) as brutto " +
                "from dane p inner join dok d on p.nrdok = d.id where d.idkontr = ? and d.typ in (" + (rodzaj == 1 ? cTypDokZapytanieSelect.Zakupowe : cTypDokZapytanieSelect.Sprzedazowe) +
                ") and d.wyst >= ? and d.wyst < ? group by p.indeks, p.nazwa, p.jm order by p.nazwa", idKontrahenta, od, doDnia);
            wydruk.Parametr("Kontrahent", Kontrahent(idKontrahenta));
            wydruk.Dane("Towary", towary);
            wydruk.Dane("Razem", wSprzedazKontahentom.Razem(towary, "netto", "brutto"));
        }
    }

    /// <summary>Nierozliczona sprzedaż kontrahentów, których nazwa albo NIP pasuje do szukanego tekstu.</summary>
    internal class fwNieRozliczonaSprzedazKontrahentow : cWydrukKontrahenta
    {
        private readonly string szukana;

        internal fwNieRozliczonaSprzedazKontrahentow(string szukana) : base("Nierozliczona sprzedaż", "Nierozliczone dokumenty", "WNRS")
        {
            // Null is stored as an empty text, which the condition treats as no filter.
            this.szukana = szukana ?? "";
        }

        protected override void Dane(wZestawienie wydruk, DateTime od, DateTime doDnia)
        {
            // The first ? compares the search text with an empty text, so an empty search matches
            // every contractor. Otherwise the name matches anywhere and the NIP only from its
            // start; for example, 12 matches NIP 123 and any name containing 12.
            DataTable t = Nierozliczone(cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse, od, doDnia, " and (? = '' or k.nazwa like ? or k.nip like ?)", szukana, "%" + szukana + "%", szukana + "%");
            wydruk.Dane("Dokumenty", t);
            wydruk.Dane("Razem", wSprzedazKontahentom.Razem(t, "brutto", "zaplacono", "pozostalo"));
        }
    }

    /// <summary>Nierozliczone zakupy od kontrahentów, których nazwa albo NIP pasuje do szukanego tekstu.</summary>
    internal class fwNieRozliczoneZakupy : cWydrukKontrahenta
    {
        private readonly string szukana;

        internal fwNieRozliczoneZakupy(string szukana) : base("Nierozliczone zakupy", "Nierozliczone dokumenty", "WNRZ")
        {
            this.szukana = szukana ?? "";
        }

        protected override void Dane(wZestawienie wydruk, DateTime od, DateTime doDnia)
        {
            // Same filter as the sales variant, applied to purchase document types.
            DataTable t = Nierozliczone(cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse, od, doDnia, " and (? = '' or k.nazwa like ? or k.nip like ?)", szukana, "%" + szukana + "%", szukana + "%");
            wydruk.Dane("Dokumenty", t);
            wydruk.Dane("Razem", wSprzedazKontahentom.Razem(t, "brutto", "zaplacono", "pozostalo"));
        }
    }

    /// <summary>Nierozliczona sprzedaż dla kontrahenta (rodzaj 0) albo nierozliczone zakupy od niego (rodzaj 1).</summary>
    internal class fwNieRozliczonaSprzedazZakupDlaKontrahenta : cWydrukKontrahenta
    {
        private readonly int idKontrahenta;
        private readonly int rodzaj;

        internal fwNieRozliczonaSprzedazZakupDlaKontrahenta(int id, int rodzaj) : base(rodzaj == 1 ? "Nierozliczone zakupy od dostawcy" : "Nierozliczona sprzedaż dla kontrahenta", "Nierozliczone dokumenty", "WNRK")
        {
            idKontrahenta = id;
            this.rodzaj = rodzaj;
        }

        protected override void Dane(wZestawienie wydruk, DateTime od, DateTime doDnia)
        {
            // Here the only extra condition is the contractor id, appended after the date
            // parameters.
            DataTable t = Nierozliczone(rodzaj == 1 ? cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse : cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse,
                od, doDnia, " and d.idkontr = ?", idKontrahenta);
            wydruk.Dane("Dokumenty", t);
            wydruk.Dane("Razem", wSprzedazKontahentom.Razem(t, "brutto", "zaplacono", "pozostalo"));
        }
    }
}
