using System;

using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.Interface
{
	/// <summary>
	/// Interface used to expose features of a VideoControl that rely
	/// on State and Events that are independent of the running state
	/// of the MediaManager.
	/// </summary>
	public interface IExternalInteraction
	{
		/// <summary>
		/// Event raised when the control indicates that the client has requested a new virtual preset
		/// </summary>
		event EventHandler<VirtualPresetEventArgs> AddVirtualPresetEvent;
		/// <summary>
		/// Event raised when the control indicates that the client has removed a virtual preset
		/// </summary>
		event EventHandler<VirtualPresetEventArgs> RemoveVirtualPresetEvent;
		/// <summary>
		/// Event raised when the control indicates that the client has updated as preset
		/// </summary>
		event EventHandler<VirtualPresetEventArgs> UpdateVirtualPresetEvent;
		/// <summary>
		/// Event raised when the control indicates that the client has started a virtual preset
		/// </summary>
		event EventHandler<VirtualPresetEventArgs> SetVirtualPresetEvent;
		/// <summary>
		/// Event raised to indicate that the client has requested to start/end an external virtual session.
		/// </summary>
		event EventHandler<ExternalCameraPtzBeginRequestEventArgs> ExternalCameraPtzBeginRequest;
		/// <summary>
		/// Event raised to indicate that the control has performed a PTZ action
		/// </summary>
		event EventHandler<ExternalCameraControlActionEventArgs> ExternalCameraControlAction;

		/// <summary>
		/// Controls whether a client can control a pane using the methods found in IExternalCameraControl. When set
		/// a client will only be allowed to control dome function if there is a current camera control session with
		/// the user property of CameraControlSessionUser.ExternalVideoClient.
		/// </summary>
		/// <param name="paneId">The pane for which that change will apply</param>
		/// <param name="externallyControlled">
		/// true: external control has a higher priority than internal control. IExternalCameraControl functions can be called without 
		///       starting an explicit control session, however other user (local UI and alarm workload) will be prevented from controlling
		///       the pane if they have not started a control session on the pane.
		/// false: External control shares the same priority as internal control. IExternalCameraControl functions can only be called
		///       after the client has started an explicit control session.
		/// </param>
		MediaResultCode SetPaneExternalControlState( int paneId, bool externallyControlled );
		/// <summary>
		/// Get the current External control state for a pane
		/// </summary>
		/// <param name="paneId">Zero based index of the pane</param>
		bool GetPaneExternalControlState( int paneId );

		/// <summary>
		/// Method used to set the list of locally managed Virtual Presets for a pane
		/// </summary>
		MediaResultCode SetVirtualPresets( int paneId, System.Array virtualPresets );
	}
}
