/*
 * Handler signature matching _ICameraUIEvents.PanLeftEvent, with an int speed.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_PanLeftEventEventHandler([In] int speed, [In] short sPane);
}
