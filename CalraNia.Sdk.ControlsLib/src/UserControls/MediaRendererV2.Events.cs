/*
 * Declares the renderer's public events. Every event except StreamingStarted and StreamingStopped
 * has a private raiser that invokes it with the renderer as sender and passes its args on
 * unchanged. Fourteen of the twenty-seven events carry MediaManagerEventArgs, whose constructor
 * takes a pane id and a result; the rest carry the richer args types from Common. The events and
 * raisers are all members of MediaRendererV2, so only the renderer's own partial pieces can fire
 * them.
 */
using System;
using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	/// <summary>
	/// The renderer's events that its other pieces raise, each with its raiser.
	/// </summary>
	public partial class MediaRendererV2
	{
		public event EventHandler<DomePresetRunEventArgs> DomePresetRunEvent;
		private void OnDomePresetRunEvent(DomePresetRunEventArgs args)
		{
			// The null-conditional call reads the delegate once, so raising with no subscribers
			// does nothing, and a handler removed on another thread between the check and the call
			// cannot cause a NullReferenceException; every raiser below follows the same pattern.
			DomePresetRunEvent?.Invoke(this, args);
		}

		/// <summary>
		/// There are two camera control session events: this one carries
		/// CameraControlSessionEventArgs, and CameraControlSessionEvent further down carries only
		/// the base MediaManagerEventArgs, so subscribers pick the one whose args they need.
		/// </summary>
		public event EventHandler<CameraControlSessionEventArgs> CameraControlSessionExEvent;
		private void OnCameraControlSessionExEvent(CameraControlSessionEventArgs args)
		{
			CameraControlSessionExEvent?.Invoke(this, args);
		}

		public event EventHandler<DragActionEventArgs> VideoControlDragActionEvent;
		/// <summary>
		/// The raiser's name does not match its event: OnDragActionEvent fires
		/// VideoControlDragActionEvent. Search by the event name when tracing subscribers.
		/// </summary>
		private void OnDragActionEvent(DragActionEventArgs args)
		{
			VideoControlDragActionEvent?.Invoke(this, args);
		}

		public event EventHandler<MouseMoveEventArgs> VideoControlMouseMoveEvent;
		private void OnMouseMoveEvent(MouseMoveEventArgs args)
		{
			VideoControlMouseMoveEvent?.Invoke(this, args);
		}

		public event EventHandler<AudioStateChangeEventArgs> AudioStateChangeEvent;
		private void OnAudioStateChange(AudioStateChangeEventArgs args)
		{
			AudioStateChangeEvent?.Invoke(this, args);
		}

		/// <summary>
		/// The object tracking events (toggle, previous camera, start camera) share
		/// MediaManagerEventArgs, so a handler learns only the pane and result, not which tracking
		/// step occurred, unless it subscribes to each event separately.
		/// </summary>
		public event EventHandler<MediaManagerEventArgs> ToggleObjectTrackingEvent;
		private void OnToggleObjectTrackingEvent(MediaManagerEventArgs args)
		{
			ToggleObjectTrackingEvent?.Invoke(this, args);
		}

		public event EventHandler<StreamingEventArgs> StreamingStatusEvent;
		private void OnStreamingStatusEvent(StreamingEventArgs args)
		{
			StreamingStatusEvent?.Invoke(this, args);
		}

		public event EventHandler<StreamingSelectionChangeEventArgs> StreamingSelectionChange;
		private void OnStreamingSelectionChangeEvent(StreamingSelectionChangeEventArgs args)
		{
			StreamingSelectionChange?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> SetFocusEvent;
		private void OnSetFocusEvent(MediaManagerEventArgs args)
		{
			SetFocusEvent?.Invoke(this, args);
		}

		/// <summary>
		/// The Ex event carries PlaybackEventArgs: the start time, the current and last offsets in
		/// seconds, the speed and the pause state.
		/// </summary>
		public event EventHandler<PlaybackEventArgs> PlaybackStatusEventEx;
		private void OnPlaybackStatusEventEx(PlaybackEventArgs args)
		{
			PlaybackStatusEventEx?.Invoke(this, args);
		}

		public event EventHandler<OverlayControlClickRequestEventArgs> OverlayRightClickEvent;
		private void OnOverlayRightClickEvent(OverlayControlClickRequestEventArgs args)
		{
			OverlayRightClickEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> ObjectTrackingStartCameraEvent;
		private void OnObjectTrackingStartCameraEvent(MediaManagerEventArgs args)
		{
			ObjectTrackingStartCameraEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> ObjectTrackingPreviousCameraEvent;
		private void OnObjectTrackingPreviousCameraEvent(MediaManagerEventArgs args)
		{
			ObjectTrackingPreviousCameraEvent?.Invoke(this, args);
		}

		public event EventHandler<MouseWheelMoveEventArgs> MouseWheelMoveEvent;
		private void OnMouseWheelMoveEvent(MouseWheelMoveEventArgs args)
		{
			MouseWheelMoveEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaStateChangeEventArgs> MediaStateChangeEvent;
		/// <summary>
		/// MediaStateChangeEventArgs derives from MediaManagerEventArgs, so handlers get the pane
		/// id and result along with the new PaneState.
		/// </summary>
		private void OnMediaStateChange(MediaStateChangeEventArgs args)
		{
			MediaStateChangeEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> MediaPipelineErrorEvent;
		private void OnMediaPipelineError(MediaManagerEventArgs args)
		{
			MediaPipelineErrorEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaPaneFeatureInfoEventArgs> MediaPaneFeatureInfoEvent;
		private void OnMediaPaneFeatureInfoEvent(MediaPaneFeatureInfoEventArgs args)
		{
			MediaPaneFeatureInfoEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> MediaPaneDoubleClicked;
		private void OnMediaPaneDoubleClicked(MediaManagerEventArgs args)
		{
			MediaPaneDoubleClicked?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> MediaPaneClicked;
		private void OnMediaPaneClicked(MediaManagerEventArgs args)
		{
			MediaPaneClicked?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> MediaConnectionLost;
		private void OnMediaConnectionLost(MediaManagerEventArgs args)
		{
			MediaConnectionLost?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> MediaConnectSuccess;
		private void OnMediaConnectSuccess(MediaManagerEventArgs args)
		{
			MediaConnectSuccess?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> MediaConnectError;
		private void OnMediaConnectError(MediaManagerEventArgs args)
		{
			MediaConnectError?.Invoke(this, args);
		}

		public event EventHandler<AudioNotificationEventArgs> AudioNotificationEvent;
		private void OnAudioNotificationEvent(AudioNotificationEventArgs args)
		{
			AudioNotificationEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> CameraControlSessionEvent;
		private void OnCameraControlSessionEvent(MediaManagerEventArgs args)
		{
			CameraControlSessionEvent?.Invoke(this, args);
		}

		public event EventHandler<MediaManagerEventArgs> Created;
		private void OnCreated(MediaManagerEventArgs args)
		{
			Created?.Invoke(this, args);
		}

		/// <summary>
		/// StreamingStarted and StreamingStopped have no raiser in this file; since an event can
		/// only be invoked from inside its declaring class, any code that fires them must be in
		/// MediaRendererV2 itself.
		/// </summary>
		public event EventHandler<MediaManagerEventArgs> StreamingStarted;

		public event EventHandler<MediaManagerEventArgs> StreamingStopped;
	}
}
