/*
 * Hosts a COM control inside a Windows Forms AxHost so .NET code can place it on a form, call its
 * interface methods and handle its events. The src property and every public method first check
 * that the ocx interface pointer has been obtained. If it has not, they throw
 * InvalidActiveXStateException; otherwise they pass their arguments unchanged to
 * nppapyrusLib.IPapyrusPlugIn and return its result as is. AxHost drives the lifecycle:
 * AttachInterfaces fetches the pointer, CreateSink connects a multicaster object to the control's
 * IPapyrusPlugInEvents connection point, and DetachSink disconnects it. Event handlers live in
 * delegate fields that are updated with lock-free compare-and-swap loops and invoked by the
 * internal RaiseOn methods. Overloads that leave out a trailing object argument call the interface
 * through reflection, putting System.Reflection.Missing.Value in that slot.
 */
namespace AxnppapyrusLib {
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    /// <summary>
    /// DefaultEvent makes enablePrint the event the Windows Forms designer wires up when the
    /// control is double-clicked, and ClsidAttribute carries the class id of the COM class being
    /// hosted. The constructor passes the same id string to AxHost, so an edit to one should be
    /// mirrored in the other. Apart from the event delegates and the sink connection, the class
    /// keeps no state of its own: document state lives inside the COM object reached through ocx.
    /// </summary>
    [DefaultEvent("enablePrint")]
    [AxHost.ClsidAttribute("{0f61e0a8-0b79-4849-abbf-17411d129741}")]
    [DesignTimeVisible(true)]
    public class AxPapyrusPlugIn : AxHost {
        
        /// <summary>
        /// Typed interface pointer to the hosted COM object, assigned only in AttachInterfaces. It
        /// stays null until then, and it also stays null if GetOcx or the cast throws, because that
        /// exception is caught. Every member that uses it tests for null first and throws
        /// InvalidActiveXStateException, so callers never get a NullReferenceException from this
        /// field.
        /// </summary>
        private nppapyrusLib.IPapyrusPlugIn ocx;
        
        /// <summary>
        /// Sink object created in CreateSink with a reference back to this control and registered
        /// with the COM connection point for IPapyrusPlugInEvents. Keeping it in a field holds a
        /// managed reference to it for as long as the control lives.
        /// </summary>
        private AxPapyrusPlugInEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle returned when CreateSink registers the sink, and the only thing
        /// DetachSink needs in order to disconnect. It is null if CreateSink failed; in that case
        /// the Disconnect call in DetachSink throws, and the exception is swallowed there.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for the enablePrint event. It is null while nobody is subscribed, is
        /// changed only by the compare-and-swap accessors of enablePrint, and is read by
        /// RaiseOnenablePrint, which skips the call while it is null.
        /// </summary>
        private System.EventHandler onenablePrintEvent;
        
        /// <summary>
        /// Backing field for pdfLoaded. Like every delegate field in this group, it is written only
        /// by its event's add and remove accessors and read only by its RaiseOn method.
        /// </summary>
        private System.EventHandler onpdfLoadedEvent;
        
        /// <summary>
        /// Unlike the System.EventHandler fields, this one uses a handler type from the interop
        /// library. Its second argument is an IPapyrusPlugInEvents_broadcastCurrentPageEvent
        /// object, so data carried by the COM event reaches handlers in that object rather than in
        /// EventArgs.
        /// </summary>
        private IPapyrusPlugInEvents_broadcastCurrentPageEventHandler onbroadcastCurrentPageEvent;
        
        /// <summary>
        /// Holds broadcastCurrentPageNumber handlers; RaiseOnbroadcastCurrentPageNumber passes them
        /// its own event-args type, distinct from the one used for broadcastCurrentPage.
        /// </summary>
        private IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler onbroadcastCurrentPageNumberEvent;
        
        /// <summary>
        /// Holds broadcastRedactItemInfo handlers, typed to receive an
        /// IPapyrusPlugInEvents_broadcastRedactItemInfoEvent argument.
        /// </summary>
        private IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler onbroadcastRedactItemInfoEvent;
        
        /// <summary>
        /// Holds broadcastAnnotDeleteEvent handlers. The doubled Event in the field name comes from
        /// prefixing on and appending Event to the event's own name, which already ends in Event.
        /// </summary>
        private IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler onbroadcastAnnotDeleteEventEvent;
        
        /// <summary>
        /// Holds broadcastSnapShotSaved handlers, which receive the interop argument object passed
        /// to RaiseOnbroadcastSnapShotSaved.
        /// </summary>
        private IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler onbroadcastSnapShotSavedEvent;
        
        /// <summary>
        /// A plain EventHandler field: RaiseOnbroadcastScrolledDownToTheEnd takes a
        /// System.EventArgs, so this event brings no typed payload.
        /// </summary>
        private System.EventHandler onbroadcastScrolledDownToTheEndEvent;
        
        /// <summary>
        /// Plain EventHandler counterpart of the field above, raised by
        /// RaiseOnbroadcastScrolledUpToTheStart.
        /// </summary>
        private System.EventHandler onbroadcastScrolledUpToTheStartEvent;
        
        /// <summary>
        /// Holds broadcastBookmarkFinishEvent handlers; the same on-prefix and Event-suffix naming
        /// explains the repeated Event.
        /// </summary>
        private IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler onbroadcastBookmarkFinishEventEvent;
        
        /// <summary>
        /// The four enableGo fields hold separate handler types, one per direction, each with its
        /// own interop argument class.
        /// </summary>
        private IPapyrusPlugInEvents_enableGoNextEventHandler onenableGoNextEvent;
        
        private IPapyrusPlugInEvents_enableGoPreviousEventHandler onenableGoPreviousEvent;
        
        private IPapyrusPlugInEvents_enableGoFirstEventHandler onenableGoFirstEvent;
        
        private IPapyrusPlugInEvents_enableGoLastEventHandler onenableGoLastEvent;
        
        /// <summary>
        /// Holds pdfClosed handlers; no payload beyond System.EventArgs.
        /// </summary>
        private System.EventHandler onpdfClosedEvent;
        
        /// <summary>
        /// The combo-box and general widget value events use different handler and argument types,
        /// so one handler method cannot be attached to both without matching each signature.
        /// </summary>
        private IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler onannotWidgetComboBoxValueChangedEvent;
        
        private IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler onannotWidgetValueChangedEvent;
        
        /// <summary>
        /// The annotDeleted, stampInserted, openComplete and redactionApplied fields are plain
        /// EventHandler delegates, raised with System.EventArgs.
        /// </summary>
        private System.EventHandler onannotDeletedEvent;
        
        private System.EventHandler onstampInsertedEvent;
        
        private System.EventHandler onopenCompleteEvent;
        
        private System.EventHandler onredactionAppliedEvent;
        
        /// <summary>
        /// Holds tabFocusOut handlers, typed with the tabFocusOut interop argument class.
        /// </summary>
        private IPapyrusPlugInEvents_tabFocusOutEventHandler ontabFocusOutEvent;
        
        private System.EventHandler onacceptPrintEvent;
        
        /// <summary>
        /// The event is itself named onClickLinkIcon, so adding the on prefix for the field gives
        /// ononClickLinkIconEvent.
        /// </summary>
        private IPapyrusPlugInEvents_onClickLinkIconEventHandler ononClickLinkIconEvent;
        
        private IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler onbroadcastAnnotFinishEventEvent;
        
        private IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler onbroadcastCustomActionTriggeredEvent;
        
        private IPapyrusPlugInEvents_reachEndFocusEventHandler onreachEndFocusEvent;
        
        /// <summary>
        /// The three mouse fields differ: the down and up fields are plain EventHandler, while the
        /// move field has its own interop handler type with an argument object.
        /// </summary>
        private System.EventHandler onmouseDownEventEvent;
        
        private IPapyrusPlugInEvents_mouseMoveEventHandler onmouseMoveEventEvent;
        
        private System.EventHandler onmouseUpEventEvent;
        
        /// <summary>
        /// Passes the class id to AxHost, which later creates the COM object from it during its own
        /// lifecycle. Nothing else happens here, so ocx is still null right after construction. Any
        /// member called before the control has been created throws InvalidActiveXStateException.
        /// </summary>
        public AxPapyrusPlugIn() : 
                base("{0f61e0a8-0b79-4849-abbf-17411d129741}") {
        }
        
        /// <summary>
        /// DispId 1 binds the property to dispatch id 1 of the control. Hidden serialization stops
        /// the Windows Forms designer from writing a src assignment into InitializeComponent, so
        /// any value must be set in code once the control exists.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string src {
            get {
                // The getter reports PropertyGet and the setter PropertySet as the invoke kind, so
                // the exception says which access was tried before the control was ready.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("src", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the COM property's string exactly as received; this class does no
                // caching, so each read goes back to the control.
                return this.ocx.src;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("src", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value reaches the COM property unchanged; this wrapper does no validation or
                // trimming.
                this.ocx.src = value;
            }
        }
        
        /// <summary>
        /// Custom add and remove accessors keep handlers in onenablePrintEvent without taking a
        /// lock. Each change builds a new delegate list and publishes it with
        /// Interlocked.CompareExchange. The publish succeeds only if the field still holds the list
        /// the new one was built from.
        /// </summary>
        public event System.EventHandler enablePrint {
            add {
                System.EventHandler handler;
                // Snapshot of the current list. Delegates are immutable, so Combine below never
                // alters the list other threads may be invoking.
                System.EventHandler current = this.onenablePrintEvent;
                // Worked trace with two threads adding A and B while the field is null. Both read
                // null, and B's thread swaps in B first. A's thread then finds B in the field
                // instead of null, so CompareExchange returns B and the loop retries from B,
                // publishing B then A. Neither handler is lost.
                do {
                    handler = current;
                    // Delegate.Combine returns value itself when handler is null and appends to
                    // the invocation list otherwise. Adding the same handler twice therefore makes
                    // it run twice per event.
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    // CompareExchange writes updated only if the field still equals handler, and
                    // it returns whatever the field held at that moment. The loop ends once that
                    // returned value is the list this pass started from.
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenablePrintEvent, updated, handler);
                } 
                while ((current != handler));
            }
            // Removal mirrors add with the same retry loop, so a concurrent add or remove forces a
            // rebuild from the latest list rather than being overwritten.
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onenablePrintEvent;
                do {
                    handler = current;
                    // Delegate.Remove drops the last occurrence of value from the list, leaves the
                    // list unchanged if value is absent, and yields null once the last handler
                    // goes. Example: with A, B, A subscribed, removing A leaves A, B.
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenablePrintEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Same lock-free add and remove pattern as enablePrint, applied to onpdfLoadedEvent;
        /// handlers receive whatever sender and EventArgs RaiseOnpdfLoaded is given.
        /// </summary>
        public event System.EventHandler pdfLoaded {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onpdfLoadedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onpdfLoadedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onpdfLoadedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onpdfLoadedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap accessors, typed with the interop handler
        /// IPapyrusPlugInEvents_broadcastCurrentPageEventHandler.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastCurrentPageEventHandler broadcastCurrentPage {
            add {
                IPapyrusPlugInEvents_broadcastCurrentPageEventHandler handler;
                IPapyrusPlugInEvents_broadcastCurrentPageEventHandler current = this.onbroadcastCurrentPageEvent;
                do {
                    handler = current;
                    // The cast is needed because Delegate.Combine and Delegate.Remove return
                    // System.Delegate; it always succeeds, since both operands have this handler
                    // type.
                    IPapyrusPlugInEvents_broadcastCurrentPageEventHandler updated = ((IPapyrusPlugInEvents_broadcastCurrentPageEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastCurrentPageEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastCurrentPageEventHandler handler;
                IPapyrusPlugInEvents_broadcastCurrentPageEventHandler current = this.onbroadcastCurrentPageEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastCurrentPageEventHandler updated = ((IPapyrusPlugInEvents_broadcastCurrentPageEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastCurrentPageEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Lock-free subscription for broadcastCurrentPageNumber, built the same way as
        /// broadcastCurrentPage but on its own field and handler type.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler broadcastCurrentPageNumber {
            add {
                IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler handler;
                IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler current = this.onbroadcastCurrentPageNumberEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler updated = ((IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastCurrentPageNumberEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler handler;
                IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler current = this.onbroadcastCurrentPageNumberEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler updated = ((IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastCurrentPageNumberEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastRedactItemInfo. Handlers run later on whatever thread calls
        /// RaiseOnbroadcastRedactItemInfo; the accessors only guard the list itself.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler broadcastRedactItemInfo {
            add {
                IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler handler;
                IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler current = this.onbroadcastRedactItemInfoEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler updated = ((IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastRedactItemInfoEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler handler;
                IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler current = this.onbroadcastRedactItemInfoEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler updated = ((IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastRedactItemInfoEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastAnnotDeleteEvent; the add and remove loops keep the same
        /// retry-until-unchanged rule as every other event here.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler broadcastAnnotDeleteEvent {
            add {
                IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler handler;
                IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler current = this.onbroadcastAnnotDeleteEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler updated = ((IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastAnnotDeleteEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler handler;
                IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler current = this.onbroadcastAnnotDeleteEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler updated = ((IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastAnnotDeleteEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastSnapShotSaved. The same handler can be added more than once,
        /// and each remove takes off only one copy.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler broadcastSnapShotSaved {
            add {
                IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler handler;
                IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler current = this.onbroadcastSnapShotSavedEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler updated = ((IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastSnapShotSavedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler handler;
                IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler current = this.onbroadcastSnapShotSavedEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler updated = ((IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastSnapShotSavedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastScrolledDownToTheEnd, using plain System.EventHandler since
        /// its raise method carries only EventArgs.
        /// </summary>
        public event System.EventHandler broadcastScrolledDownToTheEnd {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onbroadcastScrolledDownToTheEndEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastScrolledDownToTheEndEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onbroadcastScrolledDownToTheEndEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastScrolledDownToTheEndEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastScrolledUpToTheStart; removing a handler that was never added
        /// leaves the field unchanged, and the loop still finishes after one pass.
        /// </summary>
        public event System.EventHandler broadcastScrolledUpToTheStart {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onbroadcastScrolledUpToTheStartEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastScrolledUpToTheStartEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onbroadcastScrolledUpToTheStartEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastScrolledUpToTheStartEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastBookmarkFinishEvent, stored in
        /// onbroadcastBookmarkFinishEventEvent with the usual compare-and-swap retry.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler broadcastBookmarkFinishEvent {
            add {
                IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler handler;
                IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler current = this.onbroadcastBookmarkFinishEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler updated = ((IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastBookmarkFinishEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler handler;
                IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler current = this.onbroadcastBookmarkFinishEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler updated = ((IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastBookmarkFinishEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for enableGoNext. Each of the four enableGo events has its own field, so
        /// handlers added to one never run for the others.
        /// </summary>
        public event IPapyrusPlugInEvents_enableGoNextEventHandler enableGoNext {
            add {
                IPapyrusPlugInEvents_enableGoNextEventHandler handler;
                IPapyrusPlugInEvents_enableGoNextEventHandler current = this.onenableGoNextEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoNextEventHandler updated = ((IPapyrusPlugInEvents_enableGoNextEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoNextEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_enableGoNextEventHandler handler;
                IPapyrusPlugInEvents_enableGoNextEventHandler current = this.onenableGoNextEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoNextEventHandler updated = ((IPapyrusPlugInEvents_enableGoNextEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoNextEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for enableGoPrevious, same pattern on onenableGoPreviousEvent.
        /// </summary>
        public event IPapyrusPlugInEvents_enableGoPreviousEventHandler enableGoPrevious {
            add {
                IPapyrusPlugInEvents_enableGoPreviousEventHandler handler;
                IPapyrusPlugInEvents_enableGoPreviousEventHandler current = this.onenableGoPreviousEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoPreviousEventHandler updated = ((IPapyrusPlugInEvents_enableGoPreviousEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoPreviousEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_enableGoPreviousEventHandler handler;
                IPapyrusPlugInEvents_enableGoPreviousEventHandler current = this.onenableGoPreviousEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoPreviousEventHandler updated = ((IPapyrusPlugInEvents_enableGoPreviousEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoPreviousEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for enableGoFirst, same pattern on onenableGoFirstEvent.
        /// </summary>
        public event IPapyrusPlugInEvents_enableGoFirstEventHandler enableGoFirst {
            add {
                IPapyrusPlugInEvents_enableGoFirstEventHandler handler;
                IPapyrusPlugInEvents_enableGoFirstEventHandler current = this.onenableGoFirstEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoFirstEventHandler updated = ((IPapyrusPlugInEvents_enableGoFirstEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoFirstEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_enableGoFirstEventHandler handler;
                IPapyrusPlugInEvents_enableGoFirstEventHandler current = this.onenableGoFirstEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoFirstEventHandler updated = ((IPapyrusPlugInEvents_enableGoFirstEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoFirstEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for enableGoLast, same pattern on onenableGoLastEvent.
        /// </summary>
        public event IPapyrusPlugInEvents_enableGoLastEventHandler enableGoLast {
            add {
                IPapyrusPlugInEvents_enableGoLastEventHandler handler;
                IPapyrusPlugInEvents_enableGoLastEventHandler current = this.onenableGoLastEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoLastEventHandler updated = ((IPapyrusPlugInEvents_enableGoLastEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoLastEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_enableGoLastEventHandler handler;
                IPapyrusPlugInEvents_enableGoLastEventHandler current = this.onenableGoLastEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_enableGoLastEventHandler updated = ((IPapyrusPlugInEvents_enableGoLastEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onenableGoLastEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for pdfClosed, a plain EventHandler event; when its last handler is
        /// removed, Delegate.Remove sets the field back to null.
        /// </summary>
        public event System.EventHandler pdfClosed {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onpdfClosedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onpdfClosedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onpdfClosedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onpdfClosedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for annotWidgetComboBoxValueChanged, whose handlers take the combo-box
        /// argument type, not the one used by annotWidgetValueChanged.
        /// </summary>
        public event IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler annotWidgetComboBoxValueChanged {
            add {
                IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler handler;
                IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler current = this.onannotWidgetComboBoxValueChangedEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler updated = ((IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onannotWidgetComboBoxValueChangedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler handler;
                IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler current = this.onannotWidgetComboBoxValueChangedEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler updated = ((IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onannotWidgetComboBoxValueChangedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for annotWidgetValueChanged, with its own interop handler type.
        /// </summary>
        public event IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler annotWidgetValueChanged {
            add {
                IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler handler;
                IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler current = this.onannotWidgetValueChangedEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler updated = ((IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onannotWidgetValueChangedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler handler;
                IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler current = this.onannotWidgetValueChangedEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler updated = ((IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onannotWidgetValueChangedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for annotDeleted. Its name is close to the method annotDeletedEvent and the
        /// event broadcastAnnotDeleteEvent, but each one uses its own separate field or call.
        /// </summary>
        public event System.EventHandler annotDeleted {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onannotDeletedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onannotDeletedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onannotDeletedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onannotDeletedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for stampInserted, a plain EventHandler event.
        /// </summary>
        public event System.EventHandler stampInserted {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onstampInsertedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onstampInsertedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onstampInsertedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onstampInsertedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for openComplete, a plain EventHandler event raised through
        /// RaiseOnopenComplete.
        /// </summary>
        public event System.EventHandler openComplete {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onopenCompleteEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onopenCompleteEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onopenCompleteEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onopenCompleteEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for redactionApplied, a plain EventHandler event.
        /// </summary>
        public event System.EventHandler redactionApplied {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onredactionAppliedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onredactionAppliedEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onredactionAppliedEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onredactionAppliedEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for tabFocusOut, typed with the interop tabFocusOut handler.
        /// </summary>
        public event IPapyrusPlugInEvents_tabFocusOutEventHandler tabFocusOut {
            add {
                IPapyrusPlugInEvents_tabFocusOutEventHandler handler;
                IPapyrusPlugInEvents_tabFocusOutEventHandler current = this.ontabFocusOutEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_tabFocusOutEventHandler updated = ((IPapyrusPlugInEvents_tabFocusOutEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.ontabFocusOutEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_tabFocusOutEventHandler handler;
                IPapyrusPlugInEvents_tabFocusOutEventHandler current = this.ontabFocusOutEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_tabFocusOutEventHandler updated = ((IPapyrusPlugInEvents_tabFocusOutEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.ontabFocusOutEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for acceptPrint, a plain EventHandler event, separate from enablePrint even
        /// though both concern printing by name.
        /// </summary>
        public event System.EventHandler acceptPrint {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onacceptPrintEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onacceptPrintEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onacceptPrintEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onacceptPrintEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for onClickLinkIcon; the backing field carries an extra on prefix because
        /// the event name already starts with on.
        /// </summary>
        public event IPapyrusPlugInEvents_onClickLinkIconEventHandler onClickLinkIcon {
            add {
                IPapyrusPlugInEvents_onClickLinkIconEventHandler handler;
                IPapyrusPlugInEvents_onClickLinkIconEventHandler current = this.ononClickLinkIconEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_onClickLinkIconEventHandler updated = ((IPapyrusPlugInEvents_onClickLinkIconEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.ononClickLinkIconEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_onClickLinkIconEventHandler handler;
                IPapyrusPlugInEvents_onClickLinkIconEventHandler current = this.ononClickLinkIconEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_onClickLinkIconEventHandler updated = ((IPapyrusPlugInEvents_onClickLinkIconEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.ononClickLinkIconEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastAnnotFinishEvent with its interop handler type.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler broadcastAnnotFinishEvent {
            add {
                IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler handler;
                IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler current = this.onbroadcastAnnotFinishEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler updated = ((IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastAnnotFinishEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler handler;
                IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler current = this.onbroadcastAnnotFinishEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler updated = ((IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastAnnotFinishEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for broadcastCustomActionTriggered, with its own interop handler type.
        /// </summary>
        public event IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler broadcastCustomActionTriggered {
            add {
                IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler handler;
                IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler current = this.onbroadcastCustomActionTriggeredEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler updated = ((IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastCustomActionTriggeredEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler handler;
                IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler current = this.onbroadcastCustomActionTriggeredEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler updated = ((IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onbroadcastCustomActionTriggeredEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for reachEndFocus, with its own interop handler type.
        /// </summary>
        public event IPapyrusPlugInEvents_reachEndFocusEventHandler reachEndFocus {
            add {
                IPapyrusPlugInEvents_reachEndFocusEventHandler handler;
                IPapyrusPlugInEvents_reachEndFocusEventHandler current = this.onreachEndFocusEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_reachEndFocusEventHandler updated = ((IPapyrusPlugInEvents_reachEndFocusEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onreachEndFocusEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_reachEndFocusEventHandler handler;
                IPapyrusPlugInEvents_reachEndFocusEventHandler current = this.onreachEndFocusEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_reachEndFocusEventHandler updated = ((IPapyrusPlugInEvents_reachEndFocusEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onreachEndFocusEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for mouseDownEvent. This is a separate event from the Control.MouseDown
        /// that the class inherits through AxHost, with a plain EventHandler signature.
        /// </summary>
        public event System.EventHandler mouseDownEvent {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onmouseDownEventEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onmouseDownEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onmouseDownEventEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onmouseDownEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for mouseMoveEvent. Unlike the down and up events, its handlers receive an
        /// interop argument object.
        /// </summary>
        public event IPapyrusPlugInEvents_mouseMoveEventHandler mouseMoveEvent {
            add {
                IPapyrusPlugInEvents_mouseMoveEventHandler handler;
                IPapyrusPlugInEvents_mouseMoveEventHandler current = this.onmouseMoveEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_mouseMoveEventHandler updated = ((IPapyrusPlugInEvents_mouseMoveEventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onmouseMoveEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                IPapyrusPlugInEvents_mouseMoveEventHandler handler;
                IPapyrusPlugInEvents_mouseMoveEventHandler current = this.onmouseMoveEventEvent;
                do {
                    handler = current;
                    IPapyrusPlugInEvents_mouseMoveEventHandler updated = ((IPapyrusPlugInEvents_mouseMoveEventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onmouseMoveEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Subscription for mouseUpEvent, the last of the lock-free event accessors, same pattern
        /// as the rest.
        /// </summary>
        public event System.EventHandler mouseUpEvent {
            add {
                System.EventHandler handler;
                System.EventHandler current = this.onmouseUpEventEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onmouseUpEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
            remove {
                System.EventHandler handler;
                System.EventHandler current = this.onmouseUpEventEvent;
                do {
                    handler = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(handler, value)));
                    current = System.Threading.Interlocked.CompareExchange(
                                ref this.onmouseUpEventEvent, updated, handler);
                } 
                while ((current != handler));
            }
        }
        
        /// <summary>
        /// Forwards the XML string and both flags to the control and returns its string result
        /// unchanged. The two booleans are passed as given; the wrapper reads no file and does no
        /// Base64 work itself.
        /// </summary>
        public virtual string exportBookmarks(string p_xml, bool p_isFile, bool p_isBase64) {
            // The same guard opens every method of this class. Calling before AttachInterfaces has
            // obtained ocx throws InvalidActiveXStateException carrying the method name and
            // MethodInvoke, instead of failing inside COM. Every method is virtual, so a derived
            // class can override any of them, guard included.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("exportBookmarks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.exportBookmarks(p_xml, p_isFile, p_isBase64);
            return retVal;
        }
        
        /// <summary>
        /// Counterpart of exportBookmarks with the same three-argument shape; the returned string
        /// comes straight from the control, and the wrapper does not inspect it for errors.
        /// </summary>
        public virtual string importBookmarks(string p_xml, bool p_isFile, bool p_isBase64) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("importBookmarks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.importBookmarks(p_xml, p_isFile, p_isBase64);
            return retVal;
        }
        
        /// <summary>
        /// Passes the flag through; there is no matching getter on this class, so callers that need
        /// the current state must track it themselves.
        /// </summary>
        public virtual void showPageNavBtns(bool p_show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showPageNavBtns", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.showPageNavBtns(p_show);
        }
        
        /// <summary>
        /// The panel is chosen by a string, not a number, and the bool from the control is returned
        /// untouched. A false result is not turned into an exception.
        /// </summary>
        public virtual bool showPanel(string p_strIndex, bool p_show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showPanel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.showPanel(p_strIndex, p_show);
            return retVal;
        }
        
        /// <summary>
        /// Setter half of a pair with localCacheDir below. The directory string is not checked for
        /// existence or format here.
        /// </summary>
        public virtual void setLocalCacheDir(string p_localCacheDir) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setLocalCacheDir", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setLocalCacheDir(p_localCacheDir);
        }
        
        /// <summary>
        /// Reads back the cache directory from the control, which may differ from what was last
        /// passed to setLocalCacheDir if the control changes it.
        /// </summary>
        public virtual string localCacheDir() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("localCacheDir", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.localCacheDir();
            return retVal;
        }
        
        /// <summary>
        /// Same shape as exportBookmarks but for the Xfdf methods: one string plus two flags in,
        /// one string out, all unchanged.
        /// </summary>
        public virtual string exportXfdf(string p_xfdf, bool p_isFile, bool p_isBase64) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("exportXfdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.exportXfdf(p_xfdf, p_isFile, p_isBase64);
            return retVal;
        }
        
        /// <summary>
        /// Import counterpart of exportXfdf, with the same string-plus-two-flags argument shape.
        /// </summary>
        public virtual string importXfdf(string p_xfdf, bool p_isFile, bool p_isBase64) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("importXfdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.importXfdf(p_xfdf, p_isFile, p_isBase64);
            return retVal;
        }
        
        /// <summary>
        /// A plain method call, not related to the annotDeleted event field. It sends an int and an
        /// annotation name to the control, and nothing here raises any .NET event.
        /// </summary>
        public virtual void annotDeletedEvent(int p_t, string p_annotName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("annotDeletedEvent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.annotDeletedEvent(p_t, p_annotName);
        }
        
        public virtual void freeHighlightTool() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("freeHighlightTool", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.freeHighlightTool();
        }
        
        /// <summary>
        /// Stores a path in the control for a later open; no file is opened by this call, and
        /// nothing in the wrapper remembers the path.
        /// </summary>
        public virtual void setNextOpenFilePath(string p_filePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setNextOpenFilePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setNextOpenFilePath(p_filePath);
        }
        
        public virtual void toggleBookmark() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("toggleBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.toggleBookmark();
        }
        
        public virtual void addBookmark() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.addBookmark();
        }
        
        public virtual void removeBookmark() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("removeBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.removeBookmark();
        }
        
        public virtual void togglePageMask() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("togglePageMask", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.togglePageMask();
        }
        
        public virtual void toggleLinkIcon() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("toggleLinkIcon", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.toggleLinkIcon();
        }
        
        /// <summary>
        /// The four doubles go to the control in X0, Y0, X1, Y1 order with no reordering, so a
        /// caller swapping corners gets exactly what it passed.
        /// </summary>
        public virtual void setCropValue(double p__cropX0, double p__cropY0, double p__cropX1, double p__cropY1) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setCropValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setCropValue(p__cropX0, p__cropY0, p__cropX1, p__cropY1);
        }
        
        public virtual void addLibraryPath(string p_path) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addLibraryPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.addLibraryPath(p_path);
        }
        
        /// <summary>
        /// Pairs with isCrop below, which reads the state back from the control.
        /// </summary>
        public virtual void enableCrop(bool p_enable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableCrop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enableCrop(p_enable);
        }
        
        /// <summary>
        /// Returns the control's current crop flag; it is read fresh on each call, not cached from
        /// enableCrop.
        /// </summary>
        public virtual bool isCrop() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("isCrop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.isCrop();
            return retVal;
        }
        
        /// <summary>
        /// Setter for the value gammaLevel returns. The int is not range-checked by the wrapper.
        /// </summary>
        public virtual void setGammaLevel(int p_gammaLevel) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setGammaLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setGammaLevel(p_gammaLevel);
        }
        
        public virtual int gammaLevel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("gammaLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.gammaLevel();
            return retVal;
        }
        
        /// <summary>
        /// setUnit and unit form a set/get pair over one int; any mapping of values to units lives
        /// in the control.
        /// </summary>
        public virtual void setUnit(int p_unit) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setUnit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setUnit(p_unit);
        }
        
        public virtual int unit() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("unit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.unit();
            return retVal;
        }
        
        /// <summary>
        /// exitFullScreenMode below is a separate interface call, not enableFullScreenView(false),
        /// so the two are not interchangeable through this wrapper.
        /// </summary>
        public virtual void enableFullScreenView(bool p_fullScreen) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableFullScreenView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enableFullScreenView(p_fullScreen);
        }
        
        public virtual void exitFullScreenMode() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("exitFullScreenMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.exitFullScreenMode();
        }
        
        /// <summary>
        /// Returns the control's text for the whole document as one string; for a single page, see
        /// getTextForPage.
        /// </summary>
        public virtual string fullText() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("fullText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.fullText();
            return retVal;
        }
        
        /// <summary>
        /// Takes a page index while many other methods take a page number. The wrapper does no
        /// conversion between the two, so callers must use whatever base the control expects for
        /// this call.
        /// </summary>
        public virtual string getTextForPage(int p_pageIndex, bool p_align, bool p_includeNote) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("getTextForPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.getTextForPage(p_pageIndex, p_align, p_includeNote);
            return retVal;
        }
        
        public virtual void enableAccessibilitySupport() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableAccessibilitySupport", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enableAccessibilitySupport();
        }
        
        public virtual void setDefaultSaveAsFileNameForDap(string p_fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setDefaultSaveAsFileNameForDap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setDefaultSaveAsFileNameForDap(p_fileName);
        }
        
        public virtual void readThisPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("readThisPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.readThisPage();
        }
        
        /// <summary>
        /// The page index and continuous flag are forwarded unchanged; readThisPage and
        /// readToTheEnd are separate calls with no arguments.
        /// </summary>
        public virtual void readTextAt(int p_pageIndex, bool p_continuous) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("readTextAt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.readTextAt(p_pageIndex, p_continuous);
        }
        
        public virtual void readToTheEnd() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("readToTheEnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.readToTheEnd();
        }
        
        /// <summary>
        /// speechPause, speechResume and speechStop each forward a single parameterless call; no
        /// speech state is tracked on the .NET side.
        /// </summary>
        public virtual void speechPause() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("speechPause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.speechPause();
        }
        
        public virtual void speechResume() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("speechResume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.speechResume();
        }
        
        public virtual void speechStop() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("speechStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.speechStop();
        }
        
        /// <summary>
        /// showAllAnnots and hideAllAnnots are two separate calls, while showAnnotations further
        /// down takes a bool; they reach different interface methods.
        /// </summary>
        public virtual void showAllAnnots() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showAllAnnots", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.showAllAnnots();
        }
        
        public virtual void hideAllAnnots() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("hideAllAnnots", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.hideAllAnnots();
        }
        
        public virtual void enableToolbarFocus(bool p_enable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableToolbarFocus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enableToolbarFocus(p_enable);
        }
        
        public virtual void toggleFindToolBar() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("toggleFindToolBar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.toggleFindToolBar();
        }
        
        /// <summary>
        /// Forwards three strings, including the page given as a string. It only calls the
        /// interface method; it does not invoke the onClickLinkIcon handlers held in this class.
        /// </summary>
        public virtual void emitOnClickLinkIcon(string p_name, string p_url, string p_page) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("emitOnClickLinkIcon", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.emitOnClickLinkIcon(p_name, p_url, p_page);
        }
        
        public virtual void setTtsMode(bool p_flag) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setTtsMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setTtsMode(p_flag);
        }
        
        /// <summary>
        /// Passes a path string; what it identifies is decided by the control.
        /// </summary>
        public virtual void removeImageOnPDF(string p_path) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("removeImageOnPDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.removeImageOnPDF(p_path);
        }
        
        public virtual void saveXObjectImagesInFolder(string p_folder) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("saveXObjectImagesInFolder", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.saveXObjectImagesInFolder(p_folder);
        }
        
        /// <summary>
        /// Takes two paths, one for the PDF and one for the image, forwarded in that order.
        /// </summary>
        public virtual void saveXObjectImage(string p_pdfPath, string p_imagePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("saveXObjectImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.saveXObjectImage(p_pdfPath, p_imagePath);
        }
        
        /// <summary>
        /// The two-string form. eraseTargetByCriteria_1 below is a separate interface method with
        /// an extra bool, not a reflection overload.
        /// </summary>
        public virtual void eraseTargetByCriteria(string p_criteriaStr, string p_targetStr) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("eraseTargetByCriteria", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.eraseTargetByCriteria(p_criteriaStr, p_targetStr);
        }
        
        /// <summary>
        /// Separate interface method adding p_isCumulativeCount; it calls
        /// ocx.eraseTargetByCriteria_1 directly, with no Missing.Value handling.
        /// </summary>
        public virtual void eraseTargetByCriteria_1(string p_criteriaStr, string p_targetStr, bool p_isCumulativeCount) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("eraseTargetByCriteria_1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.eraseTargetByCriteria_1(p_criteriaStr, p_targetStr, p_isCumulativeCount);
        }
        
        public virtual void paintCriteria() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("paintCriteria", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.paintCriteria();
        }
        
        public virtual void toggleThumbnail(bool p_visible) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("toggleThumbnail", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.toggleThumbnail(p_visible);
        }
        
        public virtual void customToolbarShowHide() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("customToolbarShowHide", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.customToolbarShowHide();
        }
        
        /// <summary>
        /// Calls the distinct interface method rotatePage_1 with no arguments; rotatePage further
        /// down is a different method.
        /// </summary>
        public virtual void rotatePage_1() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("rotatePage_1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.rotatePage_1();
        }
        
        public virtual void close_dialog() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("close_dialog", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.close_dialog();
        }
        
        /// <summary>
        /// Short overload for callers with no value for the trailing p_b argument. It calls the
        /// interface method through reflection so that argument can be left out instead of getting
        /// a default on the .NET side.
        /// </summary>
        public virtual int addTextWatermarkToFile(string p_pdfFile, string p_text, string p_fontName, int p_fontsize, int p_alignment, double p_marginX, double p_marginY, int p_opacity, bool p_allowView, bool p_allowPrint, int p_r, int p_g) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addTextWatermarkToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The array holds the twelve caller values plus System.Reflection.Missing.Value,
            // thirteen entries in all, matching the thirteen parameters the next overload passes
            // directly. COM interop sends Missing.Value as an omitted optional argument, so the
            // control applies its own default for p_b. Value-type arguments such as p_fontsize and
            // p_allowView are boxed into the array.
            object[] paramsArray = new object[] {
                    p_pdfFile,
                    p_text,
                    p_fontName,
                    p_fontsize,
                    p_alignment,
                    p_marginX,
                    p_marginY,
                    p_opacity,
                    p_allowView,
                    p_allowPrint,
                    p_r,
                    p_g,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            // The method is looked up on the interface type rather than on the runtime object, so
            // the call goes through the same interop signature as the direct overload.
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            // GetMethod is given only a name, so this lookup works only while the interface
            // declares a single method called addTextWatermarkToFile; more than one match makes
            // GetMethod throw AmbiguousMatchException.
            MethodInfo targMethod = targ.GetMethod("addTextWatermarkToFile");
            // Invoke returns the result boxed as object, which is unboxed to int here. An
            // exception from the control arrives wrapped in TargetInvocationException on this
            // path, while the direct overload lets it surface unwrapped. Callers catching COM
            // errors from this overload must look at InnerException.
            int retVal = ((int)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct overload: p_b is typed object so any value COM accepts can be passed, and it
        /// reaches the interface unchanged. Passing System.Reflection.Missing.Value here gives the
        /// same omitted argument as the short overload, without the reflection step.
        /// </summary>
        public virtual int addTextWatermarkToFile(string p_pdfFile, string p_text, string p_fontName, int p_fontsize, int p_alignment, double p_marginX, double p_marginY, int p_opacity, bool p_allowView, bool p_allowPrint, int p_r, int p_g, object p_b) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addTextWatermarkToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.addTextWatermarkToFile(p_pdfFile, p_text, p_fontName, p_fontsize, p_alignment, p_marginX, p_marginY, p_opacity, p_allowView, p_allowPrint, p_r, p_g, p_b);
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload that fills the ninth slot, p_allowPrint in the direct form, with
        /// Missing.Value. Eight caller values plus Missing.Value give nine entries.
        /// </summary>
        public virtual int addImageWatermarkToFile(string p_pdfFile, string p_imagePath, int p_alignment, double p_marginX, double p_marginY, int p_imageRatio, int p_opacity, bool p_allowView) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addImageWatermarkToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Order matters: the array must follow the interface parameter order exactly, because
            // Invoke binds by position, not by name.
            object[] paramsArray = new object[] {
                    p_pdfFile,
                    p_imagePath,
                    p_alignment,
                    p_marginX,
                    p_marginY,
                    p_imageRatio,
                    p_opacity,
                    p_allowView,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("addImageWatermarkToFile");
            // Same unboxing and TargetInvocationException wrapping as the text-watermark
            // reflection overload.
            int retVal = ((int)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Here p_allowPrint is an object rather than a bool, unlike addImageWatermark further
        /// down, where p_allowPrint is a bool and p_pageRange is the optional object.
        /// </summary>
        public virtual int addImageWatermarkToFile(string p_pdfFile, string p_imagePath, int p_alignment, double p_marginX, double p_marginY, int p_imageRatio, int p_opacity, bool p_allowView, object p_allowPrint) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addImageWatermarkToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.addImageWatermarkToFile(p_pdfFile, p_imagePath, p_alignment, p_marginX, p_marginY, p_imageRatio, p_opacity, p_allowView, p_allowPrint);
            return retVal;
        }
        
        /// <summary>
        /// Deletes by name; removeBookmark above takes no name and is a different interface method.
        /// </summary>
        public virtual void deleteBookmark(string p_bookmarkName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("deleteBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.deleteBookmark(p_bookmarkName);
        }
        
        /// <summary>
        /// Two strings in, the control's bool out; a false result is returned, not thrown.
        /// </summary>
        public virtual bool centeraConnectionCheck(string p_centeraIP, string p_clipID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("centeraConnectionCheck", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.centeraConnectionCheck(p_centeraIP, p_clipID);
            return retVal;
        }
        
        /// <summary>
        /// Registers text and an event name with the control; the broadcastCustomActionTriggered
        /// event is the .NET side that can receive related notifications once the sink is
        /// connected.
        /// </summary>
        public virtual void addCustomAction(string p_text, string p_eventName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addCustomAction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.addCustomAction(p_text, p_eventName);
        }
        
        public virtual void emitCustomAction() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("emitCustomAction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.emitCustomAction();
        }
        
        public virtual void unselectAllRedactItemInAllPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("unselectAllRedactItemInAllPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.unselectAllRedactItemInAllPage();
        }
        
        /// <summary>
        /// Takes one page number; unselectAllRedactItemInAllPage above is the call without a page.
        /// </summary>
        public virtual void unselectAllRedactItem(int p_pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("unselectAllRedactItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.unselectAllRedactItem(p_pageNo);
        }
        
        public virtual void quanetoMainWindowsDebugTestFunction1() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("quanetoMainWindowsDebugTestFunction1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.quanetoMainWindowsDebugTestFunction1();
        }
        
        public virtual void quanetoMainWindowsDebugTestFunction2() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("quanetoMainWindowsDebugTestFunction2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.quanetoMainWindowsDebugTestFunction2();
        }
        
        public virtual void enableTool(bool p_enable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableTool", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enableTool(p_enable);
        }
        
        public virtual void about() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("about", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.about();
        }
        
        /// <summary>
        /// The port is an int and the password a plain string; all four values go to the control as
        /// given.
        /// </summary>
        public virtual void loadFromJetStream(string p_address, int p_port, string p_fileName, string p_password) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("loadFromJetStream", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.loadFromJetStream(p_address, p_port, p_fileName, p_password);
        }
        
        public virtual void loadFileOnly(string p_fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("loadFileOnly", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.loadFileOnly(p_fileName);
        }
        
        /// <summary>
        /// Separate interface method openFile_1 with only a file name; the two openFile overloads
        /// further down take a new-window flag as well.
        /// </summary>
        public virtual void openFile_1(string p_fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openFile_1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.openFile_1(p_fileName);
        }
        
        /// <summary>
        /// Reads one field's value by name as a string. setFormValue and setFormValueForPage write
        /// by name, the latter limited to one page.
        /// </summary>
        public virtual string widgetValue(string p_fieldName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("widgetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.widgetValue(p_fieldName);
            return retVal;
        }
        
        public virtual void setFormValue(string p_fieldName, string p_fieldValue) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setFormValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setFormValue(p_fieldName, p_fieldValue);
        }
        
        public virtual void setFormValueForPage(string p_fieldName, string p_fieldValue, int p_pageNum) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setFormValueForPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setFormValueForPage(p_fieldName, p_fieldValue, p_pageNum);
        }
        
        public virtual void showFormField(string p_fieldName, bool p_show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showFormField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.showFormField(p_fieldName, p_show);
        }
        
        public virtual void setImeKorean() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setImeKorean", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setImeKorean();
        }
        
        /// <summary>
        /// Returns the control's bool; checkRequiredFields near the end of the class is the call
        /// that reports on required fields as a whole.
        /// </summary>
        public virtual bool setRequiredField(string p_fieldName, bool p_required) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setRequiredField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.setRequiredField(p_fieldName, p_required);
            return retVal;
        }
        
        /// <summary>
        /// rotateCW and rotateCCW take no page; the _1 variants below pass a page number to
        /// separate interface methods.
        /// </summary>
        public virtual void rotateCW() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("rotateCW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.rotateCW();
        }
        
        public virtual void rotateCCW() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("rotateCCW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.rotateCCW();
        }
        
        public virtual void rotateCW_1(int p_page) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("rotateCW_1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.rotateCW_1(p_page);
        }
        
        public virtual void rotateCCW_1(int p_page) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("rotateCCW_1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.rotateCCW_1(p_page);
        }
        
        public virtual void rotatePage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("rotatePage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.rotatePage();
        }
        
        public virtual void addWatermark() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.addWatermark();
        }
        
        /// <summary>
        /// Toggles the print watermark feature; addPrintWatermark defines one, and the two are
        /// independent calls.
        /// </summary>
        public virtual void enablePrintWatermark(bool p_en) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enablePrintWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enablePrintWatermark(p_en);
        }
        
        /// <summary>
        /// Fifteen arguments pass straight through in declaration order, including separate r, g
        /// and b ints and a from/to page pair. Colour and opacity values are not range-checked
        /// here.
        /// </summary>
        public virtual void addPrintWatermark(string p_text, string p_fontName, int p_fontsize, int p_fontwidth, int p_alignment, double p_x, double p_y, double p_w, double p_h, int p_r, int p_g, int p_b, int p_opacity, int p_frompage, int p_topage) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addPrintWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.addPrintWatermark(p_text, p_fontName, p_fontsize, p_fontwidth, p_alignment, p_x, p_y, p_w, p_h, p_r, p_g, p_b, p_opacity, p_frompage, p_topage);
        }
        
        /// <summary>
        /// Reflection overload that leaves out the fourteenth argument, p_border in the direct
        /// form. Thirteen caller values plus Missing.Value make fourteen entries.
        /// </summary>
        public virtual void addTextWatermark(string p_text, string p_fontName, int p_fontsize, int p_alignment, double p_marginX, double p_marginY, int p_opacity, bool p_allowView, bool p_allowPrint, int p_r, int p_g, int p_b, string p_pageRange) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addTextWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    p_text,
                    p_fontName,
                    p_fontsize,
                    p_alignment,
                    p_marginX,
                    p_marginY,
                    p_opacity,
                    p_allowView,
                    p_allowPrint,
                    p_r,
                    p_g,
                    p_b,
                    p_pageRange,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("addTextWatermark");
            // The void interface method returns null from Invoke, which is ignored; exceptions
            // still arrive wrapped in TargetInvocationException.
            targMethod.Invoke(this.ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct form with p_border as an object, forwarded unchanged.
        /// </summary>
        public virtual void addTextWatermark(string p_text, string p_fontName, int p_fontsize, int p_alignment, double p_marginX, double p_marginY, int p_opacity, bool p_allowView, bool p_allowPrint, int p_r, int p_g, int p_b, string p_pageRange, object p_border) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addTextWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.addTextWatermark(p_text, p_fontName, p_fontsize, p_alignment, p_marginX, p_marginY, p_opacity, p_allowView, p_allowPrint, p_r, p_g, p_b, p_pageRange, p_border);
        }
        
        /// <summary>
        /// Reflection overload of addImageWatermark: eight values plus Missing.Value in place of
        /// p_pageRange.
        /// </summary>
        public virtual void addImageWatermark(string p_imagePath, int p_alignment, double p_marginX, double p_marginY, int p_imageRatio, int p_opacity, bool p_allowView, bool p_allowPrint) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addImageWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    p_imagePath,
                    p_alignment,
                    p_marginX,
                    p_marginY,
                    p_imageRatio,
                    p_opacity,
                    p_allowView,
                    p_allowPrint,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("addImageWatermark");
            // Result of Invoke is discarded, as the interface method returns nothing.
            targMethod.Invoke(this.ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct form; p_pageRange is an object here, unlike the string p_pageRange of
        /// addTextWatermark.
        /// </summary>
        public virtual void addImageWatermark(string p_imagePath, int p_alignment, double p_marginX, double p_marginY, int p_imageRatio, int p_opacity, bool p_allowView, bool p_allowPrint, object p_pageRange) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addImageWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.addImageWatermark(p_imagePath, p_alignment, p_marginX, p_marginY, p_imageRatio, p_opacity, p_allowView, p_allowPrint, p_pageRange);
        }
        
        /// <summary>
        /// p_path is passed by reference, so any value the control writes into it comes back in the
        /// caller's variable after the call.
        /// </summary>
        public virtual void emitSnapShotSaved(ref string p_path) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("emitSnapShotSaved", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.emitSnapShotSaved(ref p_path);
        }
        
        public virtual void initLog() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("initLog", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.initLog();
        }
        
        /// <summary>
        /// Returns the control's bool from appending another file; no exception is raised on false.
        /// </summary>
        public virtual bool appendPdfFile(string p_filePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("appendPdfFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.appendPdfFile(p_filePath);
            return retVal;
        }
        
        /// <summary>
        /// Page number and the x and y doubles go through unchanged; the int result is the
        /// control's.
        /// </summary>
        public virtual int attachFileAsAnnotation(string p_filePath, int p_pageNo, double p_x, double p_y, string p_title) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("attachFileAsAnnotation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.attachFileAsAnnotation(p_filePath, p_pageNo, p_x, p_y, p_title);
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload with a single Missing.Value for p_includePopup, so the control picks
        /// that default.
        /// </summary>
        public virtual int flattenAnnotations() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("flattenAnnotations", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("flattenAnnotations");
            int retVal = ((int)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form; p_includePopup is an object so a bool or Missing.Value can be given.
        /// </summary>
        public virtual int flattenAnnotations(object p_includePopup) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("flattenAnnotations", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.flattenAnnotations(p_includePopup);
            return retVal;
        }
        
        public virtual void findText(string p_text) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("findText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.findText(p_text);
        }
        
        /// <summary>
        /// Forwards the page number unchanged; goToFirstPage and the related calls further down
        /// return a bool, while this one returns nothing.
        /// </summary>
        public virtual void goToPage(int p_pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.goToPage(p_pageNo);
        }
        
        /// <summary>
        /// goToFirstArticle, goToNextArticle and goToPrevArticle are parameterless calls whose
        /// position state lives in the control.
        /// </summary>
        public virtual void goToFirstArticle() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToFirstArticle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.goToFirstArticle();
        }
        
        public virtual void goToNextArticle() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToNextArticle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.goToNextArticle();
        }
        
        public virtual void goToPrevArticle() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToPrevArticle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.goToPrevArticle();
        }
        
        /// <summary>
        /// undo and redo forward parameterless calls; the history lives entirely in the control.
        /// </summary>
        public virtual void undo() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("undo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.undo();
        }
        
        public virtual void redo() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("redo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.redo();
        }
        
        /// <summary>
        /// Export and import of XML data both take a path and return the control's int; the wrapper
        /// does not open the file.
        /// </summary>
        public virtual int exportXmlData(string p_xmlPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("exportXmlData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.exportXmlData(p_xmlPath);
            return retVal;
        }
        
        public virtual int importXmlData(string p_xmlPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("importXmlData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.importXmlData(p_xmlPath);
            return retVal;
        }
        
        /// <summary>
        /// The redact export and import pair mirrors exportXmlData and importXmlData with its own
        /// interface methods.
        /// </summary>
        public virtual int exportRedactAnnotDataToXML(string p_xmlPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("exportRedactAnnotDataToXML", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.exportRedactAnnotDataToXML(p_xmlPath);
            return retVal;
        }
        
        public virtual int importRedactAnnotDataFromXML(string p_xmlPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("importRedactAnnotDataFromXML", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.importRedactAnnotDataFromXML(p_xmlPath);
            return retVal;
        }
        
        /// <summary>
        /// Forwards two strings; the related change and remove methods below look redactions up by
        /// annotation name.
        /// </summary>
        public virtual void registerRedactIdentity(string p_originalData, string p_identity) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("registerRedactIdentity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.registerRedactIdentity(p_originalData, p_identity);
        }
        
        public virtual void changeRedactIdentityFromAnnotName(string p_annotName, string p_identity) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("changeRedactIdentityFromAnnotName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.changeRedactIdentityFromAnnotName(p_annotName, p_identity);
        }
        
        public virtual void changeRedactFontSizeFromAnnotName(string p_annotName, int p_fontsize) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("changeRedactFontSizeFromAnnotName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.changeRedactFontSizeFromAnnotName(p_annotName, p_fontsize);
        }
        
        public virtual void removeRedactFromAnnotName(string p_annotName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("removeRedactFromAnnotName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.removeRedactFromAnnotName(p_annotName);
        }
        
        /// <summary>
        /// Takes source and destination strings, unlike changeRedactIdentityFromAnnotName, which
        /// looks up by annotation name.
        /// </summary>
        public virtual void changeRedactIdentity(string p_src, string p_dst) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("changeRedactIdentity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.changeRedactIdentity(p_src, p_dst);
        }
        
        public virtual void fixedSizeForMainWindow(int p_width, int p_height) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("fixedSizeForMainWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.fixedSizeForMainWindow(p_width, p_height);
        }
        
        /// <summary>
        /// Sends the script string to the control and returns its string result; nothing is run on
        /// the .NET side.
        /// </summary>
        public virtual string executeJavaScript(string p_script) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("executeJavaScript", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.executeJavaScript(p_script);
            return retVal;
        }
        
        /// <summary>
        /// Four doubles in left, top, right, bottom parameter order, forwarded as given.
        /// </summary>
        public virtual void setPageMargin(double p_l, double p_t, double p_r, double p_b) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setPageMargin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setPageMargin(p_l, p_t, p_r, p_b);
        }
        
        /// <summary>
        /// Asks the control each time whether a document is open; no open state is mirrored in this
        /// class.
        /// </summary>
        public virtual bool isOpen() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("isOpen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.isOpen();
            return retVal;
        }
        
        /// <summary>
        /// Deletes by annotation type; deleteAnnotation_1 below is a separate interface method that
        /// deletes by name.
        /// </summary>
        public virtual int deleteAnnotation(int p_annotType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("deleteAnnotation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.deleteAnnotation(p_annotType);
            return retVal;
        }
        
        public virtual int deleteAnnotation_1(string p_annotName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("deleteAnnotation_1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.deleteAnnotation_1(p_annotName);
            return retVal;
        }
        
        /// <summary>
        /// Twenty arguments pass through in order. Here p_opacity is a double, whereas the
        /// watermark methods above take an int opacity; the wrapper converts neither, so callers
        /// must match each method's own type.
        /// </summary>
        public virtual int addLetterWatermark(string p_text, bool p_bold, bool p_italic, double p_size, double p_x, double p_y, double p_spacing, double p_rotate, int p_r, int p_g, int p_b, double p_thickness, bool p_fill, double p_opacity, int p_startPage, int p_endPage, int p_alignment, bool p_allowView, bool p_allowPrint, bool p_hasBorder) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addLetterWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.addLetterWatermark(p_text, p_bold, p_italic, p_size, p_x, p_y, p_spacing, p_rotate, p_r, p_g, p_b, p_thickness, p_fill, p_opacity, p_startPage, p_endPage, p_alignment, p_allowView, p_allowPrint, p_hasBorder);
            return retVal;
        }
        
        /// <summary>
        /// Same style arguments as addLetterWatermark, but pages come as one p_pageList string
        /// instead of start and end ints.
        /// </summary>
        public virtual int addLetterWatermarkPerPageRange(string p_text, bool p_bold, bool p_italic, double p_size, double p_x, double p_y, double p_spacing, double p_rotate, int p_r, int p_g, int p_b, double p_thickness, bool p_fill, double p_opacity, int p_alignment, bool p_allowView, bool p_allowPrint, string p_pageList) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("addLetterWatermarkPerPageRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.addLetterWatermarkPerPageRange(p_text, p_bold, p_italic, p_size, p_x, p_y, p_spacing, p_rotate, p_r, p_g, p_b, p_thickness, p_fill, p_opacity, p_alignment, p_allowView, p_allowPrint, p_pageList);
            return retVal;
        }
        
        /// <summary>
        /// Counts by annotation type; the same int type code is used by deleteAnnotation and
        /// lockAnnots.
        /// </summary>
        public virtual int annotCount(int p_annotType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("annotCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.annotCount(p_annotType);
            return retVal;
        }
        
        public virtual void showAnnotations(bool p_show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showAnnotations", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.showAnnotations(p_show);
        }
        
        public virtual void highlightExistingFields(bool p_show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("highlightExistingFields", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.highlightExistingFields(p_show);
        }
        
        /// <summary>
        /// Six values in, the control's int out; there is no checking of mode or colour ranges
        /// here.
        /// </summary>
        public virtual int setToolModeInit(int p_mode, int p_r, int p_g, int p_b, double p_opacity, double p_lineThickness) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setToolModeInit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.setToolModeInit(p_mode, p_r, p_g, p_b, p_opacity, p_lineThickness);
            return retVal;
        }
        
        /// <summary>
        /// Generic key/value setter; both strings go to the control unchanged, and unknown keys are
        /// not detected here.
        /// </summary>
        public virtual void setProperty(string p_key, string p_value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setProperty(p_key, p_value);
        }
        
        public virtual int lockAnnots(int p_annotType, bool p_lock) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("lockAnnots", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.lockAnnots(p_annotType, p_lock);
            return retVal;
        }
        
        /// <summary>
        /// insertSignature returns a string and iInsertSignature an int, with the same four
        /// arguments; they are separate interface methods.
        /// </summary>
        public virtual string insertSignature(double p_x, double p_y, int p_sigImageHeight, int p_pageNumber) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("insertSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.insertSignature(p_x, p_y, p_sigImageHeight, p_pageNumber);
            return retVal;
        }
        
        public virtual int iInsertSignature(double p_x, double p_y, int p_sigImageHeight, int p_pageNumber) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("iInsertSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.iInsertSignature(p_x, p_y, p_sigImageHeight, p_pageNumber);
            return retVal;
        }
        
        /// <summary>
        /// Same argument list as insertSignature but calls insertSignatureField on the interface.
        /// </summary>
        public virtual string insertSignatureField(double p_x, double p_y, int p_sigImageHeight, int p_pageNumber) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("insertSignatureField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.insertSignatureField(p_x, p_y, p_sigImageHeight, p_pageNumber);
            return retVal;
        }
        
        public virtual string writeSignature(string p_data) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("writeSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.writeSignature(p_data);
            return retVal;
        }
        
        /// <summary>
        /// Eight arguments, including port and page number as ints, passed unchanged; the int
        /// result comes from the control.
        /// </summary>
        public virtual int insertSignatureAndUpload(string p_url, int p_port, string p_remotePath, string p_imagePathName, double p_x, double p_y, int p_imageHeight, int p_pageNumber) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("insertSignatureAndUpload", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.insertSignatureAndUpload(p_url, p_port, p_remotePath, p_imagePathName, p_x, p_y, p_imageHeight, p_pageNumber);
            return retVal;
        }
        
        public virtual bool executeSignature(string p_signedFile) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("executeSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.executeSignature(p_signedFile);
            return retVal;
        }
        
        public virtual void setReadabilityGammaRatio(int p_ratio) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setReadabilityGammaRatio", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setReadabilityGammaRatio(p_ratio);
        }
        
        public virtual void documentProperty() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("documentProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.documentProperty();
        }
        
        /// <summary>
        /// Returns the control's int; the redactionApplied event is the separate notification path.
        /// </summary>
        public virtual int applyRedactions() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("applyRedactions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.applyRedactions();
            return retVal;
        }
        
        public virtual int widgetCenterOn(string p_fieldName, int p_pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("widgetCenterOn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.widgetCenterOn(p_fieldName, p_pageNo);
            return retVal;
        }
        
        public virtual bool setSignatureHandler(string p_handlerFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setSignatureHandler", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.setSignatureHandler(p_handlerFileName);
            return retVal;
        }
        
        public virtual void showExplicitly() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showExplicitly", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.showExplicitly();
        }
        
        /// <summary>
        /// Calls the interface method only; it does not invoke onannotDeletedEvent directly.
        /// Handlers on this class run only when RaiseOnannotDeleted is called.
        /// </summary>
        public virtual void emitAnnotDeletedSignal() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("emitAnnotDeletedSignal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.emitAnnotDeletedSignal();
        }
        
        /// <summary>
        /// Likewise calls the interface only, without touching onstampInsertedEvent.
        /// </summary>
        public virtual void emitStampInsertedSignal() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("emitStampInsertedSignal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.emitStampInsertedSignal();
        }
        
        public virtual void uninitLibrary() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("uninitLibrary", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.uninitLibrary();
        }
        
        /// <summary>
        /// Reflection overload with a single Missing.Value for p_eventType; void result discarded.
        /// </summary>
        public virtual void emitTabFocusOutSignal() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("emitTabFocusOutSignal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("emitTabFocusOutSignal");
            targMethod.Invoke(this.ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct form with p_eventType as an object.
        /// </summary>
        public virtual void emitTabFocusOutSignal(object p_eventType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("emitTabFocusOutSignal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.emitTabFocusOutSignal(p_eventType);
        }
        
        public virtual string currentVersion() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("currentVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.currentVersion();
            return retVal;
        }
        
        /// <summary>
        /// Passes the version string and returns the control's bool; no version parsing happens
        /// here.
        /// </summary>
        public virtual bool isVersion(string p_ver) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("isVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.isVersion(p_ver);
            return retVal;
        }
        
        /// <summary>
        /// Twelve arguments, including the certificate password and server URL as plain strings and
        /// five int codes, forwarded unchanged.
        /// </summary>
        public virtual int insertTimeStampToken(string p_orgPath, string p_dstPath, string p_certPath, string p_certPassword, string p_serverUrl, int p_page, int p_alignment, int p_x, int p_y, int p_timezoneIScd, int p_policy, int p_stampType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("insertTimeStampToken", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.insertTimeStampToken(p_orgPath, p_dstPath, p_certPath, p_certPassword, p_serverUrl, p_page, p_alignment, p_x, p_y, p_timezoneIScd, p_policy, p_stampType);
            return retVal;
        }
        
        /// <summary>
        /// The source list is one string, so how several paths are separated is decided by the
        /// control.
        /// </summary>
        public virtual int mergePdfFile(string p_srcPathList, string p_dstPath, bool p_useQuanetoSecureNum) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mergePdfFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.mergePdfFile(p_srcPathList, p_dstPath, p_useQuanetoSecureNum);
            return retVal;
        }
        
        public virtual int pdfPageExtraction(string p_srcPath, string p_pageRange, string p_dstPath, bool p_useQuanetoSecureNum) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("pdfPageExtraction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.pdfPageExtraction(p_srcPath, p_pageRange, p_dstPath, p_useQuanetoSecureNum);
            return retVal;
        }
        
        /// <summary>
        /// The image format is a string and p_useMultiTif a bool; no format validation is done
        /// here.
        /// </summary>
        public virtual int convertPdfToImage(string p_srcPath, string p_pageRange, string p_dstPath, string p_imageFormat, bool p_useMultiTif) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("convertPdfToImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.convertPdfToImage(p_srcPath, p_pageRange, p_dstPath, p_imageFormat, p_useMultiTif);
            return retVal;
        }
        
        public virtual int setWidgetFocus(string p_fieldName, int p_pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setWidgetFocus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.setWidgetFocus(p_fieldName, p_pageNo);
            return retVal;
        }
        
        /// <summary>
        /// The delimiter string is forwarded with the field name, letting the control split the
        /// name as it chooses.
        /// </summary>
        public virtual int deleteAcroform(string p_fieldName, string p_delimeter) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("deleteAcroform", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.deleteAcroform(p_fieldName, p_delimeter);
            return retVal;
        }
        
        public virtual void cropSetting() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("cropSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.cropSetting();
        }
        
        public virtual bool highlightText(int p_pageNum, string p_text) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("highlightText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.highlightText(p_pageNum, p_text);
            return retVal;
        }
        
        /// <summary>
        /// Takes a file path rather than using the open document, and returns the control's string
        /// result.
        /// </summary>
        public virtual string countWordInEachPage(string p_pdfFilePath, string p_text) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("countWordInEachPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.countWordInEachPage(p_pdfFilePath, p_text);
            return retVal;
        }
        
        /// <summary>
        /// createCustomToolbarWithName below adds a title; both take button ids as one string.
        /// </summary>
        public virtual int createCustomToolbar(string p_buttonIDs) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("createCustomToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.createCustomToolbar(p_buttonIDs);
            return retVal;
        }
        
        public virtual int createCustomToolbarWithName(string p_buttonIDs, string p_titleNm) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("createCustomToolbarWithName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.createCustomToolbarWithName(p_buttonIDs, p_titleNm);
            return retVal;
        }
        
        public virtual void setZoomFitMergin(int p_zoomFitMergin) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setZoomFitMergin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setZoomFitMergin(p_zoomFitMergin);
        }
        
        /// <summary>
        /// Three ints for red, green and blue, passed without clamping.
        /// </summary>
        public virtual void setBackgroundColor(int p_red, int p_green, int p_blue) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setBackgroundColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setBackgroundColor(p_red, p_green, p_blue);
        }
        
        public virtual void initFitState(int p_fitState) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("initFitState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.initFitState(p_fitState);
        }
        
        /// <summary>
        /// Setter paired with pageMaskLevel below; togglePageMask above is a separate call.
        /// </summary>
        public virtual void setPageMaskLevel(int p_val) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setPageMaskLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setPageMaskLevel(p_val);
        }
        
        public virtual int pageMaskLevel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("pageMaskLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.pageMaskLevel();
            return retVal;
        }
        
        public virtual void setCMapDirPath(string p_path) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setCMapDirPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setCMapDirPath(p_path);
        }
        
        public virtual bool securityHandlerAvailable() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("securityHandlerAvailable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.securityHandlerAvailable();
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload: four values plus Missing.Value in place of p_headerData, five
        /// entries in all.
        /// </summary>
        public virtual bool openUrl(string p_ip, string p_path, int p_port, string p_jsonData) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openUrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    p_ip,
                    p_path,
                    p_port,
                    p_jsonData,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("openUrl");
            // Unboxes Invoke's result to bool; exceptions come wrapped in
            // TargetInvocationException here but not in the direct overload.
            bool retVal = ((bool)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form with p_headerData as an object.
        /// </summary>
        public virtual bool openUrl(string p_ip, string p_path, int p_port, string p_jsonData, object p_headerData) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openUrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.openUrl(p_ip, p_path, p_port, p_jsonData, p_headerData);
            return retVal;
        }
        
        public virtual bool openFullUrl(string p_url) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openFullUrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.openFullUrl(p_url);
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload: url and JSON data plus Missing.Value for the header data.
        /// </summary>
        public virtual int openFullUrlWithMemory(string p_url, string p_jsonData) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openFullUrlWithMemory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    p_url,
                    p_jsonData,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("openFullUrlWithMemory");
            int retVal = ((int)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form; returns an int, while openUrl returns a bool.
        /// </summary>
        public virtual int openFullUrlWithMemory(string p_url, string p_jsonData, object p_headerData) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openFullUrlWithMemory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.openFullUrlWithMemory(p_url, p_jsonData, p_headerData);
            return retVal;
        }
        
        public virtual bool openFullUrlWithFile(string p_url) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openFullUrlWithFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.openFullUrlWithFile(p_url);
            return retVal;
        }
        
        public virtual bool openUrlWithMemory(string p_ip, string p_path, int p_port) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openUrlWithMemory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.openUrlWithMemory(p_ip, p_path, p_port);
            return retVal;
        }
        
        public virtual void openUrlWithMemoryBase64(string p_ip, string p_path, int p_port) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openUrlWithMemoryBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.openUrlWithMemoryBase64(p_ip, p_path, p_port);
        }
        
        public virtual void openUrlBase64(string p_ip, string p_path, int p_port) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openUrlBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.openUrlBase64(p_ip, p_path, p_port);
        }
        
        /// <summary>
        /// Reflection overload of openFile that leaves out the page number: two values plus
        /// Missing.Value.
        /// </summary>
        public virtual bool openFile(string p_fileName, bool p_newWindow) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    p_fileName,
                    p_newWindow,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("openFile");
            bool retVal = ((bool)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form with p_pageNumber as an object, so a page can be given or Missing.Value
        /// passed.
        /// </summary>
        public virtual bool openFile(string p_fileName, bool p_newWindow, object p_pageNumber) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.openFile(p_fileName, p_newWindow, p_pageNumber);
            return retVal;
        }
        
        public virtual void openDapMemory(string p_xmlData) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("openDapMemory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.openDapMemory(p_xmlData);
        }
        
        /// <summary>
        /// Returns the control's bool; the pdfClosed event is a separate path through
        /// RaiseOnpdfClosed.
        /// </summary>
        public virtual bool closeDoc() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("closeDoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.closeDoc();
            return retVal;
        }
        
        public virtual void setSubjectName(string p_subjectName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setSubjectName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setSubjectName(p_subjectName);
        }
        
        public virtual void setSnapShotSavePath(string p_path) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setSnapShotSavePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setSnapShotSavePath(p_path);
        }
        
        public virtual void setCenteraStreamPath(string p_path) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setCenteraStreamPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setCenteraStreamPath(p_path);
        }
        
        /// <summary>
        /// Setter for the mode getToolMode reads back; setToolModeInit above sets a mode with
        /// colour and thickness together.
        /// </summary>
        public virtual void setTool(int p_toolMode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setTool", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setTool(p_toolMode);
        }
        
        public virtual int getToolMode() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("getToolMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.getToolMode();
            return retVal;
        }
        
        public virtual bool deleteOpenedFile() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("deleteOpenedFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.deleteOpenedFile();
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload with a single Missing.Value for p_pdfFilePath.
        /// </summary>
        public virtual bool open() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("open");
            bool retVal = ((bool)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form taking the path as an object.
        /// </summary>
        public virtual bool open(object p_pdfFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.open(p_pdfFilePath);
            return retVal;
        }
        
        /// <summary>
        /// save, saveAs and the file-name variants below each return the control's bool; none
        /// throws on false.
        /// </summary>
        public virtual bool save() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("save", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.save();
            return retVal;
        }
        
        public virtual bool saveAs() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("saveAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.saveAs();
            return retVal;
        }
        
        public virtual bool saveAsFile(string p_fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("saveAsFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.saveAsFile(p_fileName);
            return retVal;
        }
        
        public virtual bool saveAsWithAnnot(string p_fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("saveAsWithAnnot", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.saveAsWithAnnot(p_fileName);
            return retVal;
        }
        
        public virtual bool saveAsDecryptedPdfFile(string p_filePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("saveAsDecryptedPdfFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.saveAsDecryptedPdfFile(p_filePath);
            return retVal;
        }
        
        public virtual bool makeCopyAs() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("makeCopyAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.makeCopyAs();
            return retVal;
        }
        
        /// <summary>
        /// print and printCurrentPage return the control's int; printToPrinterName adds printer,
        /// page list, copy count and an annotation flag.
        /// </summary>
        public virtual int print() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("print", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.print();
            return retVal;
        }
        
        public virtual int printCurrentPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("printCurrentPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.printCurrentPage();
            return retVal;
        }
        
        public virtual int printToPrinterName(string p_printerName, string p_pageList, int p_copyCount, bool p_hideAnnots) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("printToPrinterName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.printToPrinterName(p_printerName, p_pageList, p_copyCount, p_hideAnnots);
            return retVal;
        }
        
        public virtual void zoomIn() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("zoomIn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.zoomIn();
        }
        
        public virtual void zoomOut() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("zoomOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.zoomOut();
        }
        
        /// <summary>
        /// enableToolbar and enableDockWidget each return the control's bool for the given flag.
        /// </summary>
        public virtual bool enableToolbar(bool p_en) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.enableToolbar(p_en);
            return retVal;
        }
        
        public virtual bool enableDockWidget(bool p_en) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableDockWidget", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.enableDockWidget(p_en);
            return retVal;
        }
        
        public virtual void setPanelWidth(int p_width) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setPanelWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setPanelWidth(p_width);
        }
        
        public virtual void fitActualSize() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("fitActualSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.fitActualSize();
        }
        
        public virtual void fitWidth() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("fitWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.fitWidth();
        }
        
        public virtual void fitHeight() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("fitHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.fitHeight();
        }
        
        public virtual void fitWidthHeight() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("fitWidthHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.fitWidthHeight();
        }
        
        /// <summary>
        /// Setter for the value zoomValue reads; zoomIn and zoomOut above change it without
        /// arguments.
        /// </summary>
        public virtual void setZoomValue(int p_d) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setZoomValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setZoomValue(p_d);
        }
        
        public virtual int zoomValue() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("zoomValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.zoomValue();
            return retVal;
        }
        
        /// <summary>
        /// pageCount and currentPage read fresh values from the control each time.
        /// </summary>
        public virtual int pageCount() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("pageCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.pageCount();
            return retVal;
        }
        
        public virtual int currentPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("currentPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.currentPage();
            return retVal;
        }
        
        /// <summary>
        /// The four page-navigation calls return the control's bool; the enableGo events report
        /// navigation availability separately.
        /// </summary>
        public virtual bool goToFirstPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToFirstPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.goToFirstPage();
            return retVal;
        }
        
        public virtual bool goToPreviousPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToPreviousPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.goToPreviousPage();
            return retVal;
        }
        
        public virtual bool goToNextPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToNextPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.goToNextPage();
            return retVal;
        }
        
        public virtual bool goToLastPage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToLastPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.goToLastPage();
            return retVal;
        }
        
        public virtual bool goToLastScroll() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("goToLastScroll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.goToLastScroll();
            return retVal;
        }
        
        /// <summary>
        /// Setter whose value viewMode reads back; the int mode codes are the control's.
        /// </summary>
        public virtual void changeDisplayMode(int p_mode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("changeDisplayMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.changeDisplayMode(p_mode);
        }
        
        public virtual int viewMode() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("viewMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.viewMode();
            return retVal;
        }
        
        public virtual void showSignValidationDialog(bool p_show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showSignValidationDialog", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.showSignValidationDialog(p_show);
        }
        
        public virtual void validateSignsAtStartUp(bool p_enable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("validateSignsAtStartUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.validateSignsAtStartUp(p_enable);
        }
        
        /// <summary>
        /// Five arguments with the port as an int, forwarded unchanged, returning the control's
        /// bool.
        /// </summary>
        public virtual bool saveUtil(string p_ip, string p_path, int p_port, string p_localpath, string p_localfilename) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("saveUtil", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.saveUtil(p_ip, p_path, p_port, p_localpath, p_localfilename);
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload with a single Missing.Value for p_includeButton.
        /// </summary>
        public virtual int flattenFormFields() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("flattenFormFields", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("flattenFormFields");
            int retVal = ((int)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form with p_includeButton as an object.
        /// </summary>
        public virtual int flattenFormFields(object p_includeButton) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("flattenFormFields", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.flattenFormFields(p_includeButton);
            return retVal;
        }
        
        /// <summary>
        /// Calls the interface only; it does not invoke the annotWidgetComboBoxValueChanged
        /// handlers held here.
        /// </summary>
        public virtual void widgetComboBoxValueChanged(int p_type) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("widgetComboBoxValueChanged", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.widgetComboBoxValueChanged(p_type);
        }
        
        /// <summary>
        /// Calls the interface only; annotWidgetValueChanged handlers run only through
        /// RaiseOnannotWidgetValueChanged.
        /// </summary>
        public virtual void widgetValueChanged(string p_fieldName, string p_fieldValue, int p_pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("widgetValueChanged", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.widgetValueChanged(p_fieldName, p_fieldValue, p_pageNo);
        }
        
        public virtual void endSlideShow() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("endSlideShow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.endSlideShow();
        }
        
        /// <summary>
        /// Path, page index and resolution go through unchanged, and the control's int comes back.
        /// </summary>
        public virtual int renderPageToBmp(string p_bmpPath, int p_pageIdx, int p_resolution) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("renderPageToBmp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.renderPageToBmp(p_bmpPath, p_pageIdx, p_resolution);
            return retVal;
        }
        
        public virtual int extractFileTag(string p_fileTagPath, int p_pageIdx) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("extractFileTag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.extractFileTag(p_fileTagPath, p_pageIdx);
            return retVal;
        }
        
        public virtual bool readPageText(int p_pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("readPageText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.readPageText(p_pageNo);
            return retVal;
        }
        
        /// <summary>
        /// The b-prefixed method returns a bool and sendFileViaHttp a string for the same four
        /// arguments; they are separate interface methods.
        /// </summary>
        public virtual bool bSendFileViaHttp(string p_localFilePath, string p_serverUrl, int p_port, string p_remotePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("bSendFileViaHttp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.bSendFileViaHttp(p_localFilePath, p_serverUrl, p_port, p_remotePath);
            return retVal;
        }
        
        public virtual string sendFileViaHttp(string p_localFilePath, string p_serverUrl, int p_port, string p_remotePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("sendFileViaHttp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.sendFileViaHttp(p_localFilePath, p_serverUrl, p_port, p_remotePath);
            return retVal;
        }
        
        /// <summary>
        /// Same bool/string split as above, for the current file, with no local path argument.
        /// </summary>
        public virtual bool bSendCurFileViaHttp(string p_serverUrl, int p_port, string p_remotePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("bSendCurFileViaHttp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.bSendCurFileViaHttp(p_serverUrl, p_port, p_remotePath);
            return retVal;
        }
        
        public virtual string sendCurFileViaHttp(string p_serverUrl, int p_port, string p_remotePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("sendCurFileViaHttp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.sendCurFileViaHttp(p_serverUrl, p_port, p_remotePath);
            return retVal;
        }
        
        public virtual bool setAppearanceWithImage(string p_srcFilePath, string p_dstFilePath, string p_imageFilePath, string p_fieldName, int p_pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setAppearanceWithImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.setAppearanceWithImage(p_srcFilePath, p_dstFilePath, p_imageFilePath, p_fieldName, p_pageNo);
            return retVal;
        }
        
        public virtual bool setImageToImageField(string p_imageFieldName, string p_imageFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setImageToImageField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.setImageToImageField(p_imageFieldName, p_imageFilePath);
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload: the flag plus Missing.Value in place of p_toolbarGroupID.
        /// </summary>
        public virtual bool showToolbar(bool p_show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    p_show,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("showToolbar");
            bool retVal = ((bool)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form with p_toolbarGroupID as an object.
        /// </summary>
        public virtual bool showToolbar(bool p_show, object p_toolbarGroupID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.showToolbar(p_show, p_toolbarGroupID);
            return retVal;
        }
        
        public virtual bool showToolbarButton(bool p_show, int p_buttonID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showToolbarButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.showToolbarButton(p_show, p_buttonID);
            return retVal;
        }
        
        public virtual bool extractJpegFromPage(string p_pageRanges, string p_targetPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("extractJpegFromPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.extractJpegFromPage(p_pageRanges, p_targetPath);
            return retVal;
        }
        
        /// <summary>
        /// Page index, target path and maximum width and height pass through unchanged.
        /// </summary>
        public virtual bool extractThumbnailFromPage(int p_pageIndex, string p_targetPath, int p_maxWidth, int p_maxHeight) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("extractThumbnailFromPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.extractThumbnailFromPage(p_pageIndex, p_targetPath, p_maxWidth, p_maxHeight);
            return retVal;
        }
        
        public virtual bool extractPDFFromPage(string p_pageRanges, string p_targetPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("extractPDFFromPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.extractPDFFromPage(p_pageRanges, p_targetPath);
            return retVal;
        }
        
        public virtual void annotCenterOn(string p_annotName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("annotCenterOn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.annotCenterOn(p_annotName);
        }
        
        public virtual void floatAnnotPropToolbar() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("floatAnnotPropToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.floatAnnotPropToolbar();
        }
        
        /// <summary>
        /// The int is forwarded unchanged; zero or negative values are not rejected here.
        /// </summary>
        public virtual void setAutoSaveTimeForRedactAnnotInfo(int p_msec) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("setAutoSaveTimeForRedactAnnotInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setAutoSaveTimeForRedactAnnotInfo(p_msec);
        }
        
        public virtual string windowsTempFolderPath() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("windowsTempFolderPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.windowsTempFolderPath();
            return retVal;
        }
        
        /// <summary>
        /// Calls the interface only; it does not invoke the broadcastScrolledDownToTheEnd handlers
        /// held in this class.
        /// </summary>
        public virtual void handleScrolledDownToTheEnd() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("handleScrolledDownToTheEnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.handleScrolledDownToTheEnd();
        }
        
        /// <summary>
        /// Calls the interface only; it does not invoke the broadcastScrolledUpToTheStart handlers.
        /// </summary>
        public virtual void handleScrolledUpToTheStart() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("handleScrolledUpToTheStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.handleScrolledUpToTheStart();
        }
        
        public virtual void enableBookMark(bool p_en) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableBookMark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enableBookMark(p_en);
        }
        
        public virtual void enableThumbnail(bool p_en) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("enableThumbnail", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.enableThumbnail(p_en);
        }
        
        public virtual bool loadPdfFile(string p_fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("loadPdfFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.loadPdfFile(p_fileName);
            return retVal;
        }
        
        /// <summary>
        /// Both the path and the password go to the control as plain strings; the bool result is
        /// returned as is.
        /// </summary>
        public virtual bool loadEncryptedPdfFile(string p_pdfFilePath, string p_password) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("loadEncryptedPdfFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.loadEncryptedPdfFile(p_pdfFilePath, p_password);
            return retVal;
        }
        
        public virtual void blackMarkingisEnd() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("blackMarkingisEnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.blackMarkingisEnd();
        }
        
        /// <summary>
        /// The int device type goes through unchanged; the bool result comes from the control.
        /// </summary>
        public virtual bool loadScannerDevice(int p_type) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("loadScannerDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.loadScannerDevice(p_type);
            return retVal;
        }
        
        /// <summary>
        /// Reflection overload: the OCR flag plus Missing.Value in place of p_timeout, unboxed to
        /// string.
        /// </summary>
        public virtual string scanStart(bool p_isOcr) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("scanStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    p_isOcr,
                    System.Reflection.Missing.Value};
            paramsArray = ((object[])(paramsArray));
            Type targ = typeof(nppapyrusLib.IPapyrusPlugIn);
            MethodInfo targMethod = targ.GetMethod("scanStart");
            string retVal = ((string)(targMethod.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Direct form with p_timeout as an object.
        /// </summary>
        public virtual string scanStart(bool p_isOcr, object p_timeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("scanStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.scanStart(p_isOcr, p_timeout);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's bool; there is no per-field detail on this wrapper.
        /// </summary>
        public virtual bool checkRequiredFields() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("checkRequiredFields", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.checkRequiredFields();
            return retVal;
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. The multicaster gets a reference to this control
        /// and is registered on ocx as the sink for IPapyrusPlugInEvents, so this relies on
        /// AttachInterfaces having already set ocx. Any exception is discarded: method calls still
        /// work, but no events are delivered and cookie stays null.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxPapyrusPlugInEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(nppapyrusLib.IPapyrusPlugInEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Disconnects the sink registered in CreateSink. If CreateSink never produced a cookie,
        /// the call on a null cookie throws and is caught here, so detaching does nothing in that
        /// case.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists. GetOcx returns the raw object and the cast
        /// obtains the IPapyrusPlugIn interface. If either step throws, the exception is discarded
        /// and ocx remains null, so every later member call throws InvalidActiveXStateException
        /// instead of this method reporting the failure.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((nppapyrusLib.IPapyrusPlugIn)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Invokes every enablePrint handler in subscription order with the sender and args it is
        /// given; with no subscriber the field is null and nothing happens. The RaiseOn methods are
        /// internal, so only code in this assembly can fire the events, and nothing in this class
        /// calls them.
        /// </summary>
        internal void RaiseOnenablePrint(object sender, System.EventArgs e) {
            if ((this.onenablePrintEvent != null)) {
                this.onenablePrintEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires pdfLoaded; an exception from a handler propagates to the caller and stops the
        /// remaining handlers in the list.
        /// </summary>
        internal void RaiseOnpdfLoaded(object sender, System.EventArgs e) {
            if ((this.onpdfLoadedEvent != null)) {
                this.onpdfLoadedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the interop event-args object to handlers unchanged, so they read the event's
        /// data from e.
        /// </summary>
        internal void RaiseOnbroadcastCurrentPage(object sender, IPapyrusPlugInEvents_broadcastCurrentPageEvent e) {
            if ((this.onbroadcastCurrentPageEvent != null)) {
                this.onbroadcastCurrentPageEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastCurrentPageNumber with its own interop argument type.
        /// </summary>
        internal void RaiseOnbroadcastCurrentPageNumber(object sender, IPapyrusPlugInEvents_broadcastCurrentPageNumberEvent e) {
            if ((this.onbroadcastCurrentPageNumberEvent != null)) {
                this.onbroadcastCurrentPageNumberEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastRedactItemInfo; the argument object is handed on as received.
        /// </summary>
        internal void RaiseOnbroadcastRedactItemInfo(object sender, IPapyrusPlugInEvents_broadcastRedactItemInfoEvent e) {
            if ((this.onbroadcastRedactItemInfoEvent != null)) {
                this.onbroadcastRedactItemInfoEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastAnnotDeleteEvent handlers.
        /// </summary>
        internal void RaiseOnbroadcastAnnotDeleteEvent(object sender, IPapyrusPlugInEvents_broadcastAnnotDeleteEventEvent e) {
            if ((this.onbroadcastAnnotDeleteEventEvent != null)) {
                this.onbroadcastAnnotDeleteEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastSnapShotSaved handlers.
        /// </summary>
        internal void RaiseOnbroadcastSnapShotSaved(object sender, IPapyrusPlugInEvents_broadcastSnapShotSavedEvent e) {
            if ((this.onbroadcastSnapShotSavedEvent != null)) {
                this.onbroadcastSnapShotSavedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastScrolledDownToTheEnd with plain EventArgs.
        /// </summary>
        internal void RaiseOnbroadcastScrolledDownToTheEnd(object sender, System.EventArgs e) {
            if ((this.onbroadcastScrolledDownToTheEndEvent != null)) {
                this.onbroadcastScrolledDownToTheEndEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastScrolledUpToTheStart with plain EventArgs.
        /// </summary>
        internal void RaiseOnbroadcastScrolledUpToTheStart(object sender, System.EventArgs e) {
            if ((this.onbroadcastScrolledUpToTheStartEvent != null)) {
                this.onbroadcastScrolledUpToTheStartEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastBookmarkFinishEvent handlers.
        /// </summary>
        internal void RaiseOnbroadcastBookmarkFinishEvent(object sender, IPapyrusPlugInEvents_broadcastBookmarkFinishEventEvent e) {
            if ((this.onbroadcastBookmarkFinishEventEvent != null)) {
                this.onbroadcastBookmarkFinishEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The four enableGo raise methods each fire only their own event's handlers.
        /// </summary>
        internal void RaiseOnenableGoNext(object sender, IPapyrusPlugInEvents_enableGoNextEvent e) {
            if ((this.onenableGoNextEvent != null)) {
                this.onenableGoNextEvent(sender, e);
            }
        }
        
        internal void RaiseOnenableGoPrevious(object sender, IPapyrusPlugInEvents_enableGoPreviousEvent e) {
            if ((this.onenableGoPreviousEvent != null)) {
                this.onenableGoPreviousEvent(sender, e);
            }
        }
        
        internal void RaiseOnenableGoFirst(object sender, IPapyrusPlugInEvents_enableGoFirstEvent e) {
            if ((this.onenableGoFirstEvent != null)) {
                this.onenableGoFirstEvent(sender, e);
            }
        }
        
        internal void RaiseOnenableGoLast(object sender, IPapyrusPlugInEvents_enableGoLastEvent e) {
            if ((this.onenableGoLastEvent != null)) {
                this.onenableGoLastEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires pdfClosed with plain EventArgs.
        /// </summary>
        internal void RaiseOnpdfClosed(object sender, System.EventArgs e) {
            if ((this.onpdfClosedEvent != null)) {
                this.onpdfClosedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires the combo-box value handlers, separately from annotWidgetValueChanged.
        /// </summary>
        internal void RaiseOnannotWidgetComboBoxValueChanged(object sender, IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEvent e) {
            if ((this.onannotWidgetComboBoxValueChangedEvent != null)) {
                this.onannotWidgetComboBoxValueChangedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires annotWidgetValueChanged handlers.
        /// </summary>
        internal void RaiseOnannotWidgetValueChanged(object sender, IPapyrusPlugInEvents_annotWidgetValueChangedEvent e) {
            if ((this.onannotWidgetValueChangedEvent != null)) {
                this.onannotWidgetValueChangedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires annotDeleted; emitAnnotDeletedSignal on this class does not call this method.
        /// </summary>
        internal void RaiseOnannotDeleted(object sender, System.EventArgs e) {
            if ((this.onannotDeletedEvent != null)) {
                this.onannotDeletedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires stampInserted; emitStampInsertedSignal does not call this method.
        /// </summary>
        internal void RaiseOnstampInserted(object sender, System.EventArgs e) {
            if ((this.onstampInsertedEvent != null)) {
                this.onstampInsertedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires openComplete with plain EventArgs.
        /// </summary>
        internal void RaiseOnopenComplete(object sender, System.EventArgs e) {
            if ((this.onopenCompleteEvent != null)) {
                this.onopenCompleteEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires redactionApplied with plain EventArgs.
        /// </summary>
        internal void RaiseOnredactionApplied(object sender, System.EventArgs e) {
            if ((this.onredactionAppliedEvent != null)) {
                this.onredactionAppliedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires tabFocusOut handlers; emitTabFocusOutSignal does not call this method.
        /// </summary>
        internal void RaiseOntabFocusOut(object sender, IPapyrusPlugInEvents_tabFocusOutEvent e) {
            if ((this.ontabFocusOutEvent != null)) {
                this.ontabFocusOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires acceptPrint with plain EventArgs.
        /// </summary>
        internal void RaiseOnacceptPrint(object sender, System.EventArgs e) {
            if ((this.onacceptPrintEvent != null)) {
                this.onacceptPrintEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires onClickLinkIcon handlers through the doubly prefixed field.
        /// </summary>
        internal void RaiseOnonClickLinkIcon(object sender, IPapyrusPlugInEvents_onClickLinkIconEvent e) {
            if ((this.ononClickLinkIconEvent != null)) {
                this.ononClickLinkIconEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastAnnotFinishEvent handlers.
        /// </summary>
        internal void RaiseOnbroadcastAnnotFinishEvent(object sender, IPapyrusPlugInEvents_broadcastAnnotFinishEventEvent e) {
            if ((this.onbroadcastAnnotFinishEventEvent != null)) {
                this.onbroadcastAnnotFinishEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires broadcastCustomActionTriggered handlers.
        /// </summary>
        internal void RaiseOnbroadcastCustomActionTriggered(object sender, IPapyrusPlugInEvents_broadcastCustomActionTriggeredEvent e) {
            if ((this.onbroadcastCustomActionTriggeredEvent != null)) {
                this.onbroadcastCustomActionTriggeredEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires reachEndFocus handlers.
        /// </summary>
        internal void RaiseOnreachEndFocus(object sender, IPapyrusPlugInEvents_reachEndFocusEvent e) {
            if ((this.onreachEndFocusEvent != null)) {
                this.onreachEndFocusEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires mouseDownEvent with plain EventArgs; this is separate from the inherited Control
        /// mouse events.
        /// </summary>
        internal void RaiseOnmouseDownEvent(object sender, System.EventArgs e) {
            if ((this.onmouseDownEventEvent != null)) {
                this.onmouseDownEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires mouseMoveEvent, the only mouse event here with its own argument type.
        /// </summary>
        internal void RaiseOnmouseMoveEvent(object sender, IPapyrusPlugInEvents_mouseMoveEvent e) {
            if ((this.onmouseMoveEventEvent != null)) {
                this.onmouseMoveEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Fires mouseUpEvent with plain EventArgs.
        /// </summary>
        internal void RaiseOnmouseUpEvent(object sender, System.EventArgs e) {
            if ((this.onmouseUpEventEvent != null)) {
                this.onmouseUpEventEvent(sender, e);
            }
        }
    }
}
