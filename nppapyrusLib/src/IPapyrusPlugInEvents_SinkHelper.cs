/*
 * Routes each callback of the IPapyrusPlugInEvents interface to a matching public delegate field,
 * so client code can subscribe to single events by assigning a delegate. Every interface method
 * checks its own field and, when it is set, calls it with the same arguments. When the field is
 * null, the method returns and does nothing. The constructor leaves all handler fields null and
 * the cookie at zero, so every incoming event is dropped until handlers are assigned. The fields
 * are public and independent, so setting one handler never affects another.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace nppapyrusLib
{
	/// <summary>
	/// FHidden marks the type as hidden in a type library. ClassInterfaceType.None stops COM
	/// interop from generating a class interface, so COM clients see the object only through
	/// IPapyrusPlugInEvents.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPapyrusPlugInEvents_SinkHelper 
	     : IPapyrusPlugInEvents
	{
	    /// <summary>
	    /// There is one field per interface method, and each holds the handler that the method of
	    /// the same name forwards to. Assigning a field replaces any earlier handler. Combining
	    /// with += builds a multicast delegate whose targets all run in order.
	    /// </summary>
	    public IPapyrusPlugInEvents_enablePrintEventHandler   m_enablePrintDelegate;
	    public IPapyrusPlugInEvents_pdfLoadedEventHandler   m_pdfLoadedDelegate;
	    public IPapyrusPlugInEvents_broadcastCurrentPageEventHandler   m_broadcastCurrentPageDelegate;
	    public IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler   m_broadcastCurrentPageNumberDelegate;
	    public IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler   m_broadcastRedactItemInfoDelegate;
	    public IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler   m_broadcastAnnotDeleteEventDelegate;
	    public IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler   m_broadcastSnapShotSavedDelegate;
	    public IPapyrusPlugInEvents_broadcastScrolledDownToTheEndEventHandler   m_broadcastScrolledDownToTheEndDelegate;
	    public IPapyrusPlugInEvents_broadcastScrolledUpToTheStartEventHandler   m_broadcastScrolledUpToTheStartDelegate;
	    public IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler   m_broadcastBookmarkFinishEventDelegate;
	    public IPapyrusPlugInEvents_enableGoNextEventHandler   m_enableGoNextDelegate;
	    public IPapyrusPlugInEvents_enableGoPreviousEventHandler   m_enableGoPreviousDelegate;
	    public IPapyrusPlugInEvents_enableGoFirstEventHandler   m_enableGoFirstDelegate;
	    public IPapyrusPlugInEvents_enableGoLastEventHandler   m_enableGoLastDelegate;
	    public IPapyrusPlugInEvents_pdfClosedEventHandler   m_pdfClosedDelegate;
	    public IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler   m_annotWidgetComboBoxValueChangedDelegate;
	    public IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler   m_annotWidgetValueChangedDelegate;
	    public IPapyrusPlugInEvents_annotDeletedEventHandler   m_annotDeletedDelegate;
	    public IPapyrusPlugInEvents_stampInsertedEventHandler   m_stampInsertedDelegate;
	    public IPapyrusPlugInEvents_openCompleteEventHandler   m_openCompleteDelegate;
	    public IPapyrusPlugInEvents_redactionAppliedEventHandler   m_redactionAppliedDelegate;
	    public IPapyrusPlugInEvents_tabFocusOutEventHandler   m_tabFocusOutDelegate;
	    public IPapyrusPlugInEvents_acceptPrintEventHandler   m_acceptPrintDelegate;
	    public IPapyrusPlugInEvents_onClickLinkIconEventHandler   m_onClickLinkIconDelegate;
	    public IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler   m_broadcastAnnotFinishEventDelegate;
	    public IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler   m_broadcastCustomActionTriggeredDelegate;
	    public IPapyrusPlugInEvents_reachEndFocusEventHandler   m_reachEndFocusDelegate;
	    public IPapyrusPlugInEvents_mouseDownEventHandler   m_mouseDownDelegate;
	    public IPapyrusPlugInEvents_mouseMoveEventHandler   m_mouseMoveDelegate;
	    public IPapyrusPlugInEvents_mouseUpEventHandler   m_mouseUpDelegate;
	    /// <summary>
	    /// Integer kept alongside the handlers; within this class the constructor only sets it to
	    /// zero.
	    /// </summary>
	    public int    m_dwCookie;
	    public void enablePrint()
	    {
	        // The null test makes an unsubscribed event harmless. Without it, an event arriving
	        // before a handler is assigned would throw NullReferenceException. Every other method
	        // below uses the same guard.
	        if(m_enablePrintDelegate != null)
	            m_enablePrintDelegate();
	    }
	    public void pdfLoaded()
	    {
	        if(m_pdfLoadedDelegate != null)
	            m_pdfLoadedDelegate();
	    }
	    /// <summary>
	    /// The page value is passed through unchanged; no range check is made here.
	    /// </summary>
	    public void broadcastCurrentPage(Int32 a)
	    {
	        if(m_broadcastCurrentPageDelegate != null)
	            m_broadcastCurrentPageDelegate(a);
	    }
	    public void broadcastCurrentPageNumber(String a)
	    {
	        if(m_broadcastCurrentPageNumberDelegate != null)
	            m_broadcastCurrentPageNumberDelegate(a);
	    }
	    public void broadcastRedactItemInfo(String a, String b)
	    {
	        if(m_broadcastRedactItemInfoDelegate != null)
	            m_broadcastRedactItemInfoDelegate(a,b);
	    }
	    public void broadcastAnnotDeleteEvent(Int32 a, String b)
	    {
	        if(m_broadcastAnnotDeleteEventDelegate != null)
	            m_broadcastAnnotDeleteEventDelegate(a,b);
	    }
	    /// <summary>
	    /// Both this method and the delegate take the string by ref. Any new string the handler
	    /// assigns to a is therefore written back and returned to the caller of
	    /// broadcastSnapShotSaved.
	    /// </summary>
	    public void broadcastSnapShotSaved(ref String a)
	    {
	        if(m_broadcastSnapShotSavedDelegate != null)
	            m_broadcastSnapShotSavedDelegate(ref a);
	    }
	    public void broadcastScrolledDownToTheEnd()
	    {
	        if(m_broadcastScrolledDownToTheEndDelegate != null)
	            m_broadcastScrolledDownToTheEndDelegate();
	    }
	    public void broadcastScrolledUpToTheStart()
	    {
	        if(m_broadcastScrolledUpToTheStartDelegate != null)
	            m_broadcastScrolledUpToTheStartDelegate();
	    }
	    public void broadcastBookmarkFinishEvent(Int32 a, String b)
	    {
	        if(m_broadcastBookmarkFinishEventDelegate != null)
	            m_broadcastBookmarkFinishEventDelegate(a,b);
	    }
	    /// <summary>
	    /// Each of the four enableGo methods forwards a single flag to its own handler. They share
	    /// no state, so each navigation state can be handled separately.
	    /// </summary>
	    public void enableGoNext(bool a)
	    {
	        if(m_enableGoNextDelegate != null)
	            m_enableGoNextDelegate(a);
	    }
	    public void enableGoPrevious(bool a)
	    {
	        if(m_enableGoPreviousDelegate != null)
	            m_enableGoPreviousDelegate(a);
	    }
	    public void enableGoFirst(bool a)
	    {
	        if(m_enableGoFirstDelegate != null)
	            m_enableGoFirstDelegate(a);
	    }
	    public void enableGoLast(bool a)
	    {
	        if(m_enableGoLastDelegate != null)
	            m_enableGoLastDelegate(a);
	    }
	    public void pdfClosed()
	    {
	        if(m_pdfClosedDelegate != null)
	            m_pdfClosedDelegate();
	    }
	    public void annotWidgetComboBoxValueChanged(Int32 a)
	    {
	        if(m_annotWidgetComboBoxValueChangedDelegate != null)
	            m_annotWidgetComboBoxValueChangedDelegate(a);
	    }
	    /// <summary>
	    /// The arguments keep their order: the two strings, then the integer, exactly as received.
	    /// </summary>
	    public void annotWidgetValueChanged(String a, String b, Int32 c)
	    {
	        if(m_annotWidgetValueChangedDelegate != null)
	            m_annotWidgetValueChangedDelegate(a,b,c);
	    }
	    public void annotDeleted()
	    {
	        if(m_annotDeletedDelegate != null)
	            m_annotDeletedDelegate();
	    }
	    public void stampInserted()
	    {
	        if(m_stampInsertedDelegate != null)
	            m_stampInsertedDelegate();
	    }
	    public void openComplete()
	    {
	        if(m_openCompleteDelegate != null)
	            m_openCompleteDelegate();
	    }
	    public void redactionApplied()
	    {
	        if(m_redactionAppliedDelegate != null)
	            m_redactionAppliedDelegate();
	    }
	    public void tabFocusOut(Int32 a)
	    {
	        if(m_tabFocusOutDelegate != null)
	            m_tabFocusOutDelegate(a);
	    }
	    public void acceptPrint()
	    {
	        if(m_acceptPrintDelegate != null)
	            m_acceptPrintDelegate();
	    }
	    public void onClickLinkIcon(String a, String b, String c)
	    {
	        if(m_onClickLinkIconDelegate != null)
	            m_onClickLinkIconDelegate(a,b,c);
	    }
	    /// <summary>
	    /// The integer is passed by value and both strings by ref, so a handler can replace b and c
	    /// and the caller sees the new values. With no handler assigned, b and c come back as they
	    /// went in.
	    /// </summary>
	    public void broadcastAnnotFinishEvent(Int32 a, ref String b, ref String c)
	    {
	        if(m_broadcastAnnotFinishEventDelegate != null)
	            m_broadcastAnnotFinishEventDelegate(a,ref b,ref c);
	    }
	    public void broadcastCustomActionTriggered(ref String a, ref String b)
	    {
	        // This gives the same write-back as broadcastAnnotFinishEvent, applied to both
	        // strings.
	        if(m_broadcastCustomActionTriggeredDelegate != null)
	            m_broadcastCustomActionTriggeredDelegate(ref a,ref b);
	    }
	    public void reachEndFocus(bool a)
	    {
	        if(m_reachEndFocusDelegate != null)
	            m_reachEndFocusDelegate(a);
	    }
	    public void mouseDown()
	    {
	        if(m_mouseDownDelegate != null)
	            m_mouseDownDelegate();
	    }
	    /// <summary>
	    /// The two integers are forwarded in the order received; mouseDown and mouseUp, by
	    /// contrast, carry no arguments.
	    /// </summary>
	    public void mouseMove(Int32 a, Int32 b)
	    {
	        if(m_mouseMoveDelegate != null)
	            m_mouseMoveDelegate(a,b);
	    }
	    public void mouseUp()
	    {
	        if(m_mouseUpDelegate != null)
	            m_mouseUpDelegate();
	    }

	    /// <summary>
	    /// Being internal, the helper can only be created by code in this assembly. A freshly built
	    /// helper ignores every event until its delegate fields are filled in.
	    /// </summary>
	    internal IPapyrusPlugInEvents_SinkHelper()
		{
			m_dwCookie = 0;
	        // Clearing every handler explicitly keeps the starting state visible in one place.
	        // Each assignment matches the default value the field would hold anyway.
	        m_enablePrintDelegate = null;
	        m_pdfLoadedDelegate = null;
	        m_broadcastCurrentPageDelegate = null;
	        m_broadcastCurrentPageNumberDelegate = null;
	        m_broadcastRedactItemInfoDelegate = null;
	        m_broadcastAnnotDeleteEventDelegate = null;
	        m_broadcastSnapShotSavedDelegate = null;
	        m_broadcastScrolledDownToTheEndDelegate = null;
	        m_broadcastScrolledUpToTheStartDelegate = null;
	        m_broadcastBookmarkFinishEventDelegate = null;
	        m_enableGoNextDelegate = null;
	        m_enableGoPreviousDelegate = null;
	        m_enableGoFirstDelegate = null;
	        m_enableGoLastDelegate = null;
	        m_pdfClosedDelegate = null;
	        m_annotWidgetComboBoxValueChangedDelegate = null;
	        m_annotWidgetValueChangedDelegate = null;
	        m_annotDeletedDelegate = null;
	        m_stampInsertedDelegate = null;
	        m_openCompleteDelegate = null;
	        m_redactionAppliedDelegate = null;
	        m_tabFocusOutDelegate = null;
	        m_acceptPrintDelegate = null;
	        m_onClickLinkIconDelegate = null;
	        m_broadcastAnnotFinishEventDelegate = null;
	        m_broadcastCustomActionTriggeredDelegate = null;
	        m_reachEndFocusDelegate = null;
	        m_mouseDownDelegate = null;
	        m_mouseMoveDelegate = null;
	        m_mouseUpDelegate = null;
		}
	}
}
