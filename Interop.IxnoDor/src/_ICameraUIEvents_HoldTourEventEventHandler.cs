/*
 * Handler signature matching _ICameraUIEvents.HoldTourEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_HoldTourEventEventHandler([In] short sPane);
}
