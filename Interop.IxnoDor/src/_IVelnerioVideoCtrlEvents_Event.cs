/*
 * Exposes thirteen events of the _IVelnerioVideoCtrlEvents dispatch interface as .NET events.
 * ComEventInterface names _IVelnerioVideoCtrlEvents_EventProvider as the type the runtime creates
 * when a caller reaches this interface on the source. That provider connects the handlers.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComEventInterface(typeof(_IVelnerioVideoCtrlEvents), typeof(_IVelnerioVideoCtrlEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVelnerioVideoCtrlEvents_Event
    {
        event _IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler OnPaneSelect;
        event _IVelnerioVideoCtrlEvents_OnCameraDropEventHandler OnCameraDrop;
        event _IVelnerioVideoCtrlEvents_OnRBClickEventHandler OnRBClick;
        event _IVelnerioVideoCtrlEvents_OnCreatedEventHandler OnCreated;
        event _IVelnerioVideoCtrlEvents_OnDestroyedEventHandler OnDestroyed;
        event _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler OnUnexpectedDroppedConnection;
        /// <summary>
        /// Its handler takes five arguments with short states, not the six that
        /// _IRemCamControlEvents.OnCameraControlSession passes.
        /// </summary>
        event _IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler OnCameraControlSession;
        /// <summary>
        /// Its handler's first two arguments are both short, whereas
        /// _IRemCamControlEvents.OnQueryFeatureList passes an int and a string.
        /// </summary>
        event _IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler OnQueryFeatureList;
        event _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler OnQueryQuickViewList;
        event _IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler OnQueryPatternList;
        event _IVelnerioVideoCtrlEvents_OnFullScreenEventHandler OnFullScreen;
        event _IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler OnIncidentDrop;
        event _IVelnerioVideoCtrlEvents_OnZoomEventHandler OnZoom;
    }
}
