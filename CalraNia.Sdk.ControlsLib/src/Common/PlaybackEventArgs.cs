using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The playback status: its start, current and last offsets (seconds), speed and pause state.
	/// </summary>
	public class PlaybackEventArgs : EventArgs
	{
		public PlaybackEventArgs( DateTime start, int currentOffset, int maxOffset, int speed, bool isPaused )
		{
			Start = start;
			CurrentOffset = currentOffset;
			MaxOffset = maxOffset;
			Speed = speed;
			IsPaused = isPaused;
		}

		public DateTime Start { get; private set; }

		public int CurrentOffset { get; private set; }

		public int MaxOffset { get; private set; }

		public int Speed { get; private set; }

		public bool IsPaused { get; private set; }
	}
}
