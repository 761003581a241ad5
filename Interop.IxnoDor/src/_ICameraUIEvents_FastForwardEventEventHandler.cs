/*
 * Handler signature matching _ICameraUIEvents.FastForwardEvent: VCR number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_FastForwardEventEventHandler([In] int vcrNum, [In] short sPane);
}
