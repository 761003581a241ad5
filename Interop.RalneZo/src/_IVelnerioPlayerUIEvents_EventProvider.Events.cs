/*
 * Implements all fifteen events of _IVelnerioPlayerUIEvents_Event explicitly on the provider. Each
 * add accessor passes the delegate unchanged to the provider's add_ method of the same event name,
 * and each remove accessor does the same with its remove_ method, so this part keeps no state of
 * its own. Because the implementations are explicit, += and -= work only through an
 * _IVelnerioPlayerUIEvents_Event reference.
 */
namespace RalneZo
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _IVelnerioPlayerUIEvents_EventProvider
    {
        /// <summary>
        /// This accessor makes no check for a null or repeated handler; the value goes straight to
        /// add_OnHelpContext or remove_OnHelpContext.
        /// </summary>
        event _IVelnerioPlayerUIEvents_OnHelpContextEventHandler _IVelnerioPlayerUIEvents_Event.OnHelpContext { add => add_OnHelpContext(value); remove => remove_OnHelpContext(value); }
        event _IVelnerioPlayerUIEvents_OnPlayPositionEventHandler _IVelnerioPlayerUIEvents_Event.OnPlayPosition { add => add_OnPlayPosition(value); remove => remove_OnPlayPosition(value); }
        /// <summary>
        /// Removing a handler here leaves OnVDBPlayPosition2 unaffected, because the two events
        /// forward to different add_ and remove_ methods.
        /// </summary>
        event _IVelnerioPlayerUIEvents_OnVDBPlayPostionEventHandler _IVelnerioPlayerUIEvents_Event.OnVDBPlayPostion { add => add_OnVDBPlayPostion(value); remove => remove_OnVDBPlayPostion(value); }
        event _IVelnerioPlayerUIEvents_OnRButtonUpEventHandler _IVelnerioPlayerUIEvents_Event.OnRButtonUp { add => add_OnRButtonUp(value); remove => remove_OnRButtonUp(value); }
        event _IVelnerioPlayerUIEvents_OnPlayerInitializedEventHandler _IVelnerioPlayerUIEvents_Event.OnPlayerInitialized { add => add_OnPlayerInitialized(value); remove => remove_OnPlayerInitialized(value); }
        event _IVelnerioPlayerUIEvents_OnTextButtonEventHandler _IVelnerioPlayerUIEvents_Event.OnTextButton { add => add_OnTextButton(value); remove => remove_OnTextButton(value); }
        /// <summary>
        /// IxnoDor's _IVelnerioVideoCtrlEvents_Event also has an OnFullScreen, but its delegate
        /// type belongs to another namespace. A delegate instance of one type cannot be added to
        /// the other event.
        /// </summary>
        event _IVelnerioPlayerUIEvents_OnFullScreenEventHandler _IVelnerioPlayerUIEvents_Event.OnFullScreen { add => add_OnFullScreen(value); remove => remove_OnFullScreen(value); }
        event _IVelnerioPlayerUIEvents_OnRButtonClickEventHandler _IVelnerioPlayerUIEvents_Event.OnRButtonClick { add => add_OnRButtonClick(value); remove => remove_OnRButtonClick(value); }
        event _IVelnerioPlayerUIEvents_OnPaneSelectEventHandler _IVelnerioPlayerUIEvents_Event.OnPaneSelect { add => add_OnPaneSelect(value); remove => remove_OnPaneSelect(value); }
        event _IVelnerioPlayerUIEvents_OnDropCameraEventHandler _IVelnerioPlayerUIEvents_Event.OnDropCamera { add => add_OnDropCamera(value); remove => remove_OnDropCamera(value); }
        event _IVelnerioPlayerUIEvents_OnAudioButtonEventHandler _IVelnerioPlayerUIEvents_Event.OnAudioButton { add => add_OnAudioButton(value); remove => remove_OnAudioButton(value); }
        event _IVelnerioPlayerUIEvents_OnTextIconEventHandler _IVelnerioPlayerUIEvents_Event.OnTextIcon { add => add_OnTextIcon(value); remove => remove_OnTextIcon(value); }
        event _IVelnerioPlayerUIEvents_OnVDBPlayPosition2EventHandler _IVelnerioPlayerUIEvents_Event.OnVDBPlayPosition2 { add => add_OnVDBPlayPosition2(value); remove => remove_OnVDBPlayPosition2(value); }
        event _IVelnerioPlayerUIEvents_OnZoomEventHandler _IVelnerioPlayerUIEvents_Event.OnZoom { add => add_OnZoom(value); remove => remove_OnZoom(value); }
        /// <summary>
        /// The accessor names must match the provider's add_OnDropLiveCamera and
        /// remove_OnDropLiveCamera exactly, or this part does not compile.
        /// </summary>
        event _IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler _IVelnerioPlayerUIEvents_Event.OnDropLiveCamera { add => add_OnDropLiveCamera(value); remove => remove_OnDropLiveCamera(value); }
    }
}
