/*
 * Bridges COM connection-point events from a source object to .NET delegates. The constructor
 * stores the source as a connection-point container, and the first add_ call for any event lazily
 * looks up one connection point by a fixed interface identifier. Every add_ call wraps its handler
 * in a fresh IPapyrusPlugInEvents_SinkHelper, advises that helper on the shared connection point,
 * and keeps it with its cookie in one list shared by all events. Each remove_ call finds the first
 * helper whose delegate for that event equals the handler and unadvises it by cookie; when that
 * was the last helper of any kind, it releases the connection point so a later add_ starts over
 * through Init. All add_ and remove_ bodies run under lock(this), and Dispose runs finalization
 * explicitly.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Security.Permissions;
using System.Reflection;

namespace nppapyrusLib
{
	internal sealed partial class IPapyrusPlugInEvents_EventProvider : IPapyrusPlugInEvents_Event, IDisposable
	{
		/// <summary>
		/// Container passed to the constructor. Init queries it each time the connection point has
		/// to be acquired or re-acquired, and nothing in this class ever resets it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers for every subscribed handler of every event, in subscription order. It is
		/// null before the first add_ and again after the last helper is removed, and the remove_
		/// methods treat null as nothing subscribed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared connection point that all helpers are advised on. Null means either not yet
		/// initialized or already released, and each add_ checks it to decide whether to call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Acquires the connection point for the events interface chosen by the identifier below
		/// and starts an empty helper list. It is called only from add_ methods when
		/// m_ConnectionPoint is null, so any earlier list has already been dropped by the last
		/// remove_.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Fixed identifier passed by reference to FindConnectionPoint to pick the outgoing
			// interface. Changing any byte makes the lookup target a different interface.
			Guid mydGuid = new Guid(new byte[] {0x62, 0x38, 0x92, 0xb8, 0x42, 0x67, 0x9f, 0x4d, 0xa0, 0x71, 0xf1, 0xa3, 0x85, 0x95, 0x6c, 0x94});
			// Uses the container stored by the constructor. The result is held in a local first
			// and only then published to the field.
			m_ConnectionPointContainer.FindConnectionPoint(ref mydGuid, out pCP);
			m_ConnectionPoint = pCP;
			// A fresh list replaces whatever was there, so helpers are tracked only from this
			// connection point onward.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes a handler for enablePrint. Each call makes its own helper and its own Advise,
		/// so adding the same handler twice yields two subscriptions with distinct cookies, and
		/// each one needs its own remove_ call.
		/// </summary>
		public void add_enablePrint(IPapyrusPlugInEvents_enablePrintEventHandler handler)
		{
			// Locking on this serializes all add_ and remove_ calls, keeping the null checks, Init
			// and list updates consistent with one another.
			lock (this)
			{
				// Lazy initialization happens here. This is true on the first subscription and
				// again after the last remove_ released the connection point.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				// Advise hands the helper to the COM source and returns the cookie that Unadvise
				// needs later. It runs before the helper is stored, so if it throws, nothing is
				// added to the list.
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				// Only this event's delegate field is set. remove_enablePrint later finds the
				// helper by comparing this field with the handler.
				helper.m_enablePrintDelegate = handler;
				// The helper is stored only after its cookie and delegate are set, so every helper
				// in the list has both.
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Unsubscribes one enablePrint registration of the handler. It scans helpers in
		/// subscription order and removes only the first match; a handler that was never added
		/// leaves everything unchanged.
		/// </summary>
		public void remove_enablePrint(IPapyrusPlugInEvents_enablePrintEventHandler handler)
		{
			lock (this)
			{
				// A null list means no subscription exists, either because the provider was never
				// initialized or because it was fully released, so there is nothing to unadvise.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// Count of helpers across all events, taken before removal. It is 1 exactly when
				// the matched helper is the only one left.
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					// Helpers for other events have a null field here and are skipped. Delegate
					// Equals compares target and method, so an equivalent newly created delegate
					// also matches.
					if ((helper.m_enablePrintDelegate != null) && (helper.m_enablePrintDelegate.Equals(handler)))
					{
						// The helper leaves the list before Unadvise, and the loop breaks right
						// after, so the shifted indices are never read.
						m_aEventSinkHelpers.RemoveAt(i);
						// Unadvise with the cookie saved at add_ time ends only this helper's COM
						// subscription; other helpers stay advised.
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// Example: with one pdfLoaded helper and one enablePrint helper, removing
						// enablePrint sees helperNum 2 and keeps the connection point. Removing
						// pdfLoaded afterward sees helperNum 1 and releases it.
						if (helperNum == 1)
						{
							// Releases this wrapper's reference to the connection point. Nulling
							// both fields makes the next add_ for any event run Init again.
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stops after the first match, so duplicate registrations of one handler
						// are removed one per call.
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Same lazy-init, advise and store sequence as the other add_ methods, with the handler
		/// placed in m_pdfLoadedDelegate of its own helper.
		/// </summary>
		public void add_pdfLoaded(IPapyrusPlugInEvents_pdfLoadedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_pdfLoadedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Matches only on m_pdfLoadedDelegate, so helpers created by other add_ methods are never
		/// removed by this call.
		/// </summary>
		public void remove_pdfLoaded(IPapyrusPlugInEvents_pdfLoadedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_pdfLoadedDelegate != null) && (helper.m_pdfLoadedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Adds one more helper to the shared list even if identical broadcastCurrentPage handlers
		/// are already registered; the list grows by one per call.
		/// </summary>
		public void add_broadcastCurrentPage(IPapyrusPlugInEvents_broadcastCurrentPageEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastCurrentPageDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Removing a broadcastCurrentPage handler releases the connection point only when the
		/// shared list held exactly this one helper beforehand.
		/// </summary>
		public void remove_broadcastCurrentPage(IPapyrusPlugInEvents_broadcastCurrentPageEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastCurrentPageDelegate != null) && (helper.m_broadcastCurrentPageDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Reuses the existing connection point when one is held, so subscriptions of any event
		/// share the single connection acquired by Init.
		/// </summary>
		public void add_broadcastCurrentPageNumber(IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastCurrentPageNumberDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Returns at once when no helper list exists. Otherwise a miss simply runs the loop to the
		/// end with no change.
		/// </summary>
		public void remove_broadcastCurrentPageNumber(IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastCurrentPageNumberDelegate != null) && (helper.m_broadcastCurrentPageNumberDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// The cookie from Advise is stored on the helper before it joins the list. It is the only
		/// key remove_broadcastRedactItemInfo has for Unadvise.
		/// </summary>
		public void add_broadcastRedactItemInfo(IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastRedactItemInfoDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Linear scan over all helpers, including those of other events, so its cost grows with
		/// the total number of subscriptions.
		/// </summary>
		public void remove_broadcastRedactItemInfo(IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastRedactItemInfoDelegate != null) && (helper.m_broadcastRedactItemInfoDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes a broadcastAnnotDeleteEvent handler under the shared lock, so concurrent adds
		/// from several threads each get a distinct list entry.
		/// </summary>
		public void add_broadcastAnnotDeleteEvent(IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastAnnotDeleteEventDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Looks up by m_broadcastAnnotDeleteEventDelegate and, on a match, unadvises with that
		/// helper's own cookie, leaving other registrations of the same handler in place.
		/// </summary>
		public void remove_broadcastAnnotDeleteEvent(IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastAnnotDeleteEventDelegate != null) && (helper.m_broadcastAnnotDeleteEventDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Same per-handler pattern: one helper, one Advise and one list entry for each
		/// broadcastSnapShotSaved handler added.
		/// </summary>
		public void add_broadcastSnapShotSaved(IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastSnapShotSavedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// When this removal empties the list, both shared fields become null, so the null check at
		/// the top makes any further remove_ call, for any event, return immediately.
		/// </summary>
		public void remove_broadcastSnapShotSaved(IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastSnapShotSavedDelegate != null) && (helper.m_broadcastSnapShotSavedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Order matters here as in every add_: Init must come before Advise, because
		/// m_ConnectionPoint is null until Init runs.
		/// </summary>
		public void add_broadcastScrolledDownToTheEnd(IPapyrusPlugInEvents_broadcastScrolledDownToTheEndEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastScrolledDownToTheEndDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Example: adding handler H twice gives helpers at indices 0 and 1. One call removes index
		/// 0 and unadvises its cookie; a second call then finds H at index 0 and removes it.
		/// </summary>
		public void remove_broadcastScrolledDownToTheEnd(IPapyrusPlugInEvents_broadcastScrolledDownToTheEndEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastScrolledDownToTheEndDelegate != null) && (helper.m_broadcastScrolledDownToTheEndDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Places the handler in m_broadcastScrolledUpToTheStartDelegate; the helper's other
		/// delegate fields are left as the helper constructs them.
		/// </summary>
		public void add_broadcastScrolledUpToTheStart(IPapyrusPlugInEvents_broadcastScrolledUpToTheStartEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastScrolledUpToTheStartDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Unadvise happens inside the lock after the helper leaves the list, so a concurrent add_
		/// never sees a half-removed entry.
		/// </summary>
		public void remove_broadcastScrolledUpToTheStart(IPapyrusPlugInEvents_broadcastScrolledUpToTheStartEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastScrolledUpToTheStartDelegate != null) && (helper.m_broadcastScrolledUpToTheStartDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// If Advise throws, the exception leaves the lock and the method with the list unchanged,
		/// although Init may already have run.
		/// </summary>
		public void add_broadcastBookmarkFinishEvent(IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastBookmarkFinishEventDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Removes only the first helper whose broadcastBookmarkFinishEvent delegate equals the
		/// handler. The shared connection point survives while any other helper remains.
		/// </summary>
		public void remove_broadcastBookmarkFinishEvent(IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastBookmarkFinishEventDelegate != null) && (helper.m_broadcastBookmarkFinishEventDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes an enableGoNext handler, which stays in the list until a matching
		/// remove_enableGoNext call.
		/// </summary>
		public void add_enableGoNext(IPapyrusPlugInEvents_enableGoNextEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_enableGoNextDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Passing a handler that was never added does nothing: the scan finds no match, and
		/// neither Unadvise nor release happens.
		/// </summary>
		public void remove_enableGoNext(IPapyrusPlugInEvents_enableGoNextEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_enableGoNextDelegate != null) && (helper.m_enableGoNextDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Identical flow for enableGoPrevious: lazy Init, new helper, Advise, record cookie and
		/// handler, then append.
		/// </summary>
		public void add_enableGoPrevious(IPapyrusPlugInEvents_enableGoPreviousEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_enableGoPreviousDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// The helperNum snapshot is read once before the loop. Removing inside the loop works only
		/// because the loop exits immediately afterward.
		/// </summary>
		public void remove_enableGoPrevious(IPapyrusPlugInEvents_enableGoPreviousEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_enableGoPreviousDelegate != null) && (helper.m_enableGoPreviousDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// A handler for enableGoFirst gets its own cookie even when a helper for another event
		/// already exists on the same connection point.
		/// </summary>
		public void add_enableGoFirst(IPapyrusPlugInEvents_enableGoFirstEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_enableGoFirstDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Release depends on the total helper count, not on this event, so the connection point
		/// stays alive while handlers of other events remain.
		/// </summary>
		public void remove_enableGoFirst(IPapyrusPlugInEvents_enableGoFirstEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_enableGoFirstDelegate != null) && (helper.m_enableGoFirstDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Appends a new enableGoLast registration. List order is subscription order, which decides
		/// which duplicate a remove_ hits first.
		/// </summary>
		public void add_enableGoLast(IPapyrusPlugInEvents_enableGoLastEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_enableGoLastDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// The match is removed by index with RemoveAt, keeping the remaining helpers in their
		/// original relative order.
		/// </summary>
		public void remove_enableGoLast(IPapyrusPlugInEvents_enableGoLastEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_enableGoLastDelegate != null) && (helper.m_enableGoLastDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Registers a pdfClosed handler. After a full release, this call re-acquires the
		/// connection point through Init before advising.
		/// </summary>
		public void add_pdfClosed(IPapyrusPlugInEvents_pdfClosedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_pdfClosedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// A pdfClosed removal that leaves other helpers only unadvises this helper's cookie; the
		/// list and the connection point are kept.
		/// </summary>
		public void remove_pdfClosed(IPapyrusPlugInEvents_pdfClosedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_pdfClosedDelegate != null) && (helper.m_pdfClosedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes an annotWidgetComboBoxValueChanged handler through the same lazily
		/// initialized connection point and shared helper list.
		/// </summary>
		public void add_annotWidgetComboBoxValueChanged(IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_annotWidgetComboBoxValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Compares only against m_annotWidgetComboBoxValueChangedDelegate, which is distinct from
		/// m_annotWidgetValueChangedDelegate used by the neighbouring pair.
		/// </summary>
		public void remove_annotWidgetComboBoxValueChanged(IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_annotWidgetComboBoxValueChangedDelegate != null) && (helper.m_annotWidgetComboBoxValueChangedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Stores the handler in m_annotWidgetValueChangedDelegate, so only
		/// remove_annotWidgetValueChanged can later find this helper.
		/// </summary>
		public void add_annotWidgetValueChanged(IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_annotWidgetValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// The null-delegate check skips every helper created for another event before Equals is
		/// called.
		/// </summary>
		public void remove_annotWidgetValueChanged(IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_annotWidgetValueChangedDelegate != null) && (helper.m_annotWidgetValueChangedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Adds an annotDeleted subscription independent of broadcastAnnotDeleteEvent; each has its
		/// own delegate field and its own helper.
		/// </summary>
		public void add_annotDeleted(IPapyrusPlugInEvents_annotDeletedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_annotDeletedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// After a match, execution leaves through break, so at most one Unadvise happens per call.
		/// </summary>
		public void remove_annotDeleted(IPapyrusPlugInEvents_annotDeletedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_annotDeletedDelegate != null) && (helper.m_annotDeletedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Each stampInserted handler costs one helper object and one COM subscription until it is
		/// removed.
		/// </summary>
		public void add_stampInserted(IPapyrusPlugInEvents_stampInsertedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_stampInsertedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// If this removes the last helper, ReleaseComObject drops the wrapper's reference, and the
		/// fields are nulled before the lock is released.
		/// </summary>
		public void remove_stampInserted(IPapyrusPlugInEvents_stampInsertedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_stampInsertedDelegate != null) && (helper.m_stampInsertedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes an openComplete handler. To unsubscribe later, callers must pass the same
		/// delegate or an equal one.
		/// </summary>
		public void add_openComplete(IPapyrusPlugInEvents_openCompleteEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_openCompleteDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Equal delegates match, so passing a newly created delegate for the same target and
		/// method unsubscribes an earlier openComplete registration.
		/// </summary>
		public void remove_openComplete(IPapyrusPlugInEvents_openCompleteEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_openCompleteDelegate != null) && (helper.m_openCompleteDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Same sequence for redactionApplied. The handler is not invoked here; it is only recorded
		/// on the helper that has been advised.
		/// </summary>
		public void add_redactionApplied(IPapyrusPlugInEvents_redactionAppliedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_redactionAppliedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Scans from index 0 upward and removes the oldest matching redactionApplied registration.
		/// </summary>
		public void remove_redactionApplied(IPapyrusPlugInEvents_redactionAppliedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_redactionAppliedDelegate != null) && (helper.m_redactionAppliedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Registers a tabFocusOut handler. The lock keeps Init from running twice when two first
		/// subscriptions race.
		/// </summary>
		public void add_tabFocusOut(IPapyrusPlugInEvents_tabFocusOutEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_tabFocusOutDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Removing the only remaining helper, for example a single tabFocusOut registration,
		/// returns the provider to its pre-Init state.
		/// </summary>
		public void remove_tabFocusOut(IPapyrusPlugInEvents_tabFocusOutEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_tabFocusOutDelegate != null) && (helper.m_tabFocusOutDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes an acceptPrint handler alongside any enablePrint handlers, not in place of
		/// them; the two use separate delegate fields.
		/// </summary>
		public void add_acceptPrint(IPapyrusPlugInEvents_acceptPrintEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_acceptPrintDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Unadvises the matched acceptPrint helper by its stored cookie, and releases the
		/// connection only if no other helper was in the list.
		/// </summary>
		public void remove_acceptPrint(IPapyrusPlugInEvents_acceptPrintEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_acceptPrintDelegate != null) && (helper.m_acceptPrintDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Adds an onClickLinkIcon subscription; its cookie is set on the helper right after Advise
		/// returns.
		/// </summary>
		public void add_onClickLinkIcon(IPapyrusPlugInEvents_onClickLinkIconEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_onClickLinkIconDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Works the same whether the list holds only onClickLinkIcon helpers or mixes many events;
		/// only the delegate field and the count decide the outcome.
		/// </summary>
		public void remove_onClickLinkIcon(IPapyrusPlugInEvents_onClickLinkIconEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_onClickLinkIconDelegate != null) && (helper.m_onClickLinkIconDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Registers broadcastAnnotFinishEvent handlers one helper at a time; nothing merges them
		/// into a multicast delegate.
		/// </summary>
		public void add_broadcastAnnotFinishEvent(IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastAnnotFinishEventDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// With three helpers in the list, removing a broadcastAnnotFinishEvent match sees
		/// helperNum 3, unadvises it, and leaves two helpers and the connection point.
		/// </summary>
		public void remove_broadcastAnnotFinishEvent(IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastAnnotFinishEventDelegate != null) && (helper.m_broadcastAnnotFinishEventDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes a broadcastCustomActionTriggered handler. Initialization and Advise happen
		/// before the list insert, all under the same lock.
		/// </summary>
		public void add_broadcastCustomActionTriggered(IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_broadcastCustomActionTriggeredDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Returns without error when the list is null, so unsubscribing after everything was
		/// released does nothing.
		/// </summary>
		public void remove_broadcastCustomActionTriggered(IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_broadcastCustomActionTriggeredDelegate != null) && (helper.m_broadcastCustomActionTriggeredDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Adds a reachEndFocus handler. If the provider was fully released earlier, Init builds a
		/// new empty list first.
		/// </summary>
		public void add_reachEndFocus(IPapyrusPlugInEvents_reachEndFocusEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_reachEndFocusDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Finds the first reachEndFocus match; the comparison calls the stored delegate's Equals
		/// with the passed handler as the argument.
		/// </summary>
		public void remove_reachEndFocus(IPapyrusPlugInEvents_reachEndFocusEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_reachEndFocusDelegate != null) && (helper.m_reachEndFocusDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes a mouseDown handler. Handlers for mouseDown, mouseMove and mouseUp each get
		/// their own helper, even when one object handles all three.
		/// </summary>
		public void add_mouseDown(IPapyrusPlugInEvents_mouseDownEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_mouseDownDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Removes one mouseDown registration and leaves any mouseMove or mouseUp helpers advised.
		/// </summary>
		public void remove_mouseDown(IPapyrusPlugInEvents_mouseDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_mouseDownDelegate != null) && (helper.m_mouseDownDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Adds a mouseMove subscription; repeated adds create repeated COM subscriptions rather
		/// than sharing one.
		/// </summary>
		public void add_mouseMove(IPapyrusPlugInEvents_mouseMoveEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_mouseMoveDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// On a match, the helper loses both its list slot and its subscription, but the delegate
		/// stays set on the helper object itself.
		/// </summary>
		public void remove_mouseMove(IPapyrusPlugInEvents_mouseMoveEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_mouseMoveDelegate != null) && (helper.m_mouseMoveDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Subscribes a mouseUp handler on the shared connection point, initializing it first if no
		/// helper is currently registered.
		/// </summary>
		public void add_mouseUp(IPapyrusPlugInEvents_mouseUpEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPapyrusPlugInEvents_SinkHelper helper = new IPapyrusPlugInEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_mouseUpDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}				
		}

		/// <summary>
		/// Follows the same first-match, unadvise and release-on-last rule as the other remove_
		/// methods.
		/// </summary>
		public void remove_mouseUp(IPapyrusPlugInEvents_mouseUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int helperNum = m_aEventSinkHelpers.Count;
				for (int i = 0; i < helperNum; i++)
				{
					IPapyrusPlugInEvents_SinkHelper helper = (IPapyrusPlugInEvents_SinkHelper)m_aEventSinkHelpers[i];
					if ((helper.m_mouseUpDelegate != null) && (helper.m_mouseUpDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (helperNum == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Takes the COM source object and keeps it as a connection-point container. The cast
		/// throws InvalidCastException if the object does not support that interface, and no
		/// connection is made until the first add_ call.
		/// </summary>
		public IPapyrusPlugInEvents_EventProvider(Object reservedObject)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)reservedObject;
		}

		/// <summary>
		/// Runs finalization explicitly: it looks up Object.Finalize by reflection and invokes it
		/// on this instance, which dispatches to the most-derived override. SuppressFinalize, which
		/// must come after the Invoke call, then keeps the runtime from finalizing the object a
		/// second time.
		/// </summary>
		public void Dispose()
		{
			typeof(Object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
