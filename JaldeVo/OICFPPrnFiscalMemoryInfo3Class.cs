/*
 * A COM-imported class for the third form of fiscal memory information. AsString and Reset are
 * both carried out by the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("3E90FA4D-A591-483D-B461-98A92F76D96C")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnFiscalMemoryInfo3Class : IOICFPPrnFiscalMemoryInfo3, OICFPPrnFiscalMemoryInfo3
    {
        /// <summary>
        /// PreserveSig applies to AsString alone, so its native return becomes the string directly.
        /// Reset instead raises an exception when it gets a failing HRESULT.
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
