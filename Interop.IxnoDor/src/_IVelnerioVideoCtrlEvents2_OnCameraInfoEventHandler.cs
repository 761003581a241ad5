/*
 * Handler type for OnCameraInfo: a string followed by two shorts, all passed by value.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents2_OnCameraInfoEventHandler(string bstrMessage, short nMessageType, short pTimeout);
}
