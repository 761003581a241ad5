/*
 * Drives playback in the video control. A stream is started into a pane from a clip location, and
 * seek, stop, frame step and status calls follow. Every method reports a ResultCode and returns
 * any data through out parameters. Offsets are whole integers in seconds, and only some calls name
 * a pane.
 */
using System;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Playback interface, with the members VideoControlClass implements for it;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPlayback4 : IPlayback3
    {
		ResultCode MediaStreamPlayback([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);
		ResultCode PlaybackStartFromOffset([In] int offsetSeconds);
		ResultCode PlaybackSeekToOffset([In] int offsetSeconds);
		ResultCode PlaybackSeekToEnd();
		ResultCode PlaybackStop();
		ResultCode PlaybackExecute([In] StreamingAction action);
		ResultCode PlaybackFrameStep([In] int speed);
		/// <summary>
		/// The maximum offset arrives through out, separately from the ResultCode that is returned.
		/// </summary>
		ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);
		/// <summary>
		/// Returns the time twice as BSTR strings, once in UTC and once in local time, together
		/// with speed, offset and a paused flag.
		/// </summary>
		ResultCode GetPlaybackStatus(out int speed, out int offsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);
		ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);
		ResultCode MediaStreamPlaybackVideo([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);
		ResultCode MediaStreamPlaybackAudio([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);
		/// <summary>
		/// startUtc is marshaled as an OLE DATE, which keeps no DateTimeKind, so a local time would
		/// pass through unconverted.
		/// </summary>
		ResultCode PlaybackStartFrom([In] DateTime startUtc);
		ResultCode SetPlaybackSyncType([In] PlaybackSyncType Type);
    }
}
