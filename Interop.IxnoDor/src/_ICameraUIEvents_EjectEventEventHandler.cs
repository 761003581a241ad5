/*
 * Handler signature matching _ICameraUIEvents.EjectEvent: VCR number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_EjectEventEventHandler([In] int vcrNum, [In] short sPane);
}
