/*
 * Lets new VelnerioVideoCtrl() create a VelnerioVideoCtrlClass, typed for IVelnerioVideoCtrl5
 * calls and its events.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("F30CF1DA-A92A-4129-97F0-3A3E1341D3E7")]
    [CoClass(typeof(VelnerioVideoCtrlClass))]
    public interface VelnerioVideoCtrl : IVelnerioVideoCtrl5, _IVelnerioVideoCtrlEvents_Event
    {
    }
}
