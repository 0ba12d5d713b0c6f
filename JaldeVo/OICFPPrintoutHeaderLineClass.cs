/*
 * A COM-imported class for one header line built from fields. A field can be added with a kind and
 * a text, removed by index, or cleared with all the others.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("6AA7046E-7DCC-4F7C-BC6F-07633CC920EC")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrintoutHeaderLineClass : IOICFPPrintoutHeaderLine, OICFPPrintoutHeaderLine
    {
        /// <summary>
        /// Kind is a plain int, so the managed side passes any value through unchecked, while Text
        /// is marshaled as a BSTR. Because of PreserveSig, the bool is the native return value
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern bool AdField([In] int Kind, [In][MarshalAs(UnmanagedType.BStr)] string Text);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern bool DeleteField([In] int Index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern bool ClearFields();
    }
}
