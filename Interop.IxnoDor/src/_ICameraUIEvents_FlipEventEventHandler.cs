/*
 * Handler signature matching _ICameraUIEvents.FlipEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_FlipEventEventHandler([In] short sPane);
}
