/*
 * Explicit implementations of the image control's eight events; each accessor passes the handler
 * straight to the provider's add_ or remove_ method for the same event, so this part keeps no
 * state of its own.
 */
namespace RalvoVik
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _DVelnerioImageEvents_EventProvider
    {
        /// <summary>
        /// Being explicit, these events are reached only through a reference typed as
        /// _DVelnerioImageEvents_Event, not through the provider class itself.
        /// </summary>
        event _DVelnerioImageEvents_ReadyStateChangeEventHandler _DVelnerioImageEvents_Event.ReadyStateChange { add => add_ReadyStateChange(value); remove => remove_ReadyStateChange(value); }
        event _DVelnerioImageEvents_ClickEventHandler _DVelnerioImageEvents_Event.Click { add => add_Click(value); remove => remove_Click(value); }
        event _DVelnerioImageEvents_ErrorEventHandler _DVelnerioImageEvents_Event.Error { add => add_Error(value); remove => remove_Error(value); }
        event _DVelnerioImageEvents_ConnectingEventHandler _DVelnerioImageEvents_Event.Connecting { add => add_Connecting(value); remove => remove_Connecting(value); }
        event _DVelnerioImageEvents_ConnectedEventHandler _DVelnerioImageEvents_Event.Connected { add => add_Connected(value); remove => remove_Connected(value); }
        /// <summary>
        /// Each line must pair add_X with remove_X for one event; a swapped name would attach a
        /// handler to one event and detach it from another.
        /// </summary>
        event _DVelnerioImageEvents_ImageReceivedEventHandler _DVelnerioImageEvents_Event.ImageReceived { add => add_ImageReceived(value); remove => remove_ImageReceived(value); }
        event _DVelnerioImageEvents_DisconnectedEventHandler _DVelnerioImageEvents_Event.Disconnected { add => add_Disconnected(value); remove => remove_Disconnected(value); }
        event _DVelnerioImageEvents_ReasonEventHandler _DVelnerioImageEvents_Event.Reason { add => add_Reason(value); remove => remove_Reason(value); }
    }
}
