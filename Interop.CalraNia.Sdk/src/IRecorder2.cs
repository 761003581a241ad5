using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Base of IRecorder3, which declares every recorder member itself; the files give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRecorder2
    {
    }
}
