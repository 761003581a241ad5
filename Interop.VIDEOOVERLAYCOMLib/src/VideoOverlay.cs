/*
 * Joins IVideoOverlay with its events; the CoClass attribute makes new VideoOverlay() create a
 * VideoOverlayClass.
 */
using System.Runtime.InteropServices;

namespace VIDEOOVERLAYCOMLib
{
    [ComImport]
    [Guid("6C8F62ED-75DC-4658-8D7F-102675BA9C10")]
    [CoClass(typeof(VideoOverlayClass))]
    public interface VideoOverlay : IVideoOverlay, _IVideoOverlayEvents_Event
    {
    }
}
