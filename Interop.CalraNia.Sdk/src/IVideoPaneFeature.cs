using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The features of a pane that the video control reports, with the members the controls
    // library reads; its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVideoPaneFeature
    {
        int paneId { get; }
        string cameraName { [return: MarshalAs(UnmanagedType.BStr)] get; }
        string recorderName { [return: MarshalAs(UnmanagedType.BStr)] get; }
        string RecorderTimeZone { [return: MarshalAs(UnmanagedType.BStr)] get; }
        bool IsAudio { get; }
        bool IsPtz { get; }
        bool IsStreaming { get; }
    }
}
