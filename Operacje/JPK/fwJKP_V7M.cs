/*
 * Builds a JPK_V7M or JPK_V7K file for the month taken from dtOd. A cJpkEwidencja for that
 * calendar month supplies the register rows and control blocks, and Deklaracja turns its summed K_
 * fields into declaration P_ fields. Kwartalny, overridden by the quarterly subclass, switches the
 * namespace, header codes, file name and the months in which a declaration is included. The picker
 * shows only month and year, and the end date picker is hidden and not read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using static ZaldeVel.Operacje.cDokumentyOkresu;

namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// Kreator JPK_V7M(2): ewidencja sprzedaży i zakupów miesiąca z częścią deklaracyjną VAT-7;
    /// fwJKP_V7K pisze tą samą drogą JPK_V7K(2) z deklaracją VAT-7K za kwartał.
    /// </summary>
    public partial class fwJKP_V7M : fwEksport
    {
        protected Label lblCel;
        protected ComboBox cbCel;
        protected Label lblKodUrzedu;
        protected TextBox txtKodUrzedu;

        public fwJKP_V7M()
        {
            InitializeComponent();
            Text = Kwartalny ? "JPK_V7K(2)" : "JPK_V7M(2)";
        }

        protected virtual bool Kwartalny => false;

        protected override string NazwaPliku => Kwartalny ? "JPK_V7K.xml" : "JPK_V7M.xml";

        protected override string Generuj(string plik)
        {
            if (txtKodUrzedu.Text.Trim().Length != 4 || !txtKodUrzedu.Text.Trim().All(char.IsDigit))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wpisz czterocyfrowy kod urzędu skarbowego.");
                return null;
            }
            XNamespace tns = Kwartalny ? "http://crd.gov.pl/wzor/2021/12/27/11149/" : "http://crd.gov.pl/wzor/2021/12/27/11148/";
            XNamespace etd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/";
            // Only the year and month of dtOd are used. Any day in a 30-day month gives the range
            // from day 1 to day 30.
            DateTime miesiac = new DateTime(dtOd.Value.Year, dtOd.Value.Month, 1);
            DateTime koniec = miesiac.AddMonths(1).AddDays(-1);
            var ewidencja = new cJpkEwidencja(tns, true, miesiac, koniec);
            var firma = new cFirma();

            // VAT-7K tylko w ostatnim miesiącu kwartału, z kwotami całego kwartału.
            XElement deklaracja = null;
            // For month 9, the declaration range runs from the first day of month 7 to the last
            // day of month 9. That second register is built only for its sums, while Ewidencja
            // still holds the single month. In months 1, 2, 4 and similar, deklaracja stays null
            // and is omitted.
            if (!Kwartalny)
                deklaracja = Deklaracja(tns, ewidencja);
            else if (miesiac.Month % 3 == 0)
                deklaracja = Deklaracja(tns, new cJpkEwidencja(tns, true, miesiac.AddMonths(-2), koniec));

            var jpk = new XElement(tns + "JPK", new XAttribute(XNamespace.Xmlns + "etd", etd),
                new XElement(tns + "Naglowek",
                    new XElement(tns + "KodFormularza", new XAttribute("kodSystemowy", Kwartalny ? "JPK_V7K (2)" : "JPK_V7M (2)"),
                        new XAttribute("wersjaSchemy", "1-0E"), "JPK_VAT"),
                    new XElement(tns + "WariantFormularza", 2),
                    new XElement(tns + "DataWytworzeniaJPK", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
                    new XElement(tns + "NazwaSystemu", mDanePodstawowe.NazwaProgramu),
                    new XElement(tns + "CelZlozenia", new XAttribute("poz", "P_7"), cbCel.SelectedIndex + 1),
                    new XElement(tns + "KodUrzedu", txtKodUrzedu.Text.Trim()),
                    new XElement(tns + "Rok", miesiac.Year),
                    new XElement(tns + "Miesiac", miesiac.Month)),
                new XElement(tns + "Podmiot1", new XAttribute("rola", "Podatnik"),
                    new XElement(tns + "OsobaNiefizyczna",
                        new XElement(tns + "NIP", Nip(firma.nip)),
                        new XElement(tns + "PelnaNazwa", firma.nazwa),
                        new XElement(tns + "Email", firma.email))),
                deklaracja,
                new XElement(tns + "Ewidencja",
                    ewidencja.Sprzedaz, ewidencja.SprzedazCtrl(),
                    ewidencja.Zakupy, ewidencja.ZakupCtrl()));
            new XDocument(new XDeclaration("1.0", "UTF-8", null), jpk).Save(plik);
            return "Plik " + Text;
        }

        /// <summary>
        /// Część deklaracyjna: pola P_ z sum K_ ewidencji w pełnych złotych, razem (P_37, P_38),
        /// podatek naliczony (P_48) i do wpłaty (P_51) albo nadwyżka do przeniesienia (P_53, P_62).
        /// </summary>
        private XElement Deklaracja(XNamespace tns, cJpkEwidencja ewidencja)
        {
            // Rounds half away from zero: 12.50 becomes 13 and -12.50 becomes -13.
            Func<decimal, decimal> zl = k => Math.Round(k, 0, MidpointRounding.AwayFromZero);
            var pozycje = new XElement(tns + "PozycjeSzczegolowe");
            decimal p37 = 0, p38 = 0, p48 = 0;
            // Each field is rounded before it is summed. Example: K_19 100.40 and K_20 23.09 give
            // P_19 100 and P_20 23, and so P_37 100 and P_38 23. Fields 16, 18 and 20 go to P_38
            // and the rest go to P_37.
            foreach (var para in ewidencja.Sumy.Where(p => p.Key < 37))
            {
                pozycje.Add(new XElement(tns + ("P_" + para.Key), zl(para.Value)));
                if (cJpkEwidencja.PolaPodatkuNaleznego.Contains(para.Key))
                    p38 += zl(para.Value);
                else
                    p37 += zl(para.Value);
            }
            pozycje.Add(new XElement(tns + "P_37", p37), new XElement(tns + "P_38", p38));
            // Only the purchase fields 42 and 43 are above 37 here. Of these, only the rounded
            // K_43 makes up P_48.
            foreach (var para in ewidencja.Sumy.Where(p => p.Key > 37))
            {
                pozycje.Add(new XElement(tns + ("P_" + para.Key), zl(para.Value)));
                if (para.Key == 43)
                    p48 += zl(para.Value);
            }
            // Example: P_38 23 and P_48 30 give P_51 0, with 7 written as both P_53 and P_62.
            // Equal totals give P_51 0 and no P_53 or P_62.
            pozycje.Add(new XElement(tns + "P_48", p48),
                new XElement(tns + "P_51", Math.Max(0, p38 - p48)));
            if (p48 > p38)
                pozycje.Add(new XElement(tns + "P_53", p48 - p38), new XElement(tns + "P_62", p48 - p38));
            return new XElement(tns + "Deklaracja",
                new XElement(tns + "Naglowek",
                    new XElement(tns + "KodFormularzaDekl", new XAttribute("kodSystemowy", Kwartalny ? "VAT-7K (16)" : "VAT-7 (22)"),
                        new XAttribute("kodPodatku", "VAT"), new XAttribute("rodzajZobowiazania", "Z"), new XAttribute("wersjaSchemy", "1-0E"),
                        Kwartalny ? "VAT-7K" : "VAT-7"),
                    new XElement(tns + "WariantFormularzaDekl", Kwartalny ? 16 : 22)),
                pozycje,
                new XElement(tns + "Pouczenia", 1));
        }

        /// <summary>
        /// Besides adding its own controls, this reshapes the inherited date pickers: dtOd becomes
        /// a month-and-year up-down picker, and the "to" label and picker are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCel = new System.Windows.Forms.Label();
            this.cbCel = new System.Windows.Forms.ComboBox();
            this.lblKodUrzedu = new System.Windows.Forms.Label();
            this.txtKodUrzedu = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblOd, dtOd: miesiąc ewidencji
            // 
            this.lblOd.Text = "Miesiąc:";
            this.dtOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOd.CustomFormat = "MM.yyyy";
            this.dtOd.ShowUpDown = true;
            this.lblDo.Visible = false;
            this.dtDo.Visible = false;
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
            // fwJKP_V7M
            // 
            this.Controls.Add(this.lblCel);
            this.Controls.Add(this.cbCel);
            this.Controls.Add(this.lblKodUrzedu);
            this.Controls.Add(this.txtKodUrzedu);
            this.Name = "fwJKP_V7M";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
