using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Playlist item interface over IMediaPlaybackPlaylistItem; the files call none of its own members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMediaPlaybackPlaylistItem2 : IMediaPlaybackPlaylistItem
    {
    }
}
