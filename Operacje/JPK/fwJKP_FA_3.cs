/*
 * Checks the tax office code first. It then walks the sales documents of the chosen range,
 * building one Faktura per document from its VAT table and one FakturaWiersz per item row, and
 * totals the P_15 values and the row net values as it goes. These elements, two control blocks
 * and, for variant 2, a fixed rate table are placed under a JPK root and saved as UTF-8 XML.
 * Wariant is virtual, so an override changes the namespaces, header codes, file name, title, the
 * typ attribute and which variant-specific fields are written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using static ZaldeVel.Operacje.cDokumentyOkresu;

namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// Kreator JPK_FA(3): faktury sprzedaży okresu (bez paragonów) z tabelą VAT i pozycjami, w
    /// strukturze Ministerstwa Finansów; fwJKP_FA pisze tą samą drogą wariant 2.
    /// </summary>
    public partial class fwJKP_FA_3 : fwEksport
    {
        protected Label lblCel;
        protected ComboBox cbCel;
        protected Label lblKodUrzedu;
        protected TextBox txtKodUrzedu;

        public fwJKP_FA_3()
        {
            InitializeComponent();
            // Wariant is read through the override, so a subclass gets its own title without its
            // own constructor.
            Text = "JPK_FA(" + Wariant + ")";
        }

        /// <summary>
        /// Only the value 3 selects the newer namespaces and the P_18A and P_14_nW fields. Only 2
        /// adds the typ attribute and the StawkiPodatku block.
        /// </summary>
        protected virtual int Wariant => 3;

        protected override string NazwaPliku => "JPK_FA_" + Wariant + ".xml";

        /// <summary>
        /// Pozycja P_13_n/P_14_n stawki: 1 podstawowa, 2 i 3 obniżone, 4 ryczałt, 6 zero, 7 zw;
        /// 0 dla stawek bez osobnej pozycji (np, oo), które są tylko w P_15.
        /// </summary>
        private static int PozycjaStawki(string stawka)
        {
            switch (stawka)
            {
                case "23": case "22": return 1;
                case "8": case "7": return 2;
                case "5": return 3;
                case "4": case "3": return 4;
                case "0": return 6;
                case "zw": case "zw.": return 7;
                // Position 0 collects unlisted rates. The output loop starts at 1, so these
                // amounts never get a P_13 or P_14 element. Position 5 is never returned, so
                // P_13_5 never appears.
                default: return 0;
            }
        }

        protected override string Generuj(string plik)
        {
            // The trimmed code must be exactly four digit characters. Otherwise a warning is
            // shown, null is returned and no file is written.
            if (txtKodUrzedu.Text.Trim().Length != 4 || !txtKodUrzedu.Text.Trim().All(char.IsDigit))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wpisz czterocyfrowy kod urzędu skarbowego.");
                return null;
            }
            XNamespace tns = Wariant == 3 ? "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/" : "http://jpk.mf.gov.pl/wzor/2016/03/09/03095/";
            XNamespace etd = Wariant == 3 ? "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/"
                                          : "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/";
            // Returns the typ="G" attribute for variant 2 and null otherwise; XElement ignores
            // null.
            Func<XAttribute> typG = () => Wariant == 2 ? new XAttribute("typ", "G") : null;
            // Leaves out an optional element when its value is null or empty instead of writing an
            // empty tag.
            Func<XName, string, XElement> opcja = (nazwa, wartosc) => string.IsNullOrEmpty(wartosc) ? null : new XElement(nazwa, wartosc);
            var firma = new cFirma();
            string adresFirmy = Adres(firma.ulicaPelna, firma.kodPocztowy, firma.miejscowosc);

            var faktury = new List<XElement>();
            var wiersze = new List<XElement>();
            decimal wartoscFaktur = 0, wartoscWierszy = 0;
            foreach (cDok dok in DokumentySprzedazy(dtOd.Value, dtDo.Value, false))
            {
                // Foreign-currency amounts are used only when the rate is non-zero and the
                // currency code is set and is not PLN. Example: an EUR document writes nettoWaluta
                // and vatWaluta into P_13 and P_14, the PLN VAT into P_14_nW, and bruttoWaluta
                // into P_15.
                bool waluta = dok.kurs != 0 && dok.waluta != "" && dok.waluta != "PLN";
                // Indexed directly by PozycjaStawki, which returns 0 to 7, so eight slots are
                // needed.
                var p13 = new decimal[8];
                var p14 = new decimal[8];
                var p14W = new decimal[8];
                var stawki = Stawki(dok.id);
                foreach (Stawka s in stawki)
                {
                    int i = PozycjaStawki(s.nazwa);
                    p13[i] += waluta ? s.nettoWaluta : s.netto;
                    p14[i] += waluta ? s.vatWaluta : s.vat;
                    p14W[i] += s.vat;
                }
                decimal p15 = waluta ? dok.bruttoWaluta : dok.brutto;
                // The invoice total adds P_15 exactly as written, which is in the invoice's own
                // currency when waluta is set.
                wartoscFaktur += p15;
                var fa = new XElement(tns + "Faktura", typG(),
                    new XElement(tns + "KodWaluty", waluta ? dok.waluta : "PLN"),
                    new XElement(tns + "P_1", Data(dok.wyst)),
                    new XElement(tns + "P_2A", dok.nazwa),
                    new XElement(tns + "P_3A", dok.nazwaKontrahent),
                    new XElement(tns + "P_3B", Adres(dok.ulicaPelna, dok.kodPocztowy, dok.miasto)),
                    new XElement(tns + "P_3C", firma.nazwa),
                    new XElement(tns + "P_3D", adresFirmy),
                    new XElement(tns + "P_4A", firma.nipPrefixUE != "" ? firma.nipPrefixUE : "PL"),
                    new XElement(tns + "P_4B", Nip(firma.nip)),
                    opcja(tns + "P_5A", dok.nipPrefixUE),
                    opcja(tns + "P_5B", Nip(dok.nip)),
                    new XElement(tns + "P_6", Data(dok.sprz)));
                // Positions are written only if some rate in the table maps to them. Positions 6
                // (0%) and 7 (zw) get a net field only. Example: rates 23 and zw give P_13_1,
                // P_14_1 and P_13_7.
                for (int i = 1; i <= 7; i++)
                {
                    if (!stawki.Any(s => PozycjaStawki(s.nazwa) == i))
                        continue;
                    fa.Add(new XElement(tns + ("P_13_" + i), Kwota(p13[i])));
                    if (i <= 5)
                    {
                        fa.Add(new XElement(tns + ("P_14_" + i), Kwota(p14[i])));
                        if (waluta && Wariant == 3)
                            fa.Add(new XElement(tns + ("P_14_" + i + "W"), Kwota(p14W[i])));
                    }
                }
                // Any exempt rate sets P_19 to true and adds the firm's exemption basis as P_19A.
                bool zw = stawki.Any(s => PozycjaStawki(s.nazwa) == 7);
                // P_18 is true when any rate is named "oo". The remaining flags are fixed to
                // false.
                fa.Add(new XElement(tns + "P_15", Kwota(p15)),
                    new XElement(tns + "P_16", "false"),
                    new XElement(tns + "P_17", "false"),
                    new XElement(tns + "P_18", stawki.Any(s => s.nazwa == "oo") ? "true" : "false"),
                    Wariant == 3 ? new XElement(tns + "P_18A", dok.podzielonaPlatnosc ? "true" : "false") : null,
                    new XElement(tns + "P_19", zw ? "true" : "false"),
                    zw ? new XElement(tns + "P_19A", firma.podstawaZwolnienia) : null,
                    new XElement(tns + "P_20", "false"),
                    new XElement(tns + "P_21", "false"),
                    new XElement(tns + "P_22", "false"),
                    new XElement(tns + "P_23", "false"),
                    new XElement(tns + "P_106E_2", "false"),
                    new XElement(tns + "P_106E_3", "false"),
                    new XElement(tns + "RodzajFaktury", dok.skorygowany > 0 ? "KOREKTA" : "VAT"));
                // A positive skorygowany is the id of the corrected document. That document is
                // loaded to get its name and its issue year and month.
                if (dok.skorygowany > 0)
                {
                    var korygowany = new cDok();
                    korygowany.CzyJestDokumentPoId(dok.skorygowany);
                    fa.Add(new XElement(tns + "PrzyczynaKorekty", dok.przyczyna),
                        new XElement(tns + "NrFaKorygowanej", korygowany.nazwa),
                        new XElement(tns + "OkresFaKorygowanej", korygowany.wyst.ToString("yyyy-MM")));
                }
                faktury.Add(fa);

                // Each item's net value is added to the row total used in FakturaWierszCtrl.
                foreach (DataRow poz in Pozycje(dok.id).Rows)
                {
                    decimal netto = Convert.ToDecimal(poz["netto"]);
                    wartoscWierszy += netto;
                    // P_8B uses invariant culture with up to six decimals and no trailing zeros,
                    // so 2.500 becomes "2.5". P_12 drops "%", trims and lowercases, so "23%" gives
                    // "23" and "ZW" gives "zw".
                    wiersze.Add(new XElement(tns + "FakturaWiersz", typG(),
                        new XElement(tns + "P_2B", dok.nazwa),
                        new XElement(tns + "P_7", poz["nazwa"].ToString()),
                        new XElement(tns + "P_8A", poz["jm"].ToString()),
                        new XElement(tns + "P_8B", Convert.ToDecimal(poz["ilosc"]).ToString("0.######", System.Globalization.CultureInfo.InvariantCulture)),
                        new XElement(tns + "P_9A", Kwota(Convert.ToDecimal(poz["cena"]))),
                        new XElement(tns + "P_11", Kwota(netto)),
                        new XElement(tns + "P_12", poz["vat"].ToString().Replace("%", "").Trim().ToLower())));
                }
            }

            // CelZlozenia is the combo index plus one: Złożenie gives 1 and Korekta gives 2.
            // Invoices come before their control block, and item rows come after the optional rate
            // table.
            var jpk = new XElement(tns + "JPK", new XAttribute(XNamespace.Xmlns + "etd", etd),
                new XElement(tns + "Naglowek",
                    new XElement(tns + "KodFormularza", new XAttribute("kodSystemowy", "JPK_FA (" + Wariant + ")"), new XAttribute("wersjaSchemy", "1-0"), "JPK_FA"),
                    new XElement(tns + "WariantFormularza", Wariant),
                    new XElement(tns + "CelZlozenia", cbCel.SelectedIndex + 1),
                    new XElement(tns + "DataWytworzeniaJPK", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
                    new XElement(tns + "DataOd", Data(dtOd.Value)),
                    new XElement(tns + "DataDo", Data(dtDo.Value)),
                    new XElement(tns + "KodUrzedu", txtKodUrzedu.Text.Trim())),
                new XElement(tns + "Podmiot1",
                    new XElement(tns + "IdentyfikatorPodmiotu",
                        new XElement(etd + "NIP", Nip(firma.nip)),
                        new XElement(etd + "PelnaNazwa", firma.nazwa)),
                    new XElement(tns + "AdresPodmiotu",
                        new XElement(etd + "KodKraju", "PL"),
                        opcja(etd + "Ulica", firma.ulica),
                        opcja(etd + "NrDomu", firma.nrDomu),
                        opcja(etd + "NrLokalu", firma.nrLokalu),
                        new XElement(etd + "Miejscowosc", firma.miejscowosc),
                        new XElement(etd + "KodPocztowy", firma.kodPocztowy))),
                faktury,
                new XElement(tns + "FakturaCtrl",
                    new XElement(tns + "LiczbaFaktur", faktury.Count),
                    new XElement(tns + "WartoscFaktur", Kwota(wartoscFaktur))),
                Wariant == 2
                    ? new XElement(tns + "StawkiPodatku",
                        new XElement(tns + "Stawka1", "0.23"), new XElement(tns + "Stawka2", "0.08"), new XElement(tns + "Stawka3", "0.05"),
                        new XElement(tns + "Stawka4", "0.00"), new XElement(tns + "Stawka5", "0.00"))
                    : null,
                wiersze,
                new XElement(tns + "FakturaWierszCtrl",
                    new XElement(tns + "LiczbaWierszyFaktur", wiersze.Count),
                    new XElement(tns + "WartoscWierszyFaktur", Kwota(wartoscWierszy))));
            // After saving, a description naming the variant is returned. The failed validation
            // path returns null instead.
            new XDocument(new XDeclaration("1.0", "UTF-8", null), jpk).Save(plik);
            return "Plik JPK_FA(" + Wariant + ")";
        }

        /// <summary>
        /// cbCel starts at index 0 and txtKodUrzedu accepts at most four characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCel = new System.Windows.Forms.Label();
            this.cbCel = new System.Windows.Forms.ComboBox();
            this.lblKodUrzedu = new System.Windows.Forms.Label();
            this.txtKodUrzedu = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCel
            // 
            this.lblCel.Location = new System.Drawing.Point(12, 75);
            this.lblCel.Name = "lblCel";
            this.lblCel.Size = new System.Drawing.Size(90, 18);
            this.lblCel.Text = "Cel złożenia:";
            // 
            // cbCel
            // 
            this.cbCel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCel.Items.AddRange(new object[] { "Złożenie", "Korekta" });
            this.cbCel.Location = new System.Drawing.Point(108, 72);
            this.cbCel.Name = "cbCel";
            this.cbCel.SelectedIndex = 0;
            this.cbCel.Size = new System.Drawing.Size(110, 21);
            this.cbCel.TabIndex = 4;
            // 
            // lblKodUrzedu
            // 
            this.lblKodUrzedu.Location = new System.Drawing.Point(12, 105);
            this.lblKodUrzedu.Name = "lblKodUrzedu";
            this.lblKodUrzedu.Size = new System.Drawing.Size(90, 18);
            this.lblKodUrzedu.Text = "Kod urzędu:";
            // 
            // txtKodUrzedu
            // 
            this.txtKodUrzedu.Location = new System.Drawing.Point(108, 102);
            this.txtKodUrzedu.MaxLength = 4;
            this.txtKodUrzedu.Name = "txtKodUrzedu";
            this.txtKodUrzedu.Size = new System.Drawing.Size(60, 20);
            this.txtKodUrzedu.TabIndex = 5;
            // 
            // fwJKP_FA_3
            // 
            this.Controls.Add(this.lblCel);
            this.Controls.Add(this.cbCel);
            this.Controls.Add(this.lblKodUrzedu);
            this.Controls.Add(this.txtKodUrzedu);
            this.Name = "fwJKP_FA_3";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
