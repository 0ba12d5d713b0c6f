/*
 * Declares the .NET view of a COM fiscal-printer component: two event delegates, a dispatch-only
 * event interface, a dual info interface, value enums, and ComImport classes. The runtime forwards
 * each class's extern methods to the COM object by the DispId on each method. Creating one of
 * these classes with new makes the runtime create the registered COM object for that class's Guid.
 * Each call crosses into that object with strings as BSTR and decimals as CURRENCY. The collection
 * classes follow an add, delete, clear and lookup pattern, in most of which enum values travel as
 * plain ints. No member here holds state on the .NET side; every result comes from the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeVo
{
    /// <summary>
    /// Hidden from COM by ComVisible(false); it mirrors OnClick (DispId 1) of the event interface
    /// below, taking no arguments and returning nothing.
    /// </summary>
    [ComVisible(false)]
    public delegate void IOICFiscalPrinterEvents_OnClickEventHandler();

    /// <summary>
    /// Operation is passed by reference as a BSTR in both directions, so a handler that assigns a
    /// new string changes the value marshaled back to the COM side once the callback returns.
    /// </summary>
    [ComVisible(false)]
    public delegate void IOICFiscalPrinterEvents_OnPrintPeriodicalReportProgressEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Operation);

    /// <summary>
    /// Dispatch-only event interface: because it is declared InterfaceIsIDispatch, calls reach a
    /// sink through IDispatch::Invoke using DispIds 1 and 201. Those numbers, not method order or
    /// names, must keep matching the component's type library.
    /// </summary>
    [ComImport]
    [Guid("61D88244-8A48-49F9-BA39-48E513F41CEC")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOICFiscalPrinterEvents
    {
        /// <summary>
        /// Fired with no data; PreserveSig keeps the native return as is instead of mapping a
        /// failing HRESULT to an exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnClick();

        /// <summary>
        /// Same in/out BSTR contract as the matching delegate above: the sink may replace the
        /// string before control returns.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnPrintPeriodicalReportProgress([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Operation);
    }

    /// <summary>
    /// Dual interface (FDual, with no InterfaceType attribute, so the default dual layout applies),
    /// meaning callers may bind through the vtable as well as through the DispIds.
    /// </summary>
    [ComImport]
    [Guid("29C9F840-ED13-461F-9E3F-05301D7ADC8C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOICPrnInfo
    {
        /// <summary>
        /// Without PreserveSig, the runtime checks the HRESULT and throws a COMException on
        /// failure; the string is the method's retval.
        /// </summary>
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string AsString();

        /// <summary>
        /// Unlike AsString, PreserveSig here makes the native return itself the bool, so no HRESULT
        /// check is made and no exception is raised; the caller has to inspect the returned value.
        /// </summary>
        [DispId(215)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Reset();
    }

    [Guid("0D07EE37-4AE6-48DB-A86D-E4521A3008A1")]
    public enum OICFFPServerType
    {
        /// <summary>
        /// Numbering starts at 1, and the last three members follow implicitly from the explicit 2:
        /// ofpstTime1 = 3, ofpstTime2 = 4, ofpstUpdate = 5. No member is 0, so
        /// default(OICFFPServerType) is an unnamed value.
        /// </summary>
        ofpstCPD = 1,
        ofpstAzureAPI = 2,
        ofpstTime1,
        ofpstTime2,
        ofpstUpdate
    }

    [Guid("6DF9C0C9-5A7C-415D-BC34-0B22FA7B5DB2")]
    public enum OICFPAUXPort
    {
        /// <summary>
        /// ofpapAUX2 implicitly takes 3; 0 and 1 are unnamed.
        /// </summary>
        ofpapAUX1 = 2,
        ofpapAUX2
    }

    [Guid("87B611BB-5CE5-4AFD-B55D-FF6719A5DB90")]
    public enum OICFPAUXPortQueue
    {
        /// <summary>
        /// ofpqInput implicitly becomes 2.
        /// </summary>
        ofpqOutput = 1,
        ofpqInput
    }

    [Guid("7F735B52-DFBC-4B38-99EE-E83A1B818947")]
    public enum OICFPAccumulatorState
    {
        /// <summary>
        /// Values run 0 to 6 in declaration order, so ofpasUnknown is 6; inserting a member would
        /// shift every later value the COM side sees.
        /// </summary>
        ofpasDischarged,
        ofpasPoorlyCharged,
        ofpasCharged,
        ofpasCharging,
        ofpasVoltageOutOfRange,
        ofpasDamaged,
        ofpasUnknown
    }

    [Guid("57D3AD47-09BF-45BC-BEF9-84D5866D9280")]
    public enum OICFPAction
    {
        ofaMedicineValuation,
        ofaRecipeMedicineValuationNOVITUS,
        ofaRecipeMedicineValuationPOSNET,
        ofaMedicineValuationClear,
        ofaMedicineValuationListClear,
        ofaPrescriptionValuationNOVITUS,
        ofaPrescriptionValuationPOSNET1,
        ofaPrescriptionValuationPOSNET2
    }

    [Guid("2B28240B-8952-4399-A402-39387335C473")]
    public enum OICFPAdvanceOperation
    {
        ofpaoAdvance,
        ofpaoAdvanceClearance,
        ofpaoAdvanceCancellation,
        ofpaoAdvanceClearanceCancellation
    }

    /// <summary>
    /// ComImport class whose Guid is the CLSID and which is marked FCanCreate: new
    /// OICFPAmountClass() asks COM to create the object. ClassInterfaceType.None means no extra
    /// class interface is generated, so members are reached through the implemented interfaces.
    /// </summary>
    [ComImport]
    [Guid("E1414A1A-9DA0-401C-AA80-30A714CFDC9B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPAmountClass : IOICFPAmount, OICFPAmount
    {
        /// <summary>
        /// An extern method with MethodCodeType.Runtime has no .NET body; the runtime routes the
        /// call to the COM object by DispId 201.
        /// </summary>
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();
    }

    [Guid("F613A206-1B31-4CF9-830E-5E755C4F0C52")]
    public enum OICFPAmountType
    {
        /// <summary>
        /// Values are implicit from 0, so ofpatCard is 1 and ofpatMobilePayment, the fiftieth
        /// member, is 49. Callers of OICFPAmountsClass.Add pass these cast to int, so reordering
        /// members would change the numbers sent.
        /// </summary>
        ofpatCash,
        ofpatCard,
        ofpatCheque,
        ofpatVoucher,
        ofpatTransfer,
        ofpatDepositsIn,
        ofpatDepositsOut,
        ofpatTotal,
        ofpatRest,
        ofpatIncome,
        ofpatOutcome,
        ofpatCashPaidIn,
        ofpatCashPaidOut,
        ofpatCashLevel,
        ofpatOther,
        ofpatCredit,
        ofpatDisplayed,
        ofpatGrossA,
        ofpatGrossB,
        ofpatGrossC,
        ofpatGrossD,
        ofpatGrossE,
        ofpatGrossF,
        ofpatGrossG,
        ofpatGrossZ,
        ofpatGrossTotal,
        ofpatVATA,
        ofpatVATB,
        ofpatVATC,
        ofpatVATD,
        ofpatVATE,
        ofpatVATF,
        ofpatVATG,
        ofpatVATTotal,
        ofpatAdvance,
        ofpatCashOnBeg,
        ofpatCashOnEnd,
        ofpatCharge,
        ofpatCancelledReceiptsTotal,
        ofpatCashInOtherCurrency,
        ofpatTaxRate,
        ofpatDeposits,
        ofpatCustomerAccount,
        ofpatVoucher2,
        ofpatCurrency,
        ofpatChargesTotal,
        ofpatReturnedReceiptsTotal,
        ofpatWithdrawnReceiptsTotal,
        ofpatIncrementalTotal,
        ofpatMobilePayment
    }

    /// <summary>
    /// Amount entries live on the COM side. The int AmountType parameters take OICFPAmountType
    /// values cast to int; for example, (int)OICFPAmountType.ofpatCash is 0.
    /// </summary>
    [ComImport]
    [Guid("61B4EECA-EF90-46F0-8580-5A6922B1E398")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPAmountsClass : IOICFPAmounts, OICFPAmounts
    {
        /// <summary>
        /// Value is marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000, so 12.34 crosses
        /// as 123400 and only four decimal places survive.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Add([In] int AmountType, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Currency)] decimal Value, [In, MarshalAs(UnmanagedType.BStr)] string TextInfo);

        /// <summary>
        /// Same as Add, plus CurrencyName between Value and TextInfo; with positional arguments,
        /// swapping the two strings compiles without error yet sends them in the wrong roles.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool AddEx([In] int AmountType, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Currency)] decimal Value, [In, MarshalAs(UnmanagedType.BStr)] string CurrencyName, [In, MarshalAs(UnmanagedType.BStr)] string TextInfo);

        /// <summary>
        /// The int i is passed through unchanged; the bool is the COM method's retval, and because
        /// PreserveSig is absent, a failing HRESULT throws instead.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Delete([In] int i);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Clear();

        /// <summary>
        /// FindFirst takes the type filter and FindNext takes nothing, so any position FindNext
        /// continues from must be kept inside the COM object between calls. Two searches on one
        /// instance therefore use the same object state.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern OICFPAmount FindFirst([In] int AmountType);

        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern OICFPAmount FindNext();

        /// <summary>
        /// AsString uses DispId 201 here, while other classes use 203, 204, 207 or 217, so DispIds
        /// cannot be copied between these declarations.
        /// </summary>
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();

        /// <summary>
        /// Looks up by Name rather than by type; the result comes back as a COM interface pointer
        /// wrapped for .NET.
        /// </summary>
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern OICFPAmount FindByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    [Guid("C4D65A86-56B5-41BC-B44D-6B47952C7190")]
    public enum OICFPAmountsToReadType
    {
        ofparGrossAmounts,
        ofparNetAmounts,
        ofparVATAmounts
    }

    [Guid("7481A42B-5CCD-44F6-BA46-0E3F9DE5CE67")]
    public enum OICFPBarCodeType
    {
        /// <summary>
        /// Starts at 32, so ofpbcSystemNumber is 33; values below 32 are unnamed.
        /// </summary>
        ofpbcReceiptItem = 32,
        ofpbcSystemNumber
    }

    [Guid("5BBB2225-6088-4C60-B7FA-91888939C364")]
    public enum OICFPBatteryState
    {
        ofpbsDischargedOrDamaged,
        ofpbsShouldBeCharged,
        ofpbsOK,
        ofpbsUnknown
    }

    [Guid("01141285-2F3A-4C1B-8464-126FDF2DF237")]
    public enum OICFPBitmapType
    {
        btAdvertisement,
        btPrintout
    }

    [Guid("94204B48-6464-4DA5-B08C-DD6A7A8FF5A6")]
    public enum OICFPBuyerTaxPayerIDType
    {
        tpiNIP,
        tpiREGON,
        tpiPESEL
    }

    public enum OICFPCPaymentType
    {
        OICFPCPaymentType_DUMMY
    }

    [Guid("2BC59FF4-3AD8-41A3-9EC5-0C002CAA4DB5")]
    public enum OICFPCardTransactionType
    {
        ofpcttSale,
        ofpcttReturn
    }

    public enum OICFPCaPaymentType
    {
        OICFPCaPaymentType_DUMMY
    }

    public enum OICFPCasPaymentType
    {
        OICFPCasPaymentType_DUMMY
    }

    /// <summary>
    /// Same creation pattern as OICFPAmountClass; Reset returns void and lacks PreserveSig, so a
    /// failure arrives as a COMException.
    /// </summary>
    [ComImport]
    [Guid("3F8D472D-DC7E-4913-B2C6-E1A27BAA0A58")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPCashPaidClass : IOICFPCashPaid, OICFPCashPaid
    {
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();

        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
    }

    [Guid("894D4A04-A45E-4234-A51E-C11DA18A68AD")]
    public enum OICFPCashPayType
    {
        /// <summary>
        /// Implicit from 0, so ofpctEURPaidOut is 3.
        /// </summary>
        ofpctPaidIn,
        ofpctPaidOut,
        ofpctEURPaidIn,
        ofpctEURPaidOut
    }

    public enum OICFPCashPaymentType
    {
        OICFPCashPaymentType_DUMMY
    }

    [Guid("ED939593-3175-4409-A0B6-8C74685D9A37")]
    public enum OICFPClockAlignment
    {
        /// <summary>
        /// Each member is a separate bit from 1 to 32, so OR-ing a horizontal and a vertical choice
        /// gives a unique number: ofpcaRight | ofpcaBottom is 4 | 32 = 36. With no Flags attribute,
        /// ToString on 36 prints the number rather than the names.
        /// </summary>
        ofpcaLeft = 1,
        ofpcaHCenter = 2,
        ofpcaRight = 4,
        ofpcaTop = 8,
        ofpcaVCenter = 16,
        ofpcaBottom = 32
    }

    [Guid("5780E5C8-910E-42BF-B560-E485B3F12332")]
    public enum OICFPContentType
    {
        ofpctJPK,
        ofpctPrintout,
        ofpctMetadata
    }

    [Guid("2F3963CD-60A7-4443-A364-C3E36A34651D")]
    public enum OICFPCounterType
    {
        /// <summary>
        /// Sixteen members numbered 0 to 15, so ofpctCashPaidOuts is 15.
        /// </summary>
        ofpctReceipts,
        ofpctCancelledReceipts,
        ofpctValuations,
        ofpctBaseChanges,
        ofpctRAMResets,
        ofpctInvoices,
        ofpctDailyReports,
        ofpctPrintouts,
        ofpctLastReceipt,
        ofpctLastPrintout,
        ofpctLastInvoice,
        ofpctCancelledValuations,
        ofpctReturnedReceipts,
        ofpctWithdrawnReceipts,
        ofpctCashPaidIns,
        ofpctCashPaidOuts
    }

    [Guid("9216BD09-206D-4FE9-9ED0-F12DA2990BE0")]
    public enum OICFPCurrencyRecountPrintMode
    {
        ofprpmSkipRecount,
        ofprpmRecountToPrevious,
        ofprpmRecountToNext,
        ofprpmRecountToDefined
    }

    [Guid("C9458B01-806A-43F5-AC11-F1E0523BCE93")]
    public enum OICFPCutterMode
    {
        ofpcmCutterOff,
        ofpcmCutterOn
    }

    [Guid("FA7AF0D0-51CD-4C0F-9A20-1021F8314454")]
    public enum OICFPDatabaseCheckMode
    {
        /// <summary>
        /// Only 0 and 4 are named; values 1 to 3 are not.
        /// </summary>
        ofpdcmCheck,
        ofpdcmPrintLockedOnly = 4
    }

    [Guid("4A8DD75E-893D-45EE-9696-38E7F81128C4")]
    public enum OICFPDayOfWeek
    {
        /// <summary>
        /// Same bit pattern as OICFPClockAlignment, one bit per day from Sunday = 1 to Saturday =
        /// 64. Monday plus Friday is 2 | 32 = 34, and all seven days together are 127.
        /// </summary>
        ofpdwSunday = 1,
        ofpdwMonday = 2,
        ofpdwtuesday = 4,
        ofpdwWednesday = 8,
        ofpdwThursday = 16,
        ofpdwFriday = 32,
        ofpdwSaturday = 64
    }

    [Guid("02C99383-B4D3-4DC5-92FA-1F6937A0660A")]
    public enum OICFPDepositType
    {
        ofpdtDepositIn,
        ofpdtDepositOut
    }

    [ComImport]
    [Guid("E24A9FB0-FAF5-4867-A28A-9BCF5C3376E3")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPDrawerInfoClass : IOICFPDrawerInfo, OICFPDrawerInfo
    {
        /// <summary>
        /// Reset uses DispId 202 and AsString 203, the reverse of their order in
        /// OICFPCashPaidClass, where AsString is 207 and Reset 208.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();
    }

    [Guid("963A1A08-8091-4F3D-B33A-0EF6419E760C")]
    public enum OICFPDrawerState
    {
        /// <summary>
        /// ofpdsDrawerIsOpen is 0, so default(OICFPDrawerState) reads as open.
        /// </summary>
        ofpdsDrawerIsOpen,
        ofpdsDrawerIsClosed,
        ofpdsNotSupported
    }

    [Guid("049DF9B9-42C0-4D18-87CF-6FDF1E8EC4A4")]
    public enum OICFPDeviceType
    {
        /// <summary>
        /// Implicit from 0, so ofpdtUnknownFiscalPrinter is 7.
        /// </summary>
        ofpdtGenericFiscalPrinter,
        ofpdtTaxiFiscalPrinter,
        ofpdtPharmacyFiscalPrinter,
        ofpdtTicketFiscalPrinter,
        ofpdtCateringFiscalPrinter,
        ofpdtVendingFiscalPrinter,
        ofpdtTaxFreeFiscalPrinter,
        ofpdtUnknownFiscalPrinter
    }

    [Guid("F0ABA628-ACBA-4ED4-AAA1-9B5C5338A96B")]
    public enum OICFPDiagnosticEventType
    {
        /// <summary>
        /// ofpdeNone is 0 and is the default value; the enum is passed unchanged as EventType to
        /// OICFPDiagnosticEventsClass.Add.
        /// </summary>
        ofpdeNone,
        ofpdeSend,
        ofpdeRead
    }

    [Guid("74177223-160B-47B3-A260-10E15400187B")]
    public enum OICFPDiscountType
    {
        ofpdtPercentage,
        ofpdtCash
    }

    [Guid("9E651BC4-7623-4BC4-AA24-47DA7FA6E043")]
    public enum OICFPDisplayIndexNames
    {
        /// <summary>
        /// ofpdinAll is 0 and ofpdinExternal jumps to 4, leaving 3 unnamed; the named non-zero
        /// values are distinct bits.
        /// </summary>
        ofpdinAll,
        ofpdinOperator,
        ofpdinCustomer,
        ofpdinExternal = 4
    }

    [Guid("171AA420-0E45-4FD7-AD07-D8B264A5B4F7")]
    public enum OICFPECopyRangeType
    {
        /// <summary>
        /// Numbering starts at 1, so ofecrtLast is 3 and 0 is unnamed.
        /// </summary>
        ofecrtDates = 1,
        ofecrtNumbers,
        ofecrtLast
    }

    [Guid("67B2060C-890F-4AC7-9DC8-5368D16CA622")]
    public enum OICFPECopyDocumentType
    {
        /// <summary>
        /// Explicit gaps: ofecdtNonFiscal is 3, then ofecdtInvoice is 13 and ofecdtAll is 99. A
        /// cast from an unlisted int such as 5 compiles and yields an unnamed value, for which
        /// Enum.IsDefined returns false.
        /// </summary>
        ofecdtReceipt = 1,
        ofecdtDailyReport,
        ofecdtNonFiscal,
        ofecdtInvoice = 13,
        ofecdtAll = 99
    }

    [Guid("ED4D3502-882B-4A75-A2A6-F25B48136201")]
    public enum OICFPECDataSource
    {
        ofecdsCard,
        ofecdsCache
    }

    [ComImport]
    [Guid("C1831723-A6FA-4BA9-A316-FBF46DB9ECBC")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPCounterClass : IOICFPCounter, OICFPCounter
    {
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();
    }

    [ComImport]
    [Guid("C1376B4C-9EB9-498C-9332-17F484C58B15")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPDepositsClass : IOICFPDeposits, OICFPDeposits
    {
        /// <summary>
        /// Optional parameters default Quantity to 1 and the three strings to empty, so Add(type,
        /// 5.00m) sends quantity 1 with empty QuantityUnit, Name and TextInfo. Value still crosses
        /// as CURRENCY with four decimal places.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Add([In] int DepositType, [In, MarshalAs(UnmanagedType.Currency)] decimal Value, double Quantity = 1d, [MarshalAs(UnmanagedType.BStr)] string QuantityUnit = "", [MarshalAs(UnmanagedType.BStr)] string Name = "", [MarshalAs(UnmanagedType.BStr)] string TextInfo = "");

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Delete([In] int i);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Clear();

        /// <summary>
        /// Same FindFirst/FindNext pairing as OICFPAmountsClass; the DepositType filter is given
        /// only to FindFirst, so FindNext relies on state held in the COM object.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern OICFPDeposit FindFirst([In] int DepositType);

        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern OICFPDeposit FindNext();
    }

    [ComImport]
    [Guid("39B9DB21-1645-4DF2-B172-9797BD78B34C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPCurrencyChangeClass : IOICFPCurrencyChange, OICFPCurrencyChange
    {
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();

        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
    }

    [ComImport]
    [Guid("61948163-1E2D-45B6-ADAC-FF01A4FE926F")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPCountersClass : IOICFPCounters, OICFPCounters
    {
        /// <summary>
        /// Counter values are plain ints, unlike the CURRENCY amounts. Info is a string, and
        /// FindByInfo takes a string of the same name.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Add([In] int CounterType, [In] int Value, [In, MarshalAs(UnmanagedType.BStr)] string Info);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Delete([In] int i);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Clear();

        [DispId(201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern OICFPCounter FindByInfo([In, MarshalAs(UnmanagedType.BStr)] string Info);

        /// <summary>
        /// Returns one OICFPCounter directly; this class declares no FindNext to continue from it.
        /// </summary>
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern OICFPCounter FindByType([In] int CounterType);

        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();
    }

    [ComImport]
    [Guid("93C581FE-C3AC-45CA-A4EF-7BB3C7A8B35A")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPDeviceStatusClass : IOICFPDeviceStatus, OICFPDeviceStatus
    {
        /// <summary>
        /// PreserveSig on a BSTR-returning method means the native return is taken as the string
        /// itself, with no HRESULT check. This differs from the AsString methods of the other
        /// classes here.
        /// </summary>
        [DispId(217)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string AsString();
    }

    /// <summary>
    /// All three methods carry PreserveSig, so none converts a failing HRESULT into an exception;
    /// each returns the native bool.
    /// </summary>
    [ComImport]
    [Guid("18F58971-DEFB-4373-A983-29AC609F3F08")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OICFPDiagnosticEventsClass : IOICFPDiagnosticEvents, OICFPDiagnosticEvents
    {
        /// <summary>
        /// DateAndTime is a DateTime, which COM interop sends as an OLE Automation DATE by default.
        /// EventType goes as its underlying int; for example, ofpdeRead is sent as 2.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Add([In] DateTime DateAndTime, [In] OICFPDiagnosticEventType EventType, [In, MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrorCode, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage, [In] int SuggestionCode, [In, MarshalAs(UnmanagedType.BStr)] string SuggestionMessage);

        [DispId(204)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Delete([In] int i);

        [DispId(205)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Clear();
    }
}
