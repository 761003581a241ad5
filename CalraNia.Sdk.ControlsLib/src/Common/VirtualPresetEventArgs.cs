using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Event Args for VirtualPreset Events
	/// </summary>
	public class VirtualPresetEventArgs : EventArgs
	{
		/// <summary>
		/// The preset is copied field by field into a new item, so later changes to the caller's
		/// object do not show up in the event.
		/// </summary>
		public VirtualPresetEventArgs( int paneId, IVirtualPresetItem preset )
		{
			PaneId = paneId;
			Preset = new VirtualPresetItemClass();
			// A null preset still yields a non-null Preset holding default field values.
			if ( preset != null ) {
				Preset.Id = preset.Id;
				Preset.XOrigin = preset.XOrigin;
				Preset.YOrigin = preset.YOrigin;
				Preset.zoom = preset.zoom;
				Preset.DisplayName = preset.DisplayName;
				Preset.DeWarpTypeSelected = preset.DeWarpTypeSelected;
			}
		}

		public IVirtualPresetItem Preset { get; private set; }

		/// <summary>
		/// Zero based pane id on which the associated client preset was updated
		/// </summary>
		public int PaneId { get; private set; }
	}
}
