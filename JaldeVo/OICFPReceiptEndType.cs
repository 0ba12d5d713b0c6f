/*
 * Four ways to end a receipt, numbered 0 to 3: normal, without cut, block mode, and new.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("F1D4556B-0EFB-448C-AC08-FA114B40DBFC")]
    public enum OICFPReceiptEndType
    {
        ofpretNormal = 0,
        ofpretWithoutCut = 1,
        ofpretBlockMode = 2,
        ofpretNew = 3
    }
}
