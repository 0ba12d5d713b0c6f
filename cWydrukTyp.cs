namespace ZaldeVel
{
    /// <summary>
    /// Sposób wydruku: podgląd na ekranie albo wydruk na drukarkę.
    /// </summary>
    internal enum cWydrukTyp
    {
        TYP_PODGLAD = 0,
        TYP_DRUKUJ = 1,
        Podglad = TYP_PODGLAD
    }
}
