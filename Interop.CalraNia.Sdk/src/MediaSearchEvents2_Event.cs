/*
 * Exposes the second media search source interface as a .NET event, with its clip-found event
 * implemented by the provider class the attribute names.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(MediaSearchEvents2), typeof(MediaSearchEvents2_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface MediaSearchEvents2_Event
    {
        event MediaSearchEvents2_MediaSearchClipFoundEvent2EventHandler MediaSearchClipFoundEvent2;
    }
}
