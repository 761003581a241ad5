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
	}
}
