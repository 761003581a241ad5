using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Its interface ID (that of the default interface) is in none of the files.
    [CoClass(typeof(MediaPlaybackPlaylistItemClass))]
    public interface MediaPlaybackPlaylistItem : IMediaPlaybackPlaylistItem2
    {
    }
}
