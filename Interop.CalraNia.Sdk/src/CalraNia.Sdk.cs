/*
 * Declares four versions of a dual COM interface for overlay settings, each extending the one
 * before: IOverlay, then IOverlay2, IOverlay3 and IOverlay4. Each derived interface redeclares
 * every inherited method with `new`, in the same order and with the same DispId, and then appends
 * its own methods at the end. A caller can use any version the object implements, either through
 * the vtable or by dispatch. Settings apply either to the overlay as a whole or to a single pane
 * chosen by a paneId argument.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface type ID and the TypeLibType flags are read by the interop runtime to match the
    /// COM interface. Unlike the later versions, this base interface is not marked FNonExtensible.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("5C17A566-8C7D-42B9-A8BA-ABCE4F4758DF")]
    public interface IOverlay
    {
        /// <summary>
        /// DispIds are the member numbers used for late-bound calls through IDispatch. They must
        /// stay unique and fixed across all four versions, so a dispatch caller reaches the same
        /// method whichever version it holds.
        /// </summary>
        [DispId(1)]
        ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);
        [DispId(2)]
        ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);
        [DispId(3)]
        ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);
        [DispId(4)]
        ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);
        [DispId(5)]
        ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);
        [DispId(6)]
        ResultCode SetOverlayCameraRecorderColor([In] int color);
        [DispId(7)]
        ResultCode SetOverlayDateTimeColor([In] int color);
        [DispId(8)]
        ResultCode SetOverlayBorderColor([In] int color);
        [DispId(9)]
        ResultCode SetOverlayFont([In] int fontId, [In, MarshalAs(UnmanagedType.BStr)] string fontName, [In] int height, [In] int weight);
        [DispId(10)]
        ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);
        [DispId(11)]
        ResultCode SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);
        [DispId(12)]
        ResultCode GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);
        [DispId(13)]
        ResultCode SetPaneCustomCameraName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customCameraName);
        [DispId(14)]
        ResultCode SetPaneCustomRecorderName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customRecorderName);
        [DispId(15)]
        ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);
        [DispId(0x10)]
        ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);
        [DispId(0x11)]
        ResultCode ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);
        [DispId(0x12)]
        ResultCode HideAnalyticHitBox([In] int paneId);
    }

    /// <summary>
    /// .NET interop does not carry base-interface members into a derived interface's vtable.
    /// IOverlay2 therefore repeats every IOverlay member in the same order so the vtable slots line
    /// up with the native layout.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("8BE4072B-B3B8-4BE9-B3CF-3176320CF18E")]
    public interface IOverlay2 : IOverlay
    {
        /// <summary>
        /// The `new` keyword hides the inherited declaration, and that is what places the method in
        /// this interface's own vtable. Reordering, removing or inserting any of these
        /// redeclarations would shift every later slot and call the wrong native method.
        /// </summary>
        [DispId(1)]
        new ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);
        [DispId(2)]
        new ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);
        [DispId(3)]
        new ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);
        [DispId(4)]
        new ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);
        [DispId(5)]
        new ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);
        [DispId(6)]
        new ResultCode SetOverlayCameraRecorderColor([In] int color);
        [DispId(7)]
        new ResultCode SetOverlayDateTimeColor([In] int color);
        [DispId(8)]
        new ResultCode SetOverlayBorderColor([In] int color);
        [DispId(9)]
        new ResultCode SetOverlayFont([In] int fontId, [In, MarshalAs(UnmanagedType.BStr)] string fontName, [In] int height, [In] int weight);
        [DispId(10)]
        new ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);
        [DispId(11)]
        new ResultCode SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);
        [DispId(12)]
        new ResultCode GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);
        [DispId(13)]
        new ResultCode SetPaneCustomCameraName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customCameraName);
        [DispId(14)]
        new ResultCode SetPaneCustomRecorderName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customRecorderName);
        [DispId(15)]
        new ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);
        [DispId(0x10)]
        new ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);
        [DispId(0x11)]
        new ResultCode ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);
        [DispId(0x12)]
        new ResultCode HideAnalyticHitBox([In] int paneId);
        /// <summary>
        /// The only member added by IOverlay2. It comes after all the inherited slots and takes the
        /// next DispId, 0x13.
        /// </summary>
        [DispId(0x13)]
        ResultCode SetPaneCustomAudioName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customAudioText, [In, MarshalAs(UnmanagedType.BStr)] string customAudioTooltip);
    }

    /// <summary>
    /// IOverlay3 repeats all nineteen IOverlay2 members in order, then appends two of its own.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("DEB566B6-D9C1-4D4D-A71F-1B3BAFBCF4AF")]
    public interface IOverlay3 : IOverlay2
    {
        [DispId(1)]
        new ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);
        [DispId(2)]
        new ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);
        [DispId(3)]
        new ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);
        [DispId(4)]
        new ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);
        [DispId(5)]
        new ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);
        [DispId(6)]
        new ResultCode SetOverlayCameraRecorderColor([In] int color);
        [DispId(7)]
        new ResultCode SetOverlayDateTimeColor([In] int color);
        [DispId(8)]
        new ResultCode SetOverlayBorderColor([In] int color);
        [DispId(9)]
        new ResultCode SetOverlayFont([In] int fontId, [In, MarshalAs(UnmanagedType.BStr)] string fontName, [In] int height, [In] int weight);
        [DispId(10)]
        new ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);
        [DispId(11)]
        new ResultCode SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);
        [DispId(12)]
        new ResultCode GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);
        [DispId(13)]
        new ResultCode SetPaneCustomCameraName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customCameraName);
        [DispId(14)]
        new ResultCode SetPaneCustomRecorderName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customRecorderName);
        [DispId(15)]
        new ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);
        [DispId(0x10)]
        new ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);
        [DispId(0x11)]
        new ResultCode ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);
        [DispId(0x12)]
        new ResultCode HideAnalyticHitBox([In] int paneId);
        [DispId(0x13)]
        new ResultCode SetPaneCustomAudioName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customAudioText, [In, MarshalAs(UnmanagedType.BStr)] string customAudioTooltip);
        /// <summary>
        /// DispId 20 in decimal is 0x14, so the numbering carries on without a gap from 0x13 above
        /// to 0x15 below.
        /// </summary>
        [DispId(20)]
        ResultCode SetPaneKeyboardTooltip([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string toolTip);
        /// <summary>
        /// In a COM interface method, a .NET bool is marshalled by default as a VARIANT_BOOL, where
        /// true is -1 and false is 0.
        /// </summary>
        [DispId(0x15)]
        ResultCode ShowKeyboardIcon([In] int paneId, [In] bool show);
    }

    /// <summary>
    /// IOverlay4 repeats all twenty-one IOverlay3 members, including the two keyboard methods,
    /// before adding the two camera-number methods at DispIds 0x16 and 0x17.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("02F878B9-71AD-49EE-B961-DFF7E35A5BC5")]
    public interface IOverlay4 : IOverlay3
    {
        /// <summary>
        /// As in the earlier versions, slot order must match IOverlay3 exactly. Any new method
        /// belongs after ClearPaneCameraNumber and needs a DispId not already in use, the next
        /// being 0x18.
        /// </summary>
        [DispId(1)]
        new ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);
        [DispId(2)]
        new ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);
        [DispId(3)]
        new ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);
        [DispId(4)]
        new ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);
        [DispId(5)]
        new ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);
        [DispId(6)]
        new ResultCode SetOverlayCameraRecorderColor([In] int color);
        [DispId(7)]
        new ResultCode SetOverlayDateTimeColor([In] int color);
        [DispId(8)]
        new ResultCode SetOverlayBorderColor([In] int color);
        [DispId(9)]
        new ResultCode SetOverlayFont([In] int fontId, [In, MarshalAs(UnmanagedType.BStr)] string fontName, [In] int height, [In] int weight);
        [DispId(10)]
        new ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);
        [DispId(11)]
        new ResultCode SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);
        [DispId(12)]
        new ResultCode GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);
        [DispId(13)]
        new ResultCode SetPaneCustomCameraName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customCameraName);
        [DispId(14)]
        new ResultCode SetPaneCustomRecorderName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customRecorderName);
        [DispId(15)]
        new ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);
        [DispId(0x10)]
        new ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);
        [DispId(0x11)]
        new ResultCode ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);
        [DispId(0x12)]
        new ResultCode HideAnalyticHitBox([In] int paneId);
        [DispId(0x13)]
        new ResultCode SetPaneCustomAudioName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customAudioText, [In, MarshalAs(UnmanagedType.BStr)] string customAudioTooltip);
        [DispId(20)]
        new ResultCode SetPaneKeyboardTooltip([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string toolTip);
        [DispId(0x15)]
        new ResultCode ShowKeyboardIcon([In] int paneId, [In] bool show);
        /// <summary>
        /// Sets a camera number on one pane. ClearPaneCameraNumber below takes only the paneId and
        /// undoes it for that pane.
        /// </summary>
        [DispId(0x16)]
        ResultCode SetPaneCameraNumber([In] int paneId, [In] int cameraId);
        [DispId(0x17)]
        ResultCode ClearPaneCameraNumber([In] int paneId);
    }
}
