/*
 * Handler type for _IVelnerioPlayerUIEvents_Event.OnFullScreen, taking one short.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComVisible(false)]
    public delegate void _IVelnerioPlayerUIEvents_OnFullScreenEventHandler(short a);
}
