namespace CalraNia.Sdk.ControlsLib.Icons
{
	/// <summary>
	/// Audio: a speaker with sound waves, or crossed out while muted; ToggleMuteAudio switches the two.
	/// </summary>
	public class AudioMuteIcon : PlaybackIcon
	{
		private bool _isAudioMute;

		public bool IsAudioMute
		{
			get { return _isAudioMute; }
		}

		protected override string Figure
		{
			get
			{
				return "M0,3 H3 L7,0 V10 L3,7 H0Z " + (_isAudioMute
					? "M8,3.5 L8.5,3 L12,6.5 L11.5,7Z M8,6.5 L11.5,3 L12,3.5 L8.5,7Z"
					: "M8,4 H9 V6 H8Z M10,2 H11 V8 H10Z");
			}
		}

		public void ToggleMuteAudio()
		{
			_isAudioMute = !_isAudioMute;
			Redraw();
		}
	}
}
