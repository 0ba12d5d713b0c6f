namespace ZaldeVel
{
    /// <summary>
    /// Bity praw użytkownika do modułu (np. mDanePodstawowe.p_CMR): 1 odczyt listy, 2 dodawanie,
    /// 4 edycja, 8 usuwanie (tak sprawdzają je MDIGlowna i fListaCMR).
    /// </summary>
    internal static class cRPPrawa
    {
        internal const int Dodaj = 2;
        internal const int Edycja = 4;
        internal const int Usuniecie = 8;
    }
}
