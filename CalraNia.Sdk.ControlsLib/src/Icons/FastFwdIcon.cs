namespace CalraNia.Sdk.ControlsLib.Icons
{
	/// <summary>
	/// Fast forward: two triangles pointing right.
	/// </summary>
	public class FastFwdIcon : PlaybackIcon
	{
		protected override string Figure
		{
			get { return "M0,0 L6,5 0,10Z M6,0 L12,5 6,10Z"; }
		}
	}
}
