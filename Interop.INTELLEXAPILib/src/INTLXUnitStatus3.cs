/*
 * Extends the second status interface under a new GUID and redeclares seven of its per-camera
 * getters with the same DispIds, so late-bound calls by DispId reach the same members either way.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("ACBC310A-ACFC-4002-BEA1-34AE15B925C4"), TypeLibType(0x1040), ComImport]
    public interface INTLXUnitStatus3 : INTLXUnitStatus2, INTLXUnitStatus
    {
        /// <summary>
        /// These declarations hide the same-named INTLXUnitStatus2 methods in C#. Calls through an
        /// INTLXUnitStatus3 reference bind to the slots declared here, in this order.
        /// </summary>
        [DispId(12), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        eSensitivityType get_Sensitivity([In] short iCameraNum);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        eCameraModeType get_CameraMode([In] short iCameraNum);
        [DispId(14), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_CameraStopped([In] short iCameraNum);
        [SpecialName, DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_CameraConnected([In] short iCameraNum);
        /// <summary>
        /// 0x10 and 0x11 are 16 and 17, the same values INTLXUnitStatus2 writes as 16 and 0x11.
        /// </summary>
        [DispId(0x10), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_PreAlarmTime([In] short iCameraNum);
        [DispId(0x11), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        eRecordRateType get_CameraRecordRate([In] short iCameraNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CameraRecordRateString([In] short iCameraNum);
    }
}
