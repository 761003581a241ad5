/*
 * Exposes the object-tracking source interface as three .NET events: toggle, previous camera and
 * start camera. They are implemented by the provider class the attribute names.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(ObjectTrackingEvents), typeof(ObjectTrackingEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ObjectTrackingEvents_Event
    {
        event ObjectTrackingEvents_ToggleObjectTrackingEventHandler ToggleObjectTracking;
        event ObjectTrackingEvents_ObjectTrackingPreviousCameraEventHandler ObjectTrackingPreviousCamera;
        event ObjectTrackingEvents_ObjectTrackingStartCameraEventHandler ObjectTrackingStartCamera;
    }
}
