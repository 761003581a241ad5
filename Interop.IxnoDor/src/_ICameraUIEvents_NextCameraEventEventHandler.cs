/*
 * Handler signature matching _ICameraUIEvents.NextCameraEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_NextCameraEventEventHandler([In] short sPane);
}
