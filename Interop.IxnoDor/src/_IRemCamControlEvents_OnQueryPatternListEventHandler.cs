/*
 * Handler type for OnQueryPatternList, taking the dispatch method's three parameters in order.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IRemCamControlEvents_OnQueryPatternListEventHandler(int dwIndex, string bstrCCPartner, VelnerioCCPatternList pVal);
}
