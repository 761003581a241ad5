/*
 * Handler signature matching _ICameraUIEvents.EnterKeyEvent: entered number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_EnterKeyEventEventHandler([In] int num, [In] short sPane);
}
