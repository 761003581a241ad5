/*
 * Wraps a COM video control as an imported .NET class. None of its members has a managed body:
 * each method, property accessor and event is carried out by the COM object that the runtime
 * creates for the instance. Callers address everything by integer pane id, and through it they lay
 * out panes, render or stop live media, stream and play back recorded media, drive camera motion,
 * presets and patterns, and set overlay text, colors and buttons. Most calls return a ResultCode,
 * and other results come back through out parameters that the marshaler converts from BSTRs and
 * SAFEARRAYs. The same operation often appears several times, once as a public member and again as
 * explicit implementations for each versioned interface, and every copy reaches the one COM object
 * behind the instance. Asynchronous outcomes arrive as events raised through the connection-point
 * interfaces named on the class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
	/// <summary>
	/// Because the class is ComImport, constructing it asks COM to create the object registered
	/// under the Guid below, and construction throws if no such class is registered. The
	/// ComSourceInterfaces string names thirteen event interfaces, each followed by a null
	/// character, with a final extra null that ends the list. The first name, VideoControlEvents,
	/// is the default source interface, and the thirteen names match the thirteen *_Event
	/// interfaces in the base list. TypeLibType combines FCanCreate (2) and FControl (32) into 34.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("CalraNia.Sdk.VideoControlEvents\0CalraNia.Sdk.StreamingEvents\0CalraNia.Sdk.PlaybackEvents\0CalraNia.Sdk.PlaybackEvents2\0CalraNia.Sdk.VideoPtzEvents\0CalraNia.Sdk.VideoPtzEvents2\0CalraNia.Sdk.VideoPtzEvents3\0CalraNia.Sdk.ObjectTrackingEvents\0CalraNia.Sdk.ExternalVideoPtzEvents\0CalraNia.Sdk.OverlayEvents\0CalraNia.Sdk.VideoControlEvents2\0CalraNia.Sdk.VideoControlEvents3\0CalraNia.Sdk.IMediaDecompressProgressEvents\0\0")]
	[Guid("37BEA57F-131B-49C1-B6FB-6D9E78F41B19")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class VideoControlClass : IVideoControl9, VideoControl, VideoControlEvents_Event, IVideoControl, IOverlay, IOverlay2, IOverlay3, IOverlay4, IOverlay5, IStreaming, IPlayback, IPlayback2, IPlayback3, IPlayback4, IVideoPtz, Recorders.IVideoPtz2, IStreamingPlayback, IExternalInteraction, IVideoControl2, IVideoControl3, IVideoControl4, IVideoControl5, IVideoControl6, IVideoControl7, IVideoControl8, StreamingEvents_Event, PlaybackEvents_Event, PlaybackEvents2_Event, VideoPtzEvents_Event, VideoPtzEvents2_Event, VideoPtzEvents3_Event, ObjectTrackingEvents_Event, ExternalVideoPtzEvents_Event, OverlayEvents_Event, VideoControlEvents2_Event, VideoControlEvents3_Event, IMediaDecompressProgressEvents_Event
	{
	    /// <summary>
	    /// Raised through OverlayEvents, and no other event here comes from that interface. Like
	    /// every event below, its add and remove accessors are extern, so a subscription attaches
	    /// the handler to the COM object's connection point and is not stored in a managed delegate
	    /// field.
	    /// </summary>
	    public virtual extern event OverlayEvents_OnControlRightMouseClickEventHandler OnControlRightMouseClick;
	    /// <summary>
	    /// MouseMove and PaneAudioStateChange both belong to VideoControlEvents2. The prefix of
	    /// each delegate type names the source interface that delivers it, which is the reliable
	    /// way to tell which connection point an event uses.
	    /// </summary>
	    public virtual extern event VideoControlEvents2_MouseMoveEventHandler MouseMove;
	    public virtual extern event VideoControlEvents2_PaneAudioStateChangeEventHandler PaneAudioStateChange;
	    /// <summary>
	    /// DragAction is the only event that comes from VideoControlEvents3.
	    /// </summary>
	    public virtual extern event VideoControlEvents3_DragActionEventHandler DragAction;
	    /// <summary>
	    /// MediaDecompressProgress is the only event from IMediaDecompressProgressEvents, the last
	    /// interface in the source list.
	    /// </summary>
	    public virtual extern event IMediaDecompressProgressEvents_MediaDecompressProgressEventHandler MediaDecompressProgress;
	    /// <summary>
	    /// From here through SetFocus, all thirteen events belong to VideoControlEvents, the
	    /// default source interface. They are therefore the set that a container sinking only the
	    /// default interface can receive.
	    /// </summary>
	    public virtual extern event VideoControlEvents_LeftMouseClickEventHandler LeftMouseClick;
	    public virtual extern event VideoControlEvents_RightMouseClickEventHandler RightMouseClick;
	    public virtual extern event VideoControlEvents_DoubleMouseClickEventHandler DoubleMouseClick;
	    /// <summary>
	    /// OnCreated is a separate callback with its own handler type, so code that must wait for
	    /// it has to subscribe before the object raises it; a subscription made afterwards receives
	    /// nothing for an event already raised.
	    /// </summary>
	    public virtual extern event VideoControlEvents_OnCreatedEventHandler OnCreated;
	    public virtual extern event VideoControlEvents_AudioNotificationEventEventHandler AudioNotificationEvent;
	    /// <summary>
	    /// MediaStateChange, MediaPipelineError, MediaConnectError, MediaConnectSuccess and
	    /// MediaConnectionLost each have their own handler type. A subscriber watching the health
	    /// of pane media must attach to each one it needs, because no member here merges them.
	    /// </summary>
	    public virtual extern event VideoControlEvents_MediaStateChangeEventHandler MediaStateChange;
	    public virtual extern event VideoControlEvents_MediaPipelineErrorEventHandler MediaPipelineError;
	    public virtual extern event VideoControlEvents_MediaConnectErrorEventHandler MediaConnectError;
	    public virtual extern event VideoControlEvents_MediaConnectSuccessEventHandler MediaConnectSuccess;
	    public virtual extern event VideoControlEvents_MediaConnectionLostEventHandler MediaConnectionLost;
	    public virtual extern event VideoControlEvents_MediaPaneFeatureInfoEventHandler MediaPaneFeatureInfo;
	    /// <summary>
	    /// MouseWheelMove and SetFocus belong to VideoControlEvents like the click events above.
	    /// SetFocus is an event here, not a method, so it reports focus and cannot be called to set
	    /// it.
	    /// </summary>
	    public virtual extern event VideoControlEvents_MouseWheelMoveEventHandler MouseWheelMove;
	    public virtual extern event VideoControlEvents_SetFocusEventHandler SetFocus;
	    /// <summary>
	    /// The four streaming callbacks all come from StreamingEvents. StreamingStarted and
	    /// StreamingStopped arrive as distinct events rather than one state value, so a listener
	    /// that tracks the running state needs both.
	    /// </summary>
	    public virtual extern event StreamingEvents_StreamingStartedEventHandler StreamingStarted;
	    public virtual extern event StreamingEvents_StreamingStoppedEventHandler StreamingStopped;
	    public virtual extern event StreamingEvents_StreamingStatusEventHandler StreamingStatus;
	    public virtual extern event StreamingEvents_StreamingSelectionChangeEventHandler StreamingSelectionChange;
	    /// <summary>
	    /// PlaybackStatus and PlaybackOffsetChange come from PlaybackEvents, while PlaybackStatus2
	    /// comes from the separate PlaybackEvents2 connection point. Subscribing to one of them
	    /// does not deliver the others.
	    /// </summary>
	    public virtual extern event PlaybackEvents_PlaybackStatusEventHandler PlaybackStatus;
	    public virtual extern event PlaybackEvents_PlaybackOffsetChangeEventHandler PlaybackOffsetChange;
	    public virtual extern event PlaybackEvents2_PlaybackStatus2EventHandler PlaybackStatus2;
	    /// <summary>
	    /// The three camera-control events each come from a different source interface:
	    /// VideoPtzEvents, VideoPtzEvents2 and VideoPtzEvents3 in that order. CameraControlSession
	    /// and CameraControlSessionEx are separate events with separate handler types.
	    /// </summary>
	    public virtual extern event VideoPtzEvents_CameraControlSessionEventHandler CameraControlSession;
	    public virtual extern event VideoPtzEvents2_DomePresetRunEventHandler DomePresetRun;
	    public virtual extern event VideoPtzEvents3_CameraControlSessionExEventHandler CameraControlSessionEx;
	    /// <summary>
	    /// All three object-tracking events share the ObjectTrackingEvents connection point. In the
	    /// methods below, the matching overlay setters are ShowToggleObjectTrackingButton,
	    /// ShowPreviousCameraButton and ShowStartCameraButton.
	    /// </summary>
	    public virtual extern event ObjectTrackingEvents_ToggleObjectTrackingEventHandler ToggleObjectTracking;
	    public virtual extern event ObjectTrackingEvents_ObjectTrackingPreviousCameraEventHandler ObjectTrackingPreviousCamera;
	    public virtual extern event ObjectTrackingEvents_ObjectTrackingStartCameraEventHandler ObjectTrackingStartCamera;
	    /// <summary>
	    /// All six events from here through SetVirtualPreset share ExternalVideoPtzEvents. Four of
	    /// them concern virtual presets, and on the method side the only virtual-preset call is
	    /// SetVirtualPresets, which takes a whole VirtualPresetItem array.
	    /// </summary>
	    public virtual extern event ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler ExternalCameraPtzBeginRequest;
	    public virtual extern event ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler ExternalCameraControlAction;
	    public virtual extern event ExternalVideoPtzEvents_AddVirtualPresetEventHandler AddVirtualPreset;
	    public virtual extern event ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler RemoveVirtualPreset;
	    public virtual extern event ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler UpdateVirtualPreset;
	    public virtual extern event ExternalVideoPtzEvents_SetVirtualPresetEventHandler SetVirtualPreset;
		/// <summary>
		/// The members from here to SetMaxAspectError carry explicit dispatch ids that late-bound
		/// IDispatch callers use. The ids run from 1 to 58, and no member in this class has 18 to
		/// 22 or 47. IVideoControl9 heads the base list and has no explicit block, so every member
		/// it declares is satisfied by a public member of matching signature. The layout travels as
		/// a BSTR whose format only the COM object interprets.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		/// <summary>
		/// A null mediaURI reaches the object as a null BSTR and an empty one as a zero-length
		/// BSTR, so the callee can tell the two apart. MediaStreamRenderEx, MediaStreamRenderVideo
		/// and MediaStreamRenderAudio take the same pane id and URI shape.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		/// <summary>
		/// Matches MediaStreamRender except for the trailing adminPort int, which is passed by
		/// value with no range check on the managed side.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		/// <summary>
		/// MediaStreamStop names one pane. MediaStreamStopAll takes no id, and MediaStreamStopVideo
		/// and MediaStreamStopAudio below each name one pane but only one media type.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamStop([In] int paneId);

		/// <summary>
		/// Takes no arguments at all, so the set of panes it stops is decided entirely by the
		/// object's own state.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamStopAll();

		/// <summary>
		/// Resize takes no dimensions. SetWindowPosition and SetVideoControlMinimumSize are the
		/// members that pass explicit sizes.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode Resize();

		/// <summary>
		/// The coordinates go in by value and the pane id comes back through an out parameter. The
		/// compiler treats paneId as assigned after the call whatever ResultCode comes back, so
		/// check the ResultCode before using the id.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		/// <summary>
		/// The parameter has the same name as its enum type, which C# accepts. The value is
		/// marshaled as the enum's underlying integer.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		/// <summary>
		/// SuspendVideo and ResumeVideo take no arguments. The IVideoControl interfaces also expose
		/// a readable and writable bool VideoSuspension property, which this class implements only
		/// explicitly.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SuspendVideo();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ResumeVideo();

		/// <summary>
		/// The limit crosses as a 32-bit int by value, and the declaration gives it no unit.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetBandwidthLimit([In] int limit);

		/// <summary>
		/// GetPaneDetails has four overloads. This one takes only a pane id; the other three add
		/// includeEmpty and differ only in whether the out type is IVideoPaneDetails,
		/// IVideoPaneDetails2 or IVideoPaneDetails3. The compiler chooses among those three by the
		/// declared type of the caller's out variable, so out var is ambiguous for them.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		/// <summary>
		/// AudioStreamStart is the only audio call here that names a pane. AudioStreamStop,
		/// AudioStreamPause, AudioStreamPlay and AudioStreamVolume take no pane id.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode AudioStreamStart([In] int paneId);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode AudioStreamStop();

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode AudioStreamPause();

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode AudioStreamPlay();

		/// <summary>
		/// Volume is passed as an int by value. No clamping happens on this side, so any int,
		/// negative ones included, reaches the object unchanged.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode AudioStreamVolume([In] int Volume);

		/// <summary>
		/// The out parameters come back height first and then width, the reverse of
		/// GetRenderedFrame, so swapping the names transposes the image dimensions. The buffer
		/// arrives as a VT_UI1 SAFEARRAY typed as Array; when it is one-dimensional and zero-based
		/// the caller can cast it with (byte[])imageBuffer.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		/// <summary>
		/// Each tooltip is an IDispatch element of a SAFEARRAY whose declared user-defined subtype
		/// is ToolTipItem, so the managed Array passed in is declared to hold ToolTipItem objects.
		/// lingerTime is a separate int that applies to the call as a whole, not per item.
		/// </summary>
		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		/// <summary>
		/// Returns two int offsets and two float aspect values through out parameters, in the order
		/// offsetX, offsetY, paneAspect, videoAspect. SetMaxAspectError at the end of this block is
		/// the call that passes an aspect-related value in.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		/// <summary>
		/// The four ints go in the order left, top, width, height. The parameter names mix capitals
		/// (Left, Top) with lower case (width, height), which matters to callers using C# named
		/// arguments because those are case-sensitive.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		/// <summary>
		/// Returns the object itself instead of a ResultCode. The object is looked up by the BSTR
		/// interfaceName and marshaled back as an IDispatch pointer, so the caller casts it or uses
		/// late binding on it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		/// <summary>
		/// All five arguments cross as 32-bit ints by value. RenderFrame, the next member, takes no
		/// arguments at all.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode RenderFrame();

		/// <summary>
		/// The answer comes back through an int out parameter rather than a bool, so callers test
		/// the integer the object writes instead of reading it as true or false.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode IsDewarpFisheyeLens([In] int paneId, out int result);

		/// <summary>
		/// WarpType also comes back as an out value from IsEptzAvailableAndSelected, so a value
		/// read there has the right type to pass straight back here.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		/// <summary>
		/// The mount type is an IDLMountType enum value passed by value together with the pane id.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		/// <summary>
		/// Takes a pane id and a URI BSTR like MediaStreamRender. SetPaneCustomAudioName among the
		/// overlay members is a different call that takes display text and a tooltip, not a URI.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		/// <summary>
		/// The first out parameter has the same name as the method and is an int, not a bool.
		/// WarpTypeAvailable comes back alongside it in the same call.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		/// <summary>
		/// MediaStreamRenderVideo and MediaStreamRenderAudio split the single-URI render call by
		/// media type, each with one pane id and one BSTR. MediaStreamStopVideo and
		/// MediaStreamStopAudio are their stop counterparts.
		/// </summary>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamStopVideo([In] int paneId);

		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamStopAudio([In] int paneId);

		/// <summary>
		/// All four values go by value: the pane id, the mask argument with the type library's
		/// ComAliasName, then width and height.
		/// </summary>
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		/// <summary>
		/// Unlike GetCurrentImageFromPaneId, this call takes an OverlayOptionsType input and
		/// returns width before height. The buffer has the same VT_UI1 SAFEARRAY shape.
		/// </summary>
		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		/// <summary>
		/// Both minimums are ints passed by value; this is the size call that takes only width and
		/// height with no position.
		/// </summary>
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		/// <summary>
		/// GetLiveFrameDuration and SetLiveFrameDuration read and write a value under the same
		/// name, frameExpiryDuration, as one int. A value read here can be passed back unchanged to
		/// restore it.
		/// </summary>
		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetLiveFrameDuration(out int frameExpiryDuration);

		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetLiveFrameDuration([In] int frameExpiryDuration);

		/// <summary>
		/// connectionCount is a single int by value. This member first appears in the
		/// IVideoControl3 block below.
		/// </summary>
		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode NotifyPendingConnections([In] int connectionCount);

		/// <summary>
		/// The config is passed as an interface pointer. A managed implementation of
		/// ILiveImageCaptureStreamConfig reaches the object through a COM callable wrapper.
		/// StopLiveStreamCapture takes no arguments.
		/// </summary>
		[DispId(45)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)][In] ILiveImageCaptureStreamConfig config);

		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StopLiveStreamCapture();

		/// <summary>
		/// This overload and the next two share paneId and includeEmpty and differ only in the out
		/// type. The bool uses COM interop's default VARIANT_BOOL marshaling because it carries no
		/// MarshalAs.
		/// </summary>
		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		/// <summary>
		/// All three results are BSTR out strings, and nothing here parses them. Any DateTime
		/// parsing on the caller's side depends on the format the object writes.
		/// </summary>
		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetCurrentDateTime([In] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone);

		/// <summary>
		/// streamingPaneList arrives as a VT_I4 SAFEARRAY that can be cast to int[] when it is
		/// one-dimensional and zero-based. panes is an array of IDispatch elements declared as
		/// IVideoPaneDetails2. GetAutomationDetails2 is identical except that its panes are
		/// declared as IVideoPaneDetails3.
		/// </summary>
		[DispId(50)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetAutomationDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IVideoPaneDetails2))] out Array panes);

		/// <summary>
		/// Differs from the overload with dispatch id 53 only in its out type, IVideoPaneDetails2
		/// here and IVideoPaneDetails3 there.
		/// </summary>
		[DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails2 videoPaneDetails);

		[DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetAutomationDetails2([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IVideoPaneDetails3))] out Array panes);

		[DispId(53)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails3 videoPaneDetails);

		/// <summary>
		/// Takes no arguments and returns only a ResultCode. This member and the next three, with
		/// dispatch ids 54 to 57, are also the ones the IVideoControl8 block adds at its end.
		/// </summary>
		[DispId(54)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SignalDragInitiated();

		/// <summary>
		/// The elapsed value comes back as an int out parameter for the named pane, and the
		/// declaration gives it no unit.
		/// </summary>
		[DispId(55)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetTimeSinceLastPtzAction([In] int paneId, out int timeSinceLastAction);

		[DispId(56)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ClearPane([In] int paneId);

		/// <summary>
		/// The highlight kind is a DragDropHighlightType enum value paired with the pane id.
		/// </summary>
		[DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetDragDropHighlighting([In] int paneId, [In] DragDropHighlightType highlightType);

		/// <summary>
		/// No explicit interface block in this class repeats this member, so every call reaches it
		/// through this public member or through an interface it satisfies implicitly. The
		/// percentage crosses as a float, so a value such as 2.5f arrives as 2.5 and is not rounded
		/// to an integer.
		/// </summary>
		[DispId(58)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetMaxAspectError([In] float maxAspectErrorPercentage);

		/// <summary>
		/// From here on, explicit implementations give each versioned interface its own entry
		/// point. They carry no DispId attributes, and every one forwards to the same COM object as
		/// the public member of the same name. This IVideoControl block ends at GetInterface and
		/// includes none of the shared-surface, dewarp, split-media or capture members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.AudioStreamVolume([In] int Volume);

		/// <summary>
		/// No public property in this class corresponds to VideoDeviceStatus, AudioDeviceStatus,
		/// VideoSuspension, InvestigatorMode or VideoControlMode, so reading them needs a cast to
		/// one of the IVideoControl interfaces. MethodImpl sits on each accessor because that
		/// attribute applies to methods, not to the property.
		/// </summary>
		extern bool IVideoControl.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only like VideoDeviceStatus, so the interface offers no way to assign it.
		/// </summary>
		extern bool IVideoControl.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// [param: In] on the setter targets its implicit value parameter. The bool uses COM
		/// interop's default VARIANT_BOOL marshaling.
		/// </summary>
		extern bool IVideoControl.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Readable and writable like VideoSuspension, with In applied to the setter's value
		/// parameter.
		/// </summary>
		extern bool IVideoControl.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// The only property here whose type is an enum, VideoMode, instead of bool.
		/// </summary>
		extern VideoMode IVideoControl.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Same height-then-width out order as the public GetCurrentImageFromPaneId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		/// <summary>
		/// The return attribute marshals the result as IDispatch, as on the public GetInterface, so
		/// casting an IVideoControl reference and calling this yields the same kind of object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		/// <summary>
		/// Overlay members with no DispId start here. Each public member also implicitly implements
		/// any listed interface that declares the same signature and has no explicit implementation
		/// in this class; IOverlay, IStreaming, IPlayback, IVideoPtz, IStreamingPlayback and
		/// IExternalInteraction have no explicit block here and rely on that entirely.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);

		/// <summary>
		/// The getter returns the same OverlayOptionsType that SetOverlayProperties takes, so a
		/// value read can be passed back unchanged to restore a setting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);

		/// <summary>
		/// SetOverlayDateTimeType and GetOverlayDateTimeType form a matching set and get pair over
		/// OverlayDateTimeType. SetOverlayTextEffectType has no getter in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);

		/// <summary>
		/// All three color setters take a single int each, and how the channels are packed in it is
		/// left to the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayCameraRecorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayDateTimeColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayBorderColor([In] int color);

		/// <summary>
		/// The arguments go in the order fontId, fontName, height, weight. Only fontName is a BSTR;
		/// the other three are ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayFont([In] int fontId, [MarshalAs(UnmanagedType.BStr)] [In] string fontName, [In] int height, [In] int weight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);

		/// <summary>
		/// Takes a pane id, unlike SetOverlayProperties, and GetPaneOverlayProperties reads the
		/// same OverlayOptionsType per pane.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);

		/// <summary>
		/// SetPaneCustomCameraName and SetPaneCustomRecorderName each pair a pane id with one BSTR.
		/// A null name arrives as a null BSTR and an empty one as a zero-length BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneCustomCameraName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customCameraName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneCustomRecorderName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customRecorderName);

		/// <summary>
		/// The monitor id is a plain int paired with the pane id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);

		/// <summary>
		/// The alarm kind is an AlarmType enum value passed by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);

		/// <summary>
		/// The corners come as four floats in x1, y1, x2, y2 order, followed by the color int.
		/// HideAnalyticHitBox takes only the pane id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode HideAnalyticHitBox([In] int paneId);

		/// <summary>
		/// The IOverlay2 block repeats the same seventeen members as the public overlay block above
		/// and adds none.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayCameraRecorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayDateTimeColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayBorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayFont([In] int fontId, [MarshalAs(UnmanagedType.BStr)] [In] string fontName, [In] int height, [In] int weight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetPaneCustomCameraName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customCameraName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetPaneCustomRecorderName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customRecorderName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetPaneMonitorId([In] int paneId, [In] int monitorId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay2.HideAnalyticHitBox([In] int paneId);

		/// <summary>
		/// This member is not repeated in the IOverlay2 block above but is repeated in the
		/// IOverlay3, IOverlay4 and IOverlay5 blocks below. Its text and tooltip are two separate
		/// BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneCustomAudioName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioText, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioTooltip);

		/// <summary>
		/// The IOverlay3 block is the IOverlay2 set plus SetPaneCustomAudioName, eighteen members
		/// in all.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayCameraRecorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayDateTimeColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayBorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayFont([In] int fontId, [MarshalAs(UnmanagedType.BStr)] [In] string fontName, [In] int height, [In] int weight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetPaneCustomCameraName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customCameraName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetPaneCustomRecorderName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customRecorderName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetPaneMonitorId([In] int paneId, [In] int monitorId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.HideAnalyticHitBox([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay3.SetPaneCustomAudioName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioText, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioTooltip);

		/// <summary>
		/// SetPaneKeyboardTooltip and ShowKeyboardIcon are first repeated in the IOverlay4 block.
		/// ShowKeyboardIcon takes a bool show, which is marshaled as VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneKeyboardTooltip([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string toolTip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ShowKeyboardIcon([In] int paneId, [In] bool show);

		/// <summary>
		/// The IOverlay4 block is the IOverlay3 set plus SetPaneKeyboardTooltip and
		/// ShowKeyboardIcon, twenty members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayCameraRecorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayDateTimeColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayBorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayFont([In] int fontId, [MarshalAs(UnmanagedType.BStr)] [In] string fontName, [In] int height, [In] int weight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetPaneCustomCameraName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customCameraName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetPaneCustomRecorderName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customRecorderName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetPaneMonitorId([In] int paneId, [In] int monitorId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.HideAnalyticHitBox([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetPaneCustomAudioName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioText, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioTooltip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.SetPaneKeyboardTooltip([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string toolTip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay4.ShowKeyboardIcon([In] int paneId, [In] bool show);

		/// <summary>
		/// SetPaneCameraNumber takes a camera id, and ClearPaneCameraNumber takes only the pane.
		/// Both are repeated in the IOverlay5 block below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneCameraNumber([In] int paneId, [In] int cameraId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ClearPaneCameraNumber([In] int paneId);

		/// <summary>
		/// The IOverlay5 block is the IOverlay4 set plus SetPaneCameraNumber and
		/// ClearPaneCameraNumber, twenty-two members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayCameraRecorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayDateTimeColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayBorderColor([In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayFont([In] int fontId, [MarshalAs(UnmanagedType.BStr)] [In] string fontName, [In] int height, [In] int weight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneCustomCameraName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customCameraName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneCustomRecorderName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customRecorderName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneMonitorId([In] int paneId, [In] int monitorId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.HideAnalyticHitBox([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneCustomAudioName([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioText, [MarshalAs(UnmanagedType.BStr)] [In] string customAudioTooltip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneKeyboardTooltip([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string toolTip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.ShowKeyboardIcon([In] int paneId, [In] bool show);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.SetPaneCameraNumber([In] int paneId, [In] int cameraId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IOverlay5.ClearPaneCameraNumber([In] int paneId);

		/// <summary>
		/// This member and the six after it are not repeated in any explicit block, so each is
		/// reached only through its public member or through an interface it satisfies implicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetToggleTrackingTooltip([In] int paneId, [MarshalAs(UnmanagedType.BStr)] [In] string toolTip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ShowToggleObjectTrackingButton([In] int paneId, [In] bool show);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetButtonChecked([In] int paneId, [In] int buttonId, [In] bool @checked);

		/// <summary>
		/// The flag is declared as an [In][Out] ref parameter, and the call's result is in the
		/// ResultCode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetButtonChecked([In] int paneId, [In] int buttonId, [In][Out] ref bool @checked);

		/// <summary>
		/// ShowPreviousCameraButton and ShowStartCameraButton each pair a pane id with a bool show.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ShowPreviousCameraButton([In] int paneId, [In] bool show);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ShowStartCameraButton([In] int paneId, [In] bool show);

		/// <summary>
		/// The availability flag is a bool per pane, separate from the show flags of the button
		/// setters above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetIsTrackingAvailable([In] int paneId, [In] bool available);

		/// <summary>
		/// StreamingAddPane and StreamingRemovePane take a pane id, while StreamingAddAllPanes and
		/// StreamingRemoveAllPanes take none. GetStreamingPaneDetails below returns the current
		/// list as a VT_I4 array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingAddPane([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingAddAllPanes();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingRemovePane([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingRemoveAllPanes();

		/// <summary>
		/// The start time is a BSTR here, while PlaybackStartFrom below takes a DateTime. The text
		/// format is interpreted only by the object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingStartFrom([MarshalAs(UnmanagedType.BStr)] [In] string startTime);

		/// <summary>
		/// Adds a startPaused bool after the same startTime string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingStartFromEx([MarshalAs(UnmanagedType.BStr)] [In] string startTime, [In] bool startPaused);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingStop();

		/// <summary>
		/// Takes a StreamingAction as input. PlaybackExecute uses the same enum, and FastForward
		/// and Reverse instead return one through an out parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingExecute([In] StreamingAction action);

		/// <summary>
		/// The step value is an int named speed. PlaybackFrameStep has the same shape, and
		/// FrameStep takes an int named steps.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StreamingFrameStep([In] int speed);

		/// <summary>
		/// Returns the speed, two BSTR time strings and a paused flag in one call, so a caller
		/// reading all four does not make four separate calls. GetPlaybackStatus adds offsetSeconds
		/// as its second out value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetStreamingStatus(out int speed, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

		/// <summary>
		/// Returns the pane list as a VT_I4 SAFEARRAY that can be cast to int[] when it is
		/// one-dimensional and zero-based, plus a master pane id, the streaming flag and a
		/// time-zone BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetStreamingPaneDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out int streamingMasterPane, out bool IsStreaming, [MarshalAs(UnmanagedType.BStr)] out string timeZone);

		/// <summary>
		/// streamId sits between the pane id and the clip location. OpenClip below takes the same
		/// three values in the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamPlayback([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		/// <summary>
		/// Offsets are whole seconds in an int. For example, with a maximum of 600 read from
		/// GetPlaybackMaxOffset, PlaybackSeekToOffset(300) passes 300 unchanged. Nothing here
		/// clamps the value, so numbers outside 0 to 600 reach the object as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PlaybackStartFromOffset([In] int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PlaybackSeekToOffset([In] int offsetSeconds);

		/// <summary>
		/// Takes no arguments, so it avoids first reading GetPlaybackMaxOffset in order to seek to
		/// the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PlaybackSeekToEnd();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PlaybackStop();

		/// <summary>
		/// Uses the same StreamingAction enum as StreamingExecute, so one value type drives both
		/// the streaming and the playback transport.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PlaybackExecute([In] StreamingAction action);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PlaybackFrameStep([In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);

		/// <summary>
		/// Same shape as GetStreamingStatus with offsetSeconds inserted second. Positional callers
		/// must take care, because every value after speed shifts by one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPlaybackStatus(out int speed, out int offsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

		/// <summary>
		/// The sync offset comes back in seconds as an int for the named pane.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);

		/// <summary>
		/// The IPlayback2 block repeats the same ten members as the public playback block above and
		/// adds none.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.MediaStreamPlayback([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.PlaybackStartFromOffset([In] int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.PlaybackSeekToOffset([In] int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.PlaybackSeekToEnd();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.PlaybackStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.PlaybackExecute([In] StreamingAction action);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.PlaybackFrameStep([In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.GetPlaybackMaxOffset(out int maxOffsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.GetPlaybackStatus(out int speed, out int offsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback2.GetPaneSyncOffset([In] int paneId, out int offsetSeconds);

		/// <summary>
		/// MediaStreamPlaybackVideo and MediaStreamPlaybackAudio take the same pane, stream and
		/// clip triple as MediaStreamPlayback, split by media type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamPlaybackVideo([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamPlaybackAudio([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		/// <summary>
		/// The IPlayback3 block is the IPlayback2 set plus the video and audio variants, twelve
		/// members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.MediaStreamPlayback([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.PlaybackStartFromOffset([In] int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.PlaybackSeekToOffset([In] int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.PlaybackSeekToEnd();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.PlaybackStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.PlaybackExecute([In] StreamingAction action);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.PlaybackFrameStep([In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.GetPlaybackMaxOffset(out int maxOffsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.GetPlaybackStatus(out int speed, out int offsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.GetPaneSyncOffset([In] int paneId, out int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.MediaStreamPlaybackVideo([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback3.MediaStreamPlaybackAudio([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		/// <summary>
		/// A DateTime parameter is marshaled as an OLE Automation DATE, which carries no
		/// DateTimeKind. A Local value and a Utc value with the same clock reading therefore arrive
		/// identical, and ticks finer than a millisecond are not carried.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PlaybackStartFrom([In] DateTime startUtc);

		/// <summary>
		/// The parameter is named Type and carries a PlaybackSyncType value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPlaybackSyncType([In] PlaybackSyncType Type);

		/// <summary>
		/// The IPlayback4 block is the IPlayback3 set plus PlaybackStartFrom and
		/// SetPlaybackSyncType, fourteen members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.MediaStreamPlayback([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.PlaybackStartFromOffset([In] int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.PlaybackSeekToOffset([In] int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.PlaybackSeekToEnd();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.PlaybackStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.PlaybackExecute([In] StreamingAction action);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.PlaybackFrameStep([In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.GetPlaybackMaxOffset(out int maxOffsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.GetPlaybackStatus(out int speed, out int offsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.GetPaneSyncOffset([In] int paneId, out int offsetSeconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.MediaStreamPlaybackVideo([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.MediaStreamPlaybackAudio([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.PlaybackStartFrom([In] DateTime startUtc);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IPlayback4.SetPlaybackSyncType([In] PlaybackSyncType Type);

		/// <summary>
		/// Extends MediaStreamPlayback with a StreamType before the stream id and a trailing args
		/// BSTR. None of the explicit playback blocks repeats it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaStreamPlayback2([In] int paneId, [In] StreamType Type, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation, [MarshalAs(UnmanagedType.BStr)][In] string args);

		/// <summary>
		/// Takes no pane id. The file stream id and two BSTR locations are everything the object
		/// receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ExtractMediaFileItem([In] int fileStreamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation, [MarshalAs(UnmanagedType.BStr)][In] string destinationLocation);

		/// <summary>
		/// The playlist is passed as an interface pointer, so a managed implementation reaches the
		/// object through a COM callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MediaPlaylistPlayback([In] int paneId, [In] StreamType Type, [MarshalAs(UnmanagedType.Interface)][In] IMediaPlaybackPlaylist playlist);

		/// <summary>
		/// Every PTZ member takes the pane id first, so the camera acted on is chosen by pane.
		/// StartSession and StopSession take only that id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StartSession([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode StopSession([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ConfigurationMenu([In] int paneId);

		/// <summary>
		/// Flip and ConfigurationMenu, like IrisAuto, take only the pane id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode Flip([In] int paneId);

		/// <summary>
		/// FocusOut, FocusIn, IrisIn, IrisOut, ZoomIn and ZoomOut each take a bool named Start
		/// instead of a speed, unlike the pan and tilt calls, which take an int speed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode FocusOut([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode FocusIn([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode IrisAuto([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode IrisIn([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode IrisOut([In] int paneId, [In] bool Start);

		/// <summary>
		/// PanLeft, PanRight, TiltUp and TiltDown each pass an int speed by value with no range
		/// check on this side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PanLeft([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode PanRight([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode TiltUp([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode TiltDown([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ZoomIn([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ZoomOut([In] int paneId, [In] bool Start);

		/// <summary>
		/// AddPreset takes no preset id, while ClearPreset, RunPreset and SetPreset each take one
		/// after the pane id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode AddPreset([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ClearPreset([In] int paneId, [In] int presetId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode RunPreset([In] int paneId, [In] int presetId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPreset([In] int paneId, [In] int presetId);

		/// <summary>
		/// CancelDefinePattern, BeginDefinePattern and EndDefinePattern take the pattern id second,
		/// while RunPattern takes the repeat bool second and the pattern id third. A positional
		/// call copied from one of the others would not compile, because a bool cannot take an
		/// int's place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode CancelDefinePattern([In] int paneId, [In] int patternId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode BeginDefinePattern([In] int paneId, [In] int patternId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode EndDefinePattern([In] int paneId, [In] int patternId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode RunPattern([In] int paneId, [In] bool repeat, [In] int patternId);

		/// <summary>
		/// The sequence id is a separate int from the preset and pattern ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode RunSequence([In] int paneId, [In] int sequenceId);

		/// <summary>
		/// The explicit block for Recorders.IVideoPtz2, qualified with that name, repeats all
		/// twenty-four public PTZ members and adds none. The diagonal tilts and PiP calls below
		/// appear only as public members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.StartSession([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.StopSession([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.ConfigurationMenu([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.Flip([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.FocusOut([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.FocusIn([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.IrisAuto([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.IrisIn([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.IrisOut([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.PanLeft([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.PanRight([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.TiltUp([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.TiltDown([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.ZoomIn([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.ZoomOut([In] int paneId, [In] bool Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.AddPreset([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.ClearPreset([In] int paneId, [In] int presetId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.RunPreset([In] int paneId, [In] int presetId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.SetPreset([In] int paneId, [In] int presetId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.CancelDefinePattern([In] int paneId, [In] int patternId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.BeginDefinePattern([In] int paneId, [In] int patternId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.EndDefinePattern([In] int paneId, [In] int patternId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.RunPattern([In] int paneId, [In] bool repeat, [In] int patternId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode Recorders.IVideoPtz2.RunSequence([In] int paneId, [In] int sequenceId);

		/// <summary>
		/// SetPipDwellTime and ShowPIP take no pane id, while MovePIP takes a pane id and a
		/// controlId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPipDwellTime([In] int dwellTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode ShowPIP([In] bool show);

		/// <summary>
		/// The four diagonal tilts share the pane id and int speed shape of PanLeft and TiltUp.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode TiltUpLeft([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode TiltUpRight([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode TiltDownLeft([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode TiltDownRight([In] int paneId, [In] int speed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode MovePIP([In] int paneId, [In] int controlId);

		/// <summary>
		/// OpenStream adds an int timeout to the pane and URI pair. OpenStreamEx below also inserts
		/// a start time and two bools before the timeout.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode OpenStream([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int timeout);

		/// <summary>
		/// Same pane, stream and clip order as MediaStreamPlayback.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode OpenClip([In] int paneId, [In] int streamId, [MarshalAs(UnmanagedType.BStr)][In] string clipLocation);

		/// <summary>
		/// Close names one pane, while Play, Pause and Stop below take no pane id at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode Close([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode Play();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode Pause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode Stop();

		/// <summary>
		/// FastForward and Reverse return a StreamingAction through an out parameter instead of
		/// taking one, so the compiler treats action as assigned after the call whatever ResultCode
		/// comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode FastForward(out StreamingAction action);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode Reverse(out StreamingAction action);

		/// <summary>
		/// The int here is named steps, not speed as in StreamingFrameStep and PlaybackFrameStep.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode FrameStep([In] int steps);

		/// <summary>
		/// The order is pane, URI, startTime string, startPaused, startAudio, timeout. The two
		/// bools sit next to each other, so swapping them positionally compiles without error.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode OpenStreamEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [MarshalAs(UnmanagedType.BStr)][In] string startTime, [In] bool startPaused, [In] bool startAudio, [In] int timeout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetPaneExternalControlState([In] int paneId, [In] bool externallyControlled);

		/// <summary>
		/// Returns the state directly as a bool instead of a ResultCode. Apart from GetInterface
		/// and its explicit copies, it is the only method here that does so.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetPaneExternalControlState([In] int paneId);

		/// <summary>
		/// The presets travel as IDispatch elements of a SAFEARRAY whose declared subtype is
		/// VirtualPresetItem, so the Array passed in holds VirtualPresetItem objects for the named
		/// pane.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ResultCode SetVirtualPresets([In] int paneId, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.VirtualPresetItem))][In] Array virtualPresets);

		/// <summary>
		/// The IVideoControl2 block is the IVideoControl set plus the members from
		/// InitializeSharedSurface through SetLiveFrameDuration near its end.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.AudioStreamVolume([In] int Volume);

		/// <summary>
		/// The property accessors here mirror those of the IVideoControl block: two read-only and
		/// three readable and writable, with no public counterpart.
		/// </summary>
		extern bool IVideoControl2.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl2.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl2.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern bool IVideoControl2.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern VideoMode IVideoControl2.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl2.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		/// <summary>
		/// From here to the end of this block are the members that IVideoControl2 adds to the
		/// IVideoControl set.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.RenderFrame();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.IsDewarpFisheyeLens([In] int paneId, out int result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamStopVideo([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.MediaStreamStopAudio([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.GetLiveFrameDuration(out int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl2.SetLiveFrameDuration([In] int frameExpiryDuration);

		/// <summary>
		/// The IVideoControl3 block is the IVideoControl2 set plus NotifyPendingConnections.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.AudioStreamVolume([In] int Volume);

		extern bool IVideoControl3.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl3.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl3.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern bool IVideoControl3.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern VideoMode IVideoControl3.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl3.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.RenderFrame();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.IsDewarpFisheyeLens([In] int paneId, out int result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamStopVideo([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.MediaStreamStopAudio([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.GetLiveFrameDuration(out int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.SetLiveFrameDuration([In] int frameExpiryDuration);

		/// <summary>
		/// The single addition of the IVideoControl3 block over IVideoControl2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl3.NotifyPendingConnections([In] int connectionCount);

		/// <summary>
		/// The IVideoControl4 block is the IVideoControl3 set plus StartLiveStreamCapture and
		/// StopLiveStreamCapture.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.AudioStreamVolume([In] int Volume);

		extern bool IVideoControl4.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl4.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl4.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern bool IVideoControl4.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern VideoMode IVideoControl4.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl4.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.RenderFrame();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.IsDewarpFisheyeLens([In] int paneId, out int result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamStopVideo([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.MediaStreamStopAudio([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.GetLiveFrameDuration(out int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.SetLiveFrameDuration([In] int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.NotifyPendingConnections([In] int connectionCount);

		/// <summary>
		/// StartLiveStreamCapture and StopLiveStreamCapture, the two additions of IVideoControl4,
		/// close this block.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)][In] ILiveImageCaptureStreamConfig config);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl4.StopLiveStreamCapture();

		/// <summary>
		/// The IVideoControl5 block is the IVideoControl4 set plus the includeEmpty GetPaneDetails
		/// overload returning IVideoPaneDetails and GetCurrentDateTime.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.AudioStreamVolume([In] int Volume);

		extern bool IVideoControl5.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl5.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl5.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern bool IVideoControl5.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern VideoMode IVideoControl5.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl5.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.RenderFrame();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.IsDewarpFisheyeLens([In] int paneId, out int result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamStopVideo([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.MediaStreamStopAudio([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetLiveFrameDuration(out int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.SetLiveFrameDuration([In] int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.NotifyPendingConnections([In] int connectionCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)][In] ILiveImageCaptureStreamConfig config);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.StopLiveStreamCapture();

		/// <summary>
		/// The two additions of IVideoControl5: the first includeEmpty overload of GetPaneDetails,
		/// then the three-string GetCurrentDateTime.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl5.GetCurrentDateTime([In] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone);

		/// <summary>
		/// The IVideoControl6 block is the IVideoControl5 set plus GetAutomationDetails and the
		/// GetPaneDetails overload returning IVideoPaneDetails2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.AudioStreamVolume([In] int Volume);

		extern bool IVideoControl6.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl6.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl6.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern bool IVideoControl6.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern VideoMode IVideoControl6.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl6.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.RenderFrame();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.IsDewarpFisheyeLens([In] int paneId, out int result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamStopVideo([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.MediaStreamStopAudio([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetLiveFrameDuration(out int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.SetLiveFrameDuration([In] int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.NotifyPendingConnections([In] int connectionCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)][In] ILiveImageCaptureStreamConfig config);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.StopLiveStreamCapture();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetCurrentDateTime([In] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone);

		/// <summary>
		/// The two additions of IVideoControl6, both tied to IVideoPaneDetails2, one as the array
		/// element type and one as the out type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetAutomationDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IVideoPaneDetails2))] out Array panes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl6.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails2 videoPaneDetails);

		/// <summary>
		/// The IVideoControl7 block is the IVideoControl6 set plus GetAutomationDetails2 and the
		/// GetPaneDetails overload returning IVideoPaneDetails3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.AudioStreamVolume([In] int Volume);

		extern bool IVideoControl7.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl7.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl7.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern bool IVideoControl7.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern VideoMode IVideoControl7.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl7.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.RenderFrame();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.IsDewarpFisheyeLens([In] int paneId, out int result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamStopVideo([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.MediaStreamStopAudio([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetLiveFrameDuration(out int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.SetLiveFrameDuration([In] int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.NotifyPendingConnections([In] int connectionCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)][In] ILiveImageCaptureStreamConfig config);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.StopLiveStreamCapture();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetCurrentDateTime([In] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetAutomationDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IVideoPaneDetails2))] out Array panes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails2 videoPaneDetails);

		/// <summary>
		/// The two additions of IVideoControl7, both tied to IVideoPaneDetails3, mirroring the
		/// IVideoControl6 pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetAutomationDetails2([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IVideoPaneDetails3))] out Array panes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl7.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails3 videoPaneDetails);

		/// <summary>
		/// The IVideoControl8 block is the IVideoControl7 set plus four members at its end. It is
		/// the largest explicit block, and the only dispatch-id member left out of it is
		/// SetMaxAspectError.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamRenderEx([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI, [In] int adminPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamStop([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamStopAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.Resize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SuspendVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.ResumeVideo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetBandwidthLimit([In] int limit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.AudioStreamStart([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.AudioStreamStop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.AudioStreamPause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.AudioStreamPlay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.AudioStreamVolume([In] int Volume);

		extern bool IVideoControl8.VideoDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl8.AudioDeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IVideoControl8.VideoSuspension
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern bool IVideoControl8.InvestigatorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		extern VideoMode IVideoControl8.VideoControlMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetToolTipStrings([In] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.ToolTipItem))][In] Array toolTips);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object IVideoControl8.GetInterface([MarshalAs(UnmanagedType.BStr)][In] string interfaceName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.RenderFrame();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.IsDewarpFisheyeLens([In] int paneId, out int result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamStopVideo([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.MediaStreamStopAudio([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetBitMask([In] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")][In] int pBitMask, [In] int width, [In] int height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetLiveFrameDuration(out int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetLiveFrameDuration([In] int frameExpiryDuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.NotifyPendingConnections([In] int connectionCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)][In] ILiveImageCaptureStreamConfig config);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.StopLiveStreamCapture();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetCurrentDateTime([In] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetAutomationDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IVideoPaneDetails2))] out Array panes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails2 videoPaneDetails);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetAutomationDetails2([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IVideoPaneDetails3))] out Array panes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails3 videoPaneDetails);

		/// <summary>
		/// SignalDragInitiated, GetTimeSinceLastPtzAction, ClearPane and SetDragDropHighlighting
		/// are the four members IVideoControl8 adds. They match dispatch ids 54 to 57 on the public
		/// members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SignalDragInitiated();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.GetTimeSinceLastPtzAction([In] int paneId, out int timeSinceLastAction);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.ClearPane([In] int paneId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern ResultCode IVideoControl8.SetDragDropHighlighting([In] int paneId, [In] DragDropHighlightType highlightType);
	}
}
