/*
 * Bridges the managed events of _INTLXRemoteEvents_Event to a COM connection point. Each add_
 * method creates a _INTLXRemoteEvents_SinkHelper, advises it on the connection point and keeps the
 * returned cookie with the handler. Each remove_ method finds the matching sink, unadvises it by
 * cookie and drops it. Init looks up the connection point lazily on the first add, using the
 * container given to the constructor. The point is released when the last sink is removed, so the
 * next add looks it up again. All six events share the sink list and connection point, and every
 * add, remove and Dispose runs under a lock on the provider itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;

namespace INTELLEXAPILib
{


internal sealed partial class _INTLXRemoteEvents_EventProvider : _INTLXRemoteEvents_Event, IDisposable
{
	/// <summary>
	/// Set by the constructor's cast, so an object that is not a connection point container makes
	/// the constructor throw; Init depends on it.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;

	/// <summary>
	/// Holds one sink helper per successful add, in add order, across all event kinds; null before
	/// the first add and again after the last removal or Dispose.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;

	/// <summary>
	/// Null means no live subscription: add methods take it as the cue to call Init, and Dispose
	/// skips its cleanup.
	/// </summary>
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Reached only under the lock and only while m_ConnectionPoint is null; starting a fresh empty
	/// list is consistent because every path that nulls the connection point also nulls the list.
	/// </summary>
	private void Init()
	{
		IConnectionPoint ppCP = null;
		// Interface ID of the outgoing event interface whose connection point the container is
		// asked for.
		Guid riid = new Guid(new byte[16]
		{
			48, 165, 50, 182, 74, 229, 212, 17, 191, 60,
			0, 160, 204, 81, 31, 186
		});
		// A failing HRESULT surfaces as an exception through COM interop, so the assignments below
		// are skipped and the add that called Init fails with m_ConnectionPoint still null.
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
		m_ConnectionPoint = ppCP;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Every call advises a new sink, even for a handler already added, so adding one handler twice
	/// makes the source call it twice, and each copy needs its own remove.
	/// </summary>
	public void add_OnGetVideoEvent(_INTLXRemoteEvents_OnGetVideoEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_INTLXRemoteEvents_SinkHelper sinkHelper = new _INTLXRemoteEvents_SinkHelper();
			int pdwCookie = default(int);
			// Advise runs before the sink is stored: if it throws, nothing enters the list and the
			// finally block still releases the lock.
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			// The cookie is the only key Unadvise accepts, so it stays on the sink for the remove_
			// method and Dispose.
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_OnGetVideoEventDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes at most one sink per call, the first in add order whose video delegate equals the
	/// handler; an unknown handler or an empty list changes nothing.
	/// </summary>
	public void remove_OnGetVideoEvent(_INTLXRemoteEvents_OnGetVideoEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			// count is read before RemoveAt, so it includes the sink about to be removed.
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				_INTLXRemoteEvents_SinkHelper sinkHelper = (_INTLXRemoteEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Sinks added for other events leave this field null and are skipped; delegate
				// equality compares target and method, so a new delegate built from the same
				// method still matches.
				if (sinkHelper.m_OnGetVideoEventDelegate != null && sinkHelper.m_OnGetVideoEventDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					// The sink leaves the list before Unadvise, so if Unadvise throws it is
					// already gone from the list.
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// With count 1 the list is now empty, so the connection point is released and
					// both fields are nulled, forcing Init on the next add; with count 3 the other
					// two sinks stay advised.
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				index++;
				if (index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Follows the add_OnGetVideoEvent steps but fills the sink's alarm delegate field; the shared
	/// list may already hold sinks of other events.
	/// </summary>
	public void add_OnGetAlarmEvent(_INTLXRemoteEvents_OnGetAlarmEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_INTLXRemoteEvents_SinkHelper sinkHelper = new _INTLXRemoteEvents_SinkHelper();
			int pdwCookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_OnGetAlarmEventDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Searches the shared list, so removing the last alarm handler keeps the connection point
	/// while sinks for other events remain.
	/// </summary>
	public void remove_OnGetAlarmEvent(_INTLXRemoteEvents_OnGetAlarmEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				_INTLXRemoteEvents_SinkHelper sinkHelper = (_INTLXRemoteEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_OnGetAlarmEventDelegate != null && sinkHelper.m_OnGetAlarmEventDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				index++;
				if (index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Each status handler gets its own sink and cookie, in the same list as every other event's
	/// sinks.
	/// </summary>
	public void add_OnGetStatusEvent(_INTLXRemoteEvents_OnGetStatusEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_INTLXRemoteEvents_SinkHelper sinkHelper = new _INTLXRemoteEvents_SinkHelper();
			int pdwCookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_OnGetStatusEventDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Only a sink whose status delegate equals the handler is unadvised; the connection point goes
	/// only when this removal empties the whole list.
	/// </summary>
	public void remove_OnGetStatusEvent(_INTLXRemoteEvents_OnGetStatusEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				_INTLXRemoteEvents_SinkHelper sinkHelper = (_INTLXRemoteEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_OnGetStatusEventDelegate != null && sinkHelper.m_OnGetStatusEventDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				index++;
				if (index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// The time-sync handler is attached after Advise returns, on the same sink whose cookie is
	/// stored.
	/// </summary>
	public void add_OnTimeSyncEvent(_INTLXRemoteEvents_OnTimeSyncEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_INTLXRemoteEvents_SinkHelper sinkHelper = new _INTLXRemoteEvents_SinkHelper();
			int pdwCookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_OnTimeSyncEventDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// A handler never added as a time-sync handler falls through the loop and leaves the state
	/// unchanged.
	/// </summary>
	public void remove_OnTimeSyncEvent(_INTLXRemoteEvents_OnTimeSyncEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				_INTLXRemoteEvents_SinkHelper sinkHelper = (_INTLXRemoteEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_OnTimeSyncEventDelegate != null && sinkHelper.m_OnTimeSyncEventDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				index++;
				if (index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Init runs here only if no sink of any kind is currently advised.
	/// </summary>
	public void add_OnGetUnitInfoEvent(_INTLXRemoteEvents_OnGetUnitInfoEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_INTLXRemoteEvents_SinkHelper sinkHelper = new _INTLXRemoteEvents_SinkHelper();
			int pdwCookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_OnGetUnitInfoEventDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the first matching unit-info sink; any duplicate adds of the same handler stay
	/// advised.
	/// </summary>
	public void remove_OnGetUnitInfoEvent(_INTLXRemoteEvents_OnGetUnitInfoEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				_INTLXRemoteEvents_SinkHelper sinkHelper = (_INTLXRemoteEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_OnGetUnitInfoEventDelegate != null && sinkHelper.m_OnGetUnitInfoEventDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				index++;
				if (index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Like the other add methods, any exception from Init or Advise propagates after the lock is
	/// released.
	/// </summary>
	public void add_OnFileSegmentEvent(_INTLXRemoteEvents_OnFileSegmentEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_INTLXRemoteEvents_SinkHelper sinkHelper = new _INTLXRemoteEvents_SinkHelper();
			int pdwCookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_OnFileSegmentEventDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// The last sink removed, of whatever kind, triggers the release, so this method can leave the
	/// provider uninitialized.
	/// </summary>
	public void remove_OnFileSegmentEvent(_INTLXRemoteEvents_OnFileSegmentEventEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				_INTLXRemoteEvents_SinkHelper sinkHelper = (_INTLXRemoteEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_OnFileSegmentEventDelegate != null && sinkHelper.m_OnFileSegmentEventDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				index++;
				if (index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Only stores the container; no COM call happens until the first add, so a provider that never
	/// gets a handler never touches the connection point.
	/// </summary>
	public _INTLXRemoteEvents_EventProvider(object connectionPointContainer_)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer_;
	}

	/// <summary>
	/// With no subscriptions, after the last remove or on a second call the null check skips the
	/// cleanup.
	/// </summary>
	public void Dispose()
	{
		// Unadvises the sinks still connected and releases the connection point: the provider's finalization.
		lock (this) if (m_ConnectionPoint != null)
		{
		    // Sinks are unadvised in add order; their delegates are left set, only detached from
		    // the source.
		    foreach (_INTLXRemoteEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		    m_ConnectionPoint = null; m_aEventSinkHelpers = null;
		}
		GC.SuppressFinalize(this);
	}
}
}
