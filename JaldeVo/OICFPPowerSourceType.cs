/*
 * Power source kinds: accumulator is 0, power supply is 1, and 2 marks an unknown source.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("8F90AB79-CB29-470A-9519-F1578861F22A")]
    public enum OICFPPowerSourceType
    {
        ofppstAccumulator = 0,
        ofppstPowerSupply = 1,
        ofppstUnknown = 2
    }
}
