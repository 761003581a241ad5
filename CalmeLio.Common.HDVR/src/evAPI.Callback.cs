using System.Linq;

namespace CalmeLio.Common.HDVR
{
    /// <summary>
    /// the callback will receive msgs in a thread different from the calling thread.
    /// </summary>
    internal delegate int EVAPI_Callback(int param, int value, PayloadType payload, uint length);

    /// <summary>
    /// Same leading arguments as the internal EVAPI_Callback, with a VoidFunc userdata argument
    /// added at the end.
    /// </summary>
    public delegate int EVAPI_CallbackEx(int param, int value, PayloadType payload, uint length, VoidFunc userdata);
}
