/*
 * Handler signature matching _ICameraUIEvents.CameraActiveEvent: camera number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_CameraActiveEventEventHandler([In] int cameraNum, [In] short sPane);
}
