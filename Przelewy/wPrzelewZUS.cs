using FastReport;

namespace ZaldeVel.Przelewy
{
    /// <summary>
    /// Okno wydruku przelewu do ZUS: jak wPrzelew, z identyfikatorem płatnika, typem wpłaty i
    /// deklaracją (parametr Deklaracja: miesiąc i rok, numer deklaracji).
    /// </summary>
    internal class wPrzelewZUS : wPrzelew
    {
        internal wPrzelewZUS(int id, string nazwaFormy) : base(id, nazwaFormy)
        {
            Text = "Wydruk przelewu do ZUS";
        }

        protected override void SzblonyWydruku()
        {
            cbJezyk.Enabled = false;
            cbSzablon.Items.Add("Przelew do ZUS");
        }

        protected override bool DaneWydruku(Report raport, int id)
        {
            if (!base.DaneWydruku(raport, id))
            {
                return false;
            }
            var przelew = new cPrzelew(3);
            przelew.CzyJest(id);
            // Miesiąc jest zapisany jako indeks pozycji listy (0 = styczeń).
            int miesiac;
            int.TryParse(przelew.okres, out miesiac);
            raport.SetParameterValue("Deklaracja", (miesiac + 1).ToString("00") + "." + przelew.rok + " nr " + przelew.nr.ToString("00"));
            return true;
        }
    }
}
