/*
 * Handler signature matching _ICameraUIEvents.DefinePresetEvent: preset number and pane.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_DefinePresetEventEventHandler([In] int presetNum, [In] short sPane);
}
