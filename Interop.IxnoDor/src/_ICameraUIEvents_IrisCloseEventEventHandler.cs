/*
 * Handler signature matching _ICameraUIEvents.IrisCloseEvent: start flag and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_IrisCloseEventEventHandler([In] bool start, [In] short sPane);
}
