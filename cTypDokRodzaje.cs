/*
 * Seeds table typdok with one row per document kind, each method being a one-line call to the
 * shared Dodaj. Dodaj looks the skrot up through cTypDok and writes nothing if it is found, so
 * calling a method twice still adds only one row. The rodzaj and typDok arguments are string
 * constants parsed to int. The stan flag written here is what cPozycja.Usun later reads to decide
 * whether deleting a document's rows gives stock back.
 */
using static ZaldeVel.cTypDokPola;

namespace ZaldeVel
{
    /// <summary>
    /// Dopisuje do tabeli typdok brakujące rodzaje dokumentów (przy tworzeniu i aktualizacji bazy).
    /// Każda metoda dodaje swój typ tylko wtedy, gdy nie ma jeszcze typu o tym skrócie.
    /// rejestr: rejestr VAT, finanse: rozliczany w finansach, stan: zmienia stan magazynu.
    /// </summary>
    internal static class cTypDokRodzaje
    {
        /// <summary>
        /// rejestrOss defaults to 0, and only the two OSS methods pass 1.
        /// </summary>
        private static void Dodaj(string skrot, string nazwa, string rodzaj, string typDok, int rejestr, int finanse, int stan, int rejestrOss = 0)
        {
            // The lookup reads Skrot back, and if it equals the requested skrot the type exists.
            if (new cTypDok(skrot).Skrot == skrot)
            {
                return;
            }
            // A new type starts with format skrot + "/#n/#R" (FV/#n/#R for FV), with nr and mc at
            // 0, pokazKod and pokazEAN at 0, and an empty description. int.Parse throws
            // FormatException if a rodzaj or typDok constant is not a whole number.
            object[,] pola =
            {
                { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                { Pole_SKROT, skrot },
                { Pole_NAZWA, nazwa },
                { Pole_FORMAT, skrot + "/#n/#R" },
                { Pole_NR, 0 },
                { Pole_MC, 0 },
                { Pole_POKAZKOD, 0 },
                { Pole_POKAZEAN, 0 },
                { Pole_RODZAJ, int.Parse(rodzaj) },
                { Pole_TYP_DOK, int.Parse(typDok) },
                { Pole_REJESTR, rejestr },
                { Pole_REJESTR_OSS, rejestrOss },
                { Pole_FINANSE, finanse },
                { Pole_STAN, stan },
                { Pole_OPIS, "" }
            };
            // The row is inserted under the current firm, mDanePodstawowe.IDFirmy.
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", pola, "");
        }

        // sprzedaż
        internal static void CzyJestTypDokumentuFaktura() => Dodaj("FV", "Faktura", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 1, 1, 1);
        /// <summary>
        /// Corrections share rodzaj and flags with their base type and differ only in typDok, skrot
        /// and nazwa.
        /// </summary>
        internal static void CzyJestTypDokumentuFakturaKorekta() => Dodaj("KFV", "Faktura korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 1, 1, 1);
        /// <summary>
        /// FM, WDT and FVW carry the same name and flags as FV, so only skrot tells them apart.
        /// </summary>
        internal static void CzyJestTypDokumentuFakturaMarza() => Dodaj("FM", "Faktura", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuFakturaMarzaKorekta() => Dodaj("KFM", "Faktura korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuWewnatrzwspolnotowa() => Dodaj("WDT", "Faktura", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuWewnatrzwspolnotowaKorekta() => Dodaj("KWDT", "Faktura korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuFakturaWalutowa() => Dodaj("FVW", "Faktura", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuFakturaWalutowaKorekta() => Dodaj("KFVW", "Faktura korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 1, 1, 1);
        /// <summary>
        /// The OSS pair writes rejestr 0 and rejestrOss 1.
        /// </summary>
        internal static void CzyJestTypDokumentuFakturaWalutowaOSS() => Dodaj("FVWOSS", "Faktura", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 0, 1, 1, 1);
        internal static void CzyJestTypDokumentuFakturaWalutowaOSSKorekta() => Dodaj("KFVWOSS", "Faktura korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 0, 1, 1, 1);
        /// <summary>
        /// Advance invoices write stan 0, so their rows leave towar.stan alone whenever cPozycja is
        /// given this type's stan.
        /// </summary>
        internal static void CzyJestTypDokumentuFakturaZaliczkowa() => Dodaj("ZAL", "Faktura zaliczkowa", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 1, 1, 0);
        internal static void CzyJestTypDokumentuFakturaZaliczkowaKorekta() => Dodaj("KZAL", "Faktura zaliczkowa korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 1, 1, 0);
        internal static void CzyJestTypDokumentuParagon() => Dodaj("PAR", "Paragon", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuParagonKorekta() => Dodaj("KPA", "Korekta paragonu", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuRachunekUproszczony() => Dodaj("RUP", "Rachunek uproszczony", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 1, 1, 1);
        internal static void CzyJestTypDokumentuRachunekUproszczonyKorekta() => Dodaj("KRU", "Korekta rachunku uproszczonego", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 1, 1, 1);
        /// <summary>
        /// The RAC and RAW families write rejestr 0 but still finanse 1 and stan 1.
        /// </summary>
        internal static void CzyJestTypDokumentuFakturaBezVat() => Dodaj("RAC", "Faktura", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 0, 1, 1);
        internal static void CzyJestTypDokumentuFakturaBezVatKorekta() => Dodaj("KRA", "Faktura korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 0, 1, 1);
        internal static void CzyJestTypDokumentuFakturaBezVatWaluta() => Dodaj("RAW", "Faktura", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 0, 1, 1);
        internal static void CzyJestTypDokumentuFakturaBezVatWalutaKorekta() => Dodaj("KRAW", "Faktura korygująca", RODZAJ_SPRZEDAZ, TYP_DOK_KOREKTA_SPRZEDAZ, 0, 1, 1);
        /// <summary>
        /// The three proformas and ZAM write all three flags as 0.
        /// </summary>
        internal static void CzyJestTypDokumentuProforma() => Dodaj("FPV", "Proforma", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 0, 0, 0);
        internal static void CzyJestTypDokumentuProformaWalutowa() => Dodaj("PFW", "Proforma walutowa", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 0, 0, 0);
        internal static void CzyJestTypDokumentuProforamBezVat() => Dodaj("PRR", "Proforma", RODZAJ_SPRZEDAZ, TYP_DOK_SPRZEDAZ, 0, 0, 0);
        internal static void CzyJestTypDokumentuZamowienie() => Dodaj("ZAM", "Zamówienie", RODZAJ_SPRZEDAZ, TYP_DOK_ZAMOWIENIE_OBCE, 0, 0, 0);

        // zakup
        internal static void CzyJestTypDokumentuFakturaZakupu() => Dodaj("FZ", "Faktura zakupu", RODZAJ_ZAKUP, TYP_DOK_ZAKUP, 1, 1, 1);
        /// <summary>
        /// With stan 1, a purchase correction changes stock by ilosc minus ilosc_old in cPozycja,
        /// in the direction set by the value RODZAJ_ZAKUP parses to.
        /// </summary>
        internal static void CzyJestTypDokumentuDokumentZakupuKorekta() => Dodaj("KFZ", "Korekta faktury zakupu", RODZAJ_ZAKUP, TYP_DOK_KOREKTA_ZAKUP, 1, 1, 1);

        // magazyn, finanse, oferty, inne
        internal static void CzyJestTypDokumentuWZ() => Dodaj("WZ", "Wydanie z magazynu", RODZAJ_MAGAZYN, TYP_DOK_WYDANIE, 0, 0, 0);
        /// <summary>
        /// The cash and bank types write every flag as 0 and differ in typDok, which is
        /// TYP_DOK_KASA or TYP_DOK_BANK.
        /// </summary>
        internal static void CzyJestTypDokumentuKasaPrzyjmie() => Dodaj("KP", "Kasa przyjmie", RODZAJ_KASA, TYP_DOK_KASA, 0, 0, 0);
        internal static void CzyJestTypDokumentuKasaWyda() => Dodaj("KW", "Kasa wyda", RODZAJ_KASA, TYP_DOK_KASA, 0, 0, 0);
        internal static void CzyJestTypDokumentuBankPrzyjmie() => Dodaj("BP", "Bank przyjmie", RODZAJ_KASA, TYP_DOK_BANK, 0, 0, 0);
        internal static void CzyJestTypDokumentuBankWyda() => Dodaj("BW", "Bank wyda", RODZAJ_KASA, TYP_DOK_BANK, 0, 0, 0);
        /// <summary>
        /// The offers, like every type below them, write all flags as 0.
        /// </summary>
        internal static void CzyJestTypDokumentuOferta() => Dodaj("OFE", "Oferta", RODZAJ_OFERTA, TYP_DOK_OFERTA, 0, 0, 0);
        internal static void CzyJestTypDokumentuOfertaWalutowa() => Dodaj("OFW", "Oferta walutowa", RODZAJ_OFERTA, TYP_DOK_OFERTA, 0, 0, 0);
        internal static void CzyJestTypDokumentuGwarancja() => Dodaj("GW", "Gwarancja", RODZAJ_INNE, TYP_DOK_INNE, 0, 0, 0);
        internal static void CzyJestTypDokumentuNota() => Dodaj("NOT", "Nota korygująca", RODZAJ_INNE, TYP_DOK_INNE, 0, 0, 0);
        /// <summary>
        /// CMR is the only type here with rodzaj RODZAJ_CMR, and it shares typDok TYP_DOK_INNE with
        /// GW, NOT and PWYT.
        /// </summary>
        internal static void CzyJestTypDokumentuListPrzewozowyCMR() => Dodaj("CMR", "List przewozowy CMR", RODZAJ_CMR, TYP_DOK_INNE, 0, 0, 0);
        internal static void CzyJestTypDokumentuPotwierdzenieWywozu() => Dodaj("PWYT", "Potwierdzenie wywozu", RODZAJ_POWIERZCHNIE_WYWOZU, TYP_DOK_INNE, 0, 0, 0);
    }
}
