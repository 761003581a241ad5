using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The streaming selection changed: whether it is a valid one, and the result.
	/// </summary>
	public class StreamingSelectionChangeEventArgs : EventArgs
	{
		public StreamingSelectionChangeEventArgs( bool isValidSelection, MediaResultCode result )
		{
			IsValidSelection = isValidSelection;
			Result = result;
		}

		public bool IsValidSelection { get; private set; }

		public MediaResultCode Result { get; private set; }
	}
}
