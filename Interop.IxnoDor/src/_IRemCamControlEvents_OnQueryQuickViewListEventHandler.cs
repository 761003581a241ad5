/*
 * Handler type for OnQueryQuickViewList, taking the dispatch method's three parameters in order.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IRemCamControlEvents_OnQueryQuickViewListEventHandler(int dwIndex, string bstrCCPartner, VelnerioCCQuickViewList pVal);
}
