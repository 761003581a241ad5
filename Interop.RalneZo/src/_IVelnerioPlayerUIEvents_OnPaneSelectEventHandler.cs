/*
 * Handler type for OnPaneSelect, which passes two short arguments.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComVisible(false)]
    public delegate void _IVelnerioPlayerUIEvents_OnPaneSelectEventHandler(short a, short b);
}
