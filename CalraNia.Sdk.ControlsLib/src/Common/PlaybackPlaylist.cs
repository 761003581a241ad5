using System.Collections.Generic;
using System.Linq;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Items is exposed as a non-generic System.Array, which is why Add copies it into a typed list
	/// and back.
	/// </summary>
	public class PlaybackPlaylist : IMediaPlaybackPlaylist
	{
		/// <summary>
		/// Gets or sets the items in the playlist.
		/// </summary>
		public System.Array Items { get; set; }

		/// <summary>
		/// Standard constructor
		/// </summary>
		public PlaybackPlaylist() : this( null ) { }

		/// <summary>
		/// Constructs a past array based on the provided generic lsit .
		/// This is used for option based Play operations. Ultimately these options provide
		/// a single PlaybackPlaylist. You can use this method to create one from a collection of
		/// discrete PlayBackPlayListItem definitions
		/// </summary>
		/// <param name="playlist">Collection of PlayBackPlaylistItems describing what you wish to play</param>
		public PlaybackPlaylist( IList<IMediaPlaybackPlaylistItem> playlist )
		{
			// A null list gives an empty array, so Items is non-null after construction.
			if ( playlist != null ) {
				Items = playlist.ToArray();
			} else {
				// Same result as an empty array of IMediaPlaybackPlaylistItem.
				Items = new List<IMediaPlaybackPlaylistItem>().ToArray();
			}
		}

		/// <summary>
		/// Adds the specified item to a playlist
		/// </summary>
		/// <param name="pli">a new PlabackPlaylistItem</param>
		public void Add( IMediaPlaybackPlaylistItem pli )
		{
			// Null items are silently ignored.
			if ( pli != null ) {
				// OfType drops any element that is not an IMediaPlaybackPlaylistItem or is null,
				// so items set directly through Items can vanish on the next Add. Each Add copies
				// the whole array, O(n) per call.
				List<IMediaPlaybackPlaylistItem> pp = (Items.OfType<IMediaPlaybackPlaylistItem>()).ToList();
				pp.Add( pli );
				Items = pp.ToArray();
			}
		}
	}
}
