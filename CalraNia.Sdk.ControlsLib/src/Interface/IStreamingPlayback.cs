using System;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Interface
{
	/// <summary>
	/// Opening is per pane, but Play, Pause, Stop, FastForward, Reverse and FrameStep take no pane
	/// ID and act on the currently loaded stream, so a stream must be opened with OpenStream,
	/// OpenStreamEx or OpenClip before those transport calls have anything to act on. Timeouts are
	/// in milliseconds. FastForward and Reverse return a Tuple of result code and StreamingAction
	/// because the action actually started can differ from the one requested, so callers should
	/// read Item2 rather than assume. FrameStep advances by a sample count; this contract sets no
	/// range for zero or negative steps. OpenStreamEx additionally takes a start time and flags for
	/// starting paused and with audio.
	/// </summary>
	public interface IStreamingPlayback
	{
		/// <summary>
		/// Attempts to open the specified media stream on the specified media URI.
		/// </summary>
		/// <param name="paneId">Pane Id</param>
		/// <param name="mediaUri">Media URI like sdk://guid?StreamID=0&SecKey=677345</param>
		/// <param name="timeout">Timeout in milliseconds</param>
		/// <returns>Media Result Code</returns>
		MediaResultCode OpenStream(int paneId, string mediaUri, int timeout);

		/// <summary>
		/// This method opens the specified paneId with the specified streamId for playback.
		/// </summary>
		/// <param name="paneId">Pane Id</param>
		/// <param name="streamId">Stream Id</param>
		/// <param name="clipLocation">Clip Location</param>
		/// <returns>MediaResultCode</returns>
		MediaResultCode OpenClip(int paneId, int streamId, string clipLocation);

		/// <summary>
		/// Attempts to close the media stream occuring on the specified pane ID.
		/// </summary>
		/// <param name="paneId">Pane Id</param>
		/// <returns>Media Result Code</returns>
		MediaResultCode Close(int paneId);

		/// <summary>
		/// Attempts to play the currently loaded media stream.
		/// </summary>
		/// <returns></returns>
		MediaResultCode Play();

		/// <summary>
		/// Attempts to pause the currently loaded media stream.
		/// </summary>
		/// <returns></returns>
		MediaResultCode Pause();

		/// <summary>
		/// Attempts to stop the currently loaded media stream.
		/// </summary>
		/// <returns></returns>
		MediaResultCode Stop();
        
		/// <summary>
		/// Attempts to Fast Forward the currently loaded media stream.
		/// </summary>
		/// <returns>Tuple of Media Result Code and StreamingAction. 
        /// The StreamingAction represents the action that was actually started.</returns>
        Tuple<MediaResultCode, StreamingAction> FastForward();

        /// <summary>
        /// Attempts to rewind the currently loaded media stream.
        /// </summary>
        /// <returns>Tuple of Media Result Code and StreamingAction. 
        /// The StreamingAction represents the action that was actually started.</returns>
        Tuple<MediaResultCode,StreamingAction> Reverse();

        /// <summary>
        /// Attempts to advance the stream by the specified number of media samples
        /// </summary>
        /// <param name="steps">Number of steps to advance.</param>
        /// <returns>Media Result Code.</returns>
        MediaResultCode FrameStep(int steps);
		
		/// <summary>
		/// Attempts to open the specified media stream on the specified media URI.
		/// </summary>
		/// <param name="paneId">Pane Id</param>
		/// <param name="mediaUri">Media URI like sdk://guid?StreamID=0&SecKey=677345</param>
		/// <param name="startTime"> Start time </param>
		/// <param name="startPaused"> Start Paused </param>
		/// <param name="startAudio"> Start Audio</param>
		/// <param name="timeout">Timeout in milliseconds</param>
		/// <returns>Media Result Code</returns>
		MediaResultCode OpenStreamEx(int paneId, string mediaUri, DateTime startTime, bool startPaused, bool startAudio, int timeout);
	}
}
