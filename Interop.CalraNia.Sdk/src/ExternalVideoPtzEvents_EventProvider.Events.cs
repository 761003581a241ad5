/*
 * Implements ExternalVideoPtzEvents_Event explicitly, so the six events are reachable only through
 * that interface. Each accessor forwards the handler to the add_ or remove_ method named after the
 * same event. The mapping is one to one, so an event added to the interface needs a line here and
 * a matching add_/remove_ pair in the provider, or the class stops compiling.
 */
namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class ExternalVideoPtzEvents_EventProvider
    {
        /// <summary>
        /// Adding and removing go through the same event name, so += and -= stay symmetric.
        /// </summary>
        event ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler ExternalVideoPtzEvents_Event.ExternalCameraPtzBeginRequest { add => add_ExternalCameraPtzBeginRequest(value); remove => remove_ExternalCameraPtzBeginRequest(value); }
        event ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler ExternalVideoPtzEvents_Event.ExternalCameraControlAction { add => add_ExternalCameraControlAction(value); remove => remove_ExternalCameraControlAction(value); }
        event ExternalVideoPtzEvents_AddVirtualPresetEventHandler ExternalVideoPtzEvents_Event.AddVirtualPreset { add => add_AddVirtualPreset(value); remove => remove_AddVirtualPreset(value); }
        event ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler ExternalVideoPtzEvents_Event.RemoveVirtualPreset { add => add_RemoveVirtualPreset(value); remove => remove_RemoveVirtualPreset(value); }
        event ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler ExternalVideoPtzEvents_Event.UpdateVirtualPreset { add => add_UpdateVirtualPreset(value); remove => remove_UpdateVirtualPreset(value); }
        event ExternalVideoPtzEvents_SetVirtualPresetEventHandler ExternalVideoPtzEvents_Event.SetVirtualPreset { add => add_SetVirtualPreset(value); remove => remove_SetVirtualPreset(value); }
    }
}
