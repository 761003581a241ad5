/*
 * Handler type for OnCameraControlSession, taking the dispatch method's six parameters in the same
 * order.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IRemCamControlEvents_OnCameraControlSessionEventHandler(short nIndex, string bstrCCPartner, int dwCCState, string bstrCCReason, int dwCCStateEx, string bstrCCInfo);
}
