using System.Text;

using ZaldeVel.Properties;

namespace ZaldeVel.Class.Zasoby
{
    /// <summary>
    /// Reads embedded byte resources as UTF-8 text.
    /// </summary>
    static class Zasoby
    {
        /// <summary>
        /// Metoda pobierajaca szablon z bitów
        /// </summary>
        /// <param name="nazwaSzablonu">
        /// Funkcja przyjmuje nazwę szablonu, ktory chcemy pobrac i zwraca jego zawartosc
        /// </param>
        /// <returns>
        /// Zwracany jest caly tekst szablonu
        /// </returns>
        public static string Szablon(this string nazwaSzablonu)
        {
            byte[] szablonResource = (byte[])Resources.ResourceManager.GetObject(nazwaSzablonu); // zasoby
            string szablon = "";
            // An unknown resource name gives an empty string instead of throwing. A resource that
            // is not a byte array makes the cast throw.
            if (szablonResource != null)
            {
                szablon = Encoding.UTF8.GetString(szablonResource);
            }
            return szablon;
        }
    }
}
