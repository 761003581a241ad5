using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Received when a client asks to begin PTZ control of a camera through the external camera
	/// control interface.
	/// </summary>
	public class ExternalCameraPtzBeginRequestEventArgs : EventArgs
	{
		public ExternalCameraPtzBeginRequestEventArgs( IVideoPtzBeginControlRequest request )
		{
			Request = request;
		}

		public IVideoPtzBeginControlRequest Request { get; private set; }
	}
}
