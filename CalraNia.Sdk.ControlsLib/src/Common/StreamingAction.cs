namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The renderer's StreamingAction: the SDK enum of that name without the prefix, value for value, since the renderer converts between the two by number.
	/// </summary>
	public enum StreamingAction
	{
		None = 0,
		Play = 1,
		Pause = 2,
		FwdSpeedX1 = 3,
		FwdSpeedX2 = 4,
		FwdSpeedX3 = 5,
		FwdSpeedX4 = 6,
		RevSpeedX1 = 7,
		RevSpeedX2 = 8,
		RevSpeedX3 = 9,
		RevSpeedX4 = 10,
		RevSpeedX8 = 11,
		RevSpeedX16 = 12,
		FwdSpeedX8 = 13,
		FwdSpeedX16 = 14,
	}
}
