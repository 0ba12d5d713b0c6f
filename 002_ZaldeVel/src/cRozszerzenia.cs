namespace ZaldeVel
{
    static class cRozszerzenia
    {
        /// <summary>
        /// Cuts the text to at most dlugosc characters; null stays null.
        /// </summary>
        public static string PrzytnijTekst(this string tekst, int dlugosc)
        {
            if (tekst == null || tekst.Length <= dlugosc) return tekst;
            return tekst.Substring(0, dlugosc);
        }
    }
}
