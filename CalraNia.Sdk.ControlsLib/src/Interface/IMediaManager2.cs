using System;

using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.Interface
{
	/// <summary>
	/// A new interface derived from IMediaManager that provides the method signatures for backward compatibiltiy
	/// when existing methods are modified and new methods introduced. During the extension phase we want to support older consumers
	/// of the SDK that are dependant on the original IMediaManager interface and not impact them when the IMediaManager interface
	/// is updated.
	/// This interface will in the future be extended to introduce additional methods, and to allow some existing
	/// methods to be re-implemented with slightly different (e.g renamed, or with different args) signautures.
	/// Concrete implementation classes can then be extended with new interfaces. Consumers of the SDK will still work with any modifications
	/// as they just need to satisify the original interface, while new consumers can use the new methods
	/// The implementation an extended interface should derive from the previous interface, for example a Version3 of an interface
	/// would drive from Version2.
	/// </summary>
	public interface IMediaManager2 : IMediaManager
	{ 
		#region WORK ON USING THE VIEW SIZE IN MODELS (like SXM) TO MAINTAIN PROPER ASPECT
		/// <summary>
		/// New events live only on this interface, so consumers holding plain IMediaManager never
		/// see them.
		/// </summary>
		event EventHandler<MouseMoveEventArgs> VideoControlMouseMoveEvent;
		#endregion WORK ON USING THE VIEW SIZE IN MODELS (like SXM) TO MAINTAIN PROPER ASPECT

		#region AUDIO
		event EventHandler<AudioStateChangeEventArgs> AudioStateChangeEvent;
		#endregion AUDIO

		/// <summary>
		/// Takes the concrete config class, not the ILiveImageCaptureStreamConfig interface.
		/// </summary>
		MediaResultCode StartLiveStreamCapture( LiveImageCaptureStreamConfig config );
		/// <summary>
		/// Takes no pane or config, so it stops capture without naming which one.
		/// </summary>
		MediaResultCode StopLiveStreamCapture();
		/// <summary>
		/// Returns UTC time, local time and the time zone name together through out parameters.
		/// </summary>
		MediaResultCode GetCurrentDateTime( int paneId, out DateTime dateTimeUTC, out DateTime dateTimeLocal, out string dateTimeZone );
	}
}
