/*
 * Handler signature matching _ICameraUIEvents.FocusFarEvent: start flag and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_FocusFarEventEventHandler([In] bool start, [In] short sPane);
}
