using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The arguments of a clip retrieval error event, with the members the video clients read;
    // the files give neither its interface ID nor its DispIds.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClipRetrieveErrorEventArgs
    {
        ClipRetrievalError ClipRetrievalError { get; }
        string SourceId { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
