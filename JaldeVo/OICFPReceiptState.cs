/*
 * Receipt states, numbered 0 to 3: empty, open, closed and cancelled.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("0C63F3FA-84EB-4E06-B54A-4957506517BD")]
    public enum OICFPReceiptState
    {
        rsEmpty = 0,
        rsOpen = 1,
        rsClosed = 2,
        rsCancelled = 3
    }
}
