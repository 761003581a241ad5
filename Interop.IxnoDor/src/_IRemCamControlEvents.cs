/*
 * Declares a COM interface called through IDispatch by DispId 1 to 4. Each method's parameters
 * arrive in the order listed here. _IRemCamControlEvents_Event turns each method into a .NET event
 * of the same name.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("FF6E195D-E412-4614-851F-1AC0AA64A58C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IRemCamControlEvents
    {
        [DispId(1)]
        void OnCameraControlSession(short nIndex, string bstrCCPartner, int dwCCState, string bstrCCReason, int dwCCStateEx, string bstrCCInfo);
        [DispId(2)]
        void OnQueryFeatureList(int dwIndex, string bstrCCPartner, VelnerioCCFeatureList pVal);
        [DispId(3)]
        void OnQueryQuickViewList(int dwIndex, string bstrCCPartner, VelnerioCCQuickViewList pVal);
        [DispId(4)]
        void OnQueryPatternList(int dwIndex, string bstrCCPartner, VelnerioCCPatternList pVal);
    }
}
