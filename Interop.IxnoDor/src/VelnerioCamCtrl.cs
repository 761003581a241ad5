/*
 * Lets new VelnerioCamCtrl() create a VelnerioCamCtrlClass exposing the IVelnerioCamCtrl members.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("5D863C1C-CB91-43AB-9E07-2704EA57D35D")]
    [CoClass(typeof(VelnerioCamCtrlClass))]
    public interface VelnerioCamCtrl : IVelnerioCamCtrl
    {
    }
}
