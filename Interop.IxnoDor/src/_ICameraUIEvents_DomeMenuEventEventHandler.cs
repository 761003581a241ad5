/*
 * Handler signature matching _ICameraUIEvents.DomeMenuEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_DomeMenuEventEventHandler([In] short sPane);
}
