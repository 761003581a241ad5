/*
 * Handler type for OnIncidentDrop: one string followed by two shorts.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler(string a, short b, short c);
}
