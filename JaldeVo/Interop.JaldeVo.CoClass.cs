/*
 * Declares COM interop types for the printer library. Most are empty coclass interfaces: each one
 * pairs an interface GUID with a CoClass attribute, so new in C# creates the named class and
 * returns it as that interface. All their members come from the base interface. OICFPDeposit is a
 * plain imported interface with no members. IOICFiscalPrinterEvents_Event exposes the printer's
 * source interface as .NET events through an event provider.
 */
namespace JaldeVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each carries the GUID of its default interface and names the COM class
    /// that new creates.
    /// </summary>
    [ComImport, Guid("6EA96D91-6FE3-454E-8D1C-04EDE221FEAC"), CoClass(typeof(OICFPAmountClass))]
    public interface OICFPAmount : IOICFPAmount
    {
    }

    /// <summary>
    /// For the CLR, new OICFPAmounts() creates an instance of OICFPAmountsClass and casts it to
    /// this interface. That cast asks the object for the GUID above and throws InvalidCastException
    /// if the object does not implement it.
    /// </summary>
    [ComImport, Guid("9C71A45A-D7B2-4663-9BA4-0330C8233D77"), CoClass(typeof(OICFPAmountsClass))]
    public interface OICFPAmounts : IOICFPAmounts
    {
    }

    /// <summary>
    /// The type has no members of its own, so no vtable slots depend on it. Calls go through the
    /// slots that IOICFPCashPaid declares, in the order it declares them.
    /// </summary>
    [ComImport, Guid("B68499B7-8452-49FA-81BC-0531A8A4B9D6"), CoClass(typeof(OICFPCashPaidClass))]
    public interface OICFPCashPaid : IOICFPCashPaid
    {
    }

    [ComImport, Guid("B245B4D7-5B0F-4FA9-A7D9-2D74044BB376"), CoClass(typeof(OICFPCounterClass))]
    public interface OICFPCounter : IOICFPCounter
    {
    }

    /// <summary>
    /// The CoClass attribute matters only when new is used. An object of this type that comes back
    /// from a printer call is wrapped by the runtime as it is, without going through
    /// OICFPCountersClass.
    /// </summary>
    [ComImport, Guid("F64B4F18-96EF-46F0-8AD9-494AAE75B2CD"), CoClass(typeof(OICFPCountersClass))]
    public interface OICFPCounters : IOICFPCounters
    {
    }

    [ComImport, Guid("37901A95-7871-49BF-B3FE-D2B078BBA544"), CoClass(typeof(OICFPCurrencyChangeClass))]
    public interface OICFPCurrencyChange : IOICFPCurrencyChange
    {
    }

    /// <summary>
    /// COM identifies the interface by its GUID, not by its C# name. Renaming the type changes
    /// nothing at run time, but changing the GUID breaks every cast to it.
    /// </summary>
    [ComImport, Guid("09F5323B-B249-43AB-85D6-E5101CCA3987"), CoClass(typeof(OICFPDepositsClass))]
    public interface OICFPDeposits : IOICFPDeposits
    {
    }

    [ComImport, Guid("E13BB266-9D6B-4FDA-AA3A-47076A3ACA6F"), CoClass(typeof(OICFPDeviceStatusClass))]
    public interface OICFPDeviceStatus : IOICFPDeviceStatus
    {
    }

    [ComImport, Guid("A99F3C61-FA95-4427-855C-B13563FEF71B"), CoClass(typeof(OICFPDiagnosticEventsClass))]
    public interface OICFPDiagnosticEvents : IOICFPDiagnosticEvents
    {
    }

    /// <summary>
    /// Code written against this type and code written against IOICFPDrawerInfo reach the same
    /// members, and the coclass interface can be passed wherever the base interface is expected.
    /// </summary>
    [ComImport, Guid("859F79FF-8CCA-4BA5-B950-BAED52491D7E"), CoClass(typeof(OICFPDrawerInfoClass))]
    public interface OICFPDrawerInfo : IOICFPDrawerInfo
    {
    }

    [ComImport, Guid("02E9DB00-A0AE-453F-BFE9-1217C419515E"), CoClass(typeof(OICFPEFTAuthorizationStatusClass))]
    public interface OICFPEFTAuthorizationStatus : IOICFPEFTAuthorizationStatus
    {
    }

    [ComImport, Guid("B98DC557-DEEC-4AC4-9518-8E37C3E33A46"), CoClass(typeof(OICFPEFTReceiptClass))]
    public interface OICFPEFTReceipt : IOICFPEFTReceipt
    {
    }

    [ComImport, Guid("239BBE4F-9DB1-4807-955E-713C590857E4"), CoClass(typeof(OICFPEFTReconciliationReportBegClass))]
    public interface OICFPEFTReconciliationReportBeg : IOICFPEFTReconciliationReportBeg
    {
    }

    [ComImport, Guid("8D7D6DB2-1F07-402B-8163-BB714F91921A"), CoClass(typeof(OICFPEFTReconciliationReportEndClass))]
    public interface OICFPEFTReconciliationReportEnd : IOICFPEFTReconciliationReportEnd
    {
    }

    [ComImport, Guid("DE12D25D-61F5-41EA-B66A-87FC862ED201"), CoClass(typeof(OICFPEFTReconciliationReportItemClass))]
    public interface OICFPEFTReconciliationReportItem : IOICFPEFTReconciliationReportItem
    {
    }

    [ComImport, Guid("7FE361B4-7FC3-41D9-8FD3-840347132258"), CoClass(typeof(OICFPEFTTransactionClass))]
    public interface OICFPEFTTransaction : IOICFPEFTTransaction
    {
    }

    [ComImport, Guid("09724042-2981-4164-B6EF-EF783562E6BB"), CoClass(typeof(OICFPEFTTransactionsClass))]
    public interface OICFPEFTTransactions : IOICFPEFTTransactions
    {
    }

    [ComImport, Guid("DE9E9258-C916-4B76-8F19-06D473E38222"), CoClass(typeof(OICFPEReceiptConfigurationClass))]
    public interface OICFPEReceiptConfiguration : IOICFPEReceiptConfiguration
    {
    }

    [ComImport, Guid("0D53DEFC-5944-4709-80D9-093CCDBCE4C5"), CoClass(typeof(OICFPEReceiptStatusClass))]
    public interface OICFPEReceiptStatus : IOICFPEReceiptStatus
    {
    }

    /// <summary>
    /// Like the other pairs, this interface and OICFPFiscalMemoryRecordClass are separate types. A
    /// variable of the class type does not convert to this interface unless the class implements
    /// it.
    /// </summary>
    [ComImport, Guid("085548E8-50F1-42F0-B397-D666756A55C9"), CoClass(typeof(OICFPFiscalMemoryRecordClass))]
    public interface OICFPFiscalMemoryRecord : IOICFPFiscalMemoryRecord
    {
    }

    [ComImport, Guid("9AFAABCD-3F97-4855-A9F1-229844C8382E"), CoClass(typeof(OICFPFMEventClass))]
    public interface OICFPFMEvent : IOICFPFMEvent
    {
    }

    [ComImport, Guid("8BFD91D7-6F97-41C8-B0AD-508C3F0DB327"), CoClass(typeof(OICFPLOYReceiptClass))]
    public interface OICFPLOYReceipt : IOICFPLOYReceipt
    {
    }

    [ComImport, Guid("17E764AD-188F-4D47-8DE9-B3B9DBC047B0"), CoClass(typeof(OICFPMedicineIngredientsClass))]
    public interface OICFPMedicineIngredients : IOICFPMedicineIngredients
    {
    }

    [ComImport, Guid("B612C60A-5493-4BCD-B38C-0E9DF7D31433"), CoClass(typeof(OICFPOptionsClass))]
    public interface OICFPOptions : IOICFPOptions
    {
    }

    [ComImport, Guid("0D21D1B2-C017-4648-AE95-49ED2AA2F259"), CoClass(typeof(OICFPPLUClass))]
    public interface OICFPPLU : IOICFPPLU
    {
    }

    [ComImport, Guid("B7E89547-E7C0-4C96-BB91-783E776B6B48"), CoClass(typeof(OICFPPreparedTaxRatesClass))]
    public interface OICFPPreparedTaxRates : IOICFPPreparedTaxRates
    {
    }

    [ComImport, Guid("23E68D18-8598-4318-80E5-93F09B298657"), CoClass(typeof(OICFPPrescriptionClass))]
    public interface OICFPPrescription : IOICFPPrescription
    {
    }

    [ComImport, Guid("C48E44BF-C22E-4917-9C8B-90EB95461B7A"), CoClass(typeof(OICFPPrintoutHeaderClass))]
    public interface OICFPPrintoutHeader : IOICFPPrintoutHeader
    {
    }

    [ComImport, Guid("74DF4943-3351-4A14-A64A-96A5C1545071"), CoClass(typeof(OICFPPrintoutHeaderLineClass))]
    public interface OICFPPrintoutHeaderLine : IOICFPPrintoutHeaderLine
    {
    }

    [ComImport, Guid("FC838C71-FC11-42EA-B20B-0A663D4B0157"), CoClass(typeof(OICFPPrnArticlesDatabaseInfoClass))]
    public interface OICFPPrnArticlesDatabaseInfo : IOICFPPrnArticlesDatabaseInfo
    {
    }

    [ComImport, Guid("13CAD8D0-9B9E-4730-9D4A-C3C5588C4224"), CoClass(typeof(OICFPPrnCacheMemoryInfoClass))]
    public interface OICFPPrnCacheMemoryInfo : IOICFPPrnCacheMemoryInfo
    {
    }

    [ComImport, Guid("62AFED55-EDFB-4F9D-8B14-116471796213"), CoClass(typeof(OICFPPrnCommunicationPortInfoClass))]
    public interface OICFPPrnCommunicationPortInfo : IOICFPPrnCommunicationPortInfo
    {
    }

    [ComImport, Guid("CB66F9AA-4F56-4263-9216-83A34F1BEC26"), CoClass(typeof(OICFPPrnFiscalizationInfoClass))]
    public interface OICFPPrnFiscalizationInfo : IOICFPPrnFiscalizationInfo
    {
    }

    [ComImport, Guid("7909B13D-C53F-4FD6-AB0A-4822F84E3059"), CoClass(typeof(OICFPPrnFiscalMemoryInfoClass))]
    public interface OICFPPrnFiscalMemoryInfo : IOICFPPrnFiscalMemoryInfo
    {
    }

    /// <summary>
    /// OICFPPrnFiscalMemoryInfo, and the ones ending in 2, 3 and 4, each have their own GUID. The
    /// runtime treats them as unrelated types, so a cast to one of them succeeds only if the object
    /// answers for that exact GUID.
    /// </summary>
    [ComImport, Guid("191CACED-B7D1-451A-850A-8FA35BDCE9AD"), CoClass(typeof(OICFPPrnFiscalMemoryInfo2Class))]
    public interface OICFPPrnFiscalMemoryInfo2 : IOICFPPrnFiscalMemoryInfo2
    {
    }

    [ComImport, Guid("C761DF8F-7207-4F5F-BD8F-071E8A4CEA96"), CoClass(typeof(OICFPPrnFiscalMemoryInfo3Class))]
    public interface OICFPPrnFiscalMemoryInfo3 : IOICFPPrnFiscalMemoryInfo3
    {
    }

    [ComImport, Guid("AB6731E2-6B1C-4B63-8A44-A05E2EC37DB8"), CoClass(typeof(OICFPPrnFiscalMemoryInfo4Class))]
    public interface OICFPPrnFiscalMemoryInfo4 : IOICFPPrnFiscalMemoryInfo4
    {
    }

    [ComImport, Guid("A53AB581-FF4E-445A-8B24-6F12A49CE625"), CoClass(typeof(OICFPPrnGeneralInfoClass))]
    public interface OICFPPrnGeneralInfo : IOICFPPrnGeneralInfo
    {
    }

    [ComImport, Guid("42763459-5275-466D-B8A8-BB389039C27E"), CoClass(typeof(OICFPPrnPowerInfoClass))]
    public interface OICFPPrnPowerInfo : IOICFPPrnPowerInfo
    {
    }

    [ComImport, Guid("F6C8EB6F-B095-41B5-A0FC-7BBADFE89A9B"), CoClass(typeof(OICFPPrnPrintoutInfoClass))]
    public interface OICFPPrnPrintoutInfo : IOICFPPrnPrintoutInfo
    {
    }

    [ComImport, Guid("CEAD2C80-3C12-4D25-AB19-97854C7DD2CF"), CoClass(typeof(OICFPProtectedMemoryInfoClass))]
    public interface OICFPProtectedMemoryInfo : IOICFPProtectedMemoryInfo
    {
    }

    [ComImport, Guid("0F848849-6793-44E2-BF9A-80C61567CCD1"), CoClass(typeof(OICFPPRPReceiptClass))]
    public interface OICFPPRPReceipt : IOICFPPRPReceipt
    {
    }

    /// <summary>
    /// Because of the CoClass attribute, new OICFPReceipt() is legal in C# even though this is an
    /// interface. The creation fails at run time if the class behind OICFPReceiptClass is not
    /// registered on the machine.
    /// </summary>
    [ComImport, Guid("5B8E8781-5B9D-459F-9752-612923071A5D"), CoClass(typeof(OICFPReceiptClass))]
    public interface OICFPReceipt : IOICFPReceipt
    {
    }

    [ComImport, Guid("767175F5-D224-4BE0-BAE6-F4975D171A94"), CoClass(typeof(OICFPReceiptItemClass))]
    public interface OICFPReceiptItem : IOICFPReceiptItem
    {
    }

    [ComImport, Guid("43F23E86-BD4F-4B5D-9D4B-298584573B91"), CoClass(typeof(OICFPReceiptItemsClass))]
    public interface OICFPReceiptItems : IOICFPReceiptItems
    {
    }

    [ComImport, Guid("B0916DB5-FEB8-4110-990A-8FFE9878579E"), CoClass(typeof(OICFPServerInfoClass))]
    public interface OICFPServerInfo : IOICFPServerInfo
    {
    }

    [ComImport, Guid("12CC7AD2-604D-484B-8CC3-750CB10DCA94"), CoClass(typeof(OICFPUSBSettingsClass))]
    public interface OICFPUSBSettings : IOICFPUSBSettings
    {
    }

    [ComImport, Guid("0661B936-8DCA-4E2A-97DA-785A03336C2E"), CoClass(typeof(OICFPVariantListClass))]
    public interface OICFPVariantList : IOICFPVariantList
    {
    }

    /// <summary>
    /// In this pair the names differ by more than the leading I: the base interface is IOICPrnInfo,
    /// and new creates PELSATRAPrnInfoClass.
    /// </summary>
    [ComImport, Guid("29C9F840-ED13-461F-9E3F-05301D7ADC8C"), CoClass(typeof(PELSATRAPrnInfoClass))]
    public interface PELSATRAPrnInfo : IOICPrnInfo
    {
    }

    /// <summary>
    /// Deposit record returned by IOICFPDeposits; the type library gives it no members that the
    /// program calls.
    /// </summary>
    [ComImport, Guid("7B0C7E49-5A53-4C1E-9E0A-3F1D2B6C8A41"), TypeLibType((short) 4160)]
    public interface OICFPDeposit
    {
    }

    /// <summary>
    /// The ComEventInterface attribute names the source interface and the provider type. When a
    /// handler is added to one of the events below, the provider connects a sink to the printer
    /// object's connection point for IOICFiscalPrinterEvents. Removing the handler disconnects it.
    /// ComVisible(false) keeps this interface from being exported to COM.
    /// </summary>
    [ComEventInterface(typeof(IOICFiscalPrinterEvents), typeof(IOICFiscalPrinterEvents_EventProvider))]
    [TypeLibType((short) 16), ComVisible(false)]
    public interface IOICFiscalPrinterEvents_Event
    {
        /// <summary>
        /// Each event has its own delegate type, and its signature must match the matching method
        /// of the source interface.
        /// </summary>
        event IOICFiscalPrinterEvents_OnClickEventHandler OnClick;
        event IOICFiscalPrinterEvents_OnPrintPeriodicalReportProgressEventHandler OnPrintPeriodicalReportProgress;
    }
}
