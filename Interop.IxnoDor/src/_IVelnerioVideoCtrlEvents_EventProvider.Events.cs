/*
 * Implements all thirteen events of _IVelnerioVideoCtrlEvents_Event explicitly on the provider.
 * Each add accessor passes the subscriber's delegate unchanged to the provider's add_ method of
 * the same event name, and each remove accessor does the same with its remove_ method, so this
 * part keeps no state of its own. Because the implementations are explicit, the events can be
 * reached only through an _IVelnerioVideoCtrlEvents_Event reference.
 */
namespace IxnoDor
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _IVelnerioVideoCtrlEvents_EventProvider
    {
        /// <summary>
        /// This accessor makes no check for a null or repeated handler; the value goes straight to
        /// add_OnPaneSelect or remove_OnPaneSelect.
        /// </summary>
        event _IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler _IVelnerioVideoCtrlEvents_Event.OnPaneSelect { add => add_OnPaneSelect(value); remove => remove_OnPaneSelect(value); }
        event _IVelnerioVideoCtrlEvents_OnCameraDropEventHandler _IVelnerioVideoCtrlEvents_Event.OnCameraDrop { add => add_OnCameraDrop(value); remove => remove_OnCameraDrop(value); }
        event _IVelnerioVideoCtrlEvents_OnRBClickEventHandler _IVelnerioVideoCtrlEvents_Event.OnRBClick { add => add_OnRBClick(value); remove => remove_OnRBClick(value); }
        event _IVelnerioVideoCtrlEvents_OnCreatedEventHandler _IVelnerioVideoCtrlEvents_Event.OnCreated { add => add_OnCreated(value); remove => remove_OnCreated(value); }
        event _IVelnerioVideoCtrlEvents_OnDestroyedEventHandler _IVelnerioVideoCtrlEvents_Event.OnDestroyed { add => add_OnDestroyed(value); remove => remove_OnDestroyed(value); }
        event _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler _IVelnerioVideoCtrlEvents_Event.OnUnexpectedDroppedConnection { add => add_OnUnexpectedDroppedConnection(value); remove => remove_OnUnexpectedDroppedConnection(value); }
        /// <summary>
        /// This event shares its name with _IRemCamControlEvents_Event.OnCameraControlSession, but
        /// the delegate types differ. A delegate instance of one type cannot be added to the other
        /// event.
        /// </summary>
        event _IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler _IVelnerioVideoCtrlEvents_Event.OnCameraControlSession { add => add_OnCameraControlSession(value); remove => remove_OnCameraControlSession(value); }
        /// <summary>
        /// Its handler type takes two shorts and a VelnerioCCFeatureList, unlike the int and string
        /// of _IRemCamControlEvents_OnQueryFeatureListEventHandler.
        /// </summary>
        event _IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler _IVelnerioVideoCtrlEvents_Event.OnQueryFeatureList { add => add_OnQueryFeatureList(value); remove => remove_OnQueryFeatureList(value); }
        event _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler _IVelnerioVideoCtrlEvents_Event.OnQueryQuickViewList { add => add_OnQueryQuickViewList(value); remove => remove_OnQueryQuickViewList(value); }
        event _IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler _IVelnerioVideoCtrlEvents_Event.OnQueryPatternList { add => add_OnQueryPatternList(value); remove => remove_OnQueryPatternList(value); }
        event _IVelnerioVideoCtrlEvents_OnFullScreenEventHandler _IVelnerioVideoCtrlEvents_Event.OnFullScreen { add => add_OnFullScreen(value); remove => remove_OnFullScreen(value); }
        event _IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler _IVelnerioVideoCtrlEvents_Event.OnIncidentDrop { add => add_OnIncidentDrop(value); remove => remove_OnIncidentDrop(value); }
        event _IVelnerioVideoCtrlEvents_OnZoomEventHandler _IVelnerioVideoCtrlEvents_Event.OnZoom { add => add_OnZoom(value); remove => remove_OnZoom(value); }
    }
}
