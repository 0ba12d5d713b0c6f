/*
 * A COM-imported class for fiscal memory information. It gives its content as text or resets it,
 * and neither call runs any managed logic.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("F71F2E1D-84CE-4C89-BAC0-CF8C2B068A14")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnFiscalMemoryInfoClass : IOICFPPrnFiscalMemoryInfo, OICFPPrnFiscalMemoryInfo
    {
        /// <summary>
        /// Here AsString alone carries PreserveSig, so the native return becomes the string without
        /// HRESULT translation. Reset turns a failing HRESULT into an exception.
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
