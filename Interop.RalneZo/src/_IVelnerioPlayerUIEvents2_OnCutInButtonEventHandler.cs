/*
 * Handler type for OnCutInButton, which carries no arguments.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComVisible(false)]
    public delegate void _IVelnerioPlayerUIEvents2_OnCutInButtonEventHandler();
}
