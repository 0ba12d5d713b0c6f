using System;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Pozycja dokumentu walutowego: okno pozycji zwykłego dokumentu, w którym ceny z kartoteki
    /// (w złotych) są przeliczane na walutę dokumentu po kursie Kurs, każda zaokrąglona maską,
    /// tak jak przy dodawaniu po kodzie EAN.
    /// </summary>
    internal class fDodajTowar_waluta : fDodajTowar
    {
        public decimal Kurs { get; set; } = 1M;

        public string Waluta { get; set; } = "";

        /// <summary>Zakup w walucie: okno w trybie zakupu.</summary>
        public bool Zakupy
        {
            set { this.czyZakup = value; }
        }

        internal fDodajTowar_waluta()
        {
        }

        private decimal WWalucie(decimal kwota)
        {
            return Convert.ToDecimal((kwota / this.Kurs).ToString(mDanePodstawowe.Mask));
        }

        public override void Przepisz()
        {
            base.Przepisz();
            if (this.Kurs == Decimal.Zero)
                return;
            object[] ceny = new object[this.txtCena.Items.Count];
            for (int i = 0; i < ceny.Length; i++)
                ceny[i] = this.WWalucie(Convert.ToDecimal(this.txtCena.Items[i])).ToString(mDanePodstawowe.Mask);
            this.txtCena.Items.Clear();
            this.txtCena.Items.AddRange(ceny);
            this.Cena = this.WWalucie(this.Cena);
            this.Cenab = this.WWalucie(this.Cenab);
            this.Sprzedaz = this.WWalucie(this.Sprzedaz);
            this.Sprzedazb = this.WWalucie(this.Sprzedazb);
            this.txtCena.Text = (this.czyBrutto ? this.Cenab : this.Cena).ToString(mDanePodstawowe.Mask);
            this.txtSprzedaz.Text = (this.czyBrutto ? this.Sprzedazb : this.Sprzedaz).ToString(mDanePodstawowe.Mask);
            this.Przelicz();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.IsDisposed && this.Waluta != "")
                this.Text = this.Text + " (" + this.Waluta + ", kurs " + this.Kurs.ToString() + ")";
        }
    }
}
