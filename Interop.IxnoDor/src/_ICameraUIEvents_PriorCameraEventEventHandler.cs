/*
 * Handler signature matching _ICameraUIEvents.PriorCameraEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_PriorCameraEventEventHandler([In] short sPane);
}
