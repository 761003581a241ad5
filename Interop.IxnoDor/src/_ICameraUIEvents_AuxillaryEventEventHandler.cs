/*
 * Handler signature matching _ICameraUIEvents.AuxillaryEvent, including both bool flags.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_AuxillaryEventEventHandler([In] int auxNum, [In] bool on, [In] bool keyDown, [In] short sPane);
}
