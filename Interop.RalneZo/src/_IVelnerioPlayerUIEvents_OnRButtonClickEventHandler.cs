/*
 * Handler type for OnRButtonClick, which passes four short arguments.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComVisible(false)]
    public delegate void _IVelnerioPlayerUIEvents_OnRButtonClickEventHandler(short a, short b, short c, short d);
}
