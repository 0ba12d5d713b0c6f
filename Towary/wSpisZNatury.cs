namespace ZaldeVel.Towary
{
    /// <summary>
    /// Okno wydruku spisu z natury arkusza inwentaryzacyjnego: ilości policzone, ceny i wartości
    /// pozycji z sumą.
    /// </summary>
    internal class wSpisZNatury : wInwentaryzacja
    {
        internal wSpisZNatury(int id, string nazwa_Formy) : base(id, nazwa_Formy)
        {
        }

        protected override string Szablon
        {
            get { return "Spis z natury"; }
        }
    }
}
