using System;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The base of the renderer's event data: the pane the event concerns and the result of the
	/// operation behind it.
	/// </summary>
	public class MediaManagerEventArgs : EventArgs
	{
		public int PaneId { get; private set; }

		public MediaResultCode Result { get; private set; }

		public MediaManagerEventArgs()
		{
		}

		public MediaManagerEventArgs(int paneId, MediaResultCode result)
		{
			PaneId = paneId;
			Result = result;
		}
	}
}
