using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The streaming status: the speed and whether it is paused.
	/// </summary>
	public class StreamingEventArgs : EventArgs
	{
		public StreamingEventArgs( int speed, bool isPaused )
		{
			Speed = speed;
			IsPaused = isPaused;
		}

		public int Speed { get; private set; }

		public bool IsPaused { get; private set; }
	}
}
