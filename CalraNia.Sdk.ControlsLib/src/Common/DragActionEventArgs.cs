using System;
using System.Windows;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// EventArgs for Drag (mouse down, mouse move and mouse up) events.
	/// </summary>
	public class DragActionEventArgs : EventArgs
	{
		public DragActionEventArgs( int x, int y, bool firstDragEvent )
		{
			// The raw coordinates are kept, and any scaling happens only when the position is
			// read.
			_position = new Point( x, y );
			FirstEventInSequence = firstDragEvent;
		}

		/// <summary>
		/// Divides by the scaling factor, e.g. (300, 150) at 1.5 gives (200, 100); a factor of zero
		/// gives infinite or NaN coordinates.
		/// </summary>
		public Point GetPosition( double dpiScaling )
		{
			if ( dpiScaling == 1.0) {
				return _position;
			}
			return new Point( _position.X / dpiScaling, _position.Y / dpiScaling );
		}

		public bool FirstEventInSequence { get; private set; }

		Point _position;
	}
}
