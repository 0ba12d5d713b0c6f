/*
 * Builds VAT register rows for a date range in the constructor. Each sales document becomes a
 * SprzedazWiersz and each purchase document becomes a ZakupWiersz, and both are appended to public
 * lists. While the rows are built, each K_ amount is also added into Sumy, and output and input
 * VAT totals are accumulated. SprzedazCtrl, ZakupCtrl and Sumy therefore only hold complete values
 * once the constructor has finished. The v7 flag picks the purchase field numbers and decides
 * which optional elements appear. Every element is created in the tns namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using static ZaldeVel.Operacje.cDokumentyOkresu;

namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// Wiersze ewidencji VAT dla JPK_VAT(3) i JPK_V7M/V7K(2): SprzedazWiersz z kwotami K_ według
    /// stawek z tabeli VAT dokumentu, ZakupWiersz z podstawą i podatkiem naliczonym, i ich sumy.
    /// </summary>
    internal class cJpkEwidencja
    {
        /// <summary>Pola K_ podatku należnego (5%, 8%, 23%).</summary>
        internal static readonly int[] PolaPodatkuNaleznego = { 16, 18, 20 };

        /// <summary>Znaczniki wiersza sprzedaży w kolejności struktury JPK_V7(2).</summary>
        private static readonly (string nazwa, int pozycja)[] Znaczniki =
        {
            ("GTU_01", mDanePodstawowe.jpk_GTU_01), ("GTU_02", mDanePodstawowe.jpk_GTU_02), ("GTU_03", mDanePodstawowe.jpk_GTU_03),
            ("GTU_04", mDanePodstawowe.jpk_GTU_04), ("GTU_05", mDanePodstawowe.jpk_GTU_05), ("GTU_06", mDanePodstawowe.jpk_GTU_06),
            ("GTU_07", mDanePodstawowe.jpk_GTU_07), ("GTU_08", mDanePodstawowe.jpk_GTU_08), ("GTU_09", mDanePodstawowe.jpk_GTU_09),
            ("GTU_10", mDanePodstawowe.jpk_GTU_10), ("GTU_11", mDanePodstawowe.jpk_GTU_11), ("GTU_12", mDanePodstawowe.jpk_GTU_12),
            ("GTU_13", mDanePodstawowe.jpk_GTU_13), ("WSTO_EE", mDanePodstawowe.jpk_WSTO_EE), ("IED", mDanePodstawowe.jpk_IED),
            ("TP", mDanePodstawowe.jpk_TP), ("TT_WNT", mDanePodstawowe.jpk_TT_WNT), ("TT_D", mDanePodstawowe.jpk_TT_D),
            ("MR_T", mDanePodstawowe.jpk_MR_T), ("MR_UZ", mDanePodstawowe.jpk_MR_UZ), ("I_42", mDanePodstawowe.jpk_I_42),
            ("I_63", mDanePodstawowe.jpk_I_63), ("B_SPV", mDanePodstawowe.jpk_B_SPV), ("B_SPV_DOSTAWA", mDanePodstawowe.jpk_B_SPV_DOSTAWA),
            ("B_MPV_PROWIZJA", mDanePodstawowe.jpk_B_MPV_PROWIZJA)
        };

        private readonly XNamespace tns;
        private readonly bool v7;
        internal readonly List<XElement> Sprzedaz = new List<XElement>();
        internal readonly List<XElement> Zakupy = new List<XElement>();
        /// <summary>Sumy pól K_ sprzedaży i zakupów okresu (numer pola, kwota).</summary>
        internal readonly SortedDictionary<int, decimal> Sumy = new SortedDictionary<int, decimal>();
        /// <summary>
        /// PodatekNalezny only takes sales fields 16, 18 and 20. PodatekNaliczony takes the whole
        /// VAT of every purchase document.
        /// </summary>
        internal decimal PodatekNalezny, PodatekNaliczony;

        /// <summary>
        /// v7: struktura JPK_V7 (znaczniki, zakupy w K_42/K_43); inaczej JPK_VAT(3) (adresy,
        /// zakupy w K_45/K_46).
        /// </summary>
        internal cJpkEwidencja(XNamespace tns, bool v7, DateTime od, DateTime doDnia)
        {
            this.tns = tns;
            this.v7 = v7;
            // Each row is built before it is added, so the Count + 1 read inside the builders
            // numbers the rows 1, 2, 3 and so on. Sales rows are built before purchase rows.
            foreach (cDok dok in DokumentySprzedazy(od, doDnia, true))
                Sprzedaz.Add(WierszSprzedazy(dok));
            foreach (cDok dok in DokumentyZakupu(od, doDnia))
                Zakupy.Add(WierszZakupu(dok));
        }

        private XElement WierszSprzedazy(cDok dok)
        {
            string skrot = new cTypDok(dok.typ).Skrot;
            // Per-document amounts keyed by K_ field number. They are sorted, so the K_ elements
            // come out in ascending field order.
            var k = new SortedDictionary<int, decimal>();
            foreach (Stawka s in Stawki(dok.id))
            {
                // Example: a VAT table with "23" (net 100, VAT 23) and "zw" (net 50) gives k =
                // {10: 50, 19: 100, 20: 23}, and PodatekNalezny grows by 23. Rate names not listed
                // here add nothing to the row.
                switch (s.nazwa)
                {
                    case "zw": case "zw.": Dodaj(k, 10, s.netto); break;
                    case "np": Dodaj(k, 11, s.netto); break;
                    // A 0% rate goes to K_21 on WDT or KWDT documents and to K_13 on all others.
                    case "0": Dodaj(k, skrot == "WDT" || skrot == "KWDT" ? 21 : 13, s.netto); break;
                    case "5": Dodaj(k, 15, s.netto); Dodaj(k, 16, s.vat); break;
                    case "8": case "7": Dodaj(k, 17, s.netto); Dodaj(k, 18, s.vat); break;
                    case "23": case "22": Dodaj(k, 19, s.netto); Dodaj(k, 20, s.vat); break;
                    case "oo": Dodaj(k, 31, s.netto); break;
                }
            }
            // The per-document fields are added into the period totals that Deklaracja later
            // rounds into P_ fields.
            foreach (var para in k)
                Dodaj(Sumy, para.Key, para.Value);
            PodatekNalezny += k.Where(p => PolaPodatkuNaleznego.Contains(p.Key)).Sum(p => p.Value);

            // Receipts get "brak" as both contractor number and name, and also as the address in
            // JPK_VAT. In v7 they are marked with TypDokumentu RO.
            bool paragon = skrot == "PAR" || skrot == "KPA";
            // Null children are skipped by XElement, so the conditional elements simply drop out.
            // The order of children here is the order they appear in the file.
            var wiersz = new XElement(tns + "SprzedazWiersz",
                new XElement(tns + "LpSprzedazy", Sprzedaz.Count + 1),
                v7 && dok.nipPrefixUE != "" ? new XElement(tns + "KodKrajuNadaniaTIN", dok.nipPrefixUE) : null,
                new XElement(tns + "NrKontrahenta", paragon || Nip(dok.nip) == "" ? "brak" : Nip(dok.nip)),
                new XElement(tns + "NazwaKontrahenta", paragon || dok.nazwaKontrahent == "" ? "brak" : dok.nazwaKontrahent),
                v7 ? null : new XElement(tns + "AdresKontrahenta", paragon ? "brak" : Adres(dok.ulicaPelna, dok.kodPocztowy, dok.miasto)),
                new XElement(tns + "DowodSprzedazy", dok.nazwa),
                new XElement(tns + "DataWystawienia", Data(dok.wyst)),
                v7 && dok.sprz.Date == dok.wyst.Date ? null : new XElement(tns + "DataSprzedazy", Data(dok.sprz)),
                v7 && paragon ? new XElement(tns + "TypDokumentu", "RO") : null);
            if (v7)
            {
                // Marks are looked up by their pozycja index. Only entries equal to "1" become
                // elements, which are added in Znaczniki order after the header elements and
                // before the K_ fields.
                string[] oznaczenia = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(dok.oznaczenieJpkVAT);
                foreach (var z in Znaczniki)
                    if (oznaczenia[z.pozycja] == "1")
                        wiersz.Add(new XElement(tns + z.nazwa, "1"));
            }
            foreach (var para in k)
                wiersz.Add(new XElement(tns + ("K_" + para.Key), Kwota(para.Value)));
            return wiersz;
        }

        private XElement WierszZakupu(cDok dok)
        {
            // A purchase row sums every rate in the VAT table, with no split by rate.
            decimal netto = 0, vat = 0;
            foreach (Stawka s in Stawki(dok.id))
            {
                netto += s.netto;
                vat += s.vat;
            }
            // v7 uses K_42 and K_43; otherwise K_45 and K_46. The VAT field is always the net
            // field plus one.
            int poleNetto = v7 ? 42 : 45;
            Dodaj(Sumy, poleNetto, netto);
            Dodaj(Sumy, poleNetto + 1, vat);
            PodatekNaliczony += vat;
            // DowodZakupu prefers the supplier's own document number and falls back to the
            // document name when it is empty.
            return new XElement(tns + "ZakupWiersz",
                new XElement(tns + "LpZakupu", Zakupy.Count + 1),
                v7 && dok.nipPrefixUE != "" ? new XElement(tns + "KodKrajuNadaniaTIN", dok.nipPrefixUE) : null,
                new XElement(tns + "NrDostawcy", Nip(dok.nip) == "" ? "brak" : Nip(dok.nip)),
                new XElement(tns + "NazwaDostawcy", dok.nazwaKontrahent),
                v7 ? null : new XElement(tns + "AdresDostawcy", Adres(dok.ulicaPelna, dok.kodPocztowy, dok.miasto)),
                new XElement(tns + "DowodZakupu", dok.nrDokDostawcy != "" ? dok.nrDokDostawcy : dok.nazwa),
                new XElement(tns + "DataZakupu", Data(dok.wyst)),
                new XElement(tns + "DataWplywu", Data(dok.dataOtrzymania)),
                new XElement(tns + ("K_" + poleNetto), Kwota(netto)),
                new XElement(tns + ("K_" + (poleNetto + 1)), Kwota(vat)));
        }

        /// <summary>
        /// Count and tax reflect the rows built so far, which are all rows once construction is
        /// complete.
        /// </summary>
        internal XElement SprzedazCtrl()
        {
            return new XElement(tns + "SprzedazCtrl",
                new XElement(tns + "LiczbaWierszySprzedazy", Sprzedaz.Count),
                new XElement(tns + "PodatekNalezny", Kwota(PodatekNalezny)));
        }

        internal XElement ZakupCtrl()
        {
            return new XElement(tns + "ZakupCtrl",
                new XElement(tns + "LiczbaWierszyZakupow", Zakupy.Count),
                new XElement(tns + "PodatekNaliczony", Kwota(PodatekNaliczony)));
        }

        /// <summary>
        /// For a missing key, TryGetValue leaves jest at 0, so the first call stores the amount and
        /// later calls for the same field add to it.
        /// </summary>
        private static void Dodaj(SortedDictionary<int, decimal> kwoty, int pole, decimal kwota)
        {
            kwoty.TryGetValue(pole, out decimal jest);
            kwoty[pole] = jest + kwota;
        }
    }
}
