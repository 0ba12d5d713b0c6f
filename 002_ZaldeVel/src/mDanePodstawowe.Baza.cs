internal static partial class mDanePodstawowe
{
    /// <summary>Bieżące połączenie z bazą programu (MySQL albo Access).</summary>
    internal static ZaldeVel.cDB mDB;
}
