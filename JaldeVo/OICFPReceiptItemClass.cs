/*
 * A COM-imported class for a single receipt item. Its only declared method, Reset, is carried out
 * by the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("39CFA02C-4220-4665-A93C-3E2D182CD1AE")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPReceiptItemClass : IOICFPReceiptItem, OICFPReceiptItem
    {
        /// <summary>
        /// Late-bound callers reach this method through dispatch number 216.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(216)]
        public virtual extern void Reset();
    }
}
