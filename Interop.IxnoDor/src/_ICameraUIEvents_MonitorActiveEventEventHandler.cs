/*
 * Handler signature matching _ICameraUIEvents.MonitorActiveEvent: monitor number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_MonitorActiveEventEventHandler([In] int monitorNum, [In] short sPane);
}
