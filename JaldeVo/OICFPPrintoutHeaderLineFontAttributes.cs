/*
 * Each font attribute is a separate bit, so attributes combine with OR; for example, faBoldFont |
 * fa2xHeight is 6.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("40ECD968-6C23-4080-B71E-B15D65EF5198")]
    public enum OICFPPrintoutHeaderLineFontAttributes
    {
        faWideFont = 1,
        faBoldFont = 2,
        fa2xHeight = 4,
        fa2xWidth = 8,
        faInverse = 0x10,
        fa4xHeight = 0x20,
        fa4xWidth = 0x40
    }
}
