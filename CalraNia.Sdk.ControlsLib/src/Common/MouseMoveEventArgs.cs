using System;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Event Args for mouse move events
	/// </summary>
	public class MouseMoveEventArgs : EventArgs
	{
		/// <summary>
		/// Coordinates are stored unscaled; no DPI adjustment is applied to them.
		/// </summary>
		public MouseMoveEventArgs( int x, int y )
		{
			X = x;
			Y = y;
		}

		public int X { get; private set; }
		public int Y { get; private set; }
	}
}
