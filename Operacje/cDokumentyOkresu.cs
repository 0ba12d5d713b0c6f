using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Dokumenty okresu dla eksportów (JPK, EPP): sprzedaż rozliczana przez finanse według daty
    /// wystawienia albo sprzedaży (pole mc dokumentu, jak w cFormat3) i zakupy według daty
    /// otrzymania; do tego tabela VAT i pozycje dokumentu.
    /// </summary>
    internal static class cDokumentyOkresu
    {
        /// <summary>
        /// Wiersz tabeli VAT dokumentu; nazwa stawki bez "%" i małymi literami ("23", "zw", "np").
        /// </summary>
        internal class Stawka
        {
            internal string nazwa;
            internal decimal netto, vat, brutto, nettoWaluta, vatWaluta;
        }

        internal static List<cDok> DokumentySprzedazy(DateTime od, DateTime doDnia, bool paragony)
        {
            string typy = paragony
                ? cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse
                : cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezParagonow;
            return Dokumenty("select id from dok where typ in (" + typy + ") and ((mc=true and wyst>=? and wyst<=?) or " +
                             "(mc=false and sprz>=? and sprz<=?)) order by wyst, nr", od.Date, doDnia.Date, od.Date, doDnia.Date);
        }

        internal static List<cDok> DokumentyZakupu(DateTime od, DateTime doDnia)
        {
            return Dokumenty("select id from dok where typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse +
                             ") and otrz>=? and otrz<=? order by otrz, nr", od.Date, doDnia.Date);
        }

        private static List<cDok> Dokumenty(string sql, params object[] wartosci)
        {
            var lista = new List<cDok>();
            foreach (DataRow wiersz in cZapytanieSql.Tabela(sql, wartosci).Rows)
            {
                var dok = new cDok();
                dok.CzyJestDokumentPoId(Convert.ToInt32(wiersz["id"]));
                lista.Add(dok);
            }
            return lista;
        }

        internal static List<Stawka> Stawki(int idDok)
        {
            var lista = new List<Stawka>();
            var vat = new cVat();
            vat.CzyJest(idDok.ToString());
            vat.pierwszyRekord();
            // czyPoczatek z cDane zwraca koniec zestawu.
            while (!vat.czyPoczatek())
            {
                lista.Add(new Stawka { nazwa = vat.vatStawka.Replace("%", "").Trim().ToLower(), netto = vat.netto, vat = vat.vat, brutto = vat.brutto,
                    nettoWaluta = vat.netto_waluta, vatWaluta = vat.vat_waluta });
                vat.nastepnyRekord();
            }
            return lista;
        }

        internal static DataTable Pozycje(int idDok)
        {
            return cZapytanieSql.Tabela("select nazwa, jm, ilosc, cena, netto, brutto, vat from dane where nrdok=? order by id", idDok);
        }

        /// <summary>
        /// Kwota z kropką i dwoma miejscami ("1230.00").
        /// </summary>
        internal static string Kwota(decimal kwota)
        {
            return kwota.ToString("0.00", CultureInfo.InvariantCulture);
        }

        internal static string Data(DateTime data)
        {
            return data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adres w jednym wierszu: "Polna 5/2, 30-001 Kraków", bez przecinka, gdy nie ma ulicy.
        /// </summary>
        internal static string Adres(string ulica, string kodPocztowy, string miejscowosc)
        {
            return ((ulica ?? "").Trim() + ", " + kodPocztowy + " " + miejscowosc).Trim(' ', ',');
        }

        /// <summary>
        /// NIP bez kresek i spacji.
        /// </summary>
        internal static string Nip(string nip)
        {
            return (nip ?? "").Replace("-", "").Replace(" ", "").Trim();
        }
    }
}
