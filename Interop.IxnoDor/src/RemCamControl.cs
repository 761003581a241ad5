/*
 * Lets new RemCamControl() create a RemCamControlClass, typed for both its calls and its events.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("9F9F9846-5098-45AB-AC66-74AAA07B9E25")]
    [CoClass(typeof(RemCamControlClass))]
    public interface RemCamControl : IRemCamControl, _IRemCamControlEvents_Event
    {
    }
}
