using System.Windows.Forms;

internal static partial class mDanePodstawowe
{
    /// <summary>
    /// Okno główne programu, rodzic okien MDI (ustawia je MDIGlowna przy starcie). Typ Form, dopóki
    /// MDIGlowna nie jest w budowie; potem MDIGlowna.
    /// </summary>
    internal static Form _MDI;
}
