/*
 * Declares managed views of COM interfaces on a native component so .NET code can call its objects
 * through runtime callable wrappers. Each interface carries ComImport and a fixed GUID; casting a
 * wrapper to one makes the runtime ask the native object for that GUID, and the runtime supplies
 * the method bodies. Most interfaces take one of three shapes: a Reset/AsString pair, an
 * Add/Delete/Clear collection, or SaveToFile/LoadFromFile. No state is kept on the managed side;
 * each call goes straight to the native object.
 */
namespace JaldeVo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// TypeLibType 4160 is FDispatchable (0x1000) plus FDual (0x40), a dual interface. With no
    /// InterfaceType attribute the runtime also treats it as dual and binds calls by vtable slot in
    /// declaration order. Reordering or inserting members here changes which native slot a call
    /// reaches, while DispId values matter only to late-bound IDispatch callers.
    /// </summary>
    [ComImport, Guid("085548E8-50F1-42F0-B397-D666756A55C9"), TypeLibType((short) 4160)]
    public interface IOICFPFiscalMemoryRecord
    {
        /// <summary>
        /// Without PreserveSig the runtime reads the native return as an HRESULT and raises
        /// COMException when it reports failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Reset();
        /// <summary>
        /// The native side allocates the BSTR; the marshaler copies it into a managed string and
        /// frees the native buffer, so callers have nothing to release.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(201)]
        string AsString();
    }

    [ComImport, TypeLibType((short) 4160), Guid("8BFD91D7-6F97-41C8-B0AD-508C3F0DB327")]
    public interface IOICFPLOYReceipt
    {
        /// <summary>
        /// DispId 235 here and 236 on IOICFPPRPReceipt do not clash, because dispatch IDs need to
        /// be unique only within one interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(235)]
        bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Two failure paths exist: a failing HRESULT throws COMException, while a call that
        /// succeeds can still return false, so callers need to handle both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(236)]
        bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    [ComImport, TypeLibType((short) 4160), Guid("17E764AD-188F-4D47-8DE9-B3B9DBC047B0")]
    public interface IOICFPMedicineIngredients
    {
        /// <summary>
        /// Each decimal goes out as an OLE CURRENCY, a 64-bit integer scaled by 10,000, so only
        /// four decimal places are carried: a Quantity of 1.5 travels as 15000. Values beyond about
        /// ±922 trillion cannot be converted and throw OverflowException before the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Currency)] decimal Quantity, [In, MarshalAs(UnmanagedType.BStr)] string QuantityUnit, [In, MarshalAs(UnmanagedType.Currency)] decimal Price);
        /// <summary>
        /// The index goes out as a plain 32-bit value with no managed range check; bounds handling
        /// and the meaning of the returned bool rest with the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool Clear();
    }

    [ComImport, TypeLibType((short) 4160), Guid("B612C60A-5493-4BCD-B38C-0E9DF7D31433")]
    public interface IOICFPOptions
    {
        /// <summary>
        /// This Add takes no item data and returns an int, so its result is not a success flag like
        /// the bools from Delete and Clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        int Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(206)]
        bool Clear();
    }

    [ComImport, Guid("0D21D1B2-C017-4648-AE95-49ED2AA2F259"), TypeLibType((short) 4160)]
    public interface IOICFPPLU
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        string AsString();
    }

    [ComImport, Guid("0F848849-6793-44E2-BF9A-80C61567CCD1"), TypeLibType((short) 4160)]
    public interface IOICFPPRPReceipt
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(236)]
        bool SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(237)]
        bool LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    [ComImport, TypeLibType((short) 4160), Guid("B7E89547-E7C0-4C96-BB91-783E776B6B48")]
    public interface IOICFPPreparedTaxRates
    {
        /// <summary>
        /// AsString is declared before Reset here, the reverse of IOICFPPLU, so each interface's
        /// member order must match its own native layout and cannot be copied from a sibling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(211)]
        void Reset();
    }

    [ComImport, TypeLibType((short) 4160), Guid("23E68D18-8598-4318-80E5-93F09B298657")]
    public interface IOICFPPrescription
    {
        /// <summary>
        /// The fourteen arguments are passed by position only: six strings and eight CURRENCY
        /// decimals. Swapping two of the same kind, such as Price and Amount, still compiles and
        /// sends the wrong values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool Add([In, MarshalAs(UnmanagedType.BStr)] string Prescription, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Dose, [In, MarshalAs(UnmanagedType.BStr)] string Packet, [In, MarshalAs(UnmanagedType.Currency)] decimal Quantity, [In, MarshalAs(UnmanagedType.BStr)] string QuantityUnit, [In, MarshalAs(UnmanagedType.Currency)] decimal Price, [In, MarshalAs(UnmanagedType.Currency)] decimal Amount, [In, MarshalAs(UnmanagedType.Currency)] decimal Reimbursement, [In, MarshalAs(UnmanagedType.Currency)] decimal Limit, [In, MarshalAs(UnmanagedType.Currency)] decimal LimitAmount, [In, MarshalAs(UnmanagedType.BStr)] string TaxRateName, [In, MarshalAs(UnmanagedType.Currency)] decimal TaxAmount, [In, MarshalAs(UnmanagedType.Currency)] decimal Charge);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool Clear();
    }

    [ComImport, TypeLibType((short) 4160), Guid("C48E44BF-C22E-4917-9C8B-90EB95461B7A")]
    public interface IOICFPPrintoutHeader
    {
        /// <summary>
        /// PreserveSig returns the native method's own result unchanged and stops HRESULT failures
        /// from becoming exceptions, so on this interface errors show only through the return
        /// value. The bool is marshaled as a 4-byte Win32 BOOL, where any nonzero value reads as
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(203)]
        bool AddLine();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(204)]
        bool DeleteLine([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(205)]
        bool ClearLines();
    }

    [ComImport, Guid("74DF4943-3351-4A14-A64A-96A5C1545071"), TypeLibType((short) 4160)]
    public interface IOICFPPrintoutHeaderLine
    {
        /// <summary>
        /// Kind is a raw int with no managed enum behind it, so any value reaches the native object
        /// unchecked; the method name is spelled AdField and must stay as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(205)]
        bool AdField([In] int Kind, [In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(206)]
        bool DeleteField([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(207)]
        bool ClearFields();
    }

    [ComImport, Guid("FC838C71-FC11-42EA-B20B-0A663D4B0157"), TypeLibType((short) 4160)]
    public interface IOICFPPrnArticlesDatabaseInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
        string AsString();
    }

    [ComImport, TypeLibType((short) 4160), Guid("13CAD8D0-9B9E-4730-9D4A-C3C5588C4224")]
    public interface IOICFPPrnCacheMemoryInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        string AsString();
    }

    [ComImport, TypeLibType((short) 4160), Guid("62AFED55-EDFB-4F9D-8B14-116471796213")]
    public interface IOICFPPrnCommunicationPortInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
        string AsString();
    }

    [ComImport, TypeLibType((short) 4160), Guid("7909B13D-C53F-4FD6-AB0A-4822F84E3059")]
    public interface IOICFPPrnFiscalMemoryInfo
    {
        /// <summary>
        /// Only AsString uses PreserveSig in this interface: Reset failures throw, while AsString
        /// hands back the native return directly without HRESULT checking.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(215)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        void Reset();
    }

    [ComImport, TypeLibType((short) 4160), Guid("191CACED-B7D1-451A-850A-8FA35BDCE9AD")]
    public interface IOICFPPrnFiscalMemoryInfo2
    {
        /// <summary>
        /// Members and DispIds match IOICFPPrnFiscalMemoryInfo and only the GUID differs. A cast
        /// succeeds only if the native object answers for this exact GUID; otherwise it throws
        /// InvalidCastException, even though the shapes are identical.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(215)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        void Reset();
    }

    [ComImport, Guid("C761DF8F-7207-4F5F-BD8F-071E8A4CEA96"), TypeLibType((short) 4160)]
    public interface IOICFPPrnFiscalMemoryInfo3
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(215)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        void Reset();
    }

    [TypeLibType((short) 4160), Guid("AB6731E2-6B1C-4B63-8A44-A05E2EC37DB8"), ComImport]
    public interface IOICFPPrnFiscalMemoryInfo4
    {
        /// <summary>
        /// Unlike the three interfaces above, Reset comes first, DispIds are 210 and 211, and no
        /// member uses PreserveSig, so AsString failures here throw COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(211)]
        string AsString();
    }

    [ComImport, TypeLibType((short) 4160), Guid("CB66F9AA-4F56-4263-9216-83A34F1BEC26")]
    public interface IOICFPPrnFiscalizationInfo
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(209)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
        void Reset();
    }

    [ComImport, Guid("A53AB581-FF4E-445A-8B24-6F12A49CE625"), TypeLibType((short) 4160)]
    public interface IOICFPPrnGeneralInfo
    {
        /// <summary>
        /// As with the fiscal memory info interfaces, AsString bypasses HRESULT checking while
        /// Reset throws on failure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(210)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(211)]
        void Reset();
    }

    [ComImport, Guid("42763459-5275-466D-B8A8-BB389039C27E"), TypeLibType((short) 4160)]
    public interface IOICFPPrnPowerInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(206)]
        string AsString();
    }

    [ComImport, TypeLibType((short) 4160), Guid("F6C8EB6F-B095-41B5-A0FC-7BBADFE89A9B")]
    public interface IOICFPPrnPrintoutInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        string AsString();
    }

    [ComImport, TypeLibType((short) 4160), Guid("CEAD2C80-3C12-4D25-AB19-97854C7DD2CF")]
    public interface IOICFPProtectedMemoryInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        string AsString();
    }

    [Guid("5B8E8781-5B9D-459F-9752-612923071A5D"), TypeLibType((short) 4160), ComImport]
    public interface IOICFPReceipt
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(242)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(244)]
        void Reset();
    }

    [ComImport, Guid("767175F5-D224-4BE0-BAE6-F4975D171A94"), TypeLibType((short) 4160)]
    public interface IOICFPReceiptItem
    {
        /// <summary>
        /// This interface declares only Reset, so the wrapper exposes nothing else through this
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(216)]
        void Reset();
    }

    [ComImport, TypeLibType((short) 4160), Guid("43F23E86-BD4F-4B5D-9D4B-298584573B91")]
    public interface IOICFPReceiptItems
    {
        /// <summary>
        /// Add returns an int rather than a bool; Delete and Clear follow the usual rule, with
        /// failing HRESULTs thrown and success reported as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        int Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool Clear();
    }

    [ComImport, Guid("B0916DB5-FEB8-4110-990A-8FFE9878579E"), TypeLibType((short) 4160)]
    public interface IOICFPServerInfo
    {
        /// <summary>
        /// AsString precedes Reset here, as in IOICFPPreparedTaxRates; the vtable order follows
        /// this declaration.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        void Reset();
    }

    [ComImport, TypeLibType((short) 4160), Guid("12CC7AD2-604D-484B-8CC3-750CB10DCA94")]
    public interface IOICFPUSBSettings
    {
        /// <summary>
        /// Same AsString-then-Reset order as IOICFPServerInfo but with DispIds 206 and 207, so
        /// these IDs cannot be reused from another interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(206)]
        string AsString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        void Reset();
    }

    [Guid("0661B936-8DCA-4E2A-97DA-785A03336C2E"), TypeLibType((short) 4160), ComImport]
    public interface IOICFPVariantList
    {
        /// <summary>
        /// UnmanagedType.Struct sends the object as a VARIANT whose type follows the managed value:
        /// an int becomes VT_I4, a string VT_BSTR, and a null reference VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
        bool Add([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// The index crosses unchanged as an int; no managed check ties it to the number of items
        /// added.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        bool Delete([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
        bool Clear();
    }
}
