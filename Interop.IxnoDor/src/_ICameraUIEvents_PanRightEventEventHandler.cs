/*
 * Handler signature matching _ICameraUIEvents.PanRightEvent, with an int speed.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_PanRightEventEventHandler([In] int speed, [In] short sPane);
}
