using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// An overlay control was right-clicked; carries the control's request.
	/// </summary>
	public class OverlayControlClickRequestEventArgs : EventArgs
	{
		public OverlayControlClickRequestEventArgs( OverlayControlClickRequest request )
		{
			Request = request;
		}

		public OverlayControlClickRequest Request { get; private set; }
	}
}
