using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Runtime.CompilerServices;

namespace VIDEOOVERLAYCOMLib
{

	// Define the event sink helper class for _IVideoOverlayEvents.
	internal sealed partial class _IVideoOverlayEvents_EventProvider : _IVideoOverlayEvents_Event, IDisposable
	{
		// Reference to the connection point container
		private IConnectionPointContainer m_ConnectionPointContainer;
		// ArrayList to track all the event sink helper classes that we instantiate.
		private ArrayList m_aEventSinkHelpers;
		// The connection point object for _IVideoOverlayEvents
		private IConnectionPoint m_ConnectionPoint;

		// Initialization of connection point object
		private void Init() 
		{
			// Find the connection point for _IVideoOverlayEvents.
			IConnectionPoint connectionPoint = null;
			// Guid(byte[]) reads the first three fields little-endian, so these bytes must keep
			// this order to match the interface ID.
			Guid _VideoOverlayEventsGuid = new Guid(new byte[16] { 0x1c, 0x4d, 0xb9, 0xb4, 0xc4, 0x6c, 0x23, 0x48, 0x91, 0x32, 0xb3, 0x64, 0x5e, 0x34, 0xa7, 0xe1 });
			// Find the connection point
			m_ConnectionPointContainer.FindConnectionPoint(ref _VideoOverlayEventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
	
			// Create new empty ArrayList.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// The cast throws InvalidCastException if the object lacks IConnectionPointContainer; Init
		/// is not run here, so the connection point and sink list stay null until it is.
		/// </summary>
		public _IVideoOverlayEvents_EventProvider(Object RCWObject)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) RCWObject;
		}
		public void Dispose() {
			// Unadvises the sinks still connected and releases the connection point: the provider's finalization.
			lock (this) if (m_ConnectionPoint != null)
			{
			    foreach (_IVideoOverlayEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			    m_ConnectionPoint = null; m_aEventSinkHelpers = null;
			}
			// Keeps any finalizer from repeating the cleanup just done.
			GC.SuppressFinalize (this);
		}

	}
}
