/*
 * A COM-imported class that holds a list of prescription entries, with methods to add one entry,
 * delete one by position, or clear them all. Each method returns a bool from the COM side as its
 * only sign of success.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("1E964316-7C6F-43AC-A430-B63CE6C32F72")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrescriptionClass : IOICFPPrescription, OICFPPrescription
    {
        /// <summary>
        /// Every amount-like parameter is a decimal marshaled as COM CURRENCY, a 64-bit integer
        /// scaled by 10,000. Values therefore keep at most four decimal places and must fit that
        /// integer range, so a value such as 12.34567 cannot be stored exactly. The string
        /// parameters travel as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Add(
            [In][MarshalAs(UnmanagedType.BStr)] string Prescription,
            [In][MarshalAs(UnmanagedType.BStr)] string Name,
            [In][MarshalAs(UnmanagedType.BStr)] string Dose,
            [In][MarshalAs(UnmanagedType.BStr)] string Packet,
            [In][MarshalAs(UnmanagedType.Currency)] decimal Quantity,
            [In][MarshalAs(UnmanagedType.BStr)] string QuantityUnit,
            [In][MarshalAs(UnmanagedType.Currency)] decimal Price,
            [In][MarshalAs(UnmanagedType.Currency)] decimal Amount,
            [In][MarshalAs(UnmanagedType.Currency)] decimal Reimbursement,
            [In][MarshalAs(UnmanagedType.Currency)] decimal Limit,
            [In][MarshalAs(UnmanagedType.Currency)] decimal LimitAmount,
            [In][MarshalAs(UnmanagedType.BStr)] string TaxRateName,
            [In][MarshalAs(UnmanagedType.Currency)] decimal TaxAmount,
            [In][MarshalAs(UnmanagedType.Currency)] decimal Charge);

        /// <summary>
        /// The int i reaches the COM object unchanged, and the caller learns the outcome only from
        /// the bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool Delete([In] int i);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Clear();
    }
}
