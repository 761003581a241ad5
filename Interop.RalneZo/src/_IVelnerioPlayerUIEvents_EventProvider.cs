/*
 * Connects .NET delegates to a COM object's outgoing event interface through the standard
 * connection-point protocol. The constructor keeps the object as an IConnectionPointContainer. The
 * first add_ call runs Init, which looks up the connection point for the event interface's GUID
 * and creates the list of sink helpers. Every add_ method advises a new sink helper holding one
 * delegate and its cookie. Each remove_ method finds the first helper holding an equal delegate,
 * unadvises it and, when it was the last one, releases the connection point so a later add_ starts
 * over. All add, remove and Dispose calls lock on the provider instance, so they cannot run at the
 * same time.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace RalneZo{
	[TypeLibType(520)]
	internal sealed partial class _IVelnerioPlayerUIEvents_EventProvider : _IVelnerioPlayerUIEvents_Event, IDisposable
	{
		
		/// <summary>
		/// Connection point for the event interface. It is null until the first add_ calls Init,
		/// and null again after the last sink is removed or Dispose runs; the add_ methods use that
		/// null to decide that Init must run.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Set by the constructor and only read by Init. It must be non-null before the first add_,
		/// otherwise the FindConnectionPoint call in Init fails.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Holds one sink helper per successful add_ call, in the order they were added, shared by
		/// every event. Outside Init it is set and cleared together with m_ConnectionPoint.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Looks up the connection point for the event interface identified by the GUID below and
		/// starts a fresh, empty helper list. It is only called from the add_ methods, while
		/// holding the lock, when m_ConnectionPoint is null, so any earlier list has already been
		/// dropped.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			// The bytes are the event interface's GUID in Guid's byte-array layout;
			// FindConnectionPoint matches it against the interfaces the COM object can fire.
			Guid eventsGuid = new Guid(new byte[] { 80, 172, 245, 177, 9, 76, 210, 17, 153, 43, 0, 128, 200, 102, 110, 109 });
			// If the object has no connection point for this GUID, the failing HRESULT comes back
			// as an exception from this call. The list is then never created and m_ConnectionPoint
			// stays null, so the next add_ tries Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
			
			object tmp = pConnectionPoint;
			// Going through object keeps a null result as null; a non-null one is stored as the
			// connection point.
			m_ConnectionPoint = tmp == null ? null : (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;
			
			m_aEventSinkHelpers = new ArrayList();
		}
		
		/// <summary>
		/// Subscribes one delegate: under the lock it makes sure the connection point exists,
		/// advises a new sink helper and records it. Each call advises its own helper, so adding
		/// the same delegate twice gives two connections and needs two remove_OnHelpContext calls.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(1)]
		public void add_OnHelpContext(_IVelnerioPlayerUIEvents_OnHelpContextEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// The connection point is looked up only on the first subscription, or on the
				// first one after everything was unsubscribed or disposed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				// Advise hands the helper to the COM object as an event sink and returns a cookie
				// for this connection. If it throws, the helper never reaches the list and the
				// finally block still frees the lock.
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				// The cookie is the only handle Unadvise accepts, so it must be stored on the
				// helper that the remove and Dispose paths will find.
				EventSinkHelper.m_dwCookie = dwCookie;
				// Only this event's delegate field is set here; remove_OnHelpContext searches
				// exactly this field.
				EventSinkHelper.m_OnHelpContextDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(1)]
		public void remove_OnHelpContext(_IVelnerioPlayerUIEvents_OnHelpContextEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// nCount is the size before removal. The loop bound keeps this value, which
					// works because the loop stops right after its one removal.
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							// A helper whose field for this event is null is skipped before Equals
							// is called on it.
							if ((EventSinkHelper.m_OnHelpContextDelegate != null) && (EventSinkHelper.m_OnHelpContextDelegate.Equals(Delegate)))
							{
								// The helper is taken out of the list first and then unadvised
								// with the cookie saved when it was added.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								// nCount counts the entry just removed, so 1 means the list is now
								// empty. With helpers [A, B], removing B sees nCount 2 and keeps
								// the connection; removing A afterwards sees nCount 1 and releases
								// it.
								if (nCount == 1)
								{
									// Releasing the connection point and nulling both fields
									// returns the provider to its initial state, so the next add_
									// runs Init and gets a new connection point and list.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								// One call removes only one match, even if the same delegate was
								// added several times.
								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Uses the same subscription steps as add_OnHelpContext, but the delegate goes into the
		/// helper's OnPlayPosition field, the field remove_OnPlayPosition searches.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(2)]
		public void add_OnPlayPosition(_IVelnerioPlayerUIEvents_OnPlayPositionEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// Init runs inside the lock, so two threads subscribing at once cannot both look
				// up the connection point.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				// Advise happens before the cookie and delegate are stored, and the helper is
				// reachable from the list only after it is connected.
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnPlayPositionDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(2)]
		public void remove_OnPlayPosition(_IVelnerioPlayerUIEvents_OnPlayPositionEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Matching uses Equals, not reference identity, so a new delegate
							// instance built from the same method and target removes the earlier
							// subscription.
							if ((EventSinkHelper.m_OnPlayPositionDelegate != null) && (EventSinkHelper.m_OnPlayPositionDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								// The connection point is shared by all events through one list,
								// so the list can only empty, and the release below only run, once
								// every event's subscriptions are gone.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes a handler for DispId 3 with the same steps as the other add_ methods and
		/// stores it in the OnVDBPlayPostion field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(3)]
		public void add_OnVDBPlayPostion(_IVelnerioPlayerUIEvents_OnVDBPlayPostionEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null m_ConnectionPoint, not a separate flag, marks that Init is needed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnVDBPlayPostionDelegate = Delegate;
				
				// The list grows by one per call, with no check for a delegate that is already
				// subscribed.
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(3)]
		public void remove_OnVDBPlayPostion(_IVelnerioPlayerUIEvents_OnVDBPlayPostionEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					// A list that exists but is empty skips the loop. The do-while needs this
					// guard because its body runs before its condition is tested.
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnVDBPlayPostionDelegate != null) && (EventSinkHelper.m_OnVDBPlayPostionDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// The cookie given to Unadvise is the one the COM object returned
								// from Advise for this same helper.
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes a handler for DispId 4 by advising a new helper that carries only this
		/// delegate and its cookie.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(4)]
		public void add_OnRButtonUp(_IVelnerioPlayerUIEvents_OnRButtonUpEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				// Each helper is its own sink, so the COM object holds one connection per
				// subscribed delegate, not one per event.
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnRButtonUpDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(4)]
		public void remove_OnRButtonUp(_IVelnerioPlayerUIEvents_OnRButtonUpEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnRButtonUpDelegate != null) && (EventSinkHelper.m_OnRButtonUpDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								// With a single subscriber, the list is [A] and nCount is 1. A
								// matches and is removed, the list becomes empty, the connection
								// point is released and both fields are set to null.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 5 with the same lazy-init, advise and record sequence that every
		/// add_ method uses.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(5)]
		public void add_OnPlayerInitialized(_IVelnerioPlayerUIEvents_OnPlayerInitializedEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				// Stored in the OnPlayerInitialized field, which remove_OnPlayerInitialized
				// compares against.
				EventSinkHelper.m_OnPlayerInitializedDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(5)]
		public void remove_OnPlayerInitialized(_IVelnerioPlayerUIEvents_OnPlayerInitializedEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnPlayerInitializedDelegate != null) && (EventSinkHelper.m_OnPlayerInitializedDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// After this call the COM object no longer holds this helper as a
								// sink for its cookie.
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 7; the delegate is kept in the OnTextButton field of a helper of
		/// its own.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(7)]
		public void add_OnTextButton(_IVelnerioPlayerUIEvents_OnTextButtonEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				// The out cookie starts at 0 and is overwritten by Advise before it is stored.
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnTextButtonDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(7)]
		public void remove_OnTextButton(_IVelnerioPlayerUIEvents_OnTextButtonEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnTextButtonDelegate != null) && (EventSinkHelper.m_OnTextButtonDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								// The release happens only when this removal empties the list;
								// with any other subscriber left, the connection point stays open.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 10 following the same pattern, storing the delegate in the
		/// OnFullScreen field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(10)]
		public void add_OnFullScreen(_IVelnerioPlayerUIEvents_OnFullScreenEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnFullScreenDelegate = Delegate;
				
				// Recording the helper is what lets both remove_OnFullScreen and Dispose find it
				// and its cookie later.
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(10)]
		public void remove_OnFullScreen(_IVelnerioPlayerUIEvents_OnFullScreenEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							// A delegate added twice appears as two helpers, and this search stops
							// at the first of them.
							if ((EventSinkHelper.m_OnFullScreenDelegate != null) && (EventSinkHelper.m_OnFullScreenDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 12 with the shared add_ steps and records the delegate in the
		/// OnRButtonClick field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(12)]
		public void add_OnRButtonClick(_IVelnerioPlayerUIEvents_OnRButtonClickEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				// On the first subscription, m_ConnectionPoint was set by Init just above; on
				// later ones it is the same object reused.
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnRButtonClickDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(12)]
		public void remove_OnRButtonClick(_IVelnerioPlayerUIEvents_OnRButtonClickEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnRButtonClickDelegate != null) && (EventSinkHelper.m_OnRButtonClickDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									// ReleaseComObject drops this wrapper's hold on the connection
									// point; the field is nulled right after, so it is never used
									// again.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 13; the delegate goes into the OnPaneSelect field of a newly
		/// advised helper.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(13)]
		public void add_OnPaneSelect(_IVelnerioPlayerUIEvents_OnPaneSelectEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnPaneSelectDelegate = Delegate;
				
				// Adding happens last, so a failure in Advise leaves the list unchanged.
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(13)]
		public void remove_OnPaneSelect(_IVelnerioPlayerUIEvents_OnPaneSelectEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnPaneSelectDelegate != null) && (EventSinkHelper.m_OnPaneSelectDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								// For example, with OnPaneSelect and OnZoom each subscribed once,
								// removing OnPaneSelect sees nCount 2 and keeps the connection for
								// OnZoom.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 14 and keeps the delegate in the OnDropCamera field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(14)]
		public void add_OnDropCamera(_IVelnerioPlayerUIEvents_OnDropCameraEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				// The connection point calls back into this helper for events from this
				// subscription until its cookie is unadvised.
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnDropCameraDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(14)]
		public void remove_OnDropCamera(_IVelnerioPlayerUIEvents_OnDropCameraEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnDropCameraDelegate != null) && (EventSinkHelper.m_OnDropCameraDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								// Setting m_aEventSinkHelpers to null here, instead of leaving an
								// empty list, is what makes later remove_ calls take the early
								// exit.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 15, storing the delegate in the OnAudioButton field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(15)]
		public void add_OnAudioButton(_IVelnerioPlayerUIEvents_OnAudioButtonEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnAudioButtonDelegate = Delegate;
				
				// After this line the helper counts toward the list size that the remove_ methods
				// test against 1.
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(15)]
		public void remove_OnAudioButton(_IVelnerioPlayerUIEvents_OnAudioButtonEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							// Items are read by index in a do-while, and index only moves past
							// entries that did not match.
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnAudioButtonDelegate != null) && (EventSinkHelper.m_OnAudioButtonDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 17, keeping the delegate in the OnTextIcon field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(17)]
		public void add_OnTextIcon(_IVelnerioPlayerUIEvents_OnTextIconEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnTextIconDelegate = Delegate;
				
				// No capacity or duplicate limit applies; each call adds exactly one helper.
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(17)]
		public void remove_OnTextIcon(_IVelnerioPlayerUIEvents_OnTextIconEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnTextIconDelegate != null) && (EventSinkHelper.m_OnTextIconDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 18 and records the delegate in the OnVDBPlayPosition2 field, which
		/// is separate from the OnVDBPlayPostion one.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(18)]
		public void add_OnVDBPlayPosition2(_IVelnerioPlayerUIEvents_OnVDBPlayPosition2EventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnVDBPlayPosition2Delegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(18)]
		public void remove_OnVDBPlayPosition2(_IVelnerioPlayerUIEvents_OnVDBPlayPosition2EventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnVDBPlayPosition2Delegate != null) && (EventSinkHelper.m_OnVDBPlayPosition2Delegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 19, storing the delegate in the OnZoom field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(19)]
		public void add_OnZoom(_IVelnerioPlayerUIEvents_OnZoomEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				// The helper keeps its cookie and delegate together, so removal needs only the
				// delegate the caller passed in.
				EventSinkHelper.m_OnZoomDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(19)]
		public void remove_OnZoom(_IVelnerioPlayerUIEvents_OnZoomEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnZoomDelegate != null) && (EventSinkHelper.m_OnZoomDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to DispId 20, keeping the delegate in the OnDropLiveCamera field.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(20)]
		public void add_OnDropLiveCamera(_IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				
				_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = new _IVelnerioPlayerUIEvents_SinkHelper();
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_OnDropLiveCameraDelegate = Delegate;
				
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		[DispId(20)]
		public void remove_OnDropLiveCamera(_IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler Delegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					
					if (0 < nCount)
					{
						do
						{
							
							_IVelnerioPlayerUIEvents_SinkHelper EventSinkHelper = (_IVelnerioPlayerUIEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((EventSinkHelper.m_OnDropLiveCameraDelegate != null) && (EventSinkHelper.m_OnDropLiveCameraDelegate.Equals(Delegate)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}

								break;
							}

							index = index + 1;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Keeps the COM object as its IConnectionPointContainer. Casting a COM object this way
		/// queries it for that interface and throws InvalidCastException if the interface is not
		/// supported. No connection point is looked up until the first add_.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public _IVelnerioPlayerUIEvents_EventProvider(object RCW)
		{
			object tmp = RCW;
			// A null RCW is stored as null, and the first add_ then fails inside Init.
			m_ConnectionPointContainer = tmp == null ? null : (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) tmp;
		}
		
		/// <summary>
		/// Unadvises the remaining sinks and releases the connection point, then SuppressFinalize
		/// stops the garbage collector from finalizing the object.
		/// </summary>
		public void Dispose()
		{
			// Unadvises the sinks still connected and releases the connection point: the provider's finalization.
			lock (this) if (m_ConnectionPoint != null)
			{
			    // Each remaining helper is unadvised with its own cookie, whichever event it was
			    // added for, before the connection point is released.
			    foreach (_IVelnerioPlayerUIEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			    // With both fields null, later remove_ calls do nothing and a later add_ connects
			    // again through Init.
			    m_ConnectionPoint = null; m_aEventSinkHelpers = null;
			}
			// This line runs whether or not anything was connected, so a second Dispose call only
			// repeats it.
			System.GC.SuppressFinalize(this);
		}
	}
}
