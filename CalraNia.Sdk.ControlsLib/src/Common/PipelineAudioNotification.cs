namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The audio device state the renderer reports: the SDK's AudioDeviceStatus names without the prefix (GetEnumCode maps them by name), with None and AudioOff for no state and no audio.
	/// </summary>
	public enum PipelineAudioNotification
	{
		None = -2,
		AudioOff = -1,
		AudioHardwareAvailable = 0,
		AudioHardwareUnavailable = 1,
		AudioChannelAvailable = 2,
		AudioChannelUnavailable = 3,
	}
}
