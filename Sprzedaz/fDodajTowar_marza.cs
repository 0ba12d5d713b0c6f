/*
 * Extends the ordinary line dialog with a purchase gross price row. The constructor adds the row
 * and makes room for it. Przepisz suggests the price from the database. Load shows whatever the
 * caller set in Cenab_zakup. After a saved close, the box is turned into Cenab_zakup and
 * Brutto_zakup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Pozycja faktury VAT marża: okno pozycji zwykłego dokumentu z ceną zakupu brutto towaru
    /// (podpowiadaną z ostatniego zakupu). Brutto_zakup to cena zakupu brutto razy ilość; marża
    /// pozycji to jej wartość sprzedaży brutto minus Brutto_zakup.
    /// </summary>
    internal class fDodajTowar_marza : fDodajTowar
    {
        private Label lblCenaZakupuBrutto;
        internal TextBoxWartosc txtCenaZakupuBrutto;

        public decimal Cenab_zakup { get; set; }

        public decimal Brutto_zakup { get; set; }

        public bool Zakupy
        {
            set { this.czyZakup = value; }
        }

        internal fDodajTowar_marza()
        {
            this.lblCenaZakupuBrutto = new Label();
            this.txtCenaZakupuBrutto = new TextBoxWartosc();
            this.lblCenaZakupuBrutto.AutoSize = true;
            this.lblCenaZakupuBrutto.Location = new Point(2, 262);
            this.lblCenaZakupuBrutto.Name = "lblCenaZakupuBrutto";
            this.lblCenaZakupuBrutto.Text = "Cena zakupu brutto";
            this.txtCenaZakupuBrutto.Location = new Point(110, 259);
            this.txtCenaZakupuBrutto.Name = "txtCenaZakupuBrutto";
            this.txtCenaZakupuBrutto.Size = new Size(100, 20);
            this.txtCenaZakupuBrutto.TabIndex = 13;
            // The new row sits at y 259, so both buttons move 30 px down and the window grows by
            // the same 30 px.
            this.btDodaj.Top += 30;
            this.btAnuluj.Top += 30;
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 30);
            this.Controls.Add(this.lblCenaZakupuBrutto);
            this.Controls.Add(this.txtCenaZakupuBrutto);
            this.FormClosing += new FormClosingEventHandler(this.fDodajTowar_marza_FormClosing);
        }

        public override void Przepisz()
        {
            base.Przepisz();
            try
            {
                // Takes cenab from the purchase rows of this product, highest nrdok first. Any
                // failure, such as no row or an unconvertible value, leaves 0.
                this.Cenab_zakup = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cenab", " dane ", " where zakupowy = true and idtow=" + this.mId.ToString(), " order by nrdok desc"));
            }
            catch
            {
                this.Cenab_zakup = Decimal.Zero;
            }
            this.txtCenaZakupuBrutto.Text = this.Cenab_zakup.ToString(mDanePodstawowe.Mask);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad so the price is already in the box when the base loading
            // runs.
            this.txtCenaZakupuBrutto.Text = this.Cenab_zakup.ToString(mDanePodstawowe.Mask);
            base.OnLoad(e);
        }

        private void fDodajTowar_marza_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing without saving leaves Cenab_zakup and Brutto_zakup as they were.
            if (!this.Zapisane)
                return;
            decimal cena;
            // Both values are rounded by formatting with Mask and parsing back. For example, a
            // price of 12.50 and Ilosc of 3 give a Brutto_zakup of 37.50. An unparseable box gives
            // 0 for both.
            this.Cenab_zakup = decimal.TryParse(this.txtCenaZakupuBrutto.Text, out cena) ? Convert.ToDecimal(cena.ToString(mDanePodstawowe.Mask)) : Decimal.Zero;
            this.Brutto_zakup = Convert.ToDecimal((this.Cenab_zakup * this.Ilosc).ToString(mDanePodstawowe.Mask));
        }
    }
}
