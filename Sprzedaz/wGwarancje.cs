namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Okno wydruku karty gwarancyjnej (dokument GW): dane dokumentu, gwaranta i towarów z numerami
    /// seryjnymi i okresem gwarancji (pozycje) z szablonu "Karta gwarancyjna".
    /// </summary>
    internal class wGwarancje : wPodglad
    {
        /// <param name="nazwa_Formy">Nazwa okna, pod którą zapamiętany jest wybrany szablon.</param>
        internal wGwarancje(int id, string nazwa_Formy) : base(id.ToString(), nazwa_Formy, false)
        {
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Karta gwarancyjna");
        }
    }
}
