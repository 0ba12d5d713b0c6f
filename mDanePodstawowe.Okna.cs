using System.Windows.Forms;

internal static partial class mDanePodstawowe
{
    /// <summary>
    /// Okno główne programu, rodzic okien MDI (ustawia je MDIGlowna przy starcie).
    /// </summary>
    internal static ZaldeVel.MDIGlowna _MDI;
}
