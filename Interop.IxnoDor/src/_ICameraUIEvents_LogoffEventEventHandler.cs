/*
 * Handler signature matching _ICameraUIEvents.LogoffEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_LogoffEventEventHandler([In] short sPane);
}
