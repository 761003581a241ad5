/*
 * Declares a COM automation surface: dispatch-only event interfaces that a COM component calls
 * back through, one delegate per event method with the same parameters, and the enumerations those
 * calls and related settings use. Each event interface is reached late-bound through IDispatch, so
 * the caller targets the DispId on each method rather than its name or position. The media search,
 * notification and PTZ events pass the Recorder that raised them plus an argument interface. The
 * playback, overlay and object-tracking events pass plain values, and all but the overlay event
 * end with a ResultCode. Enum values cross the COM boundary as plain integers, so renumbering a
 * member changes its meaning to the other side.
 */
namespace CalraNia.Sdk {

    /// <summary>
    /// Dispatch interface for the four media search callbacks. ComImport with InterfaceIsIDispatch
    /// means calls arrive through IDispatch::Invoke by DispId. A sink implementing it must keep ids
    /// 1 to 4 on the matching methods. Renaming a method is harmless to the caller, but swapping
    /// two DispIds would route each notification to the other handler.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("D9980BDF-9848-480D-A925-9C39CFCBE65D")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface MediaSearchEvents {
        
        /// <summary>
        /// DispId 1 receives each clip found during a search. Both arguments are marshaled as COM
        /// interface pointers and marked In, so the handler only reads them and nothing is passed
        /// back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MediaSearchClipFoundEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchClipFoundEventArgs args);
        
        /// <summary>
        /// DispId 2 receives the completion of a search, with its own argument interface separate
        /// from the clip-found arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MediaSearchCompleteEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchCompleteEventArgs args);
        
        /// <summary>
        /// DispId 3 receives a search error. It has the same shape as the other three callbacks, so
        /// one sink can tell which recorder failed from the first argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MediaSearchErrorEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchErrorEventArgs args);
        
        /// <summary>
        /// DispId 4 receives search progress, again paired with the Recorder that raised it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MediaSearchProgressEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchProgressEventArgs args);
    }

    /// <summary>
    /// Separate dispatch interface with its own GUID carrying one clip-found callback that takes
    /// the IMediaSearchClipFoundEvent2Args argument type. Because it is a different interface, its
    /// DispId 1 does not collide with DispId 1 on MediaSearchEvents. A sink that wants both
    /// argument types implements both interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("9C9D82F8-3CC0-416A-B8DA-141B6273B3C6")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface MediaSearchEvents2 {
        
        /// <summary>
        /// Same Recorder-plus-arguments pattern as MediaSearchClipFoundEvent, but the second
        /// parameter is the IMediaSearchClipFoundEvent2Args interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MediaSearchClipFoundEvent2([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchClipFoundEvent2Args args);
    }
    
    /// <summary>
    /// Each delegate below copies the parameter list and marshaling of one event interface method
    /// and is named after that interface and method. A handler can therefore be written per event
    /// without implementing the whole interface. ComVisible(false) keeps these delegates out of
    /// what COM sees, so they exist only for managed callers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents2_MediaSearchClipFoundEvent2EventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchClipFoundEvent2Args args);
    
    /// <summary>
    /// Matches MediaSearchEvents.MediaSearchClipFoundEvent parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchClipFoundEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchClipFoundEventArgs args);

    /// <summary>
    /// Matches MediaSearchEvents.MediaSearchCompleteEvent.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchCompleteEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchCompleteEventArgs args);

    /// <summary>
    /// Matches MediaSearchEvents.MediaSearchErrorEvent.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchErrorEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchErrorEventArgs args);

    /// <summary>
    /// Matches MediaSearchEvents.MediaSearchProgressEvent.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchProgressEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchProgressEventArgs args);

    /// <summary>
    /// Plain sequential values from 0 to 15, one per kind, not bit flags. Each event carries
    /// exactly one of these, and ORing two members would produce an unrelated member, for example
    /// Key 1 | VideoLoss 2 gives Alarm 3.
    /// </summary>
    [System.Runtime.InteropServices.Guid("05BAEE62-587F-4A53-AB30-AB91FC47795D")]
    public enum MediaStreamEventType {
        
        /// <summary>
        /// Zero, so it is also what an uninitialized field of this type holds.
        /// </summary>
        MediaStreamEventType_Unknown = 0,
        
        MediaStreamEventType_Key = 1,
        
        MediaStreamEventType_VideoLoss = 2,
        
        MediaStreamEventType_Alarm = 3,
        
        MediaStreamEventType_Recording = 4,
        
        MediaStreamEventType_StreamNameChange = 5,
        
        MediaStreamEventType_RecorderNameChange = 6,
        
        MediaStreamEventType_CodecChange = 7,
        
        MediaStreamEventType_ResolutionChange = 8,
        
        MediaStreamEventType_TimeZoneChange = 9,
        
        MediaStreamEventType_Info = 10,
        
        MediaStreamEventType_IncidentNotes = 11,
        
        MediaStreamEventType_IncidentFile = 12,
        
        MediaStreamEventType_IncidentSpeed = 13,
        
        MediaStreamEventType_IncidentLayout = 14,
        
        MediaStreamEventType_IncidentRwGop = 15,
    }

    /// <summary>
    /// Each member is a distinct power of two from 1 to 32, so a stream's flags can be combined and
    /// tested bitwise. For example NonlinearTimeLine 1 | ConstantCodec 32 = 33, and 33 &amp; 32 is
    /// nonzero, which shows the codec flag is set. There is no zero member, so a value of 0 means
    /// no flag is set.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9E26411B-A65B-45DA-8F0B-CAF14CDD4AAE")]
    public enum MediaStreamFlagType {
        
        MediaStreamFlagType_NonlinearTimeLine = 1,
        
        MediaStreamFlagType_CompsiteStream = 2,
        
        MediaStreamFlagType_MultipleTz = 4,
        
        MediaStreamFlagType_Warped = 8,
        
        MediaStreamFlagType_ConstantResolution = 16,
        
        MediaStreamFlagType_ConstantCodec = 32,
    }

    /// <summary>
    /// Unlike the flag enums here, this is a single choice. NotSet is 0, and 1 to 8 step through
    /// the eight compass points in order, so adding 1 moves one point clockwise. For example East 3
    /// + 1 = SouthEast 4. Wrapping from NorthWest 8 back to North 1 has to be handled by the
    /// caller, because 9 is not a member.
    /// </summary>
    public enum MotionDirection {
        
        /// <summary>
        /// Zero, so a default-initialized direction reads as NotSet rather than North.
        /// </summary>
        MotionDirection_NotSet = 0,
        
        MotionDirection_North = 1,
        
        MotionDirection_NorthEast = 2,
        
        MotionDirection_East = 3,
        
        MotionDirection_SouthEast = 4,
        
        MotionDirection_South = 5,
        
        MotionDirection_SouthWest = 6,
        
        MotionDirection_West = 7,
        
        MotionDirection_NorthWest = 8,
    }

    /// <summary>
    /// Dispatch interface with six status callbacks, DispIds 1 to 6. Each one passes the
    /// originating Recorder and an argument interface of its own type, so a single sink can serve
    /// several recorders and tell them apart by the first argument.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("06EDD169-6DD9-4F0A-B869-235C3EE2C719")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface NotificationEvents {
        
        /// <summary>
        /// DispId 1 reports a change in the connection status of the recorder passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ConnectionStatusChangedEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IConnectionStatusChangedEventArgs eventArgs);
        
        /// <summary>
        /// DispId 2 carries a recorder status notification with its own argument interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RecorderStatusNotificationEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRecorderStatusNotificationEventArgs eventArgs);
        
        /// <summary>
        /// DispId 3 carries a storage status notification for the given recorder.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StorageStatusNotificationEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorageStatusNotificationEventArgs eventArgs);
        
        /// <summary>
        /// DispId 4 carries a camera notification. The camera details travel in the argument
        /// interface, not as separate parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CameraNotificationEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICameraNotificationEventArgs eventArgs);
        
        /// <summary>
        /// DispId 5 carries a protection status notification.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProtectionStatusNotificationEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IProtectionStatusNotificationEventArgs eventArgs);
        
        /// <summary>
        /// DispId 6 reports a property change. The argument interface is the only place the changed
        /// property is described.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertyChangedNotificationEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPropertyChangedNotificationEventArgs eventArgs);
    }
    
    /// <summary>
    /// Handler delegates for the six NotificationEvents methods, listed alphabetically rather than
    /// in DispId order. Each one mirrors the parameters and marshaling of its method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_CameraNotificationEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICameraNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_ConnectionStatusChangedEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IConnectionStatusChangedEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_PropertyChangedNotificationEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPropertyChangedNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_ProtectionStatusNotificationEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IProtectionStatusNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_RecorderStatusNotificationEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRecorderStatusNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_StorageStatusNotificationEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorageStatusNotificationEventArgs eventArgs);

    /// <summary>
    /// These three callbacks differ from the Recorder-based events: each passes a pane id and a
    /// ResultCode by value instead of interface pointers. They also add PreserveSig, so the methods
    /// keep their declared void signatures and the outcome of the action is read from the
    /// ResultCode parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("0EEA11F3-BF28-4A0F-888B-21843F65EED3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ObjectTrackingEvents {
        
        /// <summary>
        /// DispId 1 reports the outcome of toggling object tracking on the pane identified by
        /// paneId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToggleObjectTracking([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
        
        /// <summary>
        /// DispId 2 reports the outcome of the previous-camera request for the given pane.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ObjectTrackingPreviousCamera([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
        
        /// <summary>
        /// DispId 3 reports the outcome of the start-camera request for the given pane.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ObjectTrackingStartCamera([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
    }
    
    /// <summary>
    /// Handler delegates for the ObjectTrackingEvents methods, taking the same paneId and
    /// ResultCode values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ObjectTrackingEvents_ObjectTrackingPreviousCameraEventHandler([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ObjectTrackingEvents_ObjectTrackingStartCameraEventHandler([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ObjectTrackingEvents_ToggleObjectTrackingEventHandler([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);

    /// <summary>
    /// Zero selects the actual name, so that is what an unset field of this type selects.
    /// </summary>
    [System.Runtime.InteropServices.Guid("0064005F-06F6-4F66-8801-E81B9CFDB9E3")]
    public enum OverlayCameraNameType {
        
        OverlayCameraNameType_ActualName = 0,
        
        OverlayCameraNameType_CustomName = 1,
    }

    /// <summary>
    /// Zero is None, so an unset value shows no overlay control.
    /// </summary>
    [System.Runtime.InteropServices.Guid("0A8C9ED8-49D0-4A9A-8272-BE4D33521001")]
    public enum OverlayControlType {
        
        OverlayControlType_None = 0,
        
        OverlayControlType_AudioControl = 1,
    }

    /// <summary>
    /// Three mutually exclusive choices for which clock an overlay timestamp uses. RecorderTime is
    /// 0 and is therefore the default.
    /// </summary>
    [System.Runtime.InteropServices.Guid("19943D11-A735-433D-905C-549D5520F25F")]
    public enum OverlayDateTimeType {
        
        OverlayDateTimeType_RecorderTime = 0,
        
        OverlayDateTimeType_LocalTime = 1,
        
        OverlayDateTimeType_UtcTime = 2,
    }

    /// <summary>
    /// Single-callback dispatch interface. It uses PreserveSig like the playback and
    /// object-tracking interfaces, but it passes one request interface and no ResultCode.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("C88BCCA1-04C1-4450-8F6C-DB8AEF6C10A1")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface OverlayEvents {
        
        /// <summary>
        /// DispId 1 hands the sink an OverlayControlClickRequest describing the right click. It is
        /// marshaled as an interface pointer without an In attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnControlRightMouseClick([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.OverlayControlClickRequest request);
    }
    
    /// <summary>
    /// Delegate form of OnControlRightMouseClick with the same marshaling on its request parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OverlayEvents_OnControlRightMouseClickEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.OverlayControlClickRequest request);

    /// <summary>
    /// From StreamingControl 1 up to Keyboard 4096 each member is its own power of two, so options
    /// combine bitwise. For example CameraName 8 | DateTime 128 = 136, and 136 &amp; 128 is
    /// nonzero, which shows the date and time option is set.
    /// </summary>
    [System.Runtime.InteropServices.Guid("52CC2126-5870-466F-8A95-C7F592ED051E")]
    public enum OverlayOptionsType {
        
        /// <summary>
        /// Zero, meaning no overlay options are set. It is also the value an unset options field
        /// holds.
        /// </summary>
        OverlayOptionsType_None = 0,
        
        OverlayOptionsType_StreamingControl = 1,
        
        OverlayOptionsType_PaneBorder = 2,
        
        OverlayOptionsType_CameraControl = 4,
        
        OverlayOptionsType_CameraName = 8,
        
        OverlayOptionsType_RecorderName = 16,
        
        OverlayOptionsType_LiveAudio = 32,
        
        OverlayOptionsType_MonitorId = 64,
        
        OverlayOptionsType_DateTime = 128,
        
        OverlayOptionsType_FrameRate = 256,
        
        OverlayOptionsType_Alarm = 512,
        
        OverlayOptionsType_Highlight = 1024,
        
        OverlayOptionsType_Bandwidth = 2048,
        
        OverlayOptionsType_Keyboard = 4096,
        
        OverlayOptionsType_ToggleObjectTracking = 16284,
        
        OverlayOptionsType_ObjectTrackingPreviousCamera = 32568,
        
        OverlayOptionsType_ObjectTrackingStartCamera = 65136,
    }

    /// <summary>
    /// Zero is None, so text is drawn without a drop shadow unless the value is set to 1.
    /// </summary>
    [System.Runtime.InteropServices.Guid("3528CE26-5875-4A3F-BAF9-90ED3CAC072A")]
    public enum OverlayTextEffectType {
        
        OverlayTextEffectType_None = 0,
        
        OverlayTextEffectType_DropShadowEffect = 1,
    }

    /// <summary>
    /// Bit-flag permissions: LiveAudio 1 through DomeModifySequence 16384 are distinct powers of
    /// two. The two All members are precomputed unions of several of them. Test a grant with a
    /// bitwise AND rather than equality, because a pane usually holds several bits at once.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A0A9C7BE-2C59-4E15-8135-598F4B17168F")]
    public enum PanePermissions {
        
        PanePermissions_None = 0,
        
        PanePermissions_LiveAudio = 1,
        
        PanePermissions_StreamingPlayback = 2,
        
        PanePermissions_DomeFeature = 4,
        
        PanePermissions_DomeProgramming = 8,
        
        PanePermissions_DomePan = 16,
        
        PanePermissions_DomeTilt = 32,
        
        PanePermissions_DomeZoom = 64,
        
        PanePermissions_DomeFocus = 128,
        
        PanePermissions_DomeIris = 256,
        
        PanePermissions_DomePreset = 512,
        
        PanePermissions_DomePattern = 1024,
        
        PanePermissions_DomeSequence = 2048,
        
        PanePermissions_DomeModifyPreset = 4096,
        
        PanePermissions_DomeModifyPattern = 8192,
        
        PanePermissions_DomeModifySequence = 16384,
        
        /// <summary>
        /// Equals DomeFeature 4 plus every bit from DomePan 16 through DomeSequence 2048:
        /// 4+16+32+64+128+256+512+1024+2048 = 4084. It leaves out LiveAudio, StreamingPlayback,
        /// DomeProgramming and the three modify bits.
        /// </summary>
        PanePermissions_AllDomeRun = 4084,
        
        /// <summary>
        /// Equals DomeProgramming 8 + DomeModifyPreset 4096 + DomeModifyPattern 8192 +
        /// DomeModifySequence 16384 = 28680. It shares no bit with AllDomeRun, so ORing the two
        /// gives 4084 | 28680 = 32764, which covers every dome bit.
        /// </summary>
        PanePermissions_AllDomeModify = 28680,
    }

    /// <summary>
    /// Single-choice levels. Low to High rise numerically from 1 to 3, and Default sits at 0. An
    /// ordered comparison such as value &gt;= Low is therefore false for Default.
    /// </summary>
    [System.Runtime.InteropServices.Guid("0671BA39-7BF6-4FB5-BCEA-C1AA2FAF4786")]
    public enum PasswordGroupSecurityType {
        
        PasswordGroupSecurity_Default = 0,
        
        PasswordGroupSecurity_Low = 1,
        
        PasswordGroupSecurity_Medium = 2,
        
        PasswordGroupSecurity_High = 3,
    }

    /// <summary>
    /// Playback progress callbacks with PreserveSig. All values arrive by value, and the last
    /// parameter reports the outcome as a ResultCode.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("E959BD05-8A79-47F3-BCE1-4D2634F42557")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface PlaybackEvents {
        
        /// <summary>
        /// DispId 1 reports the current position against maxoffset, together with the playback
        /// speed and whether playback is paused. All five values come in one call, so a handler can
        /// refresh its whole status from each call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PlaybackStatus([System.Runtime.InteropServices.In()] int currentOffset, [System.Runtime.InteropServices.In()] int maxoffset, [System.Runtime.InteropServices.In()] int speed, [System.Runtime.InteropServices.In()] bool isPaused, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
        
        /// <summary>
        /// DispId 2 reports a move of the playback position, given as offsetSeconds, with its
        /// ResultCode.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PlaybackOffsetChange([System.Runtime.InteropServices.In()] int offsetSeconds, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
    }

    /// <summary>
    /// Second playback interface with its own GUID and a single status callback. A sink that also
    /// implements PlaybackEvents keeps its DispId 1 methods apart because the interfaces differ.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("5D9204F7-A511-4F02-BFBF-4A8C0A019CB8")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface PlaybackEvents2 {
        
        /// <summary>
        /// Same values as PlaybackStatus with a leading startUtc DateTime. A DateTime parameter is
        /// marshaled by default as an OLE Automation date.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PlaybackStatus2([System.Runtime.InteropServices.In()] System.DateTime startUtc, [System.Runtime.InteropServices.In()] int currentOffset, [System.Runtime.InteropServices.In()] int maxoffset, [System.Runtime.InteropServices.In()] int speed, [System.Runtime.InteropServices.In()] bool isPaused, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
    }
    
    /// <summary>
    /// Delegate for PlaybackStatus2 with startUtc first, matching the interface method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void PlaybackEvents2_PlaybackStatus2EventHandler([System.Runtime.InteropServices.In()] System.DateTime startUtc, [System.Runtime.InteropServices.In()] int currentOffset, [System.Runtime.InteropServices.In()] int maxoffset, [System.Runtime.InteropServices.In()] int speed, [System.Runtime.InteropServices.In()] bool isPaused, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
    
    /// <summary>
    /// Delegate for PlaybackOffsetChange, taking offsetSeconds and a ResultCode.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void PlaybackEvents_PlaybackOffsetChangeEventHandler([System.Runtime.InteropServices.In()] int offsetSeconds, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);
    
    /// <summary>
    /// Delegate for PlaybackStatus, the form without startUtc.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void PlaybackEvents_PlaybackStatusEventHandler([System.Runtime.InteropServices.In()] int currentOffset, [System.Runtime.InteropServices.In()] int maxoffset, [System.Runtime.InteropServices.In()] int speed, [System.Runtime.InteropServices.In()] bool isPaused, [System.Runtime.InteropServices.In()] CalraNia.Sdk.ResultCode result);

    /// <summary>
    /// Single choice between two sync modes. Relative is 0 and so is the default.
    /// </summary>
    [System.Runtime.InteropServices.Guid("855BBCA9-7A55-4024-80E7-93E98DA012F8")]
    public enum PlaybackSyncType {
        
        PlaybackSyncType_Relative = 0,
        
        PlaybackSyncType_Linear = 1,
    }

    /// <summary>
    /// Sequential action codes, not flags, so only one action is named per value.
    /// </summary>
    [System.Runtime.InteropServices.Guid("4E735451-C752-40D2-921A-983004101EE7")]
    public enum PtzAction {
        
        /// <summary>
        /// Zero means no action, which is also the value of an unset field.
        /// </summary>
        PtzAction_None = 0,
        
        PtzAction_PanLeft = 1,
        
        PtzAction_PanRight = 2,
        
        PtzAction_TiltUp = 3,
        
        PtzAction_TiltDown = 4,
        
        PtzAction_Flip = 5,
        
        PtzAction_FocusOut = 6,
        
        PtzAction_FocusIn = 7,
        
        PtzAction_IrisIn = 8,
        
        PtzAction_IrisOut = 9,
        
        PtzAction_IrisAuto = 10,
        
        PtzAction_ZoomIn = 11,
        
        PtzAction_ZoomOut = 12,
        
        PtzAction_ClearPreset = 13,
        
        PtzAction_RunPreset = 14,
        
        PtzAction_SetPreset = 15,
        
        PtzAction_CancelDefinePattern = 16,
        
        PtzAction_BeginDefinePattern = 17,
        
        PtzAction_EndDefinePattern = 18,
        
        PtzAction_RunPattern = 19,
        
        PtzAction_Menu = 20,
        
        /// <summary>
        /// The four diagonal moves sit at 21 to 24, after Menu, not next to the single-axis moves
        /// at 1 to 4. A range check over 1 to 4 therefore does not include diagonals.
        /// </summary>
        PtzAction_UpLeft = 21,
        
        PtzAction_UpRight = 22,
        
        PtzAction_DownLeft = 23,
        
        PtzAction_DownRight = 24,
    }

    /// <summary>
    /// Dispatch interface with one PTZ session callback. It follows the Recorder-plus-arguments
    /// pattern and does not use PreserveSig.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("516DE684-650A-4D58-8C57-6AD86407F093")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface PtzEvents {
        
        /// <summary>
        /// DispId 1 passes the recorder and an IPtzSessionEventArgs, both as In interface pointers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PtzSessionEvent([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPtzSessionEventArgs eventArgs);
    }
    
    /// <summary>
    /// Delegate form of PtzSessionEvent with identical marshaling.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void PtzEvents_PtzSessionEventEventHandler([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorderInstance, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPtzSessionEventArgs eventArgs);

    /// <summary>
    /// Two choices with LINEAR at 0, so an unset mode reads as LINEAR.
    /// </summary>
    [System.Runtime.InteropServices.Guid("6A2EB73E-AB3E-4205-B347-28A5B66CB5AC")]
    public enum RecordMode {
        
        RECORDMODE_LINEAR = 0,
        
        RECORDMODE_CIRCULAR = 1,
    }

    /// <summary>
    /// Single-choice quality setting. Super is 0 and therefore the default, and the numeric order
    /// is Super, Normal, Extended.
    /// </summary>
    [System.Runtime.InteropServices.Guid("734C26B0-43BC-43F7-8BD1-4146BADBA069")]
    public enum RecordQuality {
        
        RecordQuality_Super = 0,
        
        RecordQuality_Normal = 1,
        
        RecordQuality_Extended = 2,
    }
}
