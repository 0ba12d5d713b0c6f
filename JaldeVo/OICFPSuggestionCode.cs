/*
 * Each suggestion code is a single bit from 1 to 0x80, so several suggestions fit in one value;
 * for example, ofpscCheckCables | ofpscCheckPaper is 6.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("B149672E-6BE6-432F-A872-FD993212598B")]
    public enum OICFPSuggestionCode
    {
        ofpscCheckPowerOn = 1,
        ofpscCheckCables = 2,
        ofpscCheckPaper = 4,
        ofpscCheckDisplay = 8,
        ofpscCheckEJVerification = 0x10,
        ofpscLowLevelDeviceError = 0x20,
        ofpscRestartAfterChecking = 0x40,
        ofpscCallServiceIfRepeats = 0x80
    }
}
