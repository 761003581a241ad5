using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Received when a client requests a PTZ action on, or without having set, an explicit Control Session
	/// via the IExternalCameraControlInterface  
	/// </summary>
	public class ExternalCameraControlActionEventArgs : EventArgs
	{
		/// <summary>
		/// The action reference is stored as given; null is not rejected.
		/// </summary>
		public ExternalCameraControlActionEventArgs( IVideoPtzControlAction action )
		{
			Action = action;
		}
		public IVideoPtzControlAction Action { get; private set; }
	}
}
