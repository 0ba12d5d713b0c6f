using ZaldeVel.Sprzedaz;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// Okno wydruku potwierdzenia wywozu (dokument typu PWYT w tabeli dok, towary w dane):
    /// podgląd, wydruk, PDF i e-mail z szablonu "Potwierdzenie wywozu"; dane jak dla każdego
    /// dokumentu (Dokument, Sprzedawca, Pozycje).
    /// </summary>
    internal class wPotwierdzenieWywozu : wPodglad
    {
        internal wPotwierdzenieWywozu(int id, string nazwa_Formy, bool czyPrzelew) : base(id.ToString(), nazwa_Formy, czyPrzelew)
        {
            Text = "Wydruk potwierdzenia wywozu";
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Potwierdzenie wywozu");
        }
    }
}
