/*
 * Builds a JPK_VAT(3) XML file for the date range picked on the form. It writes a header with the
 * submission purpose and the dates, the company taken from cFirma, and then the sales and purchase
 * records with their control elements from cJpkEwidencja. The result is saved as UTF-8 to the path
 * that Generuj receives.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using static ZaldeVel.Operacje.cDokumentyOkresu;

namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// Kreator JPK_VAT(3): ewidencja sprzedaży i zakupów VAT za okres od-do.
    /// </summary>
    public partial class fwJKP_VAT : fwEksport
    {
        /// <summary>
        /// The index of cbCel goes straight into CelZlozenia, so the item order matters: 0 stands
        /// for Złożenie and 1 for Korekta.
        /// </summary>
        protected Label lblCel;
        protected ComboBox cbCel;

        public fwJKP_VAT()
        {
            InitializeComponent();
        }

        protected override string NazwaPliku => "JPK_VAT.xml";

        protected override string Generuj(string plik)
        {
            XNamespace tns = "http://jpk.mf.gov.pl/wzor/2017/11/13/1113/";
            XNamespace etd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/";
            var ewidencja = new cJpkEwidencja(tns, false, dtOd.Value, dtDo.Value);
            var firma = new cFirma();
            // Children appear in the file in the order of this XElement call. Email is left out
            // when firma.email is empty, because XElement skips null content. DataOd and DataDo
            // use the yyyy-MM-dd form that Data produces.
            var jpk = new XElement(tns + "JPK", new XAttribute(XNamespace.Xmlns + "etd", etd),
                new XElement(tns + "Naglowek",
                    new XElement(tns + "KodFormularza", new XAttribute("kodSystemowy", "JPK_VAT (3)"), new XAttribute("wersjaSchemy", "1-1"), "JPK_VAT"),
                    new XElement(tns + "WariantFormularza", 3),
                    new XElement(tns + "CelZlozenia", cbCel.SelectedIndex),
                    new XElement(tns + "DataWytworzeniaJPK", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
                    new XElement(tns + "DataOd", Data(dtOd.Value)),
                    new XElement(tns + "DataDo", Data(dtDo.Value)),
                    new XElement(tns + "NazwaSystemu", mDanePodstawowe.NazwaProgramu)),
                new XElement(tns + "Podmiot1",
                    new XElement(tns + "NIP", Nip(firma.nip)),
                    new XElement(tns + "PelnaNazwa", firma.nazwa),
                    string.IsNullOrEmpty(firma.email) ? null : new XElement(tns + "Email", firma.email)),
                ewidencja.Sprzedaz, ewidencja.SprzedazCtrl(),
                ewidencja.Zakupy, ewidencja.ZakupCtrl());
            new XDocument(new XDeclaration("1.0", "UTF-8", null), jpk).Save(plik);
            return "Plik JPK_VAT(3)";
        }

        private void InitializeComponent()
        {
            this.lblCel = new System.Windows.Forms.Label();
            this.cbCel = new System.Windows.Forms.ComboBox();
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
            // fwJKP_VAT
            // 
            this.Controls.Add(this.lblCel);
            this.Controls.Add(this.cbCel);
            this.Name = "fwJKP_VAT";
            this.Text = "JPK_VAT(3)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
