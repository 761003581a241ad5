/*
 * Exposes the four _IRemCamControlEvents methods as .NET events. ComEventInterface names
 * _IRemCamControlEvents_EventProvider as the type the runtime creates to connect handlers.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComEventInterface(typeof(_IRemCamControlEvents), typeof(_IRemCamControlEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IRemCamControlEvents_Event
    {
        event _IRemCamControlEvents_OnCameraControlSessionEventHandler OnCameraControlSession;
        event _IRemCamControlEvents_OnQueryFeatureListEventHandler OnQueryFeatureList;
        event _IRemCamControlEvents_OnQueryQuickViewListEventHandler OnQueryQuickViewList;
        event _IRemCamControlEvents_OnQueryPatternListEventHandler OnQueryPatternList;
    }
}
