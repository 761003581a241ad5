/*
 * Attaches the renderer to the video control of its hosted ActiveX control and wraps four of that
 * control's pane calls. Each wrapper does its work inside ShutdownGuardResult and returns
 * SetupError when IsValidControl fails. Otherwise it converts the control's return through
 * GetMediaResultCode, and if the call throws, it traces the exception and returns the code derived
 * from it. Out values are captured in locals outside the guard lambda, so callers still get a
 * defined value on any failure path.
 */
using System;
using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	/// <summary>
	/// Calls of the renderer's interfaces and the hookup of its video control that its other
	/// pieces use.
	/// </summary>
	public partial class MediaRendererV2
	{
		/// <summary>
		/// Set once InitializeComponent has built the content.
		/// </summary>
		private bool _contentLoaded;

		/// <summary>
		/// Takes the video control of the hosted ActiveX control and subscribes the handlers that
		/// turn its events into the renderer's.
		/// </summary>
		private void SetVideoControlInstance()
		{
			// This is a direct cast, so an OCX object of another type throws InvalidCastException
			// here; only a null from GetOcx reaches the early return, which leaves every handler
			// unattached and _instanceSet unchanged.
			_videoControlInstance = (VideoControlClass)_axControl.GetOcx();
			if (_videoControlInstance == null) return;
			// Attaching a second time adds every handler again, after which each control event
			// would reach the renderer twice.
			_videoControlInstance.OnControlRightMouseClick += _videoControlInstance_OnControlRightMouseClick;
			_videoControlInstance.MouseMove += videoControlInstance_MouseMove;
			_videoControlInstance.PaneAudioStateChange += _videoControlInstance_PaneAudioStateChange;
			_videoControlInstance.DragAction += videoControlInstance_DragAction;
			_videoControlInstance.MediaPaneFeatureInfo += videoControl_MediaPaneFeatureInfo;
			_videoControlInstance.StreamingStarted += videoControl_StreamingStarted;
			_videoControlInstance.StreamingStopped += videoControl_StreamingStopped;
			_videoControlInstance.StreamingStatus += videoControl_StreamingStatus;
			_videoControlInstance.StreamingSelectionChange += _videoControl_StreamingSelectionChange;
			_videoControlInstance.PlaybackStatus2 += _videoControl_PlaybackStatus;
			_videoControlInstance.DomePresetRun += videoControlInstance_DomePresetRun;
			_videoControlInstance.CameraControlSessionEx += videoControlInstance_CameraControlSessionEx;
			_videoControlInstance.ToggleObjectTracking += videoControl_ToggleObjectTracking;
			_videoControlInstance.ObjectTrackingPreviousCamera += videoControl_ObjectTrackingPreviousCamera;
			_videoControlInstance.ObjectTrackingStartCamera += videoControl_ObjectTrackingStartCamera;
			_videoControlInstance.ExternalCameraPtzBeginRequest += _videoControlInstance_ExternalCameraPtzBeginRequest;
			_videoControlInstance.ExternalCameraControlAction += _videoControlInstance_ExternalCameraControlAction;
			_videoControlInstance.AddVirtualPreset += _videoControlInstance_AddVirtualPreset;
			_videoControlInstance.RemoveVirtualPreset += _videoControlInstance_RemoveVirtualPreset;
			_videoControlInstance.UpdateVirtualPreset += _videoControlInstance_UpdateVirtualPreset;
			_videoControlInstance.SetVirtualPreset += _videoControlInstance_SetVirtualPreset;
			// Set last, so it becomes true only after all twenty-one subscriptions succeed; an
			// exception partway through leaves it unset.
			_instanceSet = true;
		}

		public MediaResultCode SetPaneCameraNumber(int paneId, int cameraId)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				try
				{
					// The pane and camera ids pass straight to the control with no range check
					// here; any rejection comes back through the control's return code.
					return GetMediaResultCode(_videoControlInstance.SetPaneCameraNumber(paneId, cameraId));
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					return ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
			});
		}

		public MediaResultCode ClearPaneCameraNumber(int paneId)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				try
				{
					return GetMediaResultCode(_videoControlInstance.ClearPaneCameraNumber(paneId));
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					return ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
			});
		}

		/// <summary>
		/// The control counts the time since a pane's last PTZ action in milliseconds.
		/// </summary>
		public MediaResultCode GetTimeSinceLastPtzActionFromPaneId(int paneId, out TimeSpan timeSinceLastAction)
		{
			// Declared outside the lambda so the control's out write survives it. It stays 0 when
			// the guard, the validity check or the call fails, giving TimeSpan.Zero.
			int milliseconds = 0;
			MediaResultCode result = ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				try
				{
					return GetMediaResultCode(_videoControlInstance.GetTimeSinceLastPtzAction(paneId, out milliseconds));
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					return ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
			});
			// Converted whatever the result; for example, 1500 ms becomes 00:00:01.5. Callers
			// should check the result before trusting the value.
			timeSinceLastAction = TimeSpan.FromMilliseconds(milliseconds);
			return result;
		}

		public MediaResultCode GetPaneDetails(int paneId, out IVideoPaneDetails details, bool includeEmpty = false)
		{
			IVideoPaneDetails found = null;
			MediaResultCode result = ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				try
				{
					// The cast to IVideoControl8 throws InvalidCastException if the control lacks
					// that interface; the catch turns this into a result code, and found stays
					// null.
					return GetMediaResultCode(((IVideoControl8)_videoControlInstance).GetPaneDetails(paneId, includeEmpty, out found));
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					return ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
			});
			// details is null on every path where the control did not fill it.
			details = found;
			return result;
		}
	}
}
