namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// Kreator JPK_FA(2): ta sama droga co JPK_FA(3) w strukturze wariantu 2.
    /// </summary>
    public partial class fwJKP_FA : fwJKP_FA_3
    {
        protected override int Wariant => 2;
    }
}
