/*
 * Handler type for OnStreamingError, taking the dispatch method's four parameters in order.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents3_OnStreamingErrorEventHandler(short nErrorCode, short nStreamIndex, string bstrStreamID, string bstrErrorText);
}
