/*
 * Eight events of the image control, as .NET events; subscribing goes through the event provider
 * named on the interface, which ties each handler to the COM object's outgoing interface.
 */
using System.Runtime.InteropServices;

namespace RalvoVik
{
    /// <summary>
    /// Pairs the COM source interface with the provider class that implements these events.
    /// </summary>
    [ComEventInterface(typeof(_DVelnerioImageEvents), typeof(_DVelnerioImageEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DVelnerioImageEvents_Event
    {
        event _DVelnerioImageEvents_ReadyStateChangeEventHandler ReadyStateChange;
        event _DVelnerioImageEvents_ClickEventHandler Click;
        event _DVelnerioImageEvents_ErrorEventHandler Error;
        event _DVelnerioImageEvents_ConnectingEventHandler Connecting;
        event _DVelnerioImageEvents_ConnectedEventHandler Connected;
        event _DVelnerioImageEvents_ImageReceivedEventHandler ImageReceived;
        event _DVelnerioImageEvents_DisconnectedEventHandler Disconnected;
        event _DVelnerioImageEvents_ReasonEventHandler Reason;
    }
}
