/*
 * Handler signature matching _ICameraUIEvents.ClearPatternEvent: pattern number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_ClearPatternEventEventHandler([In] int patternNum, [In] short sPane);
}
