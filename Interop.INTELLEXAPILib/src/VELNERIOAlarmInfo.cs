using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Alarm information object that the remote DVR interfaces hand in and out; the files call
    // none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface VELNERIOAlarmInfo
    {
    }
}
