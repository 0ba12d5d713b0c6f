/*
 * Receipt summary style: normal is 0 and short is 1.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("FF4EBB93-76EE-4F81-BD3F-FBF4676DC826")]
    public enum OICFPReceiptSummaryType
    {
        ofpstNormal = 0,
        ofpstShort = 1
    }
}
