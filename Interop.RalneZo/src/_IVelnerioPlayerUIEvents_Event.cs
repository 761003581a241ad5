/*
 * Exposes the fifteen _IVelnerioPlayerUIEvents methods as .NET events, one per DispId, each with
 * its own delegate type. ComEventInterface names _IVelnerioPlayerUIEvents_EventProvider as the
 * type the runtime creates when a caller reaches this interface on the source, and that provider
 * connects the handlers.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComEventInterface(typeof(_IVelnerioPlayerUIEvents), typeof(_IVelnerioPlayerUIEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVelnerioPlayerUIEvents_Event
    {
        event _IVelnerioPlayerUIEvents_OnHelpContextEventHandler OnHelpContext;
        event _IVelnerioPlayerUIEvents_OnPlayPositionEventHandler OnPlayPosition;
        /// <summary>
        /// OnVDBPlayPostion and OnVDBPlayPosition2 are separate events, and the second one's
        /// handler also receives an int.
        /// </summary>
        event _IVelnerioPlayerUIEvents_OnVDBPlayPostionEventHandler OnVDBPlayPostion;
        event _IVelnerioPlayerUIEvents_OnRButtonUpEventHandler OnRButtonUp;
        event _IVelnerioPlayerUIEvents_OnPlayerInitializedEventHandler OnPlayerInitialized;
        event _IVelnerioPlayerUIEvents_OnTextButtonEventHandler OnTextButton;
        event _IVelnerioPlayerUIEvents_OnFullScreenEventHandler OnFullScreen;
        event _IVelnerioPlayerUIEvents_OnRButtonClickEventHandler OnRButtonClick;
        event _IVelnerioPlayerUIEvents_OnPaneSelectEventHandler OnPaneSelect;
        event _IVelnerioPlayerUIEvents_OnDropCameraEventHandler OnDropCamera;
        event _IVelnerioPlayerUIEvents_OnAudioButtonEventHandler OnAudioButton;
        event _IVelnerioPlayerUIEvents_OnTextIconEventHandler OnTextIcon;
        event _IVelnerioPlayerUIEvents_OnVDBPlayPosition2EventHandler OnVDBPlayPosition2;
        event _IVelnerioPlayerUIEvents_OnZoomEventHandler OnZoom;
        /// <summary>
        /// Its handler takes a string and an int first, unlike OnDropCamera's two shorts and a
        /// string.
        /// </summary>
        event _IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler OnDropLiveCamera;
    }
}
