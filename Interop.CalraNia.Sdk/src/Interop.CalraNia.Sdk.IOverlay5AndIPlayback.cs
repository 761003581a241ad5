/*
 * Declares managed views of COM interfaces, one for per-pane overlay control and a chain of three
 * for recorded-media playback, so .NET code can drive an unmanaged component through
 * runtime-callable wrappers. Each interface is bound to its COM counterpart by its Guid, and the
 * order of its member declarations fixes the vtable slots, while the DispId values serve
 * late-bound IDispatch callers. IPlayback2 and IPlayback3 repeat every member of the interface
 * they extend before adding their own, because COM interop lays out only the members declared on
 * the interface itself. Every method returns a ResultCode, and no PreserveSig is set, so a failing
 * HRESULT from the component surfaces as an exception rather than as a returned value.
 */
#pragma warning disable 1591

namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Overlay interface adding DispIds 1 to 30 on top of IOverlay4. The declaration order below is
    /// the vtable order the component expects, so inserting, removing or reordering a member shifts
    /// every later slot and makes early-bound calls land on the wrong method.
    /// </summary>
    [ComImport, Guid("5CEEF6D1-EC4B-4810-8C53-3404926D18E1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]

    public interface IOverlay5 : IOverlay4

    {
        /// <summary>
        /// Sets overlay options without a pane id, unlike SetPaneOverlayProperties, which takes the
        /// same OverlayOptionsType for a single pane.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);
        /// <summary>
        /// The value comes back through an out parameter, so the caller need not initialise it; the
        /// ResultCode is the marshalled return value.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayCameraRecorderColor([In] int color);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayDateTimeColor([In] int color);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayBorderColor([In] int color);
        /// <summary>
        /// fontName is marshalled as a BSTR, so a null managed string reaches the component as a
        /// null BSTR rather than an empty one.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayFont(
            [In] int fontId, 
            [In, MarshalAs(UnmanagedType.BStr)] string fontName, 
            [In] int height, 
            [In] int weight);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneOverlayProperties(
            [In] int paneId, 
            [In] OverlayOptionsType OverlayOptionsType);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetPaneOverlayProperties(
            [In] int paneId, 
            out OverlayOptionsType OverlayOptionsType);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneCustomCameraName(
            [In] int paneId, 
            [In, MarshalAs(UnmanagedType.BStr)] string customCameraName);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneCustomRecorderName(
            [In] int paneId, 
            [In, MarshalAs(UnmanagedType.BStr)] string customRecorderName);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneMonitorId(
            [In] int paneId, 
            [In] int monitorId);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneAlarmEvent(
            [In] int paneId, 
            [In] AlarmType AlarmType);
        /// <summary>
        /// The hit box is given as two float corner points plus an int colour for one pane;
        /// HideAnalyticHitBox below takes only the pane id.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode ShowAnalyticHitBox(
            [In] int paneId, 
            [In] float x1, 
            [In] float y1, 
            [In] float x2, 
            [In] float y2, 
            [In] int color);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode HideAnalyticHitBox([In] int paneId);
        /// <summary>
        /// Takes two separate BSTRs, one for the text and one for the tooltip, for the same pane.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneCustomAudioName(
            [In] int paneId, 
            [In, MarshalAs(UnmanagedType.BStr)] string customAudioText, 
            [In, MarshalAs(UnmanagedType.BStr)] string customAudioTooltip);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneKeyboardTooltip(
            [In] int paneId, 
            [In, MarshalAs(UnmanagedType.BStr)] string toolTip);
        /// <summary>
        /// bool parameters in these COM interfaces marshal as VARIANT_BOOL by default, so true
        /// travels as -1 and false as 0.
        /// </summary>
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode ShowKeyboardIcon(
            [In] int paneId, 
            [In] bool show);
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPaneCameraNumber(
            [In] int paneId, 
            [In] int cameraId);
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode ClearPaneCameraNumber([In] int paneId);
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetToggleTrackingTooltip(
            [In] int paneId, 
            [In, MarshalAs(UnmanagedType.BStr)] string toolTip);
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode ShowToggleObjectTrackingButton(
            [In] int paneId, 
            [In] bool show);
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetButtonChecked(
            [In] int paneId, 
            [In] int buttonId, 
            [In] bool @checked);
        /// <summary>
        /// Uses ref rather than out, so the caller must assign the variable before the call; its
        /// value is marshalled in and then copied back after the call.
        /// </summary>
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetButtonChecked(
            [In] int paneId, 
            [In] int buttonId, 
            ref bool @checked);
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode ShowPreviousCameraButton(
            [In] int paneId, 
            [In] bool show);
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode ShowStartCameraButton(
            [In] int paneId, 
            [In] bool show);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetIsTrackingAvailable(
            [In] int paneId, 
            [In] bool available);
    }

    /// <summary>
    /// Base playback interface with DispIds 1 to 10; unlike the other interfaces here it does not
    /// carry FNonExtensible.
    /// </summary>
    [ComImport, Guid("02C7D650-354C-48E2-9BE5-BB823730A85B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]

    public interface IPlayback

    {
        /// <summary>
        /// Starts playback of a stream in a pane from a clip location passed as a BSTR. The
        /// following control methods take no pane id.
        /// </summary>
        [DispId(1),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode MediaStreamPlayback(
            [In] int paneId, 
            [In] int streamId, 
            [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        /// <summary>
        /// Offsets throughout these interfaces are whole seconds held in an int.
        /// </summary>
        [DispId(2),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackStartFromOffset([In] int offsetSeconds);
        [DispId(3),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackSeekToOffset([In] int offsetSeconds);
        [DispId(4),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackSeekToEnd();
        [DispId(5),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackStop();
        [DispId(6),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackExecute([In] StreamingAction action);
        /// <summary>
        /// Takes a speed rather than a frame count; its meaning is decided by the component.
        /// </summary>
        [DispId(7),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackFrameStep([In] int speed);
        [DispId(8),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);
        /// <summary>
        /// Returns five values at once; the two BSTR outputs are copied into managed strings by the
        /// marshaler, and the date-time text is not parsed here.
        /// </summary>
        [DispId(9),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetPlaybackStatus(
            out int speed, 
            out int offsetSeconds, 
            [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, 
            [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, 
            out bool isPaused);
        /// <summary>
        /// Only method in this interface that reads state for a specific pane.
        /// </summary>
        [DispId(10),  MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);
    }

    /// <summary>
    /// Repeats the ten IPlayback members with identical signatures and DispIds in the same order,
    /// so that their slots come first in this interface's vtable; calls made through an IPlayback2
    /// reference bind to these redeclared members.
    /// </summary>
    [ComImport, Guid("5FC5C9D8-85DB-49A8-93BD-34A8FC501F02"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]

    public interface IPlayback2 : IPlayback
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode MediaStreamPlayback(
            [In] int paneId, 
            [In] int streamId, 
            [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackStartFromOffset([In] int offsetSeconds);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackSeekToOffset([In] int offsetSeconds);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackSeekToEnd();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackStop();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackExecute([In] StreamingAction action);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackFrameStep([In] int speed);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetPlaybackStatus(
            out int speed, 
            out int offsetSeconds, 
            [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, 
            [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, 
            out bool isPaused);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);
        /// <summary>
        /// DispIds 11 and 12 are new here and share MediaStreamPlayback's signature, taking the
        /// same pane, stream and clip location.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode MediaStreamPlaybackVideo(
            [In] int paneId, 
            [In] int streamId, 
            [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode MediaStreamPlaybackAudio(
            [In] int paneId, 
            [In] int streamId, 
            [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
    }

    /// <summary>
    /// Repeats all twelve IPlayback2 members with the new modifier, keeping their order and
    /// DispIds, then appends DispIds 13 and 14; this interface is also marked FNonExtensible.
    /// </summary>
    [ComImport,
     TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
     Guid("CF077986-D40F-4B43-9419-C89B1DD79561")]

    public interface IPlayback3 : IPlayback2
    {
        /// <summary>
        /// These redeclarations must stay in the same order as in IPlayback2, or the new members
        /// below would no longer follow the slots the component expects.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode MediaStreamPlayback(
            [In] int paneId, 
            [In] int streamId, 
            [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode PlaybackStartFromOffset([In] int offsetSeconds);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode PlaybackSeekToOffset([In] int offsetSeconds);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode PlaybackSeekToEnd();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode PlaybackStop();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode PlaybackExecute([In] StreamingAction action);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode PlaybackFrameStep([In] int speed);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode GetPlaybackStatus(
            out int speed, 
            out int offsetSeconds, 
            [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, 
            [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, 
            out bool isPaused);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode MediaStreamPlaybackVideo(
            [In] int paneId, 
            [In] int streamId, 
            [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]

        new ResultCode MediaStreamPlaybackAudio(
            [In] int paneId, 
            [In] int streamId, 
            [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        /// <summary>
        /// DateTime marshals to an OLE Automation DATE, which carries no DateTimeKind, so the UTC
        /// meaning of startUtc depends on the caller passing a UTC value.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode PlaybackStartFrom([In] System.DateTime startUtc);
        /// <summary>
        /// Takes a PlaybackSyncType value and returns a ResultCode, like the other setters in these
        /// interfaces.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]

        ResultCode SetPlaybackSyncType([In] PlaybackSyncType Type);
    }
}
