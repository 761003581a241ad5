/*
 * Handler for this interface's OnCameraControlSession, taking five arguments rather than six.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler(short a, string b, short c, string d, string e);
}
