using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.UserControls;

namespace CalraNia.Sdk.ControlsLib.Controls
{
	/// <summary>
	/// The renderer in playback use: its panes play clip files that a recorder retrieved, laid out,
	/// overlaid and stopped as the live renderer's are.
	/// </summary>
	public class MediaPlayback : MediaRendererV2
	{
		/// <summary>
		/// Plays a stream of a clip file on a pane: its video, and its audio when the video opened.
		/// </summary>
		public MediaResultCode MediaStreamPlayback(int paneId, int streamId, string clipLocation)
		{
			MediaResultCode result = MediaStreamPlaybackVideo(paneId, streamId, clipLocation);
			if (result == MediaResultCode.Success)
			{
				MediaStreamPlaybackAudio(paneId, streamId, clipLocation);
			}
			return result;
		}
	}
}
