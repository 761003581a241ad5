using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Earlier codec stream interface under ICodecSyncStream3, which declares the members; no interface ID is given in the files.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecSyncStream2 : ICodecSyncStream
    {
    }
}
