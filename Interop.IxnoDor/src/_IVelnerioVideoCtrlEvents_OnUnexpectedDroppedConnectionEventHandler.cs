/*
 * Handler type for OnUnexpectedDroppedConnection, receiving a single string argument.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler(string a);
}
