/*
 * Declares the managed COM interop surface of a plug-in object: a cursor enumeration, the
 * IDispatch event interface the object fires, one handler delegate for each of its 30 callbacks,
 * and a managed event interface that exposes those callbacks as .NET events. The object raises an
 * event by calling IDispatch::Invoke with a DispId from IPapyrusPlugInEvents, and the runtime
 * routes the call to the method carrying that DispId. IPapyrusPlugInEvents_Event types each event
 * with the matching delegate. PapyrusPlugIn joins that event interface with IPapyrusPlugIn, so a
 * single reference can both call the object and subscribe to it.
 */
namespace nppapyrusLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every member has an explicit value, so the numbers stay fixed if members are reordered or
    /// new ones are inserted; any code that passes these values across the COM boundary as integers
    /// depends on them staying exactly as written.
    /// </summary>
    public enum MousePointer {
        ArrowCursor = 0,
        UpArrowCursor = 1,
        CrossCursor = 2,
        WaitCursor = 3,
        IBeamCursor = 4,
        SizeVerCursor = 5,
        SizeHorCursor = 6,
        SizeBDiagCursor = 7,
        SizeFDiagCursor = 8,
        SizeAllCursor = 9,
        BlankCursor = 10,
        SplitVCursor = 11,
        SplitHCursor = 12,
        PointingHandCursor = 13,
        ForbiddenCursor = 14,
        WhatsThisCursor = 15,
        BusyCursor = 16,
    }

    /// <summary>
    /// ComImport with this Guid binds the declaration to an existing COM interface rather than
    /// defining a new one. InterfaceIsIDispatch means callers reach it only through IDispatch, so
    /// each call is matched by DispId and not by the order of methods in the interface. The Guid is
    /// the identity a sink answers to, so changing it breaks that match.
    /// </summary>
    [ComImport, Guid("B8923862-6742-4D9F-A071-F1A385956C94"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IPapyrusPlugInEvents {
        /// <summary>
        /// DispIds 1 to 30 are the numbers the firing object passes to Invoke; renumbering or
        /// swapping two of them routes a callback to the wrong method or to none.
        /// </summary>
        [DispId(1)]
        void enablePrint();

        [DispId(2)]
        void pdfLoaded();

        [DispId(3)]
        void broadcastCurrentPage([In] int p0);

        /// <summary>
        /// The BSTR arrives as a managed string; because the parameter is in-only, a handler that
        /// assigns to it changes nothing on the caller's side.
        /// </summary>
        [DispId(4)]
        void broadcastCurrentPageNumber([In][MarshalAs(UnmanagedType.BStr)] string p_pageNumber);

        [DispId(5)]
        void broadcastRedactItemInfo([In][MarshalAs(UnmanagedType.BStr)] string p_annotName, [In][MarshalAs(UnmanagedType.BStr)] string p_contents);

        [DispId(6)]
        void broadcastAnnotDeleteEvent([In] int p_t, [In][MarshalAs(UnmanagedType.BStr)] string p_annotName);

        /// <summary>
        /// The path is by reference with In and Out, so a handler may replace the string and the
        /// new value is marshalled back as a BSTR when the call returns.
        /// </summary>
        [DispId(7)]
        void broadcastSnapShotSaved([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_path);

        [DispId(8)]
        void broadcastScrolledDownToTheEnd();

        [DispId(9)]
        void broadcastScrolledUpToTheStart();

        [DispId(10)]
        void broadcastBookmarkFinishEvent([In] int p_work, [In][MarshalAs(UnmanagedType.BStr)] string p_xml);

        /// <summary>
        /// DispIds 11 to 14 share one shape: a single bool passed in only, with no other argument
        /// to say which navigation step it refers to beyond the method itself.
        /// </summary>
        [DispId(11)]
        void enableGoNext([In] bool p_enable);

        [DispId(12)]
        void enableGoPrevious([In] bool p_enable);

        [DispId(13)]
        void enableGoFirst([In] bool p_enable);

        [DispId(14)]
        void enableGoLast([In] bool p_enable);

        [DispId(15)]
        void pdfClosed();

        [DispId(16)]
        void annotWidgetComboBoxValueChanged([In] int p_type);

        [DispId(17)]
        void annotWidgetValueChanged([In][MarshalAs(UnmanagedType.BStr)] string p0, [In][MarshalAs(UnmanagedType.BStr)] string p1, [In] int p2);

        [DispId(18)]
        void annotDeleted();

        [DispId(19)]
        void stampInserted();

        [DispId(20)]
        void openComplete();

        [DispId(21)]
        void redactionApplied();

        /// <summary>
        /// Focus leaving by tab reports its direction as an int here, while reachEndFocus below
        /// reports it as a bool; handlers for the two must read the value differently.
        /// </summary>
        [DispId(22)]
        void tabFocusOut([In] int p_direction);

        [DispId(23)]
        void acceptPrint();

        [DispId(24)]
        void onClickLinkIcon([In][MarshalAs(UnmanagedType.BStr)] string p_name, [In][MarshalAs(UnmanagedType.BStr)] string p_url, [In][MarshalAs(UnmanagedType.BStr)] string p_page);

        /// <summary>
        /// p_type travels in only, but p_name and p_xfdf are in/out, so any value a handler assigns
        /// to either string is marshalled back to the firing object.
        /// </summary>
        [DispId(25)]
        void broadcastAnnotFinishEvent([In] int p_type, [In][MarshalAs(UnmanagedType.BStr)][Out] ref string p_name, [In][MarshalAs(UnmanagedType.BStr)][Out] ref string p_xfdf);

        /// <summary>
        /// Both strings are round-tripped the same way as in broadcastAnnotFinishEvent, so a
        /// handler that assigns either one changes what is handed back after the call.
        /// </summary>
        [DispId(26)]
        void broadcastCustomActionTriggered([In][MarshalAs(UnmanagedType.BStr)][Out] ref string p_eventName, [In][MarshalAs(UnmanagedType.BStr)][Out] ref string p_selectedText);

        [DispId(27)]
        void reachEndFocus([In] bool p_isForward);

        [DispId(28)]
        void mouseDown();

        /// <summary>
        /// Only the move event carries coordinates; mouseDown and mouseUp take no arguments, so a
        /// handler tracking a drag has to keep the last values from here itself.
        /// </summary>
        [DispId(29)]
        void mouseMove([In] int p_x, [In] int p_y);

        [DispId(30)]
        void mouseUp();
    }

    /// <summary>
    /// ComVisible(false) keeps the handler delegates out of what COM sees. Each one repeats the
    /// parameter list of the IPapyrusPlugInEvents method with the same name, including In, Out, ref
    /// and BStr marshalling, because the events of IPapyrusPlugInEvents_Event are typed by these
    /// delegates.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_enablePrintEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_pdfLoadedEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastCurrentPageEventHandler([In] int p0);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastScrolledDownToTheEndEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastScrolledUpToTheStartEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_enableGoNextEventHandler([In] bool p_enable);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_enableGoPreviousEventHandler([In] bool p_enable);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_enableGoFirstEventHandler([In] bool p_enable);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_enableGoLastEventHandler([In] bool p_enable);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_pdfClosedEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler([In] int p_type);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_stampInsertedEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_annotDeletedEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_openCompleteEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_redactionAppliedEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_tabFocusOutEventHandler([In] int p_direction);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_acceptPrintEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_reachEndFocusEventHandler([In] bool p_isForward);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_mouseDownEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_mouseMoveEventHandler([In] int p_x, [In] int p_y);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_mouseUpEventHandler();

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler([In][MarshalAs(UnmanagedType.BStr)] string p_pageNumber);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler([In][MarshalAs(UnmanagedType.BStr)] string p_annotName, [In][MarshalAs(UnmanagedType.BStr)] string p_contents);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler([In] int p_t, [In][MarshalAs(UnmanagedType.BStr)] string p_annotName);

    /// <summary>
    /// ref with In and Out is kept to match DispId 7, so a handler's reassignment of p_path has a
    /// way back to the caller; the delegates for broadcastAnnotFinishEvent and
    /// broadcastCustomActionTriggered below keep ref for the same reason.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_path);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler([In] int p_work, [In][MarshalAs(UnmanagedType.BStr)] string p_xml);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler([In][MarshalAs(UnmanagedType.BStr)] string p0, [In][MarshalAs(UnmanagedType.BStr)] string p1, [In] int p2);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_onClickLinkIconEventHandler([In][MarshalAs(UnmanagedType.BStr)] string p_name, [In][MarshalAs(UnmanagedType.BStr)] string p_url, [In][MarshalAs(UnmanagedType.BStr)] string p_page);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler([In] int p_type, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_name, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_xfdf);

    [ComVisible(false)]
    public delegate void IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_eventName, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_selectedText);

    /// <summary>
    /// Managed event view of IPapyrusPlugInEvents; subscribing on the COM object goes through
    /// IPapyrusPlugInEvents_EventProvider, which advises a sink on the connection point.
    /// </summary>
    [ComEventInterface(typeof(IPapyrusPlugInEvents), typeof(IPapyrusPlugInEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPapyrusPlugInEvents_Event {
        /// <summary>
        /// The order of events here differs from the DispId order in IPapyrusPlugInEvents, and
        /// nothing in these declarations depends on it; each event uses the delegate built for the
        /// callback of the same name.
        /// </summary>
        event IPapyrusPlugInEvents_enablePrintEventHandler enablePrint;
        event IPapyrusPlugInEvents_pdfLoadedEventHandler pdfLoaded;
        event IPapyrusPlugInEvents_broadcastCurrentPageEventHandler broadcastCurrentPage;
        event IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler broadcastCurrentPageNumber;
        event IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler broadcastRedactItemInfo;
        event IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler broadcastAnnotDeleteEvent;
        event IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler broadcastSnapShotSaved;
        event IPapyrusPlugInEvents_broadcastScrolledDownToTheEndEventHandler broadcastScrolledDownToTheEnd;
        event IPapyrusPlugInEvents_broadcastScrolledUpToTheStartEventHandler broadcastScrolledUpToTheStart;
        event IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler broadcastBookmarkFinishEvent;
        event IPapyrusPlugInEvents_enableGoNextEventHandler enableGoNext;
        event IPapyrusPlugInEvents_enableGoPreviousEventHandler enableGoPrevious;
        event IPapyrusPlugInEvents_enableGoFirstEventHandler enableGoFirst;
        event IPapyrusPlugInEvents_enableGoLastEventHandler enableGoLast;
        event IPapyrusPlugInEvents_pdfClosedEventHandler pdfClosed;
        event IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler annotWidgetComboBoxValueChanged;
        event IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler annotWidgetValueChanged;
        event IPapyrusPlugInEvents_annotDeletedEventHandler annotDeleted;
        event IPapyrusPlugInEvents_stampInsertedEventHandler stampInserted;
        event IPapyrusPlugInEvents_openCompleteEventHandler openComplete;
        event IPapyrusPlugInEvents_redactionAppliedEventHandler redactionApplied;
        event IPapyrusPlugInEvents_tabFocusOutEventHandler tabFocusOut;
        event IPapyrusPlugInEvents_acceptPrintEventHandler acceptPrint;
        event IPapyrusPlugInEvents_onClickLinkIconEventHandler onClickLinkIcon;
        event IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler broadcastAnnotFinishEvent;
        event IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler broadcastCustomActionTriggered;
        event IPapyrusPlugInEvents_reachEndFocusEventHandler reachEndFocus;
        event IPapyrusPlugInEvents_mouseDownEventHandler mouseDown;
        event IPapyrusPlugInEvents_mouseMoveEventHandler mouseMove;
        /// <summary>
        /// mouseUp closes the list at 30 events, one for each DispId; adding a callback to
        /// IPapyrusPlugInEvents without a delegate and an event here leaves it with no managed
        /// subscription point.
        /// </summary>
        event IPapyrusPlugInEvents_mouseUpEventHandler mouseUp;
    }

    /// <summary>
    /// Coclass interface: "new PapyrusPlugIn()" creates PapyrusPlugInClass.
    /// </summary>
    [ComImport, Guid("B45F1299-6136-4728-ACE8-F9DB0A741C0B"), CoClass(typeof(PapyrusPlugInClass))]
    public interface PapyrusPlugIn : IPapyrusPlugIn, IPapyrusPlugInEvents_Event {
    }
}
