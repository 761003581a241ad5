/*
 * Pairs that source interface with its provider, but declares no events to subscribe to.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(_IFrameProviderEvents), typeof(_IFrameProviderEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFrameProviderEvents_Event
    {
    }
}
