/*
 * Handler type for this interface's OnQueryFeatureList, with the list as the third argument.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler(short a, short b, VelnerioCCFeatureList c);
}
