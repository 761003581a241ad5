/*
 * Handler type for OnDropCamera: two shorts, then a string.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComVisible(false)]
    public delegate void _IVelnerioPlayerUIEvents_OnDropCameraEventHandler(short a, short b, string c);
}
