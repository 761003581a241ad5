/*
 * Handler type for this interface's OnQueryQuickViewList, with the list as the third argument.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler(short a, short b, VelnerioCCQuickViewList c);
}
