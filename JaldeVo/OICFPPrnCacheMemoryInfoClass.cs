/*
 * A COM-imported class for cache memory information. Reset and AsString are both carried out by
 * the COM object that backs this class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("B110B89E-1981-49CC-B0C5-50C74B4C783F")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnCacheMemoryInfoClass : IOICFPPrnCacheMemoryInfo, OICFPPrnCacheMemoryInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void Reset();

        /// <summary>
        /// The returned BSTR is converted into a managed string on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
    }
}
