/*
 * Three payment operations, numbered 0 to 2: day open, pay-in and pay-out.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("86AA6000-A41C-4205-97C2-EED12B7CE81E")]
    public enum OICFPPaymentOperation
    {
        ofpoDayOpen = 0,
        ofpoPayIn = 1,
        ofpoPayOut = 2
    }
}
