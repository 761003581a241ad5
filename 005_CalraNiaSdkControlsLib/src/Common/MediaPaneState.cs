namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The pane state the renderer reports: the SDK's MediaPaneState names without the prefix (GetEnumCode maps them by name), with NONE for no state and MediaPaneState_Loading for a state not yet known.
	/// </summary>
	public enum MediaPaneState
	{
		NONE = -2,
		MediaPaneState_Loading = -1,
		Unknown = 0,
		Disconnected = 1,
		Connected = 2,
		Live = 3,
		Trick = 4,
		Idle = 5,
		PendingLive = 6,
		PendingTrick = 7,
		Retrieve = 8,
		Playback = 9,
	}
}
