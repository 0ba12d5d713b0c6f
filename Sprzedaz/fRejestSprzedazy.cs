using System;
using System.Data;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Rejestr VAT za okres: sprzedaży (rodzaj 0) albo zakupów (1) z dokumentów typów ujmowanych w
    /// rejestrze. Każdy dokument z podziałem na stawki VAT (tabela Dokumenty), sumy okresu według
    /// stawek (Stawki) i razem (Razem).
    /// </summary>
    internal class fRejestSprzedazy : fwZestawienieOkresu
    {
        private readonly string mTypy;
        private readonly string mGrupa;

        internal fRejestSprzedazy(int rodzaj) : this((rodzaj == 1 ? cTypDokZapytanieSelect.Zakupowe : cTypDokZapytanieSelect.Sprzedazowe) + " and rejestr=1",
            rodzaj == 1 ? "Rejestr zakupów" : "Rejestr sprzedaży", "Rejestr sprzedazy", "v.vatw, v.vatnazwa")
        {
        }

        /// <param name="grupa">Kolumny, według których sumowane są Stawki.</param>
        protected fRejestSprzedazy(string typy, string tytul, string szablon, string grupa) : base(szablon, tytul)
        {
            mTypy = typy;
            mGrupa = grupa;
        }

        protected override void Zestaw(DateTime od, DateTime doDnia)
        {
            const string zrodlo = " from vat v inner join dok d on v.iddok = d.id where d.typ in ({0}) and d.wyst >= ? and d.wyst < ? ";
            DataTable dokumenty = cZapytanieSql.Tabela("select d.wyst, d.sprz, d.nazwa, d.nazwak, d.nip, d.kraj, d.waluta, v.vatnazwa, v.netto, v.vat, v.brutto, v.netto_waluta, v.vat_waluta" +
                string.Format(zrodlo, mTypy) + "order by d.wyst, d.nr, v.vatw desc", od, doDnia);
            DataTable stawki = cZapytanieSql.Tabela("select " + mGrupa + ", sum(v.netto) as netto, sum(v.vat) as vat, sum(v.brutto) as brutto, sum(v.netto_waluta) as netto_waluta, sum(v.vat_waluta) as vat_waluta" +
                string.Format(zrodlo, mTypy) + "group by " + mGrupa + " order by " + mGrupa, od, doDnia);
            Dane("Dokumenty", dokumenty);
            Dane("Stawki", stawki);
            Dane("Razem", wSprzedazKontahentom.Razem(dokumenty, "netto", "vat", "brutto"));
        }
    }

    /// <summary>Rejestr paragonów i ich korekt za okres.</summary>
    internal class fRejestSprzedazyParagonow : fRejestSprzedazy
    {
        internal fRejestSprzedazyParagonow() : base(cTypDokZapytanieSelect.Sprzedazowe + " and skrot in ('PAR','KPA')", "Rejestr paragonów", "Rejestr sprzedazy", "v.vatw, v.vatnazwa")
        {
        }
    }

    /// <summary>Rejestr sprzedaży OSS za okres: dokumenty typów rejestru OSS, sumy według kraju i stawki.</summary>
    internal class fRejestSprzedazyOss : fRejestSprzedazy
    {
        internal fRejestSprzedazyOss() : base(cTypDokZapytanieSelect.Sprzedazowe + " and rejestr_oss=1", "Rejestr sprzedaży OSS", "Rejestr sprzedazy OSS", "d.kraj, d.waluta, v.vatw, v.vatnazwa")
        {
        }
    }
}
