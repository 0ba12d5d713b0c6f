/*
 * A COM-imported class for communication port information. It can reset its content or give it as
 * text, and the COM server does both.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("28E61EC5-1E70-4BB6-8BB8-C8EC21049E1A")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OICFPPrnCommunicationPortInfoClass : IOICFPPrnCommunicationPortInfo, OICFPPrnCommunicationPortInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern void Reset();

        /// <summary>
        /// The BSTR result from COM arrives here as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
    }
}
