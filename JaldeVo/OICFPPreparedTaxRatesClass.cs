/*
 * A COM-imported class for prepared tax rates. It can give its content as text and can reset that
 * content, and both calls run in the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("368845E0-38C3-4EBD-8B30-525FBB9E712F")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPreparedTaxRatesClass : IOICFPPreparedTaxRates, OICFPPreparedTaxRates
    {
        /// <summary>
        /// The BSTR returned by the COM object is converted into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        public virtual extern void Reset();
    }
}
