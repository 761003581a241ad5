/*
 * Implements the three text-control events explicitly, so only an _IVelnerioTextEvents_Event
 * reference can subscribe to them.
 */
namespace INTELLEXAPILib
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _IVelnerioTextEvents_EventProvider
    {
        /// <summary>
        /// A -= hands its delegate to remove_CameraSelChanged, and the accessor adds no checks of
        /// its own.
        /// </summary>
        event _IVelnerioTextEvents_CameraSelChangedEventHandler _IVelnerioTextEvents_Event.CameraSelChanged { add => add_CameraSelChanged(value); remove => remove_CameraSelChanged(value); }
        event _IVelnerioTextEvents_TextDisplayDblClkEventHandler _IVelnerioTextEvents_Event.TextDisplayDblClk { add => add_TextDisplayDblClk(value); remove => remove_TextDisplayDblClk(value); }
        event _IVelnerioTextEvents_TextStreamSelChangedEventHandler _IVelnerioTextEvents_Event.TextStreamSelChanged { add => add_TextStreamSelChanged(value); remove => remove_TextStreamSelChanged(value); }
    }
}
