/*
 * Declares a COM interface with two methods, DispId 1 and 2, that are called through IDispatch.
 * _IVelnerioVideoCtrlEvents3_Event exposes them as .NET events.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("3E8E4E8C-2792-466F-8B2B-A74A41C2FA8A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IVelnerioVideoCtrlEvents3
    {
        [DispId(1)]
        void OnStreamingError(short nErrorCode, short nStreamIndex, string bstrStreamID, string bstrErrorText);
        [DispId(2)]
        void OnExportRequest(short nStreamIndex, string bstrStreamID, string bstrFilename, string bstrTitle);
    }
}
