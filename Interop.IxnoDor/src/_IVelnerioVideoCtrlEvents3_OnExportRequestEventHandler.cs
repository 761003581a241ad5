/*
 * Handler type for OnExportRequest, taking the dispatch method's four parameters in order.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _IVelnerioVideoCtrlEvents3_OnExportRequestEventHandler(short nStreamIndex, string bstrStreamID, string bstrFilename, string bstrTitle);
}
