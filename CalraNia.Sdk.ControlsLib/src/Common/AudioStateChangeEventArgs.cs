using System;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// EventArgs for AudioStateChangeEvents
	/// </summary>
	public class AudioStateChangeEventArgs : MediaManagerEventArgs
	{
		/// <summary>
		/// Enumeration definition that describes the audio state of a pane
		/// </summary>
		public PaneAudioStatus PaneStatus { get; private set; }

		/// <summary>
		/// With no arguments the status starts as Unknown, the zero value of the enum.
		/// </summary>
		public AudioStateChangeEventArgs() : base()
		{
			PaneStatus = PaneAudioStatus.Unknown;
		}

		public AudioStateChangeEventArgs( int paneId, MediaResultCode result, PaneAudioStatus paneStatus ) : base( paneId, result )
		{
			PaneStatus = paneStatus;
		}
	}
}
