/*
 * Handler for OnCameraControlSession2. Its two state arguments are short, whereas the
 * _IRemCamControlEvents handler passes int.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents2_OnCameraControlSession2EventHandler(short nIndex, string bstrCCPartner, short nCCState, string bstrCCReason, short nCCStateEx, string bstrCCInfo);
}
