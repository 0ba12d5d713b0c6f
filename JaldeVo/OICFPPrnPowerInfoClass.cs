/*
 * A COM-imported class for power information. It resets its content or renders it as a string, and
 * the COM server does both.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("C4A622EC-F17B-4243-9AF4-6667CF838125")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnPowerInfoClass : IOICFPPrnPowerInfo, OICFPPrnPowerInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern void Reset();

        /// <summary>
        /// The BSTR that COM returns arrives here as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
    }
}
