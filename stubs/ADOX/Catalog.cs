// Zastępstwo biblioteki ADOX (Microsoft ADO Ext. for DDL and Security, biblioteka COM Windows), której
// używa tylko tryb Access programu do założenia pustego pliku .mdb. To NIE jest ta biblioteka: nie ma tu
// COM ani Jet, więc Create kończy się tak, jak na komputerze bez zarejestrowanego dostawcy.
using System.Runtime.InteropServices;

namespace ADOX
{
    public interface Catalog
    {
        object ActiveConnection { get; set; }

        object Create(string ConnectString);
    }

    public class CatalogClass : Catalog
    {
        // adErrProviderNotFound
        private const int BrakDostawcy = unchecked((int)0x800A0E7A);

        public object ActiveConnection { get; set; }

        public object Create(string ConnectString)
        {
            throw new COMException("Nie można odnaleźć dostawcy. Może on nie być poprawnie zainstalowany (dostawca z \"" + ConnectString + "\" nie jest zarejestrowany na tym komputerze).", BrakDostawcy);
        }
    }
}
