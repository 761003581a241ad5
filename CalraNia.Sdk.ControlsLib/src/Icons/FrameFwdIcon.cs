namespace CalraNia.Sdk.ControlsLib.Icons
{
	/// <summary>
	/// Forward: a triangle pointing right while playing; a triangle against a bar (one frame ahead)
	/// while paused.
	/// </summary>
	public class FrameFwdIcon : PlaybackIcon
	{
		private bool _paused;

		protected override string Figure
		{
			get { return _paused ? "M0,0 L8,5 0,10Z M9,0 H11 V10 H9Z" : "M2,0 L10,5 2,10Z"; }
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
