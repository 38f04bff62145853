/*
 * Turns callbacks from the nppapyrusLib plug-in's IPapyrusPlugInEvents interface into calls on an
 * AxPapyrusPlugIn control. Each small class holds one callback's arguments as public fields, and
 * the delegates at the end give handler signatures that take those objects.
 * AxPapyrusPlugInEventMulticaster receives each callback and builds either a new EventArgs (for
 * callbacks with no parameters) or the matching argument object. It then passes that object, with
 * the parent control as sender, to the parent's RaiseOn method for that callback. The three
 * callbacks with ref parameters read the argument object back after the raise, so the values its
 * fields hold then return to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace AxnppapyrusLib
{
    /// <summary>
    /// Holds the one int passed to broadcastCurrentPage; it is stored exactly as received, with no
    /// range check. Like every argument class here it does not derive from EventArgs, so handlers
    /// take it through its own delegate type.
    /// </summary>
    public class IPapyrusPlugInEvents_broadcastCurrentPageEvent
    {
        public int p0;
        public IPapyrusPlugInEvents_broadcastCurrentPageEvent(int p0)
        {
            this.p0 = p0;
        }
    }
    public class IPapyrusPlugInEvents_broadcastCurrentPageNumberEvent
    {
        /// <summary>
        /// Kept as a string because the callback delivers a string; nothing here parses or
        /// validates it.
        /// </summary>
        public string p_pageNumber;
        public IPapyrusPlugInEvents_broadcastCurrentPageNumberEvent(string p_pageNumber)
        {
            this.p_pageNumber = p_pageNumber;
        }
    }
    /// <summary>
    /// Built by broadcastRedactItemInfo from its two strings, in the same order as the callback's
    /// parameters.
    /// </summary>
    public class IPapyrusPlugInEvents_broadcastRedactItemInfoEvent
    {
        public string p_annotName;
        public string p_contents;
        public IPapyrusPlugInEvents_broadcastRedactItemInfoEvent(string p_annotName, string p_contents)
        {
            this.p_annotName = p_annotName;
            this.p_contents = p_contents;
        }
    }
    /// <summary>
    /// Built by broadcastAnnotDeleteEvent; p_t is an int and p_annotName a string, both passed
    /// through unchanged.
    /// </summary>
    public class IPapyrusPlugInEvents_broadcastAnnotDeleteEventEvent
    {
        public int p_t;
        public string p_annotName;
        public IPapyrusPlugInEvents_broadcastAnnotDeleteEventEvent(int p_t, string p_annotName)
        {
            this.p_t = p_t;
            this.p_annotName = p_annotName;
        }
    }
    /// <summary>
    /// The only argument class for a ref callback with a single parameter: broadcastSnapShotSaved
    /// copies p_path back into its ref parameter after raising, so this field's value after the
    /// raise is what the caller sees.
    /// </summary>
    public class IPapyrusPlugInEvents_broadcastSnapShotSavedEvent
    {
        public string p_path;
        public IPapyrusPlugInEvents_broadcastSnapShotSavedEvent(string p_path)
        {
            this.p_path = p_path;
        }
    }
    /// <summary>
    /// Holds broadcastBookmarkFinishEvent's int and string as given; the string is not parsed here.
    /// </summary>
    public class IPapyrusPlugInEvents_broadcastBookmarkFinishEventEvent
    {
        public int p_work;
        public string p_xml;
        public IPapyrusPlugInEvents_broadcastBookmarkFinishEventEvent(int p_work, string p_xml)
        {
            this.p_work = p_work;
            this.p_xml = p_xml;
        }
    }
    /// <summary>
    /// The four enableGo classes share one shape, a single bool copied from the callback, and are
    /// raised through four separate parent methods.
    /// </summary>
    public class IPapyrusPlugInEvents_enableGoNextEvent
    {
        public bool p_enable;
        public IPapyrusPlugInEvents_enableGoNextEvent(bool p_enable)
        {
            this.p_enable = p_enable;
        }
    }
    public class IPapyrusPlugInEvents_enableGoPreviousEvent
    {
        public bool p_enable;
        public IPapyrusPlugInEvents_enableGoPreviousEvent(bool p_enable)
        {
            this.p_enable = p_enable;
        }
    }
    public class IPapyrusPlugInEvents_enableGoFirstEvent
    {
        public bool p_enable;
        public IPapyrusPlugInEvents_enableGoFirstEvent(bool p_enable)
        {
            this.p_enable = p_enable;
        }
    }
    public class IPapyrusPlugInEvents_enableGoLastEvent
    {
        public bool p_enable;
        public IPapyrusPlugInEvents_enableGoLastEvent(bool p_enable)
        {
            this.p_enable = p_enable;
        }
    }
    public class IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEvent
    {
        public int p_type;
        public IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEvent(int p_type)
        {
            this.p_type = p_type;
        }
    }
    /// <summary>
    /// The three fields follow the callback's positional parameters: p0 and p1 are the two strings
    /// and p2 is the int.
    /// </summary>
    public class IPapyrusPlugInEvents_annotWidgetValueChangedEvent
    {
        public string p0;
        public string p1;
        public int p2;
        public IPapyrusPlugInEvents_annotWidgetValueChangedEvent(string p0, string p1, int p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
    }
    /// <summary>
    /// p_direction is an int taken straight from tabFocusOut; no set of allowed values is enforced
    /// here.
    /// </summary>
    public class IPapyrusPlugInEvents_tabFocusOutEvent
    {
        public int p_direction;
        public IPapyrusPlugInEvents_tabFocusOutEvent(int p_direction)
        {
            this.p_direction = p_direction;
        }
    }
    /// <summary>
    /// All three values from onClickLinkIcon, including the page, are strings; none is converted.
    /// </summary>
    public class IPapyrusPlugInEvents_onClickLinkIconEvent
    {
        public string p_name;
        public string p_url;
        public string p_page;
        public IPapyrusPlugInEvents_onClickLinkIconEvent(string p_name, string p_url, string p_page)
        {
            this.p_name = p_name;
            this.p_url = p_url;
            this.p_page = p_page;
        }
    }
    /// <summary>
    /// Only p_name and p_xfdf are read back after the raise; p_type comes from a by-value
    /// parameter, so changing it has no effect on the caller.
    /// </summary>
    public class IPapyrusPlugInEvents_broadcastAnnotFinishEventEvent
    {
        public int p_type;
        public string p_name;
        public string p_xfdf;
        public IPapyrusPlugInEvents_broadcastAnnotFinishEventEvent(int p_type, string p_name, string p_xfdf)
        {
            this.p_type = p_type;
            this.p_name = p_name;
            this.p_xfdf = p_xfdf;
        }
    }
    /// <summary>
    /// Both fields are read back after the raise, because both callback parameters are ref strings.
    /// </summary>
    public class IPapyrusPlugInEvents_broadcastCustomActionTriggeredEvent
    {
        public string p_eventName;
        public string p_selectedText;
        public IPapyrusPlugInEvents_broadcastCustomActionTriggeredEvent(string p_eventName, string p_selectedText)
        {
            this.p_eventName = p_eventName;
            this.p_selectedText = p_selectedText;
        }
    }
    public class IPapyrusPlugInEvents_reachEndFocusEvent
    {
        public bool p_isForward;
        public IPapyrusPlugInEvents_reachEndFocusEvent(bool p_isForward)
        {
            this.p_isForward = p_isForward;
        }
    }
    /// <summary>
    /// Coordinates are stored exactly as the callback delivers them, with no scaling or bounds
    /// check.
    /// </summary>
    public class IPapyrusPlugInEvents_mouseMoveEvent
    {
        public int p_x;
        public int p_y;
        public IPapyrusPlugInEvents_mouseMoveEvent(int p_x, int p_y)
        {
            this.p_x = p_x;
            this.p_y = p_y;
        }
    }
    /// <summary>
    /// With ClassInterfaceType.None, COM gets no class interface for this type, so callers reach it
    /// only through IPapyrusPlugInEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxPapyrusPlugInEventMulticaster : nppapyrusLib.IPapyrusPlugInEvents
    {
        /// <summary>
        /// This is both the sender and the target of every raise. It is set once in the constructor
        /// and never null-checked, so a null parent makes each callback throw
        /// NullReferenceException.
        /// </summary>
        private AxPapyrusPlugIn parent;
        public AxPapyrusPlugInEventMulticaster(AxPapyrusPlugIn parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Every callback is virtual, so a subclass can change how a single event is forwarded
        /// without touching the others. Parameterless callbacks such as this one pass a new
        /// EventArgs.
        /// </summary>
        public virtual void enablePrint()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnenablePrint(parent, e);
        }
        public virtual void pdfLoaded()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnpdfLoaded(parent, e);
        }
        /// <summary>
        /// The int is passed by value, so nothing flows back to the caller.
        /// </summary>
        public virtual void broadcastCurrentPage(int p0)
        {
            IPapyrusPlugInEvents_broadcastCurrentPageEvent e = new IPapyrusPlugInEvents_broadcastCurrentPageEvent(p0);
            parent.RaiseOnbroadcastCurrentPage(parent, e);
        }
        public virtual void broadcastCurrentPageNumber(string p_pageNumber)
        {
            IPapyrusPlugInEvents_broadcastCurrentPageNumberEvent e = new IPapyrusPlugInEvents_broadcastCurrentPageNumberEvent(p_pageNumber);
            parent.RaiseOnbroadcastCurrentPageNumber(parent, e);
        }
        public virtual void broadcastRedactItemInfo(string p_annotName, string p_contents)
        {
            IPapyrusPlugInEvents_broadcastRedactItemInfoEvent e = new IPapyrusPlugInEvents_broadcastRedactItemInfoEvent(p_annotName, p_contents);
            parent.RaiseOnbroadcastRedactItemInfo(parent, e);
        }
        public virtual void broadcastAnnotDeleteEvent(int p_t, string p_annotName)
        {
            IPapyrusPlugInEvents_broadcastAnnotDeleteEventEvent e = new IPapyrusPlugInEvents_broadcastAnnotDeleteEventEvent(p_t, p_annotName);
            parent.RaiseOnbroadcastAnnotDeleteEvent(parent, e);
        }
        /// <summary>
        /// The ref path travels out and back. For example, if the caller passes "a" and e.p_path
        /// still holds "a" after the raise, "a" comes back; if it holds "b" by then, the caller's
        /// variable becomes "b".
        /// </summary>
        public virtual void broadcastSnapShotSaved(ref string p_path)
        {
            IPapyrusPlugInEvents_broadcastSnapShotSavedEvent e = new IPapyrusPlugInEvents_broadcastSnapShotSavedEvent(p_path);
            parent.RaiseOnbroadcastSnapShotSaved(parent, e);
            // This copy must follow the raise. Done earlier, any change to e.p_path made during
            // the raise would never reach the caller.
            p_path = e.p_path;
        }
        public virtual void broadcastScrolledDownToTheEnd()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnbroadcastScrolledDownToTheEnd(parent, e);
        }
        public virtual void broadcastScrolledUpToTheStart()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnbroadcastScrolledUpToTheStart(parent, e);
        }
        /// <summary>
        /// No copy-back here, even though the string may be large, because both parameters are by
        /// value.
        /// </summary>
        public virtual void broadcastBookmarkFinishEvent(int p_work, string p_xml)
        {
            IPapyrusPlugInEvents_broadcastBookmarkFinishEventEvent e = new IPapyrusPlugInEvents_broadcastBookmarkFinishEventEvent(p_work, p_xml);
            parent.RaiseOnbroadcastBookmarkFinishEvent(parent, e);
        }
        /// <summary>
        /// enableGoNext, enableGoPrevious, enableGoFirst and enableGoLast each raise their own
        /// parent method, so one handler can't tell them apart through a shared event.
        /// </summary>
        public virtual void enableGoNext(bool p_enable)
        {
            IPapyrusPlugInEvents_enableGoNextEvent e = new IPapyrusPlugInEvents_enableGoNextEvent(p_enable);
            parent.RaiseOnenableGoNext(parent, e);
        }
        public virtual void enableGoPrevious(bool p_enable)
        {
            IPapyrusPlugInEvents_enableGoPreviousEvent e = new IPapyrusPlugInEvents_enableGoPreviousEvent(p_enable);
            parent.RaiseOnenableGoPrevious(parent, e);
        }
        public virtual void enableGoFirst(bool p_enable)
        {
            IPapyrusPlugInEvents_enableGoFirstEvent e = new IPapyrusPlugInEvents_enableGoFirstEvent(p_enable);
            parent.RaiseOnenableGoFirst(parent, e);
        }
        public virtual void enableGoLast(bool p_enable)
        {
            IPapyrusPlugInEvents_enableGoLastEvent e = new IPapyrusPlugInEvents_enableGoLastEvent(p_enable);
            parent.RaiseOnenableGoLast(parent, e);
        }
        public virtual void pdfClosed()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnpdfClosed(parent, e);
        }
        public virtual void annotWidgetComboBoxValueChanged(int p_type)
        {
            IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEvent e = new IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEvent(p_type);
            parent.RaiseOnannotWidgetComboBoxValueChanged(parent, e);
        }
        /// <summary>
        /// The argument object takes the three values in call order, keeping p0, p1 and p2 aligned
        /// with the callback's parameters.
        /// </summary>
        public virtual void annotWidgetValueChanged(string p0, string p1, int p2)
        {
            IPapyrusPlugInEvents_annotWidgetValueChangedEvent e = new IPapyrusPlugInEvents_annotWidgetValueChangedEvent(p0, p1, p2);
            parent.RaiseOnannotWidgetValueChanged(parent, e);
        }
        public virtual void annotDeleted()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnannotDeleted(parent, e);
        }
        public virtual void stampInserted()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnstampInserted(parent, e);
        }
        public virtual void openComplete()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnopenComplete(parent, e);
        }
        public virtual void redactionApplied()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnredactionApplied(parent, e);
        }
        public virtual void tabFocusOut(int p_direction)
        {
            IPapyrusPlugInEvents_tabFocusOutEvent e = new IPapyrusPlugInEvents_tabFocusOutEvent(p_direction);
            parent.RaiseOntabFocusOut(parent, e);
        }
        public virtual void acceptPrint()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnacceptPrint(parent, e);
        }
        public virtual void onClickLinkIcon(string p_name, string p_url, string p_page)
        {
            IPapyrusPlugInEvents_onClickLinkIconEvent e = new IPapyrusPlugInEvents_onClickLinkIconEvent(p_name, p_url, p_page);
            parent.RaiseOnonClickLinkIcon(parent, e);
        }
        /// <summary>
        /// p_type goes only into the argument object, while p_name and p_xfdf are ref. After the
        /// raise, both ref values are overwritten from e, even if nothing changed them, in which
        /// case they keep their incoming values.
        /// </summary>
        public virtual void broadcastAnnotFinishEvent(int p_type, ref string p_name, ref string p_xfdf)
        {
            IPapyrusPlugInEvents_broadcastAnnotFinishEventEvent e = new IPapyrusPlugInEvents_broadcastAnnotFinishEventEvent(p_type, p_name, p_xfdf);
            parent.RaiseOnbroadcastAnnotFinishEvent(parent, e);
            // Runs after RaiseOnbroadcastAnnotFinishEvent returns. If that call throws, the ref
            // parameters keep the caller's original values.
            p_name = e.p_name;
            p_xfdf = e.p_xfdf;
        }
        /// <summary>
        /// Both parameters are ref, so the whole argument object is read back once the raise
        /// returns.
        /// </summary>
        public virtual void broadcastCustomActionTriggered(ref string p_eventName, ref string p_selectedText)
        {
            IPapyrusPlugInEvents_broadcastCustomActionTriggeredEvent e = new IPapyrusPlugInEvents_broadcastCustomActionTriggeredEvent(p_eventName, p_selectedText);
            parent.RaiseOnbroadcastCustomActionTriggered(parent, e);
            // The field order of the copy-back does not matter, because the two values are
            // independent.
            p_eventName = e.p_eventName;
            p_selectedText = e.p_selectedText;
        }
        public virtual void reachEndFocus(bool p_isForward)
        {
            IPapyrusPlugInEvents_reachEndFocusEvent e = new IPapyrusPlugInEvents_reachEndFocusEvent(p_isForward);
            parent.RaiseOnreachEndFocus(parent, e);
        }
        /// <summary>
        /// mouseDown, mouseMove and mouseUp map to parent methods whose names end in Event, unlike
        /// the other callbacks.
        /// </summary>
        public virtual void mouseDown()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnmouseDownEvent(parent, e);
        }
        /// <summary>
        /// The coordinates go through unchanged; nothing here converts them to another coordinate
        /// space.
        /// </summary>
        public virtual void mouseMove(int p_x, int p_y)
        {
            IPapyrusPlugInEvents_mouseMoveEvent e = new IPapyrusPlugInEvents_mouseMoveEvent(p_x, p_y);
            parent.RaiseOnmouseMoveEvent(parent, e);
        }
        public virtual void mouseUp()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnmouseUpEvent(parent, e);
        }
    }
    /// <summary>
    /// Each delegate takes the sender and one argument class, matching what the multicaster builds.
    /// A handler's parameter type must be the exact argument class, because those classes don't
    /// derive from EventArgs.
    /// </summary>
    public delegate void IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler(object sender, IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEvent e);
    public delegate void IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler(object sender, IPapyrusPlugInEvents_annotWidgetValueChangedEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler(object sender, IPapyrusPlugInEvents_broadcastAnnotDeleteEventEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler(object sender, IPapyrusPlugInEvents_broadcastAnnotFinishEventEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler(object sender, IPapyrusPlugInEvents_broadcastBookmarkFinishEventEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastCurrentPageEventHandler(object sender, IPapyrusPlugInEvents_broadcastCurrentPageEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler(object sender, IPapyrusPlugInEvents_broadcastCurrentPageNumberEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler(object sender, IPapyrusPlugInEvents_broadcastCustomActionTriggeredEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler(object sender, IPapyrusPlugInEvents_broadcastRedactItemInfoEvent e);
    public delegate void IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler(object sender, IPapyrusPlugInEvents_broadcastSnapShotSavedEvent e);
    public delegate void IPapyrusPlugInEvents_enableGoFirstEventHandler(object sender, IPapyrusPlugInEvents_enableGoFirstEvent e);
    public delegate void IPapyrusPlugInEvents_enableGoLastEventHandler(object sender, IPapyrusPlugInEvents_enableGoLastEvent e);
    public delegate void IPapyrusPlugInEvents_enableGoNextEventHandler(object sender, IPapyrusPlugInEvents_enableGoNextEvent e);
    public delegate void IPapyrusPlugInEvents_enableGoPreviousEventHandler(object sender, IPapyrusPlugInEvents_enableGoPreviousEvent e);
    public delegate void IPapyrusPlugInEvents_mouseMoveEventHandler(object sender, IPapyrusPlugInEvents_mouseMoveEvent e);
    public delegate void IPapyrusPlugInEvents_onClickLinkIconEventHandler(object sender, IPapyrusPlugInEvents_onClickLinkIconEvent e);
    public delegate void IPapyrusPlugInEvents_reachEndFocusEventHandler(object sender, IPapyrusPlugInEvents_reachEndFocusEvent e);
    public delegate void IPapyrusPlugInEvents_tabFocusOutEventHandler(object sender, IPapyrusPlugInEvents_tabFocusOutEvent e);
}
