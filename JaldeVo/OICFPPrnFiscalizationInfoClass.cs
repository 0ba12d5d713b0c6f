/*
 * A COM-imported class for fiscalization information. It renders its content as text or resets it,
 * and the COM server handles both calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("6C807F9E-AF90-44D8-825B-ABAFF72ADA4E")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnFiscalizationInfoClass : IOICFPPrnFiscalizationInfo, OICFPPrnFiscalizationInfo
    {
        /// <summary>
        /// The BSTR result is converted into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        public virtual extern void Reset();
    }
}
