/*
 * Range kinds by dates, numbers or file names are 1, 2 and 5. Each FromCache variant is its base
 * value with bit 0x80 set, so 5 | 128 gives 133.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("992DB6E2-F362-4905-A354-DAAD1392A3EB")]
    public enum OICFPSDRangeType
    {
        sdrtDates = 1,
        sdrtNumbers = 2,
        sdrtFileNames = 5,
        sdrtDatesFromCache = 129,
        sdrtNumbersFromCache = 130,
        sdrtFileNamesFromCache = 133
    }
}
