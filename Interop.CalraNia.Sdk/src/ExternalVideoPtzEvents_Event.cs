/*
 * Exposes the external PTZ callbacks as six .NET events: a PTZ begin request, a control action,
 * and the add, remove, update and set of virtual presets. ComEventInterface routes each
 * subscription to ExternalVideoPtzEvents_EventProvider, which ties it to the matching
 * ExternalVideoPtzEvents method.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(ExternalVideoPtzEvents), typeof(ExternalVideoPtzEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ExternalVideoPtzEvents_Event
    {
        event ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler ExternalCameraPtzBeginRequest;
        event ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler ExternalCameraControlAction;
        event ExternalVideoPtzEvents_AddVirtualPresetEventHandler AddVirtualPreset;
        event ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler RemoveVirtualPreset;
        event ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler UpdateVirtualPreset;
        event ExternalVideoPtzEvents_SetVirtualPresetEventHandler SetVirtualPreset;
    }
}
