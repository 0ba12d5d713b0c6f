using System;
using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Pole kwoty: cyfry, jeden separator dziesiętny programu (mDanePodstawowe.Przecinek; kropka
    /// i przecinek są na niego zamieniane) i minus na początku. Inne znaki są odrzucane.
    /// </summary>
    public class TextBoxWartosc : TextBoxPlaceholder
    {
        protected virtual bool Minus { get { return true; } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.KeyChar = ZamienSeparator(e.KeyChar, true);
            if (!ZnakDozwolony(e.KeyChar, Text, SelectionStart, SelectionLength, true, Minus))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>Kropka i przecinek w polu ułamkowym stają się separatorem programu.</summary>
        internal static char ZamienSeparator(char znak, bool ulamek)
        {
            return ulamek && (znak == '.' || znak == ',') ? Convert.ToChar(mDanePodstawowe.Przecinek) : znak;
        }

        /// <summary>
        /// Czy znak można wpisać do pola liczbowego z tekstem tekst, gdy zaznaczone jest dlugosc
        /// znaków od start (zaznaczenie zostanie zastąpione). Znaki sterujące (Backspace, Enter,
        /// Ctrl+C/V/X/A) przechodzą zawsze.
        /// </summary>
        internal static bool ZnakDozwolony(char znak, string tekst, int start, int dlugosc, bool ulamek, bool minus)
        {
            if (char.IsControl(znak))
                return true;
            string reszta = tekst.Remove(start, Math.Min(dlugosc, tekst.Length - start));
            if (start == 0 && reszta.StartsWith("-"))
                return false; // nic przed minusem
            if (znak >= '0' && znak <= '9')
                return true;
            if (ulamek && znak == Convert.ToChar(mDanePodstawowe.Przecinek))
                return reszta.IndexOf(znak) < 0;
            if (minus && znak == '-')
                return start == 0;
            return false;
        }
    }

    /// <summary>Pole kwoty bez minusa.</summary>
    public class TextBoxWartoscBezMinus : TextBoxWartosc
    {
        protected override bool Minus { get { return false; } }
    }
}
