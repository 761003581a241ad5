namespace IxnoDor
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _IVelnerioVideoCtrlEvents3_EventProvider
    {
        event _IVelnerioVideoCtrlEvents3_OnStreamingErrorEventHandler _IVelnerioVideoCtrlEvents3_Event.OnStreamingError { add => add_OnStreamingError(value); remove => remove_OnStreamingError(value); }
        event _IVelnerioVideoCtrlEvents3_OnExportRequestEventHandler _IVelnerioVideoCtrlEvents3_Event.OnExportRequest { add => add_OnExportRequest(value); remove => remove_OnExportRequest(value); }
    }
}
