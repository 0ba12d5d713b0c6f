/*
 * Four kinds of printout range, numbered 0 to 3: by dates, by numbers, by JPK ids, or all.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("FEAA8FF4-26CC-4E9E-B55C-38EFEB74D66C")]
    public enum OICFPPMPrintoutRangeType
    {
        ofpctDates = 0,
        ofpctNumbers = 1,
        ofpctJPKIds = 2,
        ofpctAll = 3
    }
}
