using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The files hold no event provider for this source interface, so no ComEventInterface names one.
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ClipRetrieveEvents_Event
    {
        event ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler ClipRetrieveProgressEvent;
        event ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler ClipRetrieveErrorEvent;
        event ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler ClipRetrieveCompleteEvent;
    }
}
