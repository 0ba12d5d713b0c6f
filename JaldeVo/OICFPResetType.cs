/*
 * Four reset types, numbered 0 to 3: fiscal RAM, fiscal database, cache memory, and all data.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("CA628B97-EA42-4870-BC1D-0A71E52B3612")]
    public enum OICFPResetType
    {
        ofprtFiscalRAMReset = 0,
        ofprtFiscalDatabaseReset = 1,
        ofprtCacheMemoryReset = 2,
        ofprtAllDataReset = 3
    }
}
