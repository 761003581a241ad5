/*
 * Dispatch interface through which the camera control calls its event sink, which the multicaster
 * implements. Because it is an IDispatch interface, each method is matched by its DispId, 1 to 6,
 * and not by its name or position.
 */
using System.Runtime.InteropServices;

namespace ATLCAMIMAGELib
{
    [ComImport]
    [Guid("1A4A58E0-AE41-4AC0-B5BD-B674EFFEA36A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DCamImageEvents
    {
        [DispId(1)]
        void OnClick(int a, int b);
        [DispId(2)]
        void OnNewImage();
        [DispId(3)]
        void OnConnectionBroken();
        [DispId(4)]
        void OnConnectionFailed();
        [DispId(5)]
        void OnAudioReceive(object a, object b);
        [DispId(6)]
        void OnAudioTransmit(object a, object b);
    }
}
