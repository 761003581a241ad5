namespace CalraNia.Sdk.ControlsLib.Icons
{
	/// <summary>
	/// Play / pause: the pause bars while playing, the play triangle while stopped.
	/// </summary>
	public class TrickPlayIcon : PlaybackIcon
	{
		private bool _playing;

		protected override string Figure
		{
			get { return _playing ? "M2,0 H5 V10 H2Z M7,0 H10 V10 H7Z" : "M2,0 L10,5 2,10Z"; }
		}

		public void StartPlaying()
		{
			_playing = true;
			Redraw();
		}

		public void StopPlaying()
		{
			_playing = false;
			Redraw();
		}
	}
}
