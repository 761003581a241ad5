/*
 * Declares the three events VelnerioText exposes. Subscribing makes the runtime create
 * _IVelnerioTextEvents_EventProvider, which hooks the object's _IVelnerioTextEvents source
 * interface.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    [ComEventInterface(typeof(_IVelnerioTextEvents), typeof(_IVelnerioTextEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVelnerioTextEvents_Event
    {
        event _IVelnerioTextEvents_CameraSelChangedEventHandler CameraSelChanged;
        event _IVelnerioTextEvents_TextDisplayDblClkEventHandler TextDisplayDblClk;
        event _IVelnerioTextEvents_TextStreamSelChangedEventHandler TextStreamSelChanged;
    }
}
