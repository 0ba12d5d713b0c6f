/*
 * Period reports of documents with net, VAT, gross and paid totals, built on fwZestawienieOkresu,
 * which calls Zestaw with the start date and the day after the end date. The type filter is a SQL
 * fragment inlined into an in (...) clause. Subclasses pass their own fragment through the
 * protected constructor, and only the int constructor can switch on cost mode, which reads
 * positions instead of document headers.
 */
using System;
using System.Data;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Dokumenty za okres z sumą netto, VAT, brutto i zapłacono: sprzedaż (rodzaj 0), zakupy (1)
    /// albo koszty (2: zakupy z pozycjami kosztowymi, tylko te pozycje). Tabele Dokumenty i Razem.
    /// </summary>
    internal class fwSprzedaz : fwZestawienieOkresu
    {
        private readonly string mTypy;
        private readonly bool mKoszty;

        internal fwSprzedaz() : this(0)
        {
        }

        internal fwSprzedaz(int rodzaj) : this(rodzaj == 0 ? cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse : cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse,
            rodzaj == 0 ? "Sprzedaż za okres" : rodzaj == 1 ? "Zakupy za okres" : "Koszty za okres")
        {
            // Set after the chained constructor runs; with rodzaj 2 the purchase type list is kept
            // and only positions flagged kosztowy are summed.
            mKoszty = rodzaj == 2;
        }

        protected fwSprzedaz(string typy, string tytul) : base("Sprzedaz za okres", tytul)
        {
            mTypy = typy;
        }

        protected override void Zestaw(DateTime od, DateTime doDnia)
        {
            // Cost mode groups the cost positions per document, with VAT taken as gross minus net
            // of those positions; the inner join drops documents that have no such positions.
            DataTable dokumenty = mKoszty
                ? cZapytanieSql.Tabela("select d.wyst, d.nazwa, d.nrdokdos, d.nazwak, sum(p.netto) as netto, sum(p.brutto) - sum(p.netto) as vat, sum(p.brutto) as brutto, d.zaplacono " +
                    "from dane p inner join dok d on p.nrdok = d.id where p.kosztowy = 1 and d.typ in (" + mTypy + ") and d.wyst >= ? and d.wyst < ? " +
                    "group by d.id, d.wyst, d.nazwa, d.nrdokdos, d.nazwak, d.zaplacono order by d.wyst, d.nazwa", od, doDnia)
                : cZapytanieSql.Tabela("select wyst, nazwa, nrdokdos, nazwak, netto, vat, brutto, zaplacono from dok where typ in (" + mTypy + ") and wyst >= ? and wyst < ? order by wyst, nr", od, doDnia);
            Dane("Dokumenty", dokumenty);
            // Razem totals the same numeric columns that the Dokumenty table carries.
            Dane("Razem", wSprzedazKontahentom.Razem(dokumenty, "netto", "vat", "brutto", "zaplacono"));
        }
    }

    /// <summary>Paragony i ich korekty za okres.</summary>
    internal class fwSprzedazParagonow : fwSprzedaz
    {
        internal fwSprzedazParagonow() : base(cTypDokZapytanieSelect.Sprzedazowe + " and skrot in ('PAR','KPA')", "Zestawienie paragonów")
        {
        }
    }

    /// <summary>Proformy (krajowe, walutowe, bez VAT) za okres.</summary>
    internal class fZestawienieProform : fwSprzedaz
    {
        internal fZestawienieProform() : base(cTypDokZapytanieSelect.Sprzedazowe + " and skrot in ('FPV','PFW','PRR')", "Zestawienie proform")
        {
        }
    }
}
