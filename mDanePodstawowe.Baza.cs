internal static partial class mDanePodstawowe
{
    /// <summary>Bieżące połączenie z bazą programu (MySQL albo Access).</summary>
    internal static ZaldeVel.cDB mDB;

    /// <summary>Dane licencji z serwera licencji (cDostep); bez licencji null.</summary>
    internal static ZaldeVel.Class.getLic DaneOLicencjiMc;
}
