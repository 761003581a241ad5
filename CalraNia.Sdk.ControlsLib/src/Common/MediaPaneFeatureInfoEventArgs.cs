using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// What a pane shows and offers: its camera, recorder and the recorder's time zone, and whether it has audio, PTZ and streaming.
	/// </summary>
	public class MediaPaneFeatureInfoEventArgs : EventArgs
	{
		public MediaPaneFeatureInfoEventArgs( int paneId, string cameraName, string recorderName, string recorderTimeZone, bool isAudio, bool isPtz, bool isStreaming )
		{
			PaneId = paneId;
			CameraName = cameraName;
			RecorderName = recorderName;
			RecorderTimeZone = recorderTimeZone;
			IsAudio = isAudio;
			IsPtz = isPtz;
			IsStreaming = isStreaming;
		}

		public int PaneId { get; private set; }

		public string CameraName { get; private set; }

		public string RecorderName { get; private set; }

		public string RecorderTimeZone { get; private set; }

		public bool IsAudio { get; private set; }

		public bool IsPtz { get; private set; }

		public bool IsStreaming { get; private set; }
	}
}
