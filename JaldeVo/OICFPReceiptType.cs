/*
 * Four receipt types, numbered 0 to 3: sale and return, then container sale and container return.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("9FF4C7EE-209C-4053-8E4D-D843B713C453")]
    public enum OICFPReceiptType
    {
        ofprtSale = 0,
        ofprtReturn = 1,
        ofprtContainerSale = 2,
        ofprtContainerReturn = 3
    }
}
