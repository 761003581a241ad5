using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The mouse wheel moved over the video: the keys held, the wheel delta and the position.
	/// </summary>
	public class MouseWheelMoveEventArgs : EventArgs
	{
		public MouseWheelMoveEventArgs( short keys, int delta, int x, int y )
		{
			Keys = keys;
			Delta = delta;
			X = x;
			Y = y;
		}

		public short Keys { get; private set; }

		public int Delta { get; private set; }

		public int X { get; private set; }

		public int Y { get; private set; }
	}
}
