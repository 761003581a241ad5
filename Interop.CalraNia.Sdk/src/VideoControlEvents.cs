/*
 * Declares the managed side of a COM video control so .NET code can create it, call it and receive
 * its events. Two creatable coclasses expose extern methods whose calls the runtime routes by
 * dispatch id. Several IDispatch-only event interfaces each have a matching delegate per method,
 * and the enums carry integer values across the boundary. None of these members has a body, so the
 * GUIDs, DispIds, parameter order and parameter types must match the registered type library
 * exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    /// <summary>
    /// ComImport with no generated class interface means `new` creates the object through COM from
    /// this GUID. Calls then reach it only through the interfaces the class lists.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E196100-0816-4CDA-A5C9-7D992858A3E8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VideoPtzBeginControlRequestClass : IVideoPtzBeginControlRequest, VideoPtzBeginControlRequest
    {
        /// <summary>
        /// The call is dispatched by id 2 with nineteen bools and then four ints, matched by
        /// position. Swapping any two bool arguments still compiles but silently sends the wrong
        /// feature flags.
        /// </summary>
        [DispId(2)]
        public virtual extern void SetFeatureList([In] bool IsAlarmEnable, [In] bool IsConfigMenuEnable, [In] bool IsFlipEnable, [In] bool IsFocusEnable, [In] bool IsIrisEnable, [In] bool IsPanEnable, [In] bool IsPatternEnable, [In] bool IsPresetEnable, [In] bool IsRailEnable, [In] bool IsRepeatPatternEnable, [In] bool IsSerialEnable, [In] bool IsSequenceEnable, [In] bool IsSpeedEnable, [In] bool IsTiltEnable, [In] bool IsZoomEnable, [In] bool DefineSequence, [In] bool DefinePattern, [In] bool DefinePreset, [In] bool IsNudgeEnable, [In] int MaxPattern, [In] int MaxSequence, [In] int MaxSpeed, [In] int MaxPreset);
    }

    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C47D0020-155B-4A92-B4C1-6EC825A689E6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VideoPtzControlActionClass : IVideoPtzControlAction, VideoPtzControlAction
    {
        /// <summary>
        /// Every argument is an out value filled by the COM object. Callers must supply variables
        /// even for values they ignore, such as OptionalSpeed.
        /// </summary>
        [DispId(8)]
        public virtual extern void GetDetails(out int paneId, out PtzAction PtzAction, out bool Start, out bool repeat, out int Number, out int speed, out int OptionalSpeed);
    }

    /// <summary>
    /// The source raises these methods by DispId rather than by name, so renaming a method is
    /// harmless but changing its id reroutes or drops the event.
    /// </summary>
    [ComImport()]
    [Guid("6D26C257-BDB1-4E39-A980-4B7A5149300B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface VideoControlEvents2
    {
        [DispId(1)]
        void MouseMove([In] int lx, [In] int ly);

        [DispId(2)]
        void PaneAudioStateChange([In] int paneId, [In] ResultCode result, [In] AudioStatus status);
    }

    /// <summary>
    /// The enum crosses the boundary as its int value, so the explicit numbers, not the member
    /// names, must stay fixed.
    /// </summary>
    [Guid("0DA71858-26B9-4A75-BFB7-0C37EDD7C183")]
    public enum VideoMode : int
    {
        VideoMode_Unknown = 0,
        VideoMode_Live = 1,
        VideoMode_Playback = 2,
    }

    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("1A1C2034-CDAF-4C2C-A983-DC6E1872AD2A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface VideoControlEvents
    {
        [DispId(1)]
        void LeftMouseClick([In] int lPaneId, int lx, int ly);

        [DispId(2)]
        void RightMouseClick([In] int paneId, [In] int x, [In] int y);

        [DispId(3)]
        void DoubleMouseClick([In] int paneId, [In] int x, [In] int y);

        /// <summary>
        /// This reports a ResultCode only, with no pane id, unlike the per-pane media events below.
        /// </summary>
        [DispId(4)]
        void OnCreated([In] ResultCode result);

        [DispId(5)]
        void AudioNotificationEvent([In] AudioDeviceStatus audioStatus);

        [DispId(6)]
        void MediaStateChange([In] int paneId, [In] ResultCode result, [In] MediaPaneState paneState);

        [DispId(7)]
        void MediaPipelineError([In] int paneId, [In] ResultCode result);

        [DispId(8)]
        void MediaConnectError([In] int paneId, [In] ResultCode result);

        [DispId(9)]
        void MediaConnectSuccess([In] int paneId, [In] ResultCode result);

        [DispId(10)]
        void MediaConnectionLost([In] int paneId, [In] ResultCode result);

        /// <summary>
        /// The feature object arrives as a COM interface pointer, so the handler receives a runtime
        /// callable wrapper rather than a managed copy.
        /// </summary>
        [DispId(11)]
        void MediaPaneFeatureInfo([In, MarshalAs(UnmanagedType.Interface)] IVideoPaneFeature args, [In] ResultCode result);

        /// <summary>
        /// fwKeys is declared as a 16-bit Int16 while the other arguments are 32-bit. Widening it
        /// would break the dispatch signature.
        /// </summary>
        [DispId(12)]
        void MouseWheelMove([In] System.Int16 fwKeys, [In] int zDelta, [In] int x, [In] int y);

        [DispId(13)]
        void SetFocus();
    }

    [ComImport()]
    [Guid("FAD075C9-7186-44AA-946E-8135168F3445")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface VideoPtzEvents3
    {
        /// <summary>
        /// DispIds only need to be unique within one interface, so id 3 here does not clash with
        /// ids 1 and 2 used in the other PTZ event interfaces.
        /// </summary>
        [DispId(3)]
        void CameraControlSessionEx([In] int paneId, [In] bool isActive, [In] ResultCode result);
    }

    /// <summary>
    /// The underlying ints 0 and 1 are what the COM side reads, so the order of the members must
    /// not be renumbered.
    /// </summary>
    [Guid("C61AAB25-940D-4A7E-BA0E-4125775C82A1")]
    public enum VideoRestriction : int
    {
        VideoRestriction_None = 0,
        VideoRestriction_EPTZ = 1,
    }

    /// <summary>
    /// ComVisible(false) keeps this and every other handler delegate out of COM registration. Each
    /// delegate copies its event method's signature so that it can be bound to that event.
    /// </summary>
    [ComVisible(false)]
    public delegate void VideoControlEvents_LeftMouseClickEventHandler([In] int lPaneId, int lx, int ly);

    [ComVisible(false)]
    public delegate void VideoControlEvents_RightMouseClickEventHandler([In] int paneId, [In] int x, [In] int y);

    [ComVisible(false)]
    public delegate void VideoControlEvents_DoubleMouseClickEventHandler([In] int paneId, [In] int x, [In] int y);

    [ComVisible(false)]
    public delegate void VideoControlEvents_OnCreatedEventHandler([In] ResultCode result);

    [ComVisible(false)]
    public delegate void VideoControlEvents_AudioNotificationEventEventHandler([In] AudioDeviceStatus audioStatus);

    [ComVisible(false)]
    public delegate void VideoControlEvents_MediaStateChangeEventHandler([In] int paneId, [In] ResultCode result, [In] MediaPaneState paneState);

    [ComVisible(false)]
    public delegate void VideoControlEvents_MediaPipelineErrorEventHandler([In] int paneId, [In] ResultCode result);

    [ComVisible(false)]
    public delegate void VideoControlEvents_MediaConnectErrorEventHandler([In] int paneId, [In] ResultCode result);

    [ComVisible(false)]
    public delegate void VideoControlEvents_MediaConnectSuccessEventHandler([In] int paneId, [In] ResultCode result);

    [ComVisible(false)]
    public delegate void VideoControlEvents_MediaConnectionLostEventHandler([In] int paneId, [In] ResultCode result);

    /// <summary>
    /// The MarshalAs attribute repeats the interface method's, so a handler receives the pane
    /// feature object in the same form the event delivers it.
    /// </summary>
    [ComVisible(false)]
    public delegate void VideoControlEvents_MediaPaneFeatureInfoEventHandler([In, MarshalAs(UnmanagedType.Interface)] IVideoPaneFeature args, [In] ResultCode result);

    [ComVisible(false)]
    public delegate void VideoControlEvents_MouseWheelMoveEventHandler([In] System.Int16 fwKeys, [In] int zDelta, [In] int x, [In] int y);

    [ComVisible(false)]
    public delegate void VideoControlEvents_SetFocusEventHandler();

    [ComVisible(false)]
    public delegate void VideoControlEvents2_MouseMoveEventHandler([In] int lx, [In] int ly);

    [ComVisible(false)]
    public delegate void VideoControlEvents2_PaneAudioStateChangeEventHandler([In] int paneId, [In] ResultCode result, [In] AudioStatus status);

    [ComVisible(false)]
    public delegate void VideoPtzEvents3_CameraControlSessionExEventHandler([In] int paneId, [In] bool isActive, [In] ResultCode result);

    /// <summary>
    /// This is a separate event interface with its own GUID, so a sink for it subscribes
    /// independently of VideoControlEvents and VideoControlEvents2.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("9C96AF39-D57A-4D02-B758-6749F0701E82")]
    public interface VideoControlEvents3
    {
        [DispId(1)]
        void DragAction([In] int lx, [In] int ly, [In] bool firstDragEvent);
    }

    [ComVisible(false)]
    public delegate void VideoControlEvents3_DragActionEventHandler([In] int lx, [In] int ly, [In] bool firstDragEvent);

    /// <summary>
    /// The COM side passes NTSC as 0 and PAL as 1.
    /// </summary>
    [Guid("D904C76B-1822-427A-8CB6-D26F11C7F5C8")]
    public enum VideoStandard : int
    {
        VideoStandard_Ntsc = 0,
        VideoStandard_Pal = 1,
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("69A311AE-B785-4A4B-B7C9-CB26DA474005")]
    public interface VideoPtzEvents
    {
        [DispId(1)]
        void CameraControlSession([In] int paneId, [In] ResultCode result);
    }

    [ComVisible(false)]
    public delegate void VideoPtzEvents_CameraControlSessionEventHandler([In] int paneId, [In] ResultCode result);

    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("26F83741-0ED8-49D5-B147-10D68B5D2AA3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface VideoPtzEvents2
    {
        [DispId(2)]
        void DomePresetRun([In] int paneId, [In] int preset);
    }

    [ComVisible(false)]
    public delegate void VideoPtzEvents2_DomePresetRunEventHandler([In] int paneId, [In] int preset);

    /// <summary>
    /// The explicit values 0 to 2 are the ints exchanged with the control.
    /// </summary>
    [Guid("51AAC2C5-3F11-4968-A439-907A82F984B3")]
    public enum WarpType : int
    {
        WarpType_None = 0,
        WarpType_Vivotek_Panoramic = 1,
        WarpType_Vivotek_Rectilinear = 2,
    }

    /// <summary>
    /// This enum has no GUID and no explicit values, so C# numbers the members 0, 1 and 2 in
    /// declaration order. Inserting or reordering a member shifts every later value.
    /// </summary>
    public enum tagSearchProgressType : int
    {
        eProgress_Start,
        eProgress_Update,
        eProgress_Max,
    }
}
