using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // PTZ control action interface, with the members VideoPtzControlActionClass implements;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVideoPtzControlAction
    {
        [DispId(8)]
        void GetDetails(out int paneId, out PtzAction PtzAction, out bool Start, out bool repeat, out int Number, out int speed, out int OptionalSpeed);
    }
}
