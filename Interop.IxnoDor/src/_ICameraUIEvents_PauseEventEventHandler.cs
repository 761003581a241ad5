/*
 * Handler signature matching _ICameraUIEvents.PauseEvent: VCR number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_PauseEventEventHandler([In] int vcrNum, [In] short sPane);
}
