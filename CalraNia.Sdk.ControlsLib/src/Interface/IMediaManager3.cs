using System;

using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.Interface
{
	/// <summary>
	/// Extensions to IMediaManager2
	/// </summary>
	public interface IMediaManager3 : IMediaManager2
	{
		/// <summary>
		/// Event raised when the control detects a mouse drag action (mouse down + mouse move).
		/// </summary>
		event EventHandler<DragActionEventArgs> VideoControlDragActionEvent;

		/// <summary>
		/// includeEmpty defaults to false; as an optional parameter its default is compiled into
		/// callers, so changing it does not affect callers already built against it.
		/// </summary>
		MediaResultCode GetPaneDetails( int paneId, out IVideoPaneDetails details, bool includeEmpty = false );

		#region Quick Start
		/// <summary>
		/// Clears the specified pane, removing the
		/// video, stopping the audio, and resets
		/// state back to the default status. Does not
		/// necessarily clear or erase the dewarping settings on the pane.
		/// <seealso cref="CalraNia.Sdk.ControlsLib.Common.MediaManagerEventArgs"/>
		/// <seealso cref="CalraNia.Sdk.ControlsLib.Common.MediaResultCode"/>
		/// </summary>
		/// <param name="paneId">the index number of the pane</param>
		/// <returns>Success if OK, CommandFailure if otherwise</returns>
		MediaResultCode ClearPane( int paneId );
		#endregion Quick Start
	}
}
