using System.Windows.Forms;
using FastReport.Preview;

namespace ZaldeVel
{
    /// <summary>
    /// Stan okna wydruku dokumentu sprzedaży, które jest aktywne (wDokument ustawia go przy otwarciu
    /// i aktywacji okna): dokument, liczba kopii, nazwa pliku, podgląd i okno zapisu kopii.
    /// </summary>
    static class ClGrupaSprzedaz
    {
        internal static cDok dok;
        internal static int iloscKopii;
        internal static string m_nazwaPliku;
        internal static PreviewControl PreviewControl2;
        internal static SaveFileDialog saveFileDialog5;
    }
}
