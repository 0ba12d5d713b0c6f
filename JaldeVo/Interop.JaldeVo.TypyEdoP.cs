#pragma warning disable 108, 419

namespace JaldeVo {
    using STAThreadAttribute = System.STAThreadAttribute;
    using InAttribute = System.Runtime.InteropServices.InAttribute;
    using DllImportAttribute = System.Runtime.InteropServices.DllImportAttribute;
    using StructLayoutAttribute = System.Runtime.InteropServices.StructLayoutAttribute;
    using OutAttribute = System.Runtime.InteropServices.OutAttribute;
    using GuidAttribute = System.Runtime.InteropServices.GuidAttribute;
    using TypeLibTypeAttribute = System.Runtime.InteropServices.TypeLibTypeAttribute;
    using InterfaceTypeAttribute = System.Runtime.InteropServices.InterfaceTypeAttribute;
    using ClassInterfaceAttribute = System.Runtime.InteropServices.ClassInterfaceAttribute;
    using DispIdAttribute = System.Runtime.InteropServices.DispIdAttribute;
    using MethodImplAttribute = System.Runtime.CompilerServices.MethodImplAttribute;
    using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
    using COMException = System.Runtime.InteropServices.COMException;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;


    /// <summary>
    /// OICFPEFTAuthorizationStatus Class
    /// </summary>
    [Guid("E33026FB-E7E3-48FF-AE77-C4DE8EB9C6B8")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class OICFPEFTAuthorizationStatusClass
        : IOICFPEFTAuthorizationStatus, OICFPEFTAuthorizationStatus {
        
        /// <summary>
        /// ClearAdditionalData Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool ClearAdditionalData();
        
        /// <summary>
        /// AddAdditionalData Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool AddAdditionalData([In] [MarshalAs(UnmanagedType.BStr)] string Data);
    }

    /// <summary>
    /// OICFPEFTReceipt class
    /// </summary>
    [Guid("8769A611-1DA8-4F67-A4F2-8CE0D879466F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPEFTReceiptClass
        : IOICFPEFTReceipt, OICFPEFTReceipt {
        
        /// <summary>
        /// SaveToFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(235)]
        public virtual extern bool SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// LoadFromFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(236)]
        public virtual extern bool LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// OICFPEFTReconciliationReportBeg class
    /// </summary>
    [Guid("6924C517-DAAC-4582-90E3-B869927475E3")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPEFTReconciliationReportBegClass
        : IOICFPEFTReconciliationReportBeg, OICFPEFTReconciliationReportBeg {
        
        /// <summary>
        /// SaveToFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(212)]
        public virtual extern bool SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// LoadFromFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(223)]
        public virtual extern bool LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [Out] ref int ItemCount);
    }

    /// <summary>
    /// OICFPEFTReconciliationReportEnd class
    /// </summary>
    [Guid("F5EAE467-3A7B-4163-9455-80908218855C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPEFTReconciliationReportEndClass
        : IOICFPEFTReconciliationReportEnd, OICFPEFTReconciliationReportEnd {
        
        /// <summary>
        /// SaveToFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern bool SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] int ItemCount);
        
        /// <summary>
        /// LoadFromFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern bool LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// OICFPEFTReconciliationReportItem class
    /// </summary>
    [Guid("45A9924E-30C3-4EFF-9ACF-C21B75C30619")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPEFTReconciliationReportItemClass
        : IOICFPEFTReconciliationReportItem, OICFPEFTReconciliationReportItem {
        
        /// <summary>
        /// SaveToFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(212)]
        public virtual extern bool SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] int ItemIndex);
        
        /// <summary>
        /// LoadFromFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(213)]
        public virtual extern bool LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] int ItemIndex);
    }

    /// <summary>
    /// OICFPEFTTransaction Class
    /// </summary>
    [Guid("D30F6E93-3AD0-498B-BE6F-8C74EA50DDC5")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class OICFPEFTTransactionClass
        : IOICFPEFTTransaction, OICFPEFTTransaction {
        
        /// <summary>
        /// AsString Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(207)]
        public virtual extern string AsString();
        
        /// <summary>
        /// Reset Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// OICFPEFTTransactions Class
    /// </summary>
    [Guid("9E8CE022-DC7C-453B-A6C5-C7DFFD56A491")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPEFTTransactionsClass
        : IOICFPEFTTransactions, OICFPEFTTransactions {
        
        /// <summary>
        /// Add Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Add();
        
        /// <summary>
        /// Delete Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Delete([In] int i);
        
        /// <summary>
        /// Clear Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool Clear();
    }

    /// <summary>
    /// The Guid attribute fixes the identifier that Type.GUID reports for this enum, in place of
    /// one the runtime would generate from the type name. The values run 0 to 3 with no gaps, and
    /// because ofprsUnknown is the zero member, a new field or default of this type reads as
    /// ofprsUnknown.
    /// </summary>
    [Guid("54DC9CB0-AEB1-4088-8B7E-B319839A14A9")]
    public enum OICFPEReceipStatus {
        
        ofprsUnknown = 0,
        
        ofprsSent = 1,
        
        ofprsPrinted = 2,
        
        ofprsQueued = 3,
    }

    /// <summary>
    /// OICFPEReceiptConfiguration class
    /// </summary>
    [Guid("0D22E94F-066E-496D-B514-2E9763B528D0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPEReceiptConfigurationClass
        : IOICFPEReceiptConfiguration, OICFPEReceiptConfiguration {
        
        /// <summary>
        /// AsString Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(210)]
        public virtual extern string AsString();
        
        /// <summary>
        /// Reset Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// Three contiguous values, 0 to 2. A cast from any other int, such as
    /// (OICFPEReceiptConfigurationType)3, still compiles and runs, but Enum.IsDefined returns false
    /// for it, so a range check has to be written out if callers pass raw ints.
    /// </summary>
    [Guid("38E14278-46EB-496F-B5C5-A8E33E960849")]
    public enum OICFPEReceiptConfigurationType {
        
        ofpctBasic = 0,
        
        ofpctExtended = 1,
        
        ofpctServerAddress = 2,
    }

    /// <summary>
    /// Two values; the zero member ofprfData is what an unset field of this type holds.
    /// </summary>
    [Guid("3478681E-C7A6-409F-9434-90AD48294E13")]
    public enum OICFPEReceiptFormat {
        
        ofprfData = 0,
        
        ofprfDataAndImage = 1,
    }

    /// <summary>
    /// Values 0 to 2 in order, not bit values: combining ofprmSendOrPrint and ofprmSendUntilSuccess
    /// with OR gives 1, which is just ofprmSendUntilSuccess again, so exactly one mode is meant per
    /// value.
    /// </summary>
    [Guid("E6EDE796-7791-4278-BCCB-0AC161628DB3")]
    public enum OICFPEReceiptMode {
        
        ofprmSendOrPrint = 0,
        
        ofprmSendUntilSuccess = 1,
        
        ofprmSendAndPrint = 2,
    }

    /// <summary>
    /// Two values, 0 and 1; default(OICFPEReceiptProtocol) is ofprpNovitus because it holds zero.
    /// </summary>
    [Guid("20CFC6FB-7F02-4DB1-9CBE-707A8572217C")]
    public enum OICFPEReceiptProtocol {
        
        ofprpNovitus = 0,
        
        ofprpPD = 1,
    }

    /// <summary>
    /// OICFPEReceiptStatus Class
    /// </summary>
    [Guid("CC9753B1-6834-4A63-A9AB-35BB79F157F0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class OICFPEReceiptStatusClass
        : IOICFPEReceiptStatus, OICFPEReceiptStatus {
        
        /// <summary>
        /// AsString Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(203)]
        public virtual extern string AsString();
        
        /// <summary>
        /// Reset Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// Two values; the zero member ofpacInsert is what an unset field of this type reads as, so an
    /// explicit ofpacDelete is needed to select the other action.
    /// </summary>
    [Guid("D59464B2-5D0B-4975-913C-80EE164AA9F8")]
    public enum OICFPEReceiptTransactionIDActionType {
        
        ofpacInsert = 0,
        
        ofpacDelete = 1,
    }

    /// <summary>
    /// Contiguous codes 0 to 25 with ofpeNone at zero, so a new field of this type reads as
    /// ofpeNone. Casting an int outside that range, for example 26, yields an unnamed value; since
    /// the enum has no Flags attribute its ToString returns the plain number "26".
    /// </summary>
    [Guid("49A022C6-B6DC-4418-8C46-DA15BBBF56B0")]
    public enum OICFPError {
        
        ofpeNone = 0,
        
        ofpeFeatureNotSupported = 1,
        
        ofpeCommunicationError = 2,
        
        ofpeCommunicationTimeout = 3,
        
        ofpeCommandError = 4,
        
        ofpeDataError = 5,
        
        ofpeTextError = 6,
        
        ofpeValueError = 7,
        
        ofpeParameterError = 8,
        
        ofpeInvalidMode = 9,
        
        ofpeReportNeeded = 10,
        
        ofpeInternalError = 11,
        
        ofpeDeviceError = 12,
        
        ofpeUserCancel = 13,
        
        ofpePrinterValueOverflow = 14,
        
        ofpeUnknownError = 15,
        
        ofpePortNotOpen = 16,
        
        ofpeInvalidCRC = 17,
        
        ofpeUnknownRecordType = 18,
        
        ofpeBitmapIsEmpty = 19,
        
        ofpeErrorLoadingBitmap = 20,
        
        ofpeErrorInvalidBitmapHeader = 21,
        
        ofpeErrorInvalidBitmapData = 22,
        
        ofpeFileIsEmpty = 23,
        
        ofpeErrorLoadingFile = 24,
        
        ofpeNoDailyReportsFoundInRange = 25,
    }

    /// <summary>
    /// OICFPFMEvent Class
    /// </summary>
    [Guid("DA73EE21-149B-49A6-86BB-4D4B1B626EB3")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class OICFPFMEventClass
        : IOICFPFMEvent, OICFPFMEvent {
        
        /// <summary>
        /// AsString Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(205)]
        public virtual extern string AsString();
        
        /// <summary>
        /// Reset Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// Each member is a distinct power of two from 1 to 16, so members can be OR-combined into one
    /// int and split again with bitwise AND: ofpetReceipt | ofpetDailyReport is 5, and 5 &amp;
    /// ofpetDailyReport is 4. There is no zero member, so default(OICFPFMEventType) matches no
    /// name, and without a Flags attribute the combined value 5 prints as "5".
    /// </summary>
    [Guid("72EE4CCF-69E5-42D8-8FF6-A8CAF4D8A8E5")]
    public enum OICFPFMEventType {
        
        ofpetReceipt = 1,
        
        ofpetInvoice = 2,
        
        ofpetDailyReport = 4,
        
        ofpetTaxRateChange = 8,
        
        ofpetReductionAccounts = 16,
    }

    /// <summary>
    /// Sequential values 1 to 4, not separate bits; no member is zero, so an unset field holds an
    /// unnamed value.
    /// </summary>
    [Guid("FB68D911-4988-499E-88FA-F91303FE81CE")]
    public enum OICFPFMEventsReportType {
        
        ofpertByNumbersDetailed = 1,
        
        ofpertByNumbersSummary = 2,
        
        ofpertByDatesDetailed = 3,
        
        ofpertByDatesSummary = 4,
    }

    /// <summary>
    /// Contiguous values 0 to 3; fmrtDate at zero is the default of an unset field.
    /// </summary>
    [Guid("FFE9A120-EA3A-46CF-8619-7C1C1FD0D494")]
    public enum OICFPFMRangeType {
        
        fmrtDate = 0,
        
        fmrtNumber = 1,
        
        fmrtDateE = 2,
        
        fmrtNumberE = 3,
    }

    /// <summary>
    /// Sequential values 1 to 14 rather than powers of two, so they cannot be combined:
    /// ofpfItemPercDiscounts | ofpfTotalPercDiscounts is 1 | 2 = 3, which equals
    /// ofpfItemCashDiscounts. Each value names one entry, and zero matches no member.
    /// </summary>
    [Guid("67E2C5FD-0090-4A2D-8F62-E296662E9E18")]
    public enum OICFPFeature {
        
        ofpfItemPercDiscounts = 1,
        
        ofpfTotalPercDiscounts = 2,
        
        ofpfItemCashDiscounts = 3,
        
        ofpfTotalCashDiscounts = 4,
        
        ofpfHeaderTxtSections = 5,
        
        ofpfItemTxtSections = 6,
        
        ofpfFooterTxtSections = 7,
        
        ofpfCashierTxtSections = 8,
        
        ofpfFractionalPercDiscounts = 9,
        
        ofpfExtendedPayments = 10,
        
        ofpfReturnReceipts = 11,
        
        ofpfContainerReturnReceipts = 12,
        
        ofpfNegativeItemDiscounts = 13,
        
        ofpfNegativeTotalDiscounts = 14,
    }

    /// <summary>
    /// OICFPFiscalMemoryRecord Class
    /// </summary>
    [Guid("0E166636-1F97-4F04-98E8-E412EBE47B11")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPFiscalMemoryRecordClass
        : IOICFPFiscalMemoryRecord, OICFPFiscalMemoryRecord {
        
        /// <summary>
        /// Reset Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Reset();
        
        /// <summary>
        /// AsString Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(201)]
        public virtual extern string AsString();
    }

    /// <summary>
    /// Contiguous values 0 to 18 with ofmrtUnknown at zero, so an unset field reads as
    /// ofmrtUnknown; any int above 18 is an unnamed value for which Enum.IsDefined is false.
    /// </summary>
    [Guid("D1626FFE-FCF6-43BC-8283-49284442CE5C")]
    public enum OICFPFiscalMemoryRecordTypes {
        
        ofmrtUnknown = 0,
        
        ofmrtDailyReport = 1,
        
        ofmrtPTUChange = 2,
        
        ofmrtRAMReset = 3,
        
        ofmrtSaleInit = 4,
        
        ofmrtEndOfData = 5,
        
        ofmrtInvoiceDailyReport = 6,
        
        ofmrtInvoicePTUChange = 7,
        
        ofmrtInvoiceRAMReset = 8,
        
        ofmrtCurrencyChangeDeclaration = 9,
        
        ofmrtCurrencyChange = 10,
        
        ofmrtDailyReportEx = 11,
        
        ofmrtECopyCardClosure = 12,
        
        ofmrtServiceAction = 13,
        
        ofmrtUniversalDailyReport = 14,
        
        ofmrtECopyCardClosureEx = 15,
        
        ofmrtRAMResetEx = 16,
        
        ofmrtUniversalDailyReportEx = 17,
        
        ofmrtECopyCardClosureEx2 = 18,
    }

    /// <summary>
    /// Values 0 to 3 in order; ofpfmNonFiscalMode is zero and therefore the default of an unset
    /// field.
    /// </summary>
    [Guid("8265DF68-E13E-498A-9952-4A5339083AA3")]
    public enum OICFPFiscalMode {
        
        ofpfmNonFiscalMode = 0,
        
        ofpfmFiscalMode = 1,
        
        ofpfmClosedFiscalMode = 2,
        
        ofpfmUnknownFiscalMode = 3,
    }

    /// <summary>
    /// Two values; ofpftRegular at zero is the default.
    /// </summary>
    [Guid("7B82C06D-475A-4BF6-9078-5A6CE4A82DED")]
    public enum OICFPFontType {
        
        ofpftRegular = 0,
        
        ofpftEnlarged = 1,
    }

    /// <summary>
    /// ofpitPrnInfo is zero and every later member is a distinct power of two from 1 to 16384, so
    /// members OR into a mask such as ofpitReceiptInfo | ofpitPowerInfo = 18. Because zero has no
    /// bit, (mask &amp; ofpitPrnInfo) == ofpitPrnInfo is true for every mask and cannot show
    /// whether it was included. The enum has no Flags attribute, so 18 prints as "18".
    /// </summary>
    [Guid("67B51603-BD96-4362-85A5-2CCE0CD40FAA")]
    public enum OICFPInfoType {

        ofpitPrnInfo = 0,

        ofpitPrnInfoEUR = 1,

        ofpitReceiptInfo = 2,

        ofpitPrnGeneralInfo = 4,

        ofpitPrnFiscalMemoryInfo = 8,

        ofpitPowerInfo = 16,

        ofpitPrintoutInfo = 32,

        ofpitDrawerInfo = 64,

        ofpitPowerInfo2 = 128,

        ofpitCacheMemoryInfo = 256,

        ofpitArticlesDatabaseInfo = 512,

        /// <summary>
        /// The numeric order of the FiscalMemoryInfo members does not follow their suffixes: suffix
        /// 3 is 1024, suffix 4 is 2048 and suffix 2 is 4096.
        /// </summary>
        ofpitPrnFiscalMemoryInfo3 = 1024,

        ofpitPrnFiscalMemoryInfo4 = 2048,

        ofpitPrnFiscalMemoryInfo2 = 4096,

        ofpitFiscalizationInfo = 8192,

        ofpitCommunicationPortInfo = 16384,
    }

    /// <summary>
    /// Each member is a single bit from 2^0 to 2^30, so any set of them ORs into one int without
    /// collision: ipfPaperSizeA4 | ipfSignatureFields is 128 + 512 = 640. No member is zero, so
    /// default(OICFPInvoicePrintFlags) names nothing.
    /// </summary>
    [Guid("16F966E2-339C-48B3-9B73-8E058D74ED4A")]
    public enum OICFPInvoicePrintFlags {
        
        ipfOriginalAndCopyOnSingleDoc = 1,
        
        ipfSeparatedOriginalAndCopyDocs = 2,
        
        ipfSetTopMargin = 4,
        
        ipfUseInvoiceFormat0 = 8,
        
        ipfUseInvoiceFormat1 = 16,
        
        ipfUseInvoiceFormat2 = 32,
        
        ipfUseInvoiceFormat3 = 64,
        
        ipfPaperSizeA4 = 128,
        
        ipfPaperSizeA5 = 256,
        
        ipfSignatureFields = 512,
        
        ipfBuyerInfo = 1024,
        
        ipfBuyerInfoAndName = 2048,
        
        ipfSellerInfo = 4096,
        
        ipfSellerInfoAndName = 8192,
        
        ipfBoldBuyerLabel = 16384,
        
        ipfBoldSellerLabel = 32768,
        
        ipfBoldBuyerTaxPayerId = 65536,
        
        ipfBoldSellerTaxPayerId = 131072,
        
        ipfDescriptionSymbolLabel = 262144,
        
        ipfItemIndex = 524288,
        
        ipfToPayLabel = 1048576,
        
        ipfSkipSaleDateIfEqualAsInvoiceDate = 2097152,
        
        ipfSkipSellerData = 4194304,
        
        ipfSkipLinesHeader = 8388608,
        
        /// <summary>
        /// 33554432 is 2^25; the bit 2^24, 16777216, is not used by any member of this enum.
        /// </summary>
        ipfSkipBuyerData = 33554432,
        
        ipfPrintCashPaid = 67108864,
        
        ipfSkipSellerLabel = 134217728,
        
        ipfSkipOriginalLabel = 268435456,
        
        ipfTitleWithVAT = 536870912,
        
        /// <summary>
        /// 1073741824 is 2^30, the largest single bit that is still a positive int; a further bit
        /// 2^31 would be a negative int.
        /// </summary>
        ipfReceipientInsteadOfBuyerLabel = 1073741824,
    }

    /// <summary>
    /// Four single-bit values 1, 2, 4 and 8 that can be OR-combined, for example
    /// isfSkipAmountInWords | isfPaymentForms = 9; zero matches no member.
    /// </summary>
    [Guid("4BB1B8B4-13C5-4F3C-BECF-0141C24B895C")]
    public enum OICFPInvoiceSummaryFlags {

        isfSkipAmountInWords = 1,

        isfSkipGrossAmountsInTaxCalculation = 2,

        isfPennyAmountInWords = 4,

        isfPaymentForms = 8,
    }

    /// <summary>
    /// Values 0 to 2 in order; ofpifNone at zero is the default of an unset field.
    /// </summary>
    [Guid("A4E100C4-9A78-4D3F-AE60-765CD808879A")]
    public enum OICFPInvoicesFunctionality {

        ofpifNone = 0,

        ofpifSimple = 1,

        ofpifExtended = 2,
    }

    /// <summary>
    /// OICFPLOYReceipt class
    /// </summary>
    [Guid("F771E8E5-C5F5-48F9-9F61-7013078B4938")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPLOYReceiptClass
        : IOICFPLOYReceipt, OICFPLOYReceipt {
        
        /// <summary>
        /// SaveToFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(235)]
        public virtual extern bool SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// LoadFromFile Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(236)]
        public virtual extern bool LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// Two values; the zero member ofpritWithoutSubtotalsAndDiscounts is the default.
    /// </summary>
    [Guid("80E5119E-1CC8-42AB-B9A6-9FB19BAAC86A")]
    public enum OICFPLastReceiptItemType {
        
        ofpritWithoutSubtotalsAndDiscounts = 0,
        
        ofpritWithSubtotalsAndDiscounts = 1,
    }

    /// <summary>
    /// Sequential values 0 to 2 rather than bits: ofprstWithMobilePayments | ofprstWithTaxPayerId
    /// is 3, which matches no member, so one member is chosen per value.
    /// </summary>
    [Guid("686F9C61-F8B4-4964-B410-920E103F5950")]
    public enum OICFPLastReceiptSummaryType {
        
        ofprstStandard = 0,
        
        ofprstWithMobilePayments = 1,
        
        ofprstWithTaxPayerId = 2,
    }

    /// <summary>
    /// OICFPMedicineIngredients Class
    /// </summary>
    [Guid("E8110A88-C3FF-4D94-B529-6145BF7BBA65")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class OICFPMedicineIngredientsClass
        : IOICFPMedicineIngredients, OICFPMedicineIngredients {
        
        /// <summary>
        /// Add Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Add([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Currency)] decimal Quantity, [In] [MarshalAs(UnmanagedType.BStr)] string QuantityUnit, [In] [MarshalAs(UnmanagedType.Currency)] decimal Price);
        
        /// <summary>
        /// Delete Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool Delete([In] int i);
        
        /// <summary>
        /// Clear Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Clear();
    }

    /// <summary>
    /// Four single-bit values 1, 2, 4 and 8, so lines can be OR-combined into one mask, for example
    /// mlRTS | mlDTR = 3, and tested with AND; zero matches no member.
    /// </summary>
    [Guid("2A12E507-EBDE-45BD-9E3A-AF346F505EAB")]
    public enum OICFPModemLine {

        mlRTS = 1,

        mlDTR = 2,

        mlCTS = 4,

        mlDSR = 8,
    }

    /// <summary>
    /// Two values; lsOff at zero is what an unset field holds.
    /// </summary>
    [Guid("E91ADAB7-49FF-4F6A-B323-D9D14B99FA87")]
    public enum OICFPModemLineState {
        
        lsOff = 0,
        
        lsOn = 1,
    }

    /// <summary>
    /// Members are single bits from 1 to 1048576, OR-combined into one int, except nfpiThin, which
    /// is not a single bit. For example nfpiBold | nfpiCenter = 5. No member is zero.
    /// </summary>
    [Guid("8E4EF849-3DE2-4AF8-B6E0-17C67DBF2EA9")]
    public enum OICFPNonFiscaPrintoutItemFlags {

        nfpiBold = 1,

        nfpiInverse = 2,

        nfpiCenter = 4,

        nfpiRight = 8,

        nfpiUnderline = 16,

        nfpiHigh = 32,

        nfpiWide = 64,

        nfpiFontSet2 = 128,

        nfpiEmptyLine = 256,

        nfpiLastReceiptNumber = 512,

        nfpiGraphic = 1024,

        nfpiBarCode = 2048,

        nfpiQRCode = 4096,

        nfpiSkipResultChecking = 8192,

        nfpiVeryHigh = 16384,

        nfpiVeryWide = 32768,

        nfpiLeftMargin = 65536,

        nfpiECopyMasked = 131072,

        nfpiBig = 262144,

        nfpiSmall = 524288,

        /// <summary>
        /// 12 equals nfpiCenter | nfpiRight (4 | 8), so setting nfpiThin sets both of those bits,
        /// and the test (flags &amp; nfpiThin) == nfpiThin is true for any value that has both
        /// Center and Right set. A value of exactly 12 prints as "nfpiThin" because it is a defined
        /// member.
        /// </summary>
        nfpiThin = 12,

        /// <summary>
        /// 1048576 is 2^20, the next bit after nfpiSmall at 2^19.
        /// </summary>
        nfpiSetLineCharCount = 1048576,
    }

    /// <summary>
    /// Values 0 to 2; ofpntContinuous at zero is the default.
    /// </summary>
    [Guid("8A1A211E-1BA5-4FF3-B6D6-7BA8799804D8")]
    public enum OICFPNumberingType {
        
        ofpntContinuous = 0,
        
        ofpntDaily = 1,
        
        ofpntUnknown = 2,
    }

    /// <summary>
    /// OICFPOptions Class
    /// </summary>
    [Guid("5D0D4B76-539A-4181-8D6C-DF5C174E0EBC")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class OICFPOptionsClass
        : IOICFPOptions, OICFPOptions {
        
        /// <summary>
        /// Add Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern int Add();
        
        /// <summary>
        /// Delete Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern bool Delete([In] int i);
        
        /// <summary>
        /// Clear Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern bool Clear();
    }

    /// <summary>
    /// Contiguous values 0 to 5; ofpotOwn, not ofpotUnknown, is the zero member and so the default
    /// of an unset field.
    /// </summary>
    [Guid("B7261F9B-E786-4277-997B-D42BC5BAC04B")]
    public enum OICFPOwnershipType {
        
        ofpotOwn = 0,
        
        ofpotLeaseholded = 1,
        
        ofpotLeased = 2,
        
        ofpotRented = 3,
        
        ofpotOther = 4,
        
        ofpotUnknown = 5,
    }

    /// <summary>
    /// Values 0, 1, 2 and 9 with a gap: ints 3 to 8 cast to this enum are unnamed, and
    /// Enum.IsDefined returns false for them.
    /// </summary>
    [Guid("F8EEBC78-748B-4EEE-97CD-B2B85DE1D78B")]
    public enum OICFPPC2NotificationAction {
        
        ofpnaSetDefaults = 0,
        
        ofpnaSetToPowerOff = 1,
        
        ofpnaSetAndStore = 2,
        
        ofpnaReadInfo = 9,
    }

    /// <summary>
    /// Each member is a distinct power of two from 1 to 8192, so modes OR into one mask, for
    /// example ofpnmOpenReceipt | ofpnmCloseReceipt = 18, and AND separates them again. No member
    /// is zero.
    /// </summary>
    [Guid("C722736C-6827-4D77-A545-322916FE8C5D")]
    public enum OICFPPC2NotificationMode {

        ofpnmPowerOn = 1,

        ofpnmOpenReceipt = 2,

        ofpnmReceiptItem = 4,

        ofpnmPaymentForm = 8,

        ofpnmCloseReceipt = 16,

        ofpnmPP1DataAvailable = 32,

        ofpnmPP1AllDataSent = 64,

        ofpnmPP1LineStateChanged = 128,

        ofpnmPP2DataAvailable = 256,

        ofpnmPP2AllDataSent = 512,

        ofpnmPP2LineStateChanged = 1024,

        ofpnmOpenPrintout = 2048,

        ofpnmClosePrintout = 4096,

        ofpnmPowerOff = 8192,
    }

    /// <summary>
    /// Values -1, 0 and 1. The zero member is ofplmLockPCAfterReceipt, so a new field of this type
    /// selects that member rather than ofplmNoLockPC, which has to be assigned explicitly. As a
    /// 32-bit int, -1 has every bit set.
    /// </summary>
    [Guid("C9FDAF4D-0E36-40BB-AC09-A48DAF05C3DD")]
    public enum OICFPPCLockMode {

        ofplmNoLockPC = -1,

        ofplmLockPCAfterReceipt = 0,

        ofplmLockAfterOtherPrintout = 1,
    }

    /// <summary>
    /// OICFPPLU Class
    /// </summary>
    [Guid("389E6139-3612-428F-9721-2F0F72857A3E")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class OICFPPLUClass
        : IOICFPPLU, OICFPPLU {
        
        /// <summary>
        /// Reset Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void Reset();
        
        /// <summary>
        /// AsString Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(208)]
        public virtual extern string AsString();
    }

    /// <summary>
    /// Single-bit values from 1 to 1024 plus ofpdtAll, so data types OR into one mask, for example
    /// ofpdtReceipt | ofpdtInvoice = 10. No member is zero.
    /// </summary>
    [Guid("015ABE51-B541-4C6D-8DEC-5F85EA673CEE")]
    public enum OICFPPMDataType {
        
        ofpdtFiscalReport = 1,
        
        ofpdtReceipt = 2,
        
        ofpdtCancelledReceipt = 4,
        
        ofpdtInvoice = 8,
        
        ofpdtCancelledInvoice = 16,
        
        ofpdtDailyReport = 32,
        
        ofpdtNonFiscalPrintout = 64,
        
        ofpdtEvent = 128,
        
        ofpdtInformation = 256,
        
        ofpdtPrintoutCopy = 512,
        
        ofpdtMetadata = 1024,
        
        /// <summary>
        /// ofpdtAll is its own bit, 4096, not the union of the other members: OR-ing all eleven
        /// others gives 2047. The bit 2048 has no member.
        /// </summary>
        ofpdtAll = 4096,
    }

    /// <summary>
    /// Two values, 0 and 1; ofppmUnformattedPrintout at zero is the default of an unset field.
    /// </summary>
    [Guid("F9E8EDD4-EC5D-46A8-8513-9B442B7C2954")]
    public enum OICFPPMPrintingMode {
        
        ofppmUnformattedPrintout = 0,
        
        ofnpmAsNonFiscalPrintout = 1,
    }
}
#pragma warning restore 108, 419
