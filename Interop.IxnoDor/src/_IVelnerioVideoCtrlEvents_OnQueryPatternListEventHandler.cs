/*
 * Handler type for this interface's OnQueryPatternList, with the list as the third argument.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler(short a, short b, VelnerioCCPatternList c);
}
