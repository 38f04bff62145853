namespace nppapyrusLib
{
	/// <summary>
	/// The events of IPapyrusPlugInEvents_Event, each handing on to its add_/remove_ method.
	/// </summary>
	internal sealed partial class IPapyrusPlugInEvents_EventProvider
	{
		/// <summary>
		/// These events are explicit interface implementations, so they can be reached only through
		/// an IPapyrusPlugInEvents_Event reference and never through the provider type itself. Each
		/// add must stay paired with the remove of the same event name. Otherwise unsubscribing a
		/// handler would reach a different place than subscribing it did, and the handler would
		/// stay attached.
		/// </summary>
		event IPapyrusPlugInEvents_enablePrintEventHandler IPapyrusPlugInEvents_Event.enablePrint { add { add_enablePrint(value); } remove { remove_enablePrint(value); } }
		/// <summary>
		/// The accessors hold no logic of their own. What happens on a null handler, or on adding
		/// the same handler twice, is decided entirely by the matching add_ and remove_ methods.
		/// </summary>
		event IPapyrusPlugInEvents_pdfLoadedEventHandler IPapyrusPlugInEvents_Event.pdfLoaded { add { add_pdfLoaded(value); } remove { remove_pdfLoaded(value); } }
		event IPapyrusPlugInEvents_broadcastCurrentPageEventHandler IPapyrusPlugInEvents_Event.broadcastCurrentPage { add { add_broadcastCurrentPage(value); } remove { remove_broadcastCurrentPage(value); } }
		event IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler IPapyrusPlugInEvents_Event.broadcastCurrentPageNumber { add { add_broadcastCurrentPageNumber(value); } remove { remove_broadcastCurrentPageNumber(value); } }
		event IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler IPapyrusPlugInEvents_Event.broadcastRedactItemInfo { add { add_broadcastRedactItemInfo(value); } remove { remove_broadcastRedactItemInfo(value); } }
		event IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler IPapyrusPlugInEvents_Event.broadcastAnnotDeleteEvent { add { add_broadcastAnnotDeleteEvent(value); } remove { remove_broadcastAnnotDeleteEvent(value); } }
		event IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler IPapyrusPlugInEvents_Event.broadcastSnapShotSaved { add { add_broadcastSnapShotSaved(value); } remove { remove_broadcastSnapShotSaved(value); } }
		event IPapyrusPlugInEvents_broadcastScrolledDownToTheEndEventHandler IPapyrusPlugInEvents_Event.broadcastScrolledDownToTheEnd { add { add_broadcastScrolledDownToTheEnd(value); } remove { remove_broadcastScrolledDownToTheEnd(value); } }
		event IPapyrusPlugInEvents_broadcastScrolledUpToTheStartEventHandler IPapyrusPlugInEvents_Event.broadcastScrolledUpToTheStart { add { add_broadcastScrolledUpToTheStart(value); } remove { remove_broadcastScrolledUpToTheStart(value); } }
		event IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler IPapyrusPlugInEvents_Event.broadcastBookmarkFinishEvent { add { add_broadcastBookmarkFinishEvent(value); } remove { remove_broadcastBookmarkFinishEvent(value); } }
		event IPapyrusPlugInEvents_enableGoNextEventHandler IPapyrusPlugInEvents_Event.enableGoNext { add { add_enableGoNext(value); } remove { remove_enableGoNext(value); } }
		event IPapyrusPlugInEvents_enableGoPreviousEventHandler IPapyrusPlugInEvents_Event.enableGoPrevious { add { add_enableGoPrevious(value); } remove { remove_enableGoPrevious(value); } }
		event IPapyrusPlugInEvents_enableGoFirstEventHandler IPapyrusPlugInEvents_Event.enableGoFirst { add { add_enableGoFirst(value); } remove { remove_enableGoFirst(value); } }
		event IPapyrusPlugInEvents_enableGoLastEventHandler IPapyrusPlugInEvents_Event.enableGoLast { add { add_enableGoLast(value); } remove { remove_enableGoLast(value); } }
		event IPapyrusPlugInEvents_pdfClosedEventHandler IPapyrusPlugInEvents_Event.pdfClosed { add { add_pdfClosed(value); } remove { remove_pdfClosed(value); } }
		event IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler IPapyrusPlugInEvents_Event.annotWidgetComboBoxValueChanged { add { add_annotWidgetComboBoxValueChanged(value); } remove { remove_annotWidgetComboBoxValueChanged(value); } }
		event IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler IPapyrusPlugInEvents_Event.annotWidgetValueChanged { add { add_annotWidgetValueChanged(value); } remove { remove_annotWidgetValueChanged(value); } }
		event IPapyrusPlugInEvents_annotDeletedEventHandler IPapyrusPlugInEvents_Event.annotDeleted { add { add_annotDeleted(value); } remove { remove_annotDeleted(value); } }
		event IPapyrusPlugInEvents_stampInsertedEventHandler IPapyrusPlugInEvents_Event.stampInserted { add { add_stampInserted(value); } remove { remove_stampInserted(value); } }
		event IPapyrusPlugInEvents_openCompleteEventHandler IPapyrusPlugInEvents_Event.openComplete { add { add_openComplete(value); } remove { remove_openComplete(value); } }
		event IPapyrusPlugInEvents_redactionAppliedEventHandler IPapyrusPlugInEvents_Event.redactionApplied { add { add_redactionApplied(value); } remove { remove_redactionApplied(value); } }
		event IPapyrusPlugInEvents_tabFocusOutEventHandler IPapyrusPlugInEvents_Event.tabFocusOut { add { add_tabFocusOut(value); } remove { remove_tabFocusOut(value); } }
		event IPapyrusPlugInEvents_acceptPrintEventHandler IPapyrusPlugInEvents_Event.acceptPrint { add { add_acceptPrint(value); } remove { remove_acceptPrint(value); } }
		event IPapyrusPlugInEvents_onClickLinkIconEventHandler IPapyrusPlugInEvents_Event.onClickLinkIcon { add { add_onClickLinkIcon(value); } remove { remove_onClickLinkIcon(value); } }
		event IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler IPapyrusPlugInEvents_Event.broadcastAnnotFinishEvent { add { add_broadcastAnnotFinishEvent(value); } remove { remove_broadcastAnnotFinishEvent(value); } }
		event IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler IPapyrusPlugInEvents_Event.broadcastCustomActionTriggered { add { add_broadcastCustomActionTriggered(value); } remove { remove_broadcastCustomActionTriggered(value); } }
		event IPapyrusPlugInEvents_reachEndFocusEventHandler IPapyrusPlugInEvents_Event.reachEndFocus { add { add_reachEndFocus(value); } remove { remove_reachEndFocus(value); } }
		event IPapyrusPlugInEvents_mouseDownEventHandler IPapyrusPlugInEvents_Event.mouseDown { add { add_mouseDown(value); } remove { remove_mouseDown(value); } }
		event IPapyrusPlugInEvents_mouseMoveEventHandler IPapyrusPlugInEvents_Event.mouseMove { add { add_mouseMove(value); } remove { remove_mouseMove(value); } }
		/// <summary>
		/// Each explicit implementation must name an event of IPapyrusPlugInEvents_Event with
		/// exactly that delegate type. If a name or type drifts, the class no longer compiles as
		/// that interface's implementation, and the same holds if one event is left out. Keep this
		/// list in step with the extern events on PapyrusPlugInClass, which declare the same thirty
		/// names.
		/// </summary>
		event IPapyrusPlugInEvents_mouseUpEventHandler IPapyrusPlugInEvents_Event.mouseUp { add { add_mouseUp(value); } remove { remove_mouseUp(value); } }
	}
}
