namespace ZaldeVel.Przelewy
{
    /// <summary>
    /// Okno wydruku przelewu do urzędu skarbowego: jak wPrzelew, z identyfikatorem płatnika,
    /// okresem i symbolem formularza.
    /// </summary>
    internal class wPrzelewUrzad : wPrzelew
    {
        internal wPrzelewUrzad(int id, string nazwaFormy) : base(id, nazwaFormy)
        {
            Text = "Wydruk przelewu do urzędu skarbowego";
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Przelew do urzędu skarbowego");
        }
    }
}
