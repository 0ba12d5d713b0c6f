/*
 * Six report types, paired as full and summary: plain reports are 0 and 1, monthly reports are 2
 * and 3, and clearing reports are 4 and 5.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("15E646E7-814C-4AC3-83EE-D90AA46C2603")]
    public enum OICFPReportType
    {
        ofprtFull = 0,
        ofprtSummary = 1,
        ofprtMonthlyFull = 2,
        ofprtMonthlySummary = 3,
        ofprtClearingFull = 4,
        ofprtClearingSummary = 5
    }
}
