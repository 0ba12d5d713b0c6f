/*
 * A COM-imported class that saves its state to a named file and loads it back. Each method returns
 * a bool produced by the COM server, and no managed logic runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("2875A9D6-48E3-4CC2-B6DB-C7CE45D5091A")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPRPReceiptClass : IOICFPPRPReceipt, OICFPPRPReceipt
    {
        /// <summary>
        /// FileName is marshaled as a BSTR, and the whole call runs inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(236)]
        public virtual extern bool SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(237)]
        public virtual extern bool LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
