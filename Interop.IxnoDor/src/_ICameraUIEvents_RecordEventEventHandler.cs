/*
 * Handler signature matching _ICameraUIEvents.RecordEvent: VCR number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_RecordEventEventHandler([In] int vcrNum, [In] short sPane);
}
