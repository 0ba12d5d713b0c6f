/*
 * Receipt mode: online is 0 and offline is 1.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("953067DF-9F2A-4A14-892B-47128CAAD362")]
    public enum OICFPReceiptMode
    {
        ofprmOnline = 0,
        ofprmOffline = 1
    }
}
