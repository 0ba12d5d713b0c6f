/*
 * A COM-imported class for a printout header made of lines. It can append a line, remove one line
 * by index, or clear all of them, and each call returns a bool from the COM server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("08FB4C68-D375-45DC-ACD0-05FAD271221A")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrintoutHeaderClass : IOICFPPrintoutHeader, OICFPPrintoutHeader
    {
        /// <summary>
        /// PreserveSig keeps the COM signature as declared: the native return value becomes the
        /// bool directly, and no failing HRESULT is turned into a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern bool AddLine();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern bool DeleteLine([In] int Index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern bool ClearLines();
    }
}
