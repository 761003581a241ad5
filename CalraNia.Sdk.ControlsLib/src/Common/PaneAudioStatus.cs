namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Describes the state of the audio capture on the AVA system.
	/// </summary>
	public enum PaneAudioStatus : int
	{
		/// <summary>
		/// Zero is the default, so an unset status reads as Unknown.
		/// </summary>
		Unknown = 0,
		Stopped = 1,
		Started = 2
	}
}
