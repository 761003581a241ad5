/*
 * Handler type for OnDropLiveCamera: a string, an int, then two shorts.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComVisible(false)]
    public delegate void _IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler(string a, int b, short c, short d);
}
