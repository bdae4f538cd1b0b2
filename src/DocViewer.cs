/*
 * Declares the managed view of a COM document viewer control, so .NET code can create it, call its
 * methods and receive its events. Calls on DocViewerClass or through _DDocViewer have no managed
 * bodies. The runtime forwards each one to the COM object by dispatch id, marshaling strings as
 * BSTRs and flags and page numbers as 16-bit integers. Notifications travel the other way through
 * the _DDocViewerEvents dispinterface. Its twelve methods match the twelve .NET events of
 * _DDocViewerEvents_Event and the twelve delegates at the end of the namespace.
 */
namespace DocViewerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Wrapper class for the control. FCanCreate lets it be created with new, and FLicensed marks
    /// the coclass as licensed, so creation can depend on a license the control accepts.
    /// ClassInterfaceType.None adds no class interface, so its members come only from the
    /// interfaces it lists. The ComSourceInterfaces string names the outgoing interface, with names
    /// separated and ended by null characters. It has to name _DDocViewerEvents for the events
    /// below to be wired.
    /// </summary>
    [ComImport()]
    [Guid("E160E582-2F96-43BA-B224-E8E75D1B7D8E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("DocViewerLib._DDocViewerEvents\0\0")]
    public class DocViewerClass : _DDocViewer, DocViewer, _DDocViewerEvents_Event {
        
        /// <summary>
        /// -552 is the standard OLE control dispatch id for the about box, so a container can
        /// invoke it without knowing the rest of the interface. As with every member here, the body
        /// is extern with InternalCall and MethodCodeType.Runtime, so the runtime supplies it.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Both strings go out as BSTRs that the marshaler allocates for the call and frees
        /// afterwards. nType is a 16-bit value whose meaning belongs to the control. Nothing here
        /// interprets the int result, so callers have to check it themselves.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int OpenDocument([MarshalAs(UnmanagedType.BStr)] string strFilePath, System.Int16 nType, [MarshalAs(UnmanagedType.BStr)] string strAnnotations);
        
        /// <summary>
        /// Returns nothing, so a failed close is not visible through a result here. The event
        /// interface has a separate DocumentClosed entry.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseDocument();
        
        /// <summary>
        /// bOrigin is an Int16, not a bool, and a C# bool does not convert to it implicitly, so
        /// callers write a number. Printing has its own events below: PrintBegin, PrintProcess,
        /// PrintEnd and PrintError.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PrintDocument(System.Int16 bOrigin);
        
        /// <summary>
        /// pageno is an Int16, so the largest page that can be requested is 32767, while
        /// GetPageCount returns an int. With a count of 40000, pages above 32767 cannot be named
        /// through this argument.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GotoPage(System.Int16 pageno);
        
        /// <summary>
        /// The flag travels as a 16-bit integer inside the dispatch call, so its exact values are
        /// whatever the control tests for.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowAnnotation(System.Int16 bShow);
        
        /// <summary>
        /// Takes no step argument, so the zoom amount per call and the current zoom stay inside the
        /// control; this interface has no getter for them.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ZoomIn();
        
        /// <summary>
        /// Counterpart of ZoomIn, also without arguments or result.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ZoomOut();
        
        /// <summary>
        /// No angle argument, so the amount turned per call is decided by the control.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Rotate();
        
        /// <summary>
        /// Returns an int the control produces; this code does not check it.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetViewMode(System.Int16 nMode);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetBorderSize(System.Int16 nSize);
        
        /// <summary>
        /// The color goes out as a BSTR string rather than a number, so its text format is set by
        /// the control.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAnnotColor([MarshalAs(UnmanagedType.BStr)] string rgbColor);
        
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees it. A null BSTR
        /// arrives as null, so callers should allow for null as well as empty.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetPageContent(System.Int16 pageno);
        
        /// <summary>
        /// Takes a page number and returns the page's data as a string. LoadPageAnnots accepts page
        /// data as a string too, but the format is defined by the control, not here.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Serialize(System.Int16 pageno);
        
        /// <summary>
        /// Adds an annotation from its string data on one page. The AnnotCreated event reports a
        /// page, an id and data in the same string form.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int CreateAnnotation(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strData);
        
        /// <summary>
        /// An annotation is named by its page plus its string id, so both have to be passed.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int RemoveAnnnotation(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strAnnotId);
        
        /// <summary>
        /// Takes the same page and id pair as RemoveAnnnotation, plus the replacement data.
        /// AnnotUpdated reports old and new data in that form.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int UpdateAnnotation(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strAnnotId, [MarshalAs(UnmanagedType.BStr)] string strData);
        
        /// <summary>
        /// Two independent 16-bit flags, passed in this order: color first, then line size.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnableCustomStyle(System.Int16 bCustomColor, System.Int16 bCustomLineSize);
        
        /// <summary>
        /// Command ids are Int16 values known to the control. ShowCommand takes the same shape of
        /// arguments, and CustomCommand reports an Int16 command number.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnableCommand(System.Int16 nCommandID, System.Int16 bEnable);
        
        /// <summary>
        /// Returns Int16 while GetPageCount returns int, so the two cannot always be compared
        /// without a cast.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Int16 GetCurrentPageNo();
        
        /// <summary>
        /// Looks up one annotation by page and id and returns its data as a BSTR, marshaled and
        /// freed like GetPageContent's result.
        /// </summary>
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetAnnotData(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strAnnotId);
        
        /// <summary>
        /// An int, unlike the Int16 page arguments elsewhere.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPageCount();
        
        /// <summary>
        /// No result is returned, so whether a print was running is not reported here.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CancelPrint();
        
        /// <summary>
        /// Works on one page only; the int result is passed back unchecked.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ClearPageAnnot(System.Int16 pageNumber);
        
        /// <summary>
        /// Takes a page number and string data, and its int result is passed back unchecked.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int LoadPageAnnots(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strData);
        
        /// <summary>
        /// Controls visibility, which is separate from EnableCommand's enabled state, for the same
        /// kind of Int16 command id.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowCommand(System.Int16 nCommand, System.Int16 bVisible);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowToolbar(System.Int16 bVisible);
        
        /// <summary>
        /// nType is an Int16 chosen by the caller, and the int result is returned without being
        /// checked.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SelectGraphType(System.Int16 nType);
        
        /// <summary>
        /// Returns int rather than void, unlike the other Enable methods, so it is the only one of
        /// them with a result to check.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int EnableCopyText(System.Int16 bEnable);
        
        /// <summary>
        /// The runtime supplies the add and remove accessors. It hands each handler to the event
        /// provider named on _DDocViewerEvents_Event, which links it to source method DispId 1.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_DocumentLoadedEventHandler DocumentLoaded;
        
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_DocumentClosedEventHandler DocumentClosed;
        
        /// <summary>
        /// Handlers receive the page number, annotation id and data that the control passes to
        /// source method DispId 3.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_AnnotCreatedEventHandler AnnotCreated;
        
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_AnnotRemovedEventHandler AnnotRemoved;
        
        /// <summary>
        /// Receives both the old and the new data, so a handler can compare them without calling
        /// GetAnnotData.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_AnnotUpdatedEventHandler AnnotUpdated;
        
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_PrintBeginEventHandler PrintBegin;
        
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_PrintEndEventHandler PrintEnd;
        
        /// <summary>
        /// Tied to source method DispId 8, whose handler gets current and count as Int16 values.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_PrintProcessEventHandler PrintProcess;
        
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_PrintErrorEventHandler PrintError;
        
        /// <summary>
        /// The name is used as declared and has to match the source interface member and delegate
        /// of the same name.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_InitializatedEventHandler Initializated;
        
        /// <summary>
        /// Handlers get the previous and the new page number, both Int16.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_PageChangedEventHandler PageChanged;
        
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _DDocViewerEvents_CustomCommandEventHandler CustomCommand;
    }

    /// <summary>
    /// Coclass interface: declaring a variable of this type and calling new DocViewer() creates a
    /// DocViewerClass through the CoClass attribute, with the methods and the events together.
    /// </summary>
    [ComImport()]
    [Guid("56026F53-C18D-4E77-8268-D41B2E0DB3EE")]
    [CoClass(typeof(DocViewerClass))]
    public interface DocViewer : _DDocViewer, _DDocViewerEvents_Event {
    }

    /// <summary>
    /// Dispatch interface. InterfaceIsIDispatch means each call goes through IDispatch.Invoke with
    /// the DispId, so the DispIds, not the declaration order, pick the method in the control. It
    /// shares its GUID with DocViewer. DocViewerClass repeats each member with the same DispId and
    /// marshaling.
    /// </summary>
    [Guid("56026F53-C18D-4E77-8268-D41B2E0DB3EE")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DDocViewer {
        
        /// <summary>
        /// Same -552 dispatch id as the class member, so calls through either type reach the same
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();

        /// <summary>
        /// Changing a parameter type here changes the dispatch arguments the control receives, so
        /// it has to stay in step with DocViewerClass.OpenDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        int OpenDocument([MarshalAs(UnmanagedType.BStr)] string strFilePath, System.Int16 nType, [MarshalAs(UnmanagedType.BStr)] string strAnnotations);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void CloseDocument();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void PrintDocument(System.Int16 bOrigin);

        /// <summary>
        /// Declared with the Int16 page argument that limits page numbers to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        int GotoPage(System.Int16 pageno);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void ShowAnnotation(System.Int16 bShow);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void ZoomIn();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void ZoomOut();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void Rotate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        int SetViewMode(System.Int16 nMode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        void SetBorderSize(System.Int16 nSize);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void SetAnnotColor([MarshalAs(UnmanagedType.BStr)] string rgbColor);

        /// <summary>
        /// The return attribute makes the result come back as a BSTR turned into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(13)]
        string GetPageContent(System.Int16 pageno);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(14)]
        string Serialize(System.Int16 pageno);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        int CreateAnnotation(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strData);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        int RemoveAnnnotation(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strAnnotId);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        int UpdateAnnotation(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strAnnotId, [MarshalAs(UnmanagedType.BStr)] string strData);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        void EnableCustomStyle(System.Int16 bCustomColor, System.Int16 bCustomLineSize);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        void EnableCommand(System.Int16 nCommandID, System.Int16 bEnable);

        /// <summary>
        /// Int16 result, like the page arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        System.Int16 GetCurrentPageNo();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(21)]
        string GetAnnotData(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strAnnotId);

        /// <summary>
        /// Returns int, so it is the one page value here that can exceed 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        int GetPageCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        void CancelPrint();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        int ClearPageAnnot(System.Int16 pageNumber);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        int LoadPageAnnots(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string strData);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        void ShowCommand(System.Int16 nCommand, System.Int16 bVisible);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        void ShowToolbar(System.Int16 bVisible);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        int SelectGraphType(System.Int16 nType);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        int EnableCopyText(System.Int16 bEnable);
    }

    /// <summary>
    /// Outgoing dispatch interface: the control calls these methods on a sink by DispIds 1 to 12,
    /// and each maps to the same-named .NET event. Parameter types and order here must agree with
    /// the delegates below, since the handlers take the same parameters.
    /// </summary>
    [Guid("34ED5606-95FF-4923-BF63-163652FF2D56")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DDocViewerEvents {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void DocumentLoaded();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void DocumentClosed();
        
        /// <summary>
        /// Three arguments in the order page, id, data, matching
        /// _DDocViewerEvents_AnnotCreatedEventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void AnnotCreated(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string annotId, [MarshalAs(UnmanagedType.BStr)] string data);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void AnnotRemoved(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string annotId);
        
        /// <summary>
        /// Four arguments: the page and id, then the data before the change and after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void AnnotUpdated(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string annotId, [MarshalAs(UnmanagedType.BStr)] string oldData, [MarshalAs(UnmanagedType.BStr)] string newData);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void PrintBegin();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void PrintEnd();
        
        /// <summary>
        /// A handler can work out progress as current divided by count; for example 3 and 10 give
        /// 30 percent. Since both are Int16, convert before dividing and check that count is not 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void PrintProcess(System.Int16 current, System.Int16 count);
        
        /// <summary>
        /// The error arrives only as a BSTR text, with no numeric code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void PrintError([MarshalAs(UnmanagedType.BStr)] string error);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void Initializated();
        
        /// <summary>
        /// Two page numbers, previous first and new second, in the same order as the delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        void PageChanged(System.Int16 oldNumber, System.Int16 newNumber);
        
        /// <summary>
        /// Carries an Int16 command number, the same type EnableCommand and ShowCommand take.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void CustomCommand(System.Int16 nCommand);
    }

    /// <summary>
    /// The events of _DDocViewerEvents as .NET events. The runtime creates the provider named in
    /// ComEventInterface with the viewer object, and that provider advises a sink on the control.
    /// </summary>
    [ComEventInterface(typeof(_DDocViewerEvents), typeof(_DDocViewerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DDocViewerEvents_Event {
        
        /// <summary>
        /// Every event here has a matching DocViewerClass event, which is how DocViewerClass
        /// implements this interface.
        /// </summary>
        event _DDocViewerEvents_DocumentLoadedEventHandler DocumentLoaded;
        
        event _DDocViewerEvents_DocumentClosedEventHandler DocumentClosed;
        
        event _DDocViewerEvents_AnnotCreatedEventHandler AnnotCreated;
        
        event _DDocViewerEvents_AnnotRemovedEventHandler AnnotRemoved;
        
        /// <summary>
        /// Handlers must take four arguments in the order given by
        /// _DDocViewerEvents_AnnotUpdatedEventHandler.
        /// </summary>
        event _DDocViewerEvents_AnnotUpdatedEventHandler AnnotUpdated;
        
        event _DDocViewerEvents_PrintBeginEventHandler PrintBegin;
        
        event _DDocViewerEvents_PrintEndEventHandler PrintEnd;
        
        /// <summary>
        /// Raised with the current and count values from source method DispId 8.
        /// </summary>
        event _DDocViewerEvents_PrintProcessEventHandler PrintProcess;
        
        event _DDocViewerEvents_PrintErrorEventHandler PrintError;
        
        event _DDocViewerEvents_InitializatedEventHandler Initializated;
        
        event _DDocViewerEvents_PageChangedEventHandler PageChanged;
        
        /// <summary>
        /// Last of the twelve events, tied to source method DispId 12.
        /// </summary>
        event _DDocViewerEvents_CustomCommandEventHandler CustomCommand;
    }

    /// <summary>
    /// ComVisible(false) on each delegate keeps these managed-only types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocViewerEvents_DocumentLoadedEventHandler();

    [ComVisible(false)]
    public delegate void _DDocViewerEvents_DocumentClosedEventHandler();

    /// <summary>
    /// Parameter order page, id, data must match _DDocViewerEvents.AnnotCreated for arguments to
    /// land correctly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocViewerEvents_AnnotCreatedEventHandler(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string annotId, [MarshalAs(UnmanagedType.BStr)] string data);

    [ComVisible(false)]
    public delegate void _DDocViewerEvents_AnnotRemovedEventHandler(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string annotId);

    /// <summary>
    /// oldData comes before newData, as in the source method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocViewerEvents_AnnotUpdatedEventHandler(System.Int16 pageNumber, [MarshalAs(UnmanagedType.BStr)] string annotId, [MarshalAs(UnmanagedType.BStr)] string oldData, [MarshalAs(UnmanagedType.BStr)] string newData);

    [ComVisible(false)]
    public delegate void _DDocViewerEvents_PrintBeginEventHandler();

    [ComVisible(false)]
    public delegate void _DDocViewerEvents_PrintEndEventHandler();

    /// <summary>
    /// Both values are Int16, so a page range above 32767 cannot be reported here.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocViewerEvents_PrintProcessEventHandler(System.Int16 current, System.Int16 count);

    [ComVisible(false)]
    public delegate void _DDocViewerEvents_PrintErrorEventHandler([MarshalAs(UnmanagedType.BStr)] string error);

    [ComVisible(false)]
    public delegate void _DDocViewerEvents_InitializatedEventHandler();

    /// <summary>
    /// oldNumber first, newNumber second.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocViewerEvents_PageChangedEventHandler(System.Int16 oldNumber, System.Int16 newNumber);

    /// <summary>
    /// Signature of the CustomCommand event: one Int16 command number.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDocViewerEvents_CustomCommandEventHandler(System.Int16 nCommand);
}
