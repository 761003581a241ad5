using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // An image the video control captured; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICapturedImage
    {
    }
}
