namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The renderer's OverlayTextEffectType: the SDK enum of that name without the prefix, value for value, since the renderer converts between the two by number.
	/// </summary>
	public enum OverlayTextEffectType
	{
		None = 0,
		DropShadowEffect = 1,
	}
}
