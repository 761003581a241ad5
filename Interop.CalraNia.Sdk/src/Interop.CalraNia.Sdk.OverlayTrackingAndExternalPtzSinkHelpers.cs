/*
 * Receives events from three event interfaces (overlay, object tracking and external video PTZ)
 * and hands each one on to a .NET delegate stored for it. Each sink class implements one
 * interface. Each interface method checks its matching public delegate field and, when that field
 * is set, calls it with the same arguments. The delegate fields and m_dwCookie are public and
 * start as null and zero, so code outside these classes must set them. Nothing in these classes
 * reads the cookie.
 */
namespace CalraNia.Sdk
{
    /// <summary>
    /// Client Callback Handler Class for  SinkHelper For  COM Events
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class OverlayEvents_SinkHelper : OverlayEvents
    {
        /// <summary>
        /// Holds the handler for right-click requests; while it stays null, those requests are
        /// dropped.
        /// </summary>
        public OverlayEvents_OnControlRightMouseClickEventHandler m_OnControlRightMouseClickDelegate = null;

        /// <summary>
        /// Public and left at zero by these classes; any value comes from code that creates the
        /// sink.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Being internal, only code in this assembly can create a sink, so handlers are wired from
        /// there.
        /// </summary>
        internal OverlayEvents_SinkHelper()
        {
        }

    #region IOverlayEvents Members


		public void OnControlRightMouseClick(CalraNia.Sdk.OverlayControlClickRequest request)
        {
			// A null check stands in for a subscriber check: no handler means the call returns
			// without error. A delegate combined from several handlers runs each in order, and an
			// exception stops the rest and reaches the caller.
			if (m_OnControlRightMouseClickDelegate != null) m_OnControlRightMouseClickDelegate(request);
        }	


        #endregion

    }

    /// <summary>
    /// Client Callback Handler Class for  SinkHelper For  COM Events
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ObjectTrackingEvents_SinkHelper : ObjectTrackingEvents
    {
        /// <summary>
        /// Each of the three object tracking events has its own field, so one can be handled while
        /// the others are ignored.
        /// </summary>
        public ObjectTrackingEvents_ToggleObjectTrackingEventHandler m_ToggleObjectTrackingDelegate = null;

        public ObjectTrackingEvents_ObjectTrackingPreviousCameraEventHandler m_ObjectTrackingPreviousCameraDelegate = null;

        public ObjectTrackingEvents_ObjectTrackingStartCameraEventHandler m_ObjectTrackingStartCameraDelegate = null;

        public int m_dwCookie = 0;

        internal ObjectTrackingEvents_SinkHelper()
        {
        }

    #region IObjectTrackingEvents Members


		public void ToggleObjectTracking(int id, CalraNia.Sdk.ResultCode result)
        {
			// The id and result pass through unchanged; any meaning of the result code is left to
			// the handler.
			if (m_ToggleObjectTrackingDelegate != null) m_ToggleObjectTrackingDelegate(id, result);
        }	

		public void ObjectTrackingPreviousCamera(int id, CalraNia.Sdk.ResultCode result)
        {
			// Same pattern as the toggle event, with the same null check.
			if (m_ObjectTrackingPreviousCameraDelegate != null) m_ObjectTrackingPreviousCameraDelegate(id, result);
        }	

		public void ObjectTrackingStartCamera(int id, CalraNia.Sdk.ResultCode result)
        {
			// Same forwarding as the other tracking events; a null field silently drops the call.
			if (m_ObjectTrackingStartCameraDelegate != null) m_ObjectTrackingStartCameraDelegate(id, result);
        }	


        #endregion

    }

    /// <summary>
    /// Client Callback Handler Class for  SinkHelper For  COM Events
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ExternalVideoPtzEvents_SinkHelper : ExternalVideoPtzEvents
    {
        /// <summary>
        /// Six independent delegate fields follow, one per PTZ event.
        /// </summary>
        public ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler m_ExternalCameraPtzBeginRequestDelegate = null;

        public ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler m_ExternalCameraControlActionDelegate = null;

        public ExternalVideoPtzEvents_AddVirtualPresetEventHandler m_AddVirtualPresetDelegate = null;

        public ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler m_RemoveVirtualPresetDelegate = null;

        public ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler m_UpdateVirtualPresetDelegate = null;

        public ExternalVideoPtzEvents_SetVirtualPresetEventHandler m_SetVirtualPresetDelegate = null;

        public int m_dwCookie = 0;

        internal ExternalVideoPtzEvents_SinkHelper()
        {
        }

    #region IExternalVideoPtzEvents Members


		public void ExternalCameraPtzBeginRequest(CalraNia.Sdk.VideoPtzBeginControlRequest request)
        {
			// The request object is passed as received, so the handler sees the same object the
			// caller sent.
			if (m_ExternalCameraPtzBeginRequestDelegate != null) m_ExternalCameraPtzBeginRequestDelegate(request);
        }	

		public void ExternalCameraControlAction(CalraNia.Sdk.VideoPtzControlAction action)
        {
			if (m_ExternalCameraControlActionDelegate != null) m_ExternalCameraControlActionDelegate(action);
        }	

		/// <summary>
		/// The four preset events share one shape, an id plus a preset item, but each goes to its
		/// own field.
		/// </summary>
		public void AddVirtualPreset(int id, CalraNia.Sdk.VirtualPresetItem preset)
        {
			if (m_AddVirtualPresetDelegate != null) m_AddVirtualPresetDelegate(id, preset);
        }	

		public void RemoveVirtualPreset(int id, CalraNia.Sdk.VirtualPresetItem preset)
        {
			if (m_RemoveVirtualPresetDelegate != null) m_RemoveVirtualPresetDelegate(id, preset);
        }	

		public void UpdateVirtualPreset(int id, CalraNia.Sdk.VirtualPresetItem preset)
        {
			if (m_UpdateVirtualPresetDelegate != null) m_UpdateVirtualPresetDelegate(id, preset);
        }	

		public void SetVirtualPreset(int id, CalraNia.Sdk.VirtualPresetItem preset)
        {
			// As with the other preset events, no handler means the call returns without doing
			// anything.
			if (m_SetVirtualPresetDelegate != null) m_SetVirtualPresetDelegate(id, preset);
        }	


        #endregion

    }
}
