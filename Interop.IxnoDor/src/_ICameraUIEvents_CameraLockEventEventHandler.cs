/*
 * Handler signature matching _ICameraUIEvents.CameraLockEvent; @lock escapes the keyword.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_CameraLockEventEventHandler([In] bool @lock, [In] short sPane);
}
