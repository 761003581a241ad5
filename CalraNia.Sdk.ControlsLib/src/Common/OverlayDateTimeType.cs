namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The renderer's OverlayDateTimeType: the SDK enum of that name without the prefix, value for value, since the renderer converts between the two by number; None, for no type read yet, is outside the SDK's values.
	/// </summary>
	public enum OverlayDateTimeType
	{
		None = -1,
		RecorderTime = 0,
		LocalTime = 1,
		UtcTime = 2,
	}
}
