using System;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Event Args for event used to signal that an analog/internal Dome Preset has been selected. This is distinct from 
	/// VirtualPresetRunEventArgs because there may be different AVA actions or logic associated with each type of Preset
	/// </summary>
	public class DomePresetRunEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are stored as given, with no range check on the pane or the preset number.
		/// </summary>
		public DomePresetRunEventArgs( int paneId, int preset )
		{
			PaneId = paneId;
			Preset = preset;
		}
		public int PaneId { get; private set; }
		public int Preset { get; private set; }
	}
}
