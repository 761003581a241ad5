namespace CalraNia.Sdk.ControlsLib.Icons
{
	/// <summary>
	/// Fast reverse: two triangles pointing left.
	/// </summary>
	public class FastRewIcon : PlaybackIcon
	{
		protected override string Figure
		{
			get { return "M12,0 L6,5 12,10Z M6,0 L0,5 6,10Z"; }
		}
	}
}
