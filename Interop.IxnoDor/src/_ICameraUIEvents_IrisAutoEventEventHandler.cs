/*
 * Handler signature matching _ICameraUIEvents.IrisAutoEvent: only a pane number.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_IrisAutoEventEventHandler([In] short sPane);
}
