/*
 * A COM-imported class for protected memory information. It resets its content or gives it as
 * text, and no managed logic runs in either call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("7DC11596-9DC5-4817-8B8A-AE1F7219A14D")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPProtectedMemoryInfoClass : IOICFPProtectedMemoryInfo, OICFPProtectedMemoryInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void Reset();

        /// <summary>
        /// The BSTR returned from COM becomes a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
    }
}
