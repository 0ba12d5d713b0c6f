/*
 * A COM-imported class for a list of receipt items. Add takes no arguments, Delete takes a
 * position, and Clear empties the list. Delete and Clear report their outcome only as a bool from
 * the COM side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("D3EBA305-9470-4242-8116-B850FDA5D048")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPReceiptItemsClass : IOICFPReceiptItems, OICFPReceiptItems
    {
        /// <summary>
        /// The int returned here is computed entirely by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Delete([In] int i);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool Clear();
    }
}
