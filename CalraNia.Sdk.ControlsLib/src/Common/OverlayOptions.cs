using System;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The overlays a pane shows: the SDK's OverlayOptionsType without the prefix, value for value,
	/// since the renderer converts between the two by number.
	/// </summary>
	[Flags]
	public enum OverlayOptions
	{
		None = 0,
		StreamingControl = 1,
		PaneBorder = 2,
		CameraControl = 4,
		CameraName = 8,
		RecorderName = 16,
		LiveAudio = 32,
		MonitorId = 64,
		DateTime = 128,
		FrameRate = 256,
		Alarm = 512,
		Highlight = 1024,
		Bandwidth = 2048,
		Keyboard = 4096,
		ToggleObjectTracking = 16284,
		ObjectTrackingPreviousCamera = 32568,
		ObjectTrackingStartCamera = 65136,
		// the NVR clients' overlays, which the SDK's type has no bit for: each a flag of its own above the SDK's
		AudioImage = 1 << 17,
		DigitalZoom = 1 << 18,
		StreamVideoStatus = 1 << 19,
		RecordAlert = 1 << 20,
		MotionDetection = 1 << 21,
		ImageControlCameraSelection = 1 << 22,
		ImageControlPlayback = 1 << 23,
		ImageControlPtzTour = 1 << 24,
		ImageControlTwoWayAudio = 1 << 25,
		ImageControlVideoLoss = 1 << 26,
		SnapShot = 1 << 27,
		StatusBar = 1 << 28,
		TextControlStatusMsg = 1 << 29,
		TextControlZoomFeedback = 1 << 30,
	}
}
