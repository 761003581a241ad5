/*
 * Handler type for OnQueryFeatureList, taking the dispatch method's three parameters in order.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IRemCamControlEvents_OnQueryFeatureListEventHandler(int dwIndex, string bstrCCPartner, VelnerioCCFeatureList pVal);
}
