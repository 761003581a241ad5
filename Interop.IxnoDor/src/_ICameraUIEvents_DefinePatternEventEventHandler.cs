/*
 * Handler signature matching _ICameraUIEvents.DefinePatternEvent: pattern, start flag, pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_DefinePatternEventEventHandler([In] int patternNum, [In] bool start, [In] short sPane);
}
