/*
 * Builds SQL subqueries that return the ids of typdok rows of one rodzaj, meant to sit inside an
 * in (...) condition. The narrower variants start from a broader property and append more
 * and-conditions, so every filter of the base still applies.
 */
namespace ZaldeVel
{
    /// <summary>
    /// Podzapytania zwracające id typów dokumentów danej grupy, do warunków "typ in (...)".
    /// </summary>
    internal static class cTypDokZapytanieSelect
    {
        /// <summary>
        /// Each property appends its where-condition to this prefix. The result is a complete
        /// select with a single id column, and it is rebuilt on every access.
        /// </summary>
        private const string Typy = "select id from typdok where ";

        internal static string Sprzedazowe => Typy + "rodzaj=" + cTypDokPola.RODZAJ_SPRZEDAZ;
        internal static string Zakupowe => Typy + "rodzaj=" + cTypDokPola.RODZAJ_ZAKUP;
        internal static string Magazynowe => Typy + "rodzaj=" + cTypDokPola.RODZAJ_MAGAZYN;
        internal static string Finansowe => Typy + "rodzaj=" + cTypDokPola.RODZAJ_KASA;
        internal static string Inne => Typy + "rodzaj=" + cTypDokPola.RODZAJ_INNE;
        internal static string Oferty => Typy + "rodzaj=" + cTypDokPola.RODZAJ_OFERTA;
        internal static string PotwierdzenieWywozu => Typy + "rodzaj=" + cTypDokPola.RODZAJ_POWIERZCHNIE_WYWOZU;

        /// <summary>
        /// Sprzedaż uwzględniana w finansach (finanse = 1).
        /// </summary>
        internal static string SprzedazoweRozliczanychPrzezFinanse => Sprzedazowe + " and finanse=1";
        /// <summary>
        /// Narrows the finanse=1 sales set by skipping types whose skrot is in this list. Under SQL
        /// rules a type with a null skrot is skipped too.
        /// </summary>
        internal static string SprzedazoweRozliczanychPrzezFinanseBezParagonow => SprzedazoweRozliczanychPrzezFinanse + " and skrot not in ('PAR','KPA')";
        internal static string SprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy => SprzedazoweRozliczanychPrzezFinanse + " and skrot not in ('FVW','KFVW','FVWOSS','KFVWOSS','WDT','KWDT','RAW','KRAW','FM','KFM')";
        internal static string SprzedazoweRozliczanychPrzezFinanseTylkoKorekty => SprzedazoweRozliczanychPrzezFinanse + " and typ_dok=" + cTypDokPola.TYP_DOK_KOREKTA_SPRZEDAZ;
        internal static string ZakupoweRozliczanychPrzezFinanse => Zakupowe + " and finanse=1";
    }
}
