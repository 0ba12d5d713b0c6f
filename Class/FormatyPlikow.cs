namespace ZaldeVel.Class
{
    /// <summary>
    /// Imported by fDokument.Zapis.cs with "using static"; no member of it is used there.
    /// </summary>
    static class FormatyPlikow
    {
    }
}
