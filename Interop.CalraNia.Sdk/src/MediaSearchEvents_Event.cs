/*
 * Exposes the media search source interface as four .NET events: clip found, search complete,
 * error and progress. The attribute names the source interface and the provider class that
 * implements these events.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(MediaSearchEvents), typeof(MediaSearchEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface MediaSearchEvents_Event
    {
        event MediaSearchEvents_MediaSearchClipFoundEventEventHandler MediaSearchClipFoundEvent;
        event MediaSearchEvents_MediaSearchCompleteEventEventHandler MediaSearchCompleteEvent;
        event MediaSearchEvents_MediaSearchErrorEventEventHandler MediaSearchErrorEvent;
        event MediaSearchEvents_MediaSearchProgressEventEventHandler MediaSearchProgressEvent;
    }
}
