/*
 * A COM-imported class for articles database information. It resets its content or renders it as a
 * string, and both calls run in the COM server with no managed logic.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("7445EFFA-6E9F-45E8-8131-9D6264ACEA08")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnArticlesDatabaseInfoClass : IOICFPPrnArticlesDatabaseInfo, OICFPPrnArticlesDatabaseInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern void Reset();

        /// <summary>
        /// The BSTR that COM returns is marshaled into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
    }
}
