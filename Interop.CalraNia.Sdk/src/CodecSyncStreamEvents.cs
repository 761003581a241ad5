using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Source interface of CodecSyncStreamClass, with the events its CodecSyncStreamEvents_*Handler
    // delegates carry; the files give neither its interface ID nor its DispIds, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CodecSyncStreamEvents
    {
        void PlayResult([In] ResultType Type, [In] int SessionId, [In] ResultCode ResultCode, [In] [MarshalAs(UnmanagedType.BStr)] ref string Track, [In] [MarshalAs(UnmanagedType.BStr)] ref string ErrorMessage);
        void Timestamp([In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] ref string TrackName, [In] uint ptsSec, [In] uint ptsMsec, [In] uint dtsSec, [In] uint dtsMsec);
        void ServerConnection([In] ref string ServerName, [In] ConnectionState state);
        void EventLog([In] EventCode code, [In] EventSeverity severity, [In] ref string msg);
    }
}
