/*
 * Handler type for OnAudioButton, which passes one short argument.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComVisible(false)]
    public delegate void _IVelnerioPlayerUIEvents_OnAudioButtonEventHandler(short a);
}
