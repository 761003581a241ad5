/*
 * Implements the events of _IRemCamControlEvents_Event explicitly on the provider. Each add or
 * remove accessor passes the handler, unchanged, to the provider's add_ or remove_ method for the
 * same event, so this part keeps no state of its own.
 */
namespace IxnoDor
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _IRemCamControlEvents_EventProvider
    {
        /// <summary>
        /// Because the implementation is explicit, += and -= work only through an
        /// _IRemCamControlEvents_Event reference.
        /// </summary>
        event _IRemCamControlEvents_OnCameraControlSessionEventHandler _IRemCamControlEvents_Event.OnCameraControlSession { add => add_OnCameraControlSession(value); remove => remove_OnCameraControlSession(value); }
        event _IRemCamControlEvents_OnQueryFeatureListEventHandler _IRemCamControlEvents_Event.OnQueryFeatureList { add => add_OnQueryFeatureList(value); remove => remove_OnQueryFeatureList(value); }
        event _IRemCamControlEvents_OnQueryQuickViewListEventHandler _IRemCamControlEvents_Event.OnQueryQuickViewList { add => add_OnQueryQuickViewList(value); remove => remove_OnQueryQuickViewList(value); }
        event _IRemCamControlEvents_OnQueryPatternListEventHandler _IRemCamControlEvents_Event.OnQueryPatternList { add => add_OnQueryPatternList(value); remove => remove_OnQueryPatternList(value); }
    }
}
