/*
 * Declares managed views of COM interfaces for amounts, counters, deposits, diagnostic events,
 * status objects and EFT records, and the plumbing that delivers the component's COM events to
 * .NET delegates. Calls on these interfaces go straight to the COM object through the runtime,
 * with strings marshalled as BSTR and money as CURRENCY. Events take a separate path: the event
 * provider finds a connection point on the COM object, creates one sink helper per subscribed
 * delegate, advises the connection point with it and keeps the returned cookie. The COM side then
 * calls the sink, which forwards the call to its delegate. The connection point is found lazily on
 * the first subscription and released when the last sink is removed or the provider is disposed or
 * finalized; a later subscription finds it again.
 */
namespace JaldeVo {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as an existing COM interface:
    /// casting a COM object to it performs QueryInterface for this IID, and each method call is
    /// dispatched to the native object rather than to managed code.
    /// </summary>
    [Guid("6EA96D91-6FE3-454E-8D1C-04EDE221FEAC")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPAmount {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
    }
    
    [Guid("9C71A45A-D7B2-4663-9BA4-0330C8233D77")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPAmounts {        
        /// <summary>
        /// Value is marshalled as COM CURRENCY, a 64-bit integer scaled by 10,000, so only four
        /// fractional digits survive; for example, 19.99 travels as 199900. A failing HRESULT
        /// surfaces as an exception, so the bool is the method's own result and not an error code.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Add(
                    [In()] 
                    int AmountType, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Name, 
                    [In()] 
                    [MarshalAs(UnmanagedType.Currency)]
                    decimal Value, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string TextInfo);
        
        /// <summary>
        /// Same as Add but with CurrencyName inserted between Value and TextInfo; all three text
        /// arguments are strings, so swapping them still compiles and the mistake only shows at run
        /// time.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AddEx(
                    [In()] 
                    int AmountType, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Name, 
                    [In()] 
                    [MarshalAs(UnmanagedType.Currency)]
                    decimal Value, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string CurrencyName, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string TextInfo);
        
        /// <summary>
        /// The COM object decides the index base and what happens with an out-of-range i.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete(
                    [In()] 
                    int i);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// FindNext takes no key, so it can only continue from search state the COM object keeps
        /// from FindFirst with the given AmountType; start each new search with FindFirst.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICFPAmount FindFirst(
                    [In()] 
                    int AmountType);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICFPAmount FindNext();
        
        /// <summary>
        /// Shares DispId 201 with IOICFPAmount.AsString; DispIds only need to be unique within one
        /// interface, so the two are separate methods.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
        
        /// <summary>
        /// Looks up an entry by Name instead of by type; the returned interface pointer is wrapped
        /// for managed use by the runtime.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICFPAmount FindByName(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Name);
    }
    
    /// <summary>
    /// Reset takes no arguments and returns nothing, so any failure the COM object reports can only
    /// arrive as an exception.
    /// </summary>
    [Guid("B68499B7-8452-49FA-81BC-0531A8A4B9D6")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPCashPaid {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
        
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    [Guid("B245B4D7-5B0F-4FA9-A7D9-2D74044BB376")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPCounter {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
    }
    
    /// <summary>
    /// Counter values are plain ints, not CURRENCY, and lookup is by Info text or by CounterType
    /// instead of the FindFirst/FindNext pair used for amounts and deposits.
    /// </summary>
    [Guid("F64B4F18-96EF-46F0-8AD9-494AAE75B2CD")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPCounters {        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Add(
                    [In()] 
                    int CounterType, 
                    [In()] 
                    int Value, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Info);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete(
                    [In()] 
                    int i);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICFPCounter FindByInfo(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Info);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICFPCounter FindByType(
                    [In()] 
                    int CounterType);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
    }
    
    [Guid("37901A95-7871-49BF-B3FE-D2B078BBA544")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPCurrencyChange {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
        
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    [Guid("09F5323B-B249-43AB-85D6-E5101CCA3987")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPDeposits {        
        /// <summary>
        /// The defaults on Quantity, QuantityUnit, Name and TextInfo are inserted by the compiler
        /// at each call site, so Add(type, value) sends Quantity 1 and three empty strings;
        /// changing a default here only affects callers compiled afterwards.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Add(
                    [In()] 
                    int DepositType, 
                    [In()] 
                    [MarshalAs(UnmanagedType.Currency)]
                    decimal Value, 
                    double Quantity = (double)(1), 
                    [MarshalAs(UnmanagedType.BStr)]
                    string QuantityUnit = "", 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Name = "", 
                    [MarshalAs(UnmanagedType.BStr)]
                    string TextInfo = "");
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete(
                    [In()] 
                    int i);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// Same FindFirst/FindNext pairing as for amounts, returning deposit entries.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICFPDeposit FindFirst(
                    [In()] 
                    int DepositType);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        OICFPDeposit FindNext();
    }
    
    /// <summary>
    /// PreserveSig means the native return value is handed back as the result, with no HRESULT
    /// check and no exception for a failure code.
    /// </summary>
    [Guid("E13BB266-9D6B-4FDA-AA3A-47076A3ACA6F")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPDeviceStatus {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        string AsString();
    }
    
    /// <summary>
    /// All three methods use PreserveSig, so a failure is never turned into an exception by the
    /// runtime; callers must rely on the returned bool.
    /// </summary>
    [Guid("A99F3C61-FA95-4427-855C-B13563FEF71B")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPDiagnosticEvents {        
        /// <summary>
        /// The error and the suggestion are each passed as a separate code and message; nothing
        /// here checks that a code matches its message.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        bool Add(
                    [In()] 
                    System.DateTime DateAndTime, 
                    [In()] 
                    OICFPDiagnosticEventType EventType, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Data, 
                    [In()] 
                    int ErrorCode, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string ErrorMessage, 
                    [In()] 
                    int SuggestionCode, 
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string SuggestionMessage);
        
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        bool Delete(
                    [In()] 
                    int i);
        
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        bool Clear();
    }
    
    /// <summary>
    /// Reset has DispId 202 and AsString 203; in every other interface here that has both methods,
    /// AsString has the lower number, so late-bound callers must use these exact ids.
    /// </summary>
    [Guid("859F79FF-8CCA-4BA5-B950-BAED52491D7E")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPDrawerInfo {        
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
    }
    
    [Guid("02E9DB00-A0AE-453F-BFE9-1217C419515E")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEFTAuthorizationStatus {
        
        /// <summary>
        /// AddAdditionalData takes one string per call, so several items need several calls;
        /// ClearAdditionalData removes what was added.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ClearAdditionalData();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AddAdditionalData(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string Data);
    }
    
    [Guid("B98DC557-DEEC-4AC4-9518-8E37C3E33A46")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEFTReceipt {        
        /// <summary>
        /// The path goes to the COM object as a BSTR and the object does the file access itself;
        /// success is reported through the bool.
        /// </summary>
        [DispId(235)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveToFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName);
        
        [DispId(236)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName);
    }
    
    [Guid("239BBE4F-9DB1-4807-955E-713C590857E4")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEFTReconciliationReportBeg {        
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveToFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName);
        
        /// <summary>
        /// Beg, Item and End each save and load through a FileName. Here ItemCount is ref with In
        /// and Out: the caller's value is sent, and whatever the COM object writes back replaces
        /// it.
        /// </summary>
        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName, 
                    [In()] 
                    [Out()] 
                    ref int ItemCount);
    }
    
    [Guid("8D7D6DB2-1F07-402B-8163-BB714F91921A")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEFTReconciliationReportEnd {        
        /// <summary>
        /// SaveToFile needs ItemCount as input, while LoadFromFile takes only the name.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveToFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName, 
                    [In()] 
                    int ItemCount);
        
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName);
    }
    
    [Guid("DE12D25D-61F5-41EA-B66A-87FC862ED201")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEFTReconciliationReportItem {        
        /// <summary>
        /// Both directions take the FileName plus an ItemIndex that selects which item the call
        /// refers to.
        /// </summary>
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveToFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName, 
                    [In()] 
                    int ItemIndex);
        
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromFile(
                    [In()] 
                    [MarshalAs(UnmanagedType.BStr)]
                    string FileName, 
                    [In()] 
                    int ItemIndex);
    }
    
    [Guid("7FE361B4-7FC3-41D9-8FD3-840347132258")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEFTTransaction {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
        
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    [Guid("09724042-2981-4164-B6EF-EF783562E6BB")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEFTTransactions {        
        /// <summary>
        /// Returns an int rather than the bool the other Add methods return; the COM object decides
        /// what the value means.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete(
                    [In()] 
                    int i);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
    }
    
    [Guid("DE9E9258-C916-4B76-8F19-06D473E38222")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEReceiptConfiguration {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
        
        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    [Guid("0D53DEFC-5944-4709-80D9-093CCDBCE4C5")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPEReceiptStatus {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
        
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    [Guid("9AFAABCD-3F97-4855-A9F1-229844C8382E")]
    [TypeLibType(4160)]
    [ComImport()]    
    public interface IOICFPFMEvent {        
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string AsString();
        
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    /// <summary>
    /// FHidden hides the class from type-library browsers, and ClassInterfaceType.None means COM
    /// sees only IOICFiscalPrinterEvents on it. The connection point calls this object's methods,
    /// and each one forwards to the delegate held in its field.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IOICFiscalPrinterEvents_SinkHelper : IOICFiscalPrinterEvents {
        
        /// <summary>
        /// Only one of the two delegate fields is ever set on a helper, because each add accessor
        /// creates a new helper and fills just its own field.
        /// </summary>
        public IOICFiscalPrinterEvents_OnClickEventHandler m_OnClickDelegate;
        
        /// <summary>
        /// Called by the COM object through the connection point; when no delegate is set, the call
        /// simply returns.
        /// </summary>
        public void OnClick() {
            if ((this.m_OnClickDelegate != null)) {
                this.m_OnClickDelegate();
            }
        }
        
        public IOICFiscalPrinterEvents_OnPrintPeriodicalReportProgressEventHandler m_OnPrintPeriodicalReportProgressDelegate;
        
        /// <summary>
        /// progress is passed by reference, so a handler that assigns to it changes the string
        /// handed back to the COM caller.
        /// </summary>
        public void OnPrintPeriodicalReportProgress(ref string progress) {
            if ((this.m_OnPrintPeriodicalReportProgressDelegate != null)) {
                this.m_OnPrintPeriodicalReportProgressDelegate(ref progress);
            }
        }
        
        /// <summary>
        /// Cookie returned by Advise; the provider passes it to Unadvise to disconnect exactly this
        /// helper.
        /// </summary>
        public int m_dwCookie;
        
        internal IOICFiscalPrinterEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnClickDelegate = null;
            this.m_OnPrintPeriodicalReportProgressDelegate = null;
        }
    }
    
    internal sealed partial class IOICFiscalPrinterEvents_EventProvider : IOICFiscalPrinterEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point each time one is
        /// needed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds the helpers currently advised. It is null before the first add and after the last
        /// remove or Zwolnij, which is why the remove accessors check it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet connected or already released; the add accessors test it to decide
        /// whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Builds the events IID from a fixed 16-byte array, asks the container for the matching
        /// connection point and starts an empty helper list. It is called only from an add accessor
        /// while the lock is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsGuid;
            byte[] guidBytes = new byte[ 16 ];
            guidBytes[ 0 ] = 68;
            guidBytes[ 1 ] = 130;
            guidBytes[ 2 ] = 216;
            guidBytes[ 3 ] = 97;
            guidBytes[ 4 ] = 72;
            guidBytes[ 5 ] = 138;
            guidBytes[ 6 ] = 249;
            guidBytes[ 7 ] = 73;
            guidBytes[ 8 ] = 186;
            guidBytes[ 9 ] = 57;
            guidBytes[ 10 ] = 72;
            guidBytes[ 11 ] = 229;
            guidBytes[ 12 ] = 19;
            guidBytes[ 13 ] = 244;
            guidBytes[ 14 ] = 28;
            guidBytes[ 15 ] = 236;
            // Guid(byte[]) throws unless the array holds exactly 16 bytes.
            eventsGuid = new System.Guid(guidBytes);
            // If the container has no matching connection point, the call throws, so
            // m_ConnectionPoint stays null and no list is created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public event IOICFiscalPrinterEvents_OnClickEventHandler OnClick {
            add {
                // Locking on this serialises subscribing, unsubscribing and Zwolnij on the same
                // provider, so the list and the connection point change on one thread at a time.
                lock (this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IOICFiscalPrinterEvents_SinkHelper sinkHelper = new IOICFiscalPrinterEvents_SinkHelper();
                    int cookie = 0;
                    // Advise runs before the helper is stored; if it throws, the helper never
                    // enters the list.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The delegate is assigned after Advise, so a click that arrives in between
                    // reaches a helper with a null delegate and is dropped by the null check in
                    // OnClick.
                    sinkHelper.m_OnClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock (this) {
                    // A null list means nothing is subscribed, so removal does nothing.
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        // Linear search for the first helper holding an equal delegate. Delegate
                        // equality compares target and method, so a new delegate for the same
                        // method and target matches. If the same handler was added twice, only one
                        // helper is removed.
                        for (int i = 0; i < count; i++) {
                            IOICFiscalPrinterEvents_SinkHelper sinkHelper = (IOICFiscalPrinterEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((sinkHelper.m_OnClickDelegate != null) && sinkHelper.m_OnClickDelegate.Equals(value)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was read before RemoveAt, so count <= 1 means the removed
                                // helper was the last one. The connection point is then released
                                // and both fields reset, and the next add runs Init again.
                                // Example: with one subscriber, count is 1 and the point is
                                // released; with two, count is 2 and it stays.
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The break is required: after RemoveAt the list is shorter than
                                // count, so continuing the loop would index past its end.
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scheme as OnClick, but both events share one list and one connection point. The
        /// point is released only when the shared list held a single helper before removal,
        /// whichever event that helper belonged to.
        /// </summary>
        public event IOICFiscalPrinterEvents_OnPrintPeriodicalReportProgressEventHandler OnPrintPeriodicalReportProgress {
            add {
                lock (this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    IOICFiscalPrinterEvents_SinkHelper sinkHelper = new IOICFiscalPrinterEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnPrintPeriodicalReportProgressDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove {
                lock (this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++) {
                            IOICFiscalPrinterEvents_SinkHelper sinkHelper = (IOICFiscalPrinterEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Matches only helpers created by this event's add accessor, since
                            // OnClick helpers leave this field null.
                            if ((sinkHelper.m_OnPrintPeriodicalReportProgressDelegate != null) && sinkHelper.m_OnPrintPeriodicalReportProgressDelegate.Equals(value)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast queries the COM object for IConnectionPointContainer and throws
        /// InvalidCastException if it is not supported; no connection is made until the first
        /// subscription.
        /// </summary>
        public IOICFiscalPrinterEvents_EventProvider(object ConnectionPointContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ConnectionPointContainer));
        }
        
        /// <summary>
        /// Zwolnij disconnects and releases, then SuppressFinalize keeps the finalizer from running
        /// it again.
        /// </summary>
        public void Dispose() {
            this.Zwolnij();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Runs only when Dispose was not called, and takes the same lock as the accessors.
        /// </summary>
        ~IOICFiscalPrinterEvents_EventProvider() {
            this.Zwolnij();
        }
        
        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        private void Zwolnij() {
            lock (this) {
                // The null check makes repeated calls harmless: after the first call
                // m_ConnectionPoint is null and nothing happens.
                if ((this.m_ConnectionPoint != null)) {
                    // Each remaining helper is disconnected with its own cookie before the
                    // connection point itself is released.
                    foreach (IOICFiscalPrinterEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
