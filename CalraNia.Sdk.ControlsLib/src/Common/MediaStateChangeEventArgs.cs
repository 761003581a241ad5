using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// A pane's media state changed: the pane, the result and its new state.
	/// </summary>
	public class MediaStateChangeEventArgs : MediaManagerEventArgs
	{
		public MediaStateChangeEventArgs( int paneId, MediaResultCode result, MediaPaneState paneState ) : base( paneId, result )
		{
			PaneState = paneState;
		}

		public MediaPaneState PaneState { get; private set; }
	}
}
