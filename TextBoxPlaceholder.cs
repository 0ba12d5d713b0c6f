using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Pole tekstowe, które puste i bez fokusu pokazuje szary tekst podpowiedzi (Placeholder).
    /// Podpowiedź nie jest treścią pola: Text zwraca wtedy "". Mask (np. "0.00", "0.00 zł", "N1")
    /// formatuje liczbę wpisaną do pola przy ustawianiu Text i przy opuszczaniu pola.
    /// </summary>
    public class TextBoxPlaceholder : TextBox
    {
        private string placeholder = "";
        private bool pokazany;      // w polu widać podpowiedź
        private bool przelaczanie;  // tekst zmienia sama kontrolka (podpowiedź), bez TextChanged
        private Font fontWlasny;    // czcionka nadana polu (null - po rodzicu)
        private Color kolorWlasny;  // kolor nadany polu (Empty - po rodzicu)

        public string Placeholder
        {
            get { return placeholder; }
            set
            {
                UkryjPlaceholder();
                placeholder = value ?? "";
                PokazPlaceholder();
            }
        }

        /// <summary>Czcionka podpowiedzi; null - czcionka pola.</summary>
        public Font FontPlaceholder { get; set; }

        /// <summary>Kolor podpowiedzi; Color.Empty - SystemColors.GrayText.</summary>
        public Color ForeColorPlaceholder { get; set; }

        /// <summary>Format liczby w polu (decimal.ToString(Mask)); null lub "" - bez formatowania.</summary>
        public string Mask { get; set; }

        public bool Mulitiline
        {
            get { return Multiline; }
            set { Multiline = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                fontWlasny = value;
                if (!pokazany || FontPlaceholder == null)
                    base.Font = value;
            }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                kolorWlasny = value;
                if (!pokazany)
                    base.ForeColor = value;
            }
        }

        public override string Text
        {
            get { return pokazany ? "" : base.Text; }
            set
            {
                UkryjPlaceholder();
                base.Text = Formatuj(value);
                PokazPlaceholder();
            }
        }

        private string Formatuj(string tekst)
        {
            decimal liczba;
            if (string.IsNullOrEmpty(Mask) || string.IsNullOrEmpty(tekst) || !decimal.TryParse(tekst, out liczba))
                return tekst;
            return liczba.ToString(Mask);
        }

        private void PokazPlaceholder()
        {
            if (pokazany || placeholder == "" || base.Text != "" || Focused)
                return;
            przelaczanie = true;
            if (FontPlaceholder != null)
                base.Font = FontPlaceholder;
            base.ForeColor = ForeColorPlaceholder.IsEmpty ? SystemColors.GrayText : ForeColorPlaceholder;
            base.Text = placeholder;
            pokazany = true;
            przelaczanie = false;
        }

        private void UkryjPlaceholder()
        {
            if (!pokazany)
                return;
            przelaczanie = true;
            pokazany = false; // przed base.Text: setter porównuje z (wirtualnym) Text
            base.Text = "";
            if (FontPlaceholder != null)
                base.Font = fontWlasny;
            base.ForeColor = kolorWlasny;
            przelaczanie = false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            UkryjPlaceholder();
            base.OnGotFocus(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!pokazany && !string.IsNullOrEmpty(Mask))
                base.Text = Formatuj(base.Text);
            base.OnLeave(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            PokazPlaceholder();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!przelaczanie)
                base.OnTextChanged(e);
        }
    }
}
