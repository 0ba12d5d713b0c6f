/*
 * A COM-imported class for printout information. Reset and AsString both run in the COM server
 * that backs this class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("4FE99B9F-DC6E-4F1B-9A09-389EB53EE127")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnPrintoutInfoClass : IOICFPPrnPrintoutInfo, OICFPPrnPrintoutInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void Reset();

        /// <summary>
        /// The BSTR result is marshaled into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
    }
}
