/*
 * A COM-imported class for the second form of fiscal memory information. It renders its content as
 * text or resets it, and both calls run in the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("F3EB7877-2C0A-4C89-AB3F-EBB462E8D728")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnFiscalMemoryInfo2Class : IOICFPPrnFiscalMemoryInfo2, OICFPPrnFiscalMemoryInfo2
    {
        /// <summary>
        /// Only AsString uses PreserveSig here, so it returns the native string without translating
        /// an HRESULT. Reset keeps the default behavior, in which a failing HRESULT becomes an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(215)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(220)]
        public virtual extern void Reset();
    }
}
