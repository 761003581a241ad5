/*
 * Implements the three object-tracking events explicitly on the provider, and each add and remove
 * passes the handler unchanged to the provider's matching add_ or remove_ method. Because the
 * implementations are explicit, callers reach them only through an ObjectTrackingEvents_Event
 * reference.
 */
namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class ObjectTrackingEvents_EventProvider
    {
        event ObjectTrackingEvents_ToggleObjectTrackingEventHandler ObjectTrackingEvents_Event.ToggleObjectTracking { add => add_ToggleObjectTracking(value); remove => remove_ToggleObjectTracking(value); }
        event ObjectTrackingEvents_ObjectTrackingPreviousCameraEventHandler ObjectTrackingEvents_Event.ObjectTrackingPreviousCamera { add => add_ObjectTrackingPreviousCamera(value); remove => remove_ObjectTrackingPreviousCamera(value); }
        event ObjectTrackingEvents_ObjectTrackingStartCameraEventHandler ObjectTrackingEvents_Event.ObjectTrackingStartCamera { add => add_ObjectTrackingStartCamera(value); remove => remove_ObjectTrackingStartCamera(value); }
    }
}
