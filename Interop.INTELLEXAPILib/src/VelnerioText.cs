/*
 * Lets new VelnerioText() create a VelnerioTextClass, typed for its calls and its three events.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    [ComImport]
    [Guid("427E31D8-FF81-4213-AB15-3E4C828954B9")]
    [CoClass(typeof(VelnerioTextClass))]
    public interface VelnerioText : IVelnerioText, _IVelnerioTextEvents_Event
    {
    }
}
