namespace CalraNia.Sdk.ControlsLib.Icons
{
	/// <summary>
	/// Reverse: a triangle pointing left while playing; a bar against a triangle (one frame back)
	/// while paused.
	/// </summary>
	public class FrameRewIcon : PlaybackIcon
	{
		private bool _paused;

		protected override string Figure
		{
			get { return _paused ? "M0,0 H2 V10 H0Z M11,0 L3,5 11,10Z" : "M10,0 L2,5 10,10Z"; }
		}

		public void PauseMode()
		{
			_paused = true;
			Redraw();
		}

		public void PlayMode()
		{
			_paused = false;
			Redraw();
		}
	}
}
