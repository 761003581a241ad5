/*
 * Handler signature matching _ICameraUIEvents.EndSessionEvent, whose session ID is a short.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_EndSessionEventEventHandler([In] short nSessionID, [In] short sPane);
}
