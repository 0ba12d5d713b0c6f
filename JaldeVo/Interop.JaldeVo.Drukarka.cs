namespace JaldeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The fiscal printer object itself, with the members the program calls. Every call returns
    /// false (or an empty value) on failure and leaves the reason in LastError. Money and
    /// quantities travel as COM CURRENCY; tax rates are hundredths of a percent, -100 for a
    /// reserved rate and -200 for an exempt one.
    /// </summary>
    [ComImport, Guid("01C7503C-F368-415F-B01E-C28491F307C1"), TypeLibType((short) 4160)]
    public interface IOICFiscalPrinter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool OpenPort([In] int PortNumber, [In] int BaudRate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool OpenTCP([In, MarshalAs(UnmanagedType.BStr)] string Host, [In] int Port);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool ClosePort();
        [DispId(4)]
        OICFPError LastError { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        string DeviceName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        string SoftwareVersion { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        string UniqueNumber { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        string CashRegisterNumber { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        [DispId(9)]
        int TaxRatesCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        int GetTaxRate([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        bool ReceiptBegin([In] OICFPReceiptType ReceiptType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        bool ReceiptBuyerNIP([In, MarshalAs(UnmanagedType.BStr)] string NIP);
        /// <summary>
        /// TaxRateName is the letter of the printer's rate; a cash discount is taken off the line's
        /// value, which the printer computes from quantity and price.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        bool ReceiptItem([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Currency)] decimal Quantity, [In, MarshalAs(UnmanagedType.BStr)] string QuantityUnit, [In, MarshalAs(UnmanagedType.Currency)] decimal Price, [In, MarshalAs(UnmanagedType.BStr)] string TaxRateName, [In] OICFPDiscountType DiscountType, [In, MarshalAs(UnmanagedType.Currency)] decimal Discount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        bool ReceiptAddLine([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        bool ReceiptPayment([In] OICFPPaymentType PaymentType, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Currency)] decimal Value, [In, MarshalAs(UnmanagedType.Currency)] decimal Change);
        /// <summary>
        /// The printer closes the receipt only when Total equals the sum it has counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        bool ReceiptEnd([In, MarshalAs(UnmanagedType.Currency)] decimal Total, [In] OICFPReceiptEndType EndType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        bool ReceiptCancel();
        [DispId(18)]
        int LastReceiptNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(18)] get; }
        [DispId(19)]
        int LastDailyReportNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(19)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        bool OpenDrawer();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        bool PrintDailyReport();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        bool PrintPeriodicalReport([In] OICFPReportType ReportType, [In] DateTime DateFrom, [In] DateTime DateTo);
    }

    /// <summary>
    /// Coclass interface of the printer object: new creates the class named by CoClass.
    /// </summary>
    [ComImport, Guid("01C7503C-F368-415F-B01E-C28491F307C1"), CoClass(typeof(OICFiscalPrinterClass))]
    public interface OICFiscalPrinter : IOICFiscalPrinter
    {
    }
}
