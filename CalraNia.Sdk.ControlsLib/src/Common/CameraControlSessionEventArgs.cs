/*
 * Carries a pane's camera control session state, active or not, with the result code passed to the
 * base event args.
 */
namespace CalraNia.Sdk.ControlsLib.Common
{
	public class CameraControlSessionEventArgs : MediaManagerEventArgs
	{
		/// <summary>
		/// Defaults to pane -1, inactive, Generic_Failure.
		/// </summary>
		public CameraControlSessionEventArgs() : this( -1, false, MediaResultCode.Generic_Failure )
		{
		}

		public CameraControlSessionEventArgs( int paneId, bool isActive, MediaResultCode result ) : base( paneId, result )
		{
			IsActive = isActive;
		}

		public bool IsActive { get; private set; }
	}
}
