namespace ZaldeVel
{
    static class myMath
    {
        /// <summary>
        /// Drops the trailing zeros of the fraction, e.g. 2.500 gives 2.5 and 3.000 gives 3.
        /// </summary>
        public static decimal UsuwanieZerZKonca(decimal liczba)
        {
            return liczba / 1.0000000000000000000000000000m;
        }
    }
}
