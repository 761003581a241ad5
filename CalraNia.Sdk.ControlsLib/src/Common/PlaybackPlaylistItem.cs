using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// A playlist item is used to provide information to the Play APIs of a MediaManager. This defintion
	/// allows a client to define the elements of an item. The clipPath is mandatory in all cases.
	/// For some implementations the other properties can remain unset and will assume default values.
	/// </summary>
	public class PlaybackPlaylistItem : IMediaPlaybackPlaylistItem2
	{
		/// <summary>
		/// Gets or sets the UID, allows the caller to uniquely identify the playlist item, and may be used in callback events to identify illustrate which item has been played
		/// In many cases this value can be set to null and will not be used
		/// </summary>
		public string uID { get; set; }
		/// <summary>
		/// Gets or sets the path to the clip being played. This is the path as could be used to access the clip from the MediaServer.
		/// </summary>
		public string ClipPath { get; set; }
		/// <summary>
		/// Gets or sets the ID of the Stream that holds the desired MediaSamples. This is generally 0 for the video stream and 1 for the audio stream from a file managed by the aXiom MediaServer.
		/// </summary>
		public uint fileStreamId { get; set; }
		/// <summary>
		/// Gets or sets the number of seconds from the beginning of the clip at which point playback is to begin.
		/// </summary>
		public uint StartOffsetSecs { get; set; }
		/// <summary>
		/// Gets or sets the number of milliseconds from the beginning of the clip at which point playback is to begin.
		/// </summary>
		public uint StartOffsetMilliSecs { get; set; }
		/// <summary>
		/// Gets or sets the number of seconds of the clip to play. If this value exceeds the remaining time in the clip it is limited to the remaining time in the clip
		/// </summary>
		public uint DurationSecs { get; set; }
		/// <summary>
		/// Gets or sets the number of milliseconds of the clip to play. If this value exceeds the remaining time in the clip it is limited to the remaining time in the clip
		/// </summary>
		public uint DurationMilliSecs { get; set; }

		/// <summary>
		/// The millisecond fields stay zero, so offset and duration are whole seconds.
		/// </summary>
		public PlaybackPlaylistItem( string uid, string clipPath, uint stream, uint startOffsetSecs, uint durationSecs )
		{
			uID = uid;
			ClipPath = clipPath;
			fileStreamId = stream;
			StartOffsetSecs = startOffsetSecs;
			DurationSecs = durationSecs;
		}

		/// <summary>
		/// Seconds are the truncated total and milliseconds the remainder, e.g. 90.25 s gives 90 s
		/// plus 250 ms.
		/// </summary>
		public PlaybackPlaylistItem( string uid, string clipPath, uint stream, TimeSpan startOffset, TimeSpan duration )
		{
			uID = uid;
			ClipPath = clipPath;
			fileStreamId = stream;
			// A negative TimeSpan cast to uint becomes a very large value, not zero.
			StartOffsetSecs = (uint) startOffset.TotalSeconds;
			StartOffsetMilliSecs = (uint) startOffset.Milliseconds;
			DurationSecs = (uint) duration.TotalSeconds;
			DurationMilliSecs = (uint) duration.Milliseconds;
		}
		/// <summary>
		/// Leaves ClipPath null, so the caller must set it before playing.
		/// </summary>
		public PlaybackPlaylistItem()
		{
		}
	}
}
