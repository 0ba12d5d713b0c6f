namespace ZaldeVel.Class
{
    /// <summary>
    /// Imported by fDokument.8.cs with "using static"; no member of it is used there.
    /// </summary>
    static class FormatyPlikow
    {
    }
}
