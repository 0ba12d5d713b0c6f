/*
 * Paper level as two states: insufficient is 0 and sufficient is 1.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("125492EC-349A-426A-827A-1EBE113C8E9C")]
    public enum OICFPPaperQuantity
    {
        ofppqInsufficient = 0,
        ofppqSufficient = 1
    }
}
