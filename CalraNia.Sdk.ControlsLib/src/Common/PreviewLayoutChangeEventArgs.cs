using System;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Raised before a renderer applies a new pane layout; carries the layout XML it was given.
	/// </summary>
	public class PreviewLayoutChangeEventArgs : EventArgs
	{
		public PreviewLayoutChangeEventArgs( string paneLayout )
		{
			PaneLayout = paneLayout;
		}

		public string PaneLayout { get; private set; }
	}
}
