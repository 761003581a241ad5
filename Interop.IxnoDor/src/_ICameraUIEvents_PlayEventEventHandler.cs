/*
 * Handler signature matching _ICameraUIEvents.PlayEvent: VCR number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_PlayEventEventHandler([In] int vcrNum, [In] short sPane);
}
