/*
 * Bridges the three managed events of _IVelnerioTextEvents_Event to a COM connection point in the
 * same way. Each add_ advises a fresh _IVelnerioTextEvents_SinkHelper carrying the handler and
 * keeps its cookie, and each remove_ unadvises the first sink whose matching delegate equals the
 * handler. The connection point is found lazily from the constructor's container and released when
 * the last sink goes. All three events share one sink list and one connection point, guarded by a
 * lock on the provider.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;

namespace INTELLEXAPILib
{


internal sealed partial class _IVelnerioTextEvents_EventProvider : _IVelnerioTextEvents_Event, IDisposable
{
	/// <summary>
	/// Must be a connection point container, or the constructor's cast throws; Init reads it.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;

	/// <summary>
	/// Sinks of all three events in add order; null whenever m_ConnectionPoint is null.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;

	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Called under the lock only when no connection point is held, so it never replaces a list
	/// that still has advised sinks.
	/// </summary>
	private void Init()
	{
		IConnectionPoint ppCP = null;
		// Interface ID of the outgoing event interface requested from the container.
		Guid riid = new Guid(new byte[16]
		{
			172, 141, 90, 106, 99, 135, 124, 74, 142, 89,
			103, 226, 90, 207, 26, 125
		});
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
		m_ConnectionPoint = ppCP;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Adding a handler twice advises two sinks, so the source calls it twice until it is removed
	/// twice.
	/// </summary>
	public void add_TextStreamSelChanged(_IVelnerioTextEvents_TextStreamSelChangedEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_IVelnerioTextEvents_SinkHelper sinkHelper = new _IVelnerioTextEvents_SinkHelper();
			int pdwCookie = default(int);
			// If Advise throws, the sink is never listed and the lock is released by the finally
			// block.
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_TextStreamSelChangedDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes at most one sink, the first whose selection delegate equals the handler; with no
	/// list or an empty list it returns at once.
	/// </summary>
	public void remove_TextStreamSelChanged(_IVelnerioTextEvents_TextStreamSelChangedEventHandler handler)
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
				_IVelnerioTextEvents_SinkHelper sinkHelper = (_IVelnerioTextEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Sinks for the other two events have this field null and are skipped.
				if (sinkHelper.m_TextStreamSelChangedDelegate != null && sinkHelper.m_TextStreamSelChangedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// count is the size before RemoveAt: at 1 the list is now empty, so the
					// connection point is released and the next add runs Init again.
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
	/// The camera handler shares the list and connection point with the other two events.
	/// </summary>
	public void add_CameraSelChanged(_IVelnerioTextEvents_CameraSelChangedEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_IVelnerioTextEvents_SinkHelper sinkHelper = new _IVelnerioTextEvents_SinkHelper();
			int pdwCookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_CameraSelChangedDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Releasing the connection point depends on the whole list emptying, not only on camera sinks.
	/// </summary>
	public void remove_CameraSelChanged(_IVelnerioTextEvents_CameraSelChangedEventHandler handler)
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
				_IVelnerioTextEvents_SinkHelper sinkHelper = (_IVelnerioTextEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_CameraSelChangedDelegate != null && sinkHelper.m_CameraSelChangedDelegate.Equals(handler))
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
	/// The double-click handler is stored after Advise, on the sink whose cookie is kept.
	/// </summary>
	public void add_TextDisplayDblClk(_IVelnerioTextEvents_TextDisplayDblClkEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_IVelnerioTextEvents_SinkHelper sinkHelper = new _IVelnerioTextEvents_SinkHelper();
			int pdwCookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_TextDisplayDblClkDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	/// <summary>
	/// An unmatched handler leaves the loop when index reaches count, with nothing changed.
	/// </summary>
	public void remove_TextDisplayDblClk(_IVelnerioTextEvents_TextDisplayDblClkEventHandler handler)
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
				_IVelnerioTextEvents_SinkHelper sinkHelper = (_IVelnerioTextEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_TextDisplayDblClkDelegate != null && sinkHelper.m_TextDisplayDblClkDelegate.Equals(handler))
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
	/// No COM call here; the connection point is looked up on the first add.
	/// </summary>
	public _IVelnerioTextEvents_EventProvider(object connectionPointContainer_)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer_;
	}

	/// <summary>
	/// Skips cleanup when nothing is advised, so a repeated call does nothing more.
	/// </summary>
	public void Dispose()
	{
		// Unadvises the sinks still connected and releases the connection point: the provider's finalization.
		lock (this) if (m_ConnectionPoint != null)
		{
		    // Cookies are unadvised in add order before the connection point is released.
		    foreach (_IVelnerioTextEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		    m_ConnectionPoint = null; m_aEventSinkHelpers = null;
		}
		GC.SuppressFinalize(this);
	}
}
}
