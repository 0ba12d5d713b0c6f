/*
 * A COM-imported class for general information. It gives its content as text and resets it, and
 * all of the work happens in the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("0D99225E-3262-4175-9F23-3E42AAB83238")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnGeneralInfoClass : IOICFPPrnGeneralInfo, OICFPPrnGeneralInfo
    {
        /// <summary>
        /// Because AsString carries PreserveSig, the native return value becomes the string
        /// directly. Reset turns a failing HRESULT into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(210)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        public virtual extern void Reset();
    }
}
