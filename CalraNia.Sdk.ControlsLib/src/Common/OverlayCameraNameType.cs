namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The renderer's OverlayCameraNameType: the SDK enum of that name without the prefix, value for value, since the renderer converts between the two by number.
	/// </summary>
	public enum OverlayCameraNameType
	{
		ActualName = 0,
		CustomName = 1,
	}
}
