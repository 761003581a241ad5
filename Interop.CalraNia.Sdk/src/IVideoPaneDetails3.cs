using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Pane details over IVideoPaneDetails2, with the members the controls library reads; the
    // files give neither its interface ID nor its DispIds.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVideoPaneDetails3 : IVideoPaneDetails2
    {
        long status { get; }
        long LastPacketFlags { get; }
        bool HasAudio { get; }
        MediaPaneState AudioState { get; }
        int AlarmType { get; }
        bool IsDome { get; }
    }
}
