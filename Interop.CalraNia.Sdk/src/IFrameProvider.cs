using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Default interface of FrameProviderClass, whose one member comes with IImageCapture; the files give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFrameProvider
    {
    }
}
