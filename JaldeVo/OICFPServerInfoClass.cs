/*
 * A COM-imported class for server information. It renders its content as text and resets it, and
 * the COM server does both.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("15D9390C-0937-4E00-B505-48E9ACCEB021")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPServerInfoClass : IOICFPServerInfo, OICFPServerInfo
    {
        /// <summary>
        /// The BSTR result from COM is converted into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern void Reset();
    }
}
