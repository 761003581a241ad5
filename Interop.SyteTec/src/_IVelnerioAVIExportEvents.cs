/*
 * Dispatch-only source interface that the AVI export object calls back; each callback carries a
 * short message code and two integer data values.
 */
using System.Runtime.InteropServices;

namespace SyteTec
{
    [ComImport]
    [Guid("0F1450C6-AF50-40B7-83EA-FEB120B4662E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IVelnerioAVIExportEvents
    {
        [DispId(1)]
        void ProcessEvent(short Msg, int Data1, int Data2);
    }
}
