using System;
using System.Windows;
using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.Interface
{
	/// <summary>
	/// Adds the DomePresetRunEvent notification to IPtz; handlers receive a DomePresetRunEventArgs
	/// when a preset run is requested.
	/// </summary>
	public interface IPtz2 : IPtz
	{
		/// <summary>
		/// Defines a delegate for handling the "DomePresetRun" event that
		/// may be raised when a preset camera position run is requested.
		/// </summary>
		/// <param name="sender">The object calling the method.</param>
		/// <param name="e">The event data.</param>
		event EventHandler<DomePresetRunEventArgs> DomePresetRunEvent;
	}

	/// <summary>
	/// Adds a per-pane query for time since the last PTZ action; the TimeSpan out value is
	/// meaningful only when the returned code indicates success.
	/// </summary>
	public interface IPtz3 : IPtz2, IPtz
	{
		/// <summary>
		/// This method gets time since last ptz action given a paneId
		/// </summary>
		MediaResultCode GetTimeSinceLastPtzActionFromPaneId(int paneId, out TimeSpan timeSinceLastAction);
	}

	/// <summary>
	/// Adds CameraControlSessionExEvent, raised when a camera control session message is detected,
	/// on top of the earlier PTZ levels.
	/// </summary>
	public interface IPtz4 : IPtz3, IPtz2, IPtz
	{
		/// <summary>
		/// Defines a delegate for handling the "CameraControlSessionEx" event that
		/// may be raised when a camera control session message is detected.
		/// </summary>
		/// <param name="sender">The object calling the method.</param>
		/// <param name="e">The event data.</param>
		event EventHandler<CameraControlSessionEventArgs> CameraControlSessionExEvent;
	}

    /// <summary>
    /// A face of the media renderer that MediaRendererV2 implements; its callers use the
    /// renderer itself, so it declares no member of its own.
    /// </summary>
    public interface IPtz
    {
    }
}
