using System;
using System.Data;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Dokumenty wystawione w okresie, niezapłacone (brutto różne od zera), z kwotą pozostałą do
    /// zapłaty: sprzedaży (rodzaj 0) albo zakupu (1). Tabele Dokumenty i Razem.
    /// </summary>
    internal class fwNieRozliczonaSprzedaz : fwZestawienieOkresu
    {
        private readonly string mTypy;

        internal fwNieRozliczonaSprzedaz(int rodzaj) : this(rodzaj == 1 ? cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse : cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse,
            rodzaj == 1 ? "Nierozliczone zakupy" : "Nierozliczona sprzedaż")
        {
        }

        protected fwNieRozliczonaSprzedaz(string typy, string tytul) : base("Nierozliczone dokumenty", tytul)
        {
            mTypy = typy;
        }

        protected override void Zestaw(DateTime od, DateTime doDnia)
        {
            DataTable dokumenty = cZapytanieSql.Tabela("select nazwak, nazwa, nrdokdos, wyst, termin, brutto, zaplacono, brutto - zaplacono as pozostalo from dok " +
                "where zaplacony = 0 and brutto <> 0 and typ in (" + mTypy + ") and wyst >= ? and wyst < ? order by nazwak, wyst", od, doDnia);
            Dane("Dokumenty", dokumenty);
            Dane("Razem", wSprzedazKontahentom.Razem(dokumenty, "brutto", "zaplacono", "pozostalo"));
        }
    }

    /// <summary>Niezapłacone proformy (rodzaj 0: wszystkie rodzaje proform) wystawione w okresie.</summary>
    internal class fwNieRozliczonaProforma : fwNieRozliczonaSprzedaz
    {
        internal fwNieRozliczonaProforma(int rodzaj) : base(cTypDokZapytanieSelect.Sprzedazowe + " and skrot in ('FPV','PFW','PRR')", "Nierozliczone proformy")
        {
        }
    }
}
