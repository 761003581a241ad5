/*
 * Handler type for OnCameraRetry: a string, an int, then two shorts.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents2_OnCameraRetryEventHandler(string bstrVideoSource, int remoteHandle, short nRetry, short pbancel);
}
