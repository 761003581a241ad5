/*
 * Bridges a COM connection-point event source to a .NET event. The constructor stores the
 * container, and the first handler added looks up the connection point lazily. Each added handler
 * gets its own sink helper, advised with a cookie. Removing the last handler, or disposing,
 * releases the point, so a later add looks it up again. All access locks on the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace SyteTec
{
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class _IVelnerioAVIExportEvents_EventProvider : _IVelnerioAVIExportEvents_Event, IDisposable
	{
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private global::System.Collections.ArrayList m_aEventSinkHelpers;
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only under the lock while no connection point is held, and it also starts a fresh
		/// helper list.
		/// </summary>
		private void Init()
		{
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint iCP = null;
			Guid iid_sink = new Guid(new byte[16]
			{
				198,
				80,
				20,
				15,
				80,
				175,
				183,
				64,
				131,
				234,
				254,
				177,
				32,
				180,
				102,
				46
			});
			// Asks the container for the point of the sink interface whose id is built above from
			// the 16-byte table.
			m_ConnectionPointContainer.FindConnectionPoint(ref iid_sink, out iCP);
			m_ConnectionPoint = iCP;
			m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}
		public event _IVelnerioAVIExportEvents_ProcessEventEventHandler ProcessEvent
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Each handler gets its own sink and cookie, so adding the same delegate twice
					// advises two sinks.
					int cookie = 0;
					_IVelnerioAVIExportEvents_SinkHelper sinkHelper = new _IVelnerioAVIExportEvents_SinkHelper();
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					// The cookie is kept so remove and Dispose can unadvise exactly this sink.
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_ProcessEventDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// Null means nothing is connected, so removal does nothing.
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							while (true)
							{
								_IVelnerioAVIExportEvents_SinkHelper sinkHelper = (_IVelnerioAVIExportEvents_SinkHelper)m_aEventSinkHelpers[index];
								// Only the first matching sink is removed, so a handler added
								// twice needs two removals.
								if (sinkHelper.m_ProcessEventDelegate != null && sinkHelper.m_ProcessEventDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// count was read before RemoveAt, so 1 means the list is now
									// empty. For example, one handler added then removed releases
									// the point, and the next add runs Init again.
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
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
		public _IVelnerioAVIExportEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		public void Dispose()
		{
			// Unadvises the sinks still connected and releases the connection point: the provider's finalization.
			lock (this) if (m_ConnectionPoint != null)
			{
			    foreach (_IVelnerioAVIExportEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			    m_ConnectionPoint = null; m_aEventSinkHelpers = null;
			}
			GC.SuppressFinalize(this);
		}
	}
}
