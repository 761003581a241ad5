/*
 * Handler signature matching _ICameraUIEvents.BeginSessionEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_BeginSessionEventEventHandler([In] short sPane);
}
