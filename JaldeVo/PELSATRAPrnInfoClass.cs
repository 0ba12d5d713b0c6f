/*
 * Declares a managed wrapper for a COM class: creating it instantiates the COM object registered
 * under the GUID, and the extern methods forward calls to that object's implementation.
 */
namespace JaldeVo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// ClassInterfaceType.None exposes no generated class interface, so callers reach the object
    /// only through the two listed interfaces.
    /// </summary>
    [ComImport, Guid("C0E97CCB-A565-4A70-9324-0E9FF7F12B20"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PELSATRAPrnInfoClass : IOICPrnInfo, PELSATRAPrnInfo {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AsString();
        /// <summary>
        /// PreserveSig passes the native bool straight back instead of turning a failure HRESULT
        /// into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0xd7)]
        public virtual extern bool Reset();
    }
}
