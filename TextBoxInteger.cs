using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>Pole liczby całkowitej: cyfry i minus na początku.</summary>
    public class TextBoxInteger : TextBoxPlaceholder
    {
        protected virtual bool Minus { get { return true; } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!TextBoxWartosc.ZnakDozwolony(e.KeyChar, Text, SelectionStart, SelectionLength, false, Minus))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    /// <summary>Pole liczby całkowitej bez minusa: same cyfry.</summary>
    public class TextBoxIntegerBezMinus : TextBoxInteger
    {
        protected override bool Minus { get { return false; } }
    }
}
