using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Pane details over IVideoPaneDetails2; the files call none of its own members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVideoPaneDetails3 : IVideoPaneDetails2
    {
    }
}
