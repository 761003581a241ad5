/*
 * Exposes the media decompress progress callback as a single .NET event; ComEventInterface routes
 * subscriptions to IMediaDecompressProgressEvents_EventProvider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(IMediaDecompressProgressEvents), typeof(IMediaDecompressProgressEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IMediaDecompressProgressEvents_Event
    {
        event IMediaDecompressProgressEvents_MediaDecompressProgressEventHandler MediaDecompressProgress;
    }
}
