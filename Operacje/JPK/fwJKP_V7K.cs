namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// Kreator JPK_V7K(2): ewidencja miesiąca jak w JPK_V7M, deklaracja VAT-7K w ostatnim miesiącu
    /// kwartału.
    /// </summary>
    public partial class fwJKP_V7K : fwJKP_V7M
    {
        protected override bool Kwartalny => true;
    }
}
