/*
 * A COM-imported class for the fourth form of fiscal memory information. It resets its content or
 * renders it as a string, and the COM server does both.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("7E03A356-8839-452A-9A43-8BDA43E995DD")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnFiscalMemoryInfo4Class : IOICFPPrnFiscalMemoryInfo4, OICFPPrnFiscalMemoryInfo4
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        public virtual extern void Reset();

        /// <summary>
        /// The BSTR from COM is marshaled to a managed string, and a failing HRESULT surfaces as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
    }
}
