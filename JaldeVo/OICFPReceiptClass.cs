/*
 * A COM-imported class for a receipt. It renders the receipt as text or resets it, and both calls
 * are carried out by the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("C1349616-DA2D-417B-BEF4-F7E71B982E78")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPReceiptClass : IOICFPReceipt, OICFPReceipt
    {
        /// <summary>
        /// The receipt text arrives as a BSTR and is converted into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(242)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(244)]
        public virtual extern void Reset();
    }
}
