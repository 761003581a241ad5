/*
 * Handler signature matching _ICameraUIEvents.IrisOpenEvent: start flag and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_IrisOpenEventEventHandler([In] bool start, [In] short sPane);
}
