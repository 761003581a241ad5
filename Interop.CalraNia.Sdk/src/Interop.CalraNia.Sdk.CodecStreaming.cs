/*
 * Exposes a native streaming component to managed code. It declares three kinds of type: a class
 * whose properties and methods are all extern with no managed body, the delegate types clients use
 * to receive its callbacks, and the enums that carry acknowledgement, connection, event, result
 * and alert codes across the boundary. A client sets switches such as ListenOnly and VideoEnabled,
 * starts playback with Play, PlayWithAck, PlayExAudio or PlayExVideo, and reads formats, counters
 * and timestamps through out parameters. Outcomes come back as return values, as out strings and
 * through event callbacks typed by these delegates. Every enum value is a number shared with
 * native code, so members must keep their values.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    /// <summary>
    /// Passed as the last argument of PlayWithAck. default(AckType) is AckType_None (0), so an
    /// unset field sends that value.
    /// </summary>
    [GuidAttribute("B9E13DDA-9E96-4924-8407-9159446B82F0")]
    public enum AckType
    {
        
        AckType_None = 0,
        
        AckType_UnReceived = 1,
        
        AckType_UnOpened = 2,
        
        AckType_OpenedSucess = 3,
        
        AckType_OpenedFailure = 4,
    }
    
    /// <summary>
    /// SuppressUnmanagedCodeSecurity skips the per-call permission stack walk on calls into
    /// unmanaged code. ClassInterfaceType.None stops COM from generating a class interface, so COM
    /// callers reach the object only through the interfaces in its declaration. ComSourceInterfaces
    /// names CodecSyncStreamEvents as the interface whose methods are raised as outgoing events.
    /// </summary>
    [SuppressUnmanagedCodeSecurityAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute(typeof(CodecSyncStreamEvents))]
    [GuidAttribute("30CFDF36-EDA7-466F-9434-210CBA78DA49")]
    public class CodecSyncStreamClass : CodecSyncStream, ICodecSyncStream3, ICodecSyncStream, ICodecSyncStream2
    {
        
        /// <summary>
        /// Read-only, with no setter. The getter's BSTR return is marshaled to a managed string.
        /// </summary>
        extern public virtual string Name
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// ListenOnly, VideoEnabled, AudioEnabled and DataEnabled are plain get/set pairs whose
        /// values live on the native object, not in a managed field. [In] on each setter marks the
        /// value as flowing into native code only.
        /// </summary>
        extern public virtual bool ListenOnly
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern public virtual bool VideoEnabled
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern public virtual bool AudioEnabled
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern public virtual bool DataEnabled
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Another native-held get/set pair. Nothing in the managed code ties it to GetTimestamp or
        /// to the timestamp events.
        /// </summary>
        extern public virtual bool UsePacketTimestamp
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        /// <summary>
        /// Stop and Close each take a bReset flag, while StopAll and CloseAll take none. Keep the
        /// bool argument in mind when switching between the single and the All forms.
        /// </summary>
        extern public virtual void Stop([In] bool bReset);

        extern public virtual void StopAll();

        /// <summary>
        /// The outcome for one session id comes back only as a bool. StopSessionWithMessage is the
        /// form that also returns a numeric code.
        /// </summary>
        extern public virtual bool StopSession([In] int sessionId);

        extern public virtual void Close([In] bool bReset);

        extern public virtual void CloseAll();

        /// <summary>
        /// The token comes back as object, which COM marshals as a VARIANT. Its concrete type is
        /// chosen by the native side, so check it before casting.
        /// </summary>
        extern public virtual void GetSessionToken([Out] out object SessionToken);

        /// <summary>
        /// The token goes in by ref, and index defaults to 0. C# compiles a default argument into
        /// each call site, so changing that default affects callers only once they are recompiled.
        /// </summary>
        extern public virtual void SetSessionToken([In] ref object SessionToken, [In] int index = 0);

        /// <summary>
        /// All five strings cross as BSTRs, and Dsc is filled by the callee. The Play variants
        /// differ in result: Play and PlayExVideo return int, PlayWithAck returns nothing and
        /// PlayExAudio returns bool. Each variant therefore needs its own result check.
        /// </summary>
        extern public virtual int Play([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.BStr)] string VideoFormat, [In] [MarshalAs(UnmanagedType.BStr)] string AudioFormat, [In] [MarshalAs(UnmanagedType.BStr)] string DataFormat, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc);

        extern public virtual void StopWithParam([In] [MarshalAs(UnmanagedType.BStr)] string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] string ConfigData);

        /// <summary>
        /// Takes the same inputs and out Dsc as Play, plus an AckType. With no return value, a
        /// caller learns the outcome only from Dsc and from the events.
        /// </summary>
        extern public virtual void PlayWithAck([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.BStr)] string VideoFormat, [In] [MarshalAs(UnmanagedType.BStr)] string AudioFormat, [In] [MarshalAs(UnmanagedType.BStr)] string DataFormat, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc, [In] AckType type);

        /// <summary>
        /// Each StartAcq call selects one stream by index. The Get*Format and Get*StreamInfo calls
        /// take an index of the same kind.
        /// </summary>
        extern public virtual void StartAcqVideo([In] int indexVstrm);

        extern public virtual void StartAcqAudio([In] int indexAstrm);

        extern public virtual void StartAcqData([In] int indexDstrm);

        /// <summary>
        /// Fills eight out values in one call: the enc string, the ints pix_w, pix_h, prof, level
        /// and intp, and the floats fr and ar. indexVstrm comes last, after every out, so
        /// positional callers must not put it first.
        /// </summary>
        extern public virtual void GetVideoFormat([Out] [MarshalAs(UnmanagedType.BStr)] out string enc, [Out] out int pix_w, [Out] out int pix_h, [Out] out float fr, [Out] out int prof, [Out] out int level, [Out] out float ar, [Out] out int intp, [In] int indexVstrm);

        /// <summary>
        /// Six outs (enc and five ints) plus indexAstrm. The order is fixed by the signature, so
        /// named arguments are the safer way to call it.
        /// </summary>
        extern public virtual void GetAudioFormat([Out] [MarshalAs(UnmanagedType.BStr)] out string enc, [Out] out int sample_hz, [Out] out int sample_length, [Out] out int channels, [Out] out int prof, [Out] out int level, [In] int indexAstrm);

        extern public virtual void GetDataFormat([Out] [MarshalAs(UnmanagedType.BStr)] out string type, [In] int indexDstrm);

        /// <summary>
        /// Returns six counters in one call. All are Int32, so on the managed side dsStreamedBytes
        /// and udpStreamedBytes cannot exceed 2,147,483,647.
        /// </summary>
        extern public virtual void GetCount([Out] out int vSrc, [Out] out int aSrc, [Out] out int dSrc, [Out] out int dsStreamedBytes, [Out] out int udpStreamedBytes, [Out] out int streamingRate);

        /// <summary>
        /// Returns an untyped System.Array with no MarshalAs on the result, so the element type is
        /// whatever the native array holds. Inspect it before casting to a typed array.
        /// </summary>
        extern public virtual System.Array RequestCameraList(int MaxCount);

        /// <summary>
        /// Pause, Continue and SeekToBegin each report only a bool, with no code or message.
        /// </summary>
        extern public virtual bool Pause();

        extern public virtual bool Continue();

        extern public virtual bool SeekToBegin();

        /// <summary>
        /// Each timestamp comes as two uint parts. Combining them as sec * 1000 + msec in uint
        /// overflows once sec exceeds 4,294,967, since 4,294,968 * 1000 passes 4,294,967,295. Widen
        /// to ulong before multiplying.
        /// </summary>
        extern public virtual void GetTimestamp([Out] out uint ptsSec, [Out] out uint ptsMsec, [Out] out uint dtsSec, [Out] out uint dtsMsec);

        extern public virtual void RemoveClient([In] [MarshalAs(UnmanagedType.BStr)] string ServerName);

        extern public virtual bool SetTimezone([In] int Timezone);

        /// <summary>
        /// In COM interop a DateTime crosses as an OLE Automation DATE, which carries no
        /// DateTimeKind. Callers must settle whether PlayTime is local or UTC themselves. The
        /// result is only a bool.
        /// </summary>
        extern public virtual bool SetPlayOption([In] System.DateTime PlayTime, [In] int PlaySpeed);

        /// <summary>
        /// The result comes back on two channels: the bool return and the out returnCode. Check
        /// both.
        /// </summary>
        extern public virtual bool StopSessionWithMessage([In] [MarshalAs(UnmanagedType.BStr)] string Reason, [In] int sessionId, [Out] out int returnCode);

        extern public virtual void Shutdown();

        /// <summary>
        /// Each call writes one text message for one stream index. bCompact picks between two forms
        /// of that text.
        /// </summary>
        extern public virtual void GetAudioStreamInfo([Out] [MarshalAs(UnmanagedType.BStr)] out string dataMessage, [In] int index, [In] bool bCompact);

        extern public virtual void GetVideoStreamInfo([Out] [MarshalAs(UnmanagedType.BStr)] out string dataMessage, [In] int index, [In] bool bCompact);

        extern public virtual void GetDataStreamInfo([Out] [MarshalAs(UnmanagedType.BStr)] out string dataMessage, [In] int index, [In] bool bCompact);

        /// <summary>
        /// StreamType and StreamCondition are raw uint values here, not the StreamType enum, so
        /// callers must convert explicitly. PlayTime crosses as an OLE DATE, like SetPlayOption.
        /// This variant takes a Slot and no Name, while PlayExVideo takes Name and Sensor.
        /// </summary>
        extern public virtual bool PlayExAudio([In] int Slot, [In] uint StreamType, [In] uint StreamCondition, [In] [MarshalAs(UnmanagedType.BStr)] string Format, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc, [In] int Timeout, [In] System.DateTime PlayTime, [In] int PlaySpeed, [In] int TargetThumbID);

        /// <summary>
        /// Returns an int, while PlayExAudio returns a bool, even though their other parameters
        /// mostly match.
        /// </summary>
        extern public virtual int PlayExVideo([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] int Sensor, [In] uint StreamType, [In] uint StreamCondition, [In] [MarshalAs(UnmanagedType.BStr)] string Format, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc, [In] int Timeout, [In] System.DateTime PlayTime, [In] int PlaySpeed, [In] int TargetThumbID);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this delegate type out of COM type export. The msg text arrives as a
    /// BSTR passed by ref and marked [In]. code and severity use the enums declared below.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_EventLogHandler([In] EventCode code, [In] EventSeverity severity, [In] [MarshalAs(UnmanagedType.BStr)] ref string msg);
    
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_ServerConnectionHandler([In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] ConnectionState state);
    
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_GopGapHandler([In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] ref string TrackName);
    
    /// <summary>
    /// Disconnect and ConnectionFailure share one signature, a server name plus an int StatusCode,
    /// so one method can handle both. StatusCode is a plain int, not a ResultCode, and needs an
    /// explicit cast to compare.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_DisconnectHandler([In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] int StatusCode);
    
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_ResolutionChangeHandler([In] [MarshalAs(UnmanagedType.BStr)] ref string Enc, [In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] ref string trackName, [In] int Width, [In] int Height, [In] int prof_idc, [In] int lv_idc);
    
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_ConnectionFailureHandler([In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] int StatusCode);
    
    /// <summary>
    /// The same timestamp parts as GetTimestamp, plus track_id. The CodecSyncStreamEvents variant
    /// below lacks that last parameter, so handlers are not interchangeable.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_TimestampHandler([In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] ref string TrackName, [In] uint ptsSec, [In] uint ptsMsec, [In] uint dtsSec, [In] uint dtsMsec, [In] int track_id);
    
    /// <summary>
    /// code is a plain int, not an EventCode.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void CodecStreamingEvents_SecurityHandler([In] int code, [In] [MarshalAs(UnmanagedType.BStr)] ref string msg);
    
    /// <summary>
    /// ResultType says which operation finished (0 Play, 1 Stop, 2 Seek), and ResultCode gives its
    /// outcome. Only ResultCode_Success is 0, so a test for success alone treats
    /// ResultCode_PartialSuccess (15) like any other non-zero value.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void CodecSyncStreamEvents_PlayResultHandler([In] ResultType Type, [In] int SessionId, [In] ResultCode ResultCode, [In] [MarshalAs(UnmanagedType.BStr)] ref string Track, [In] [MarshalAs(UnmanagedType.BStr)] ref string ErrorMessage);
    
    [ComVisibleAttribute(false)]
    public delegate void CodecSyncStreamEvents_TimestampHandler([In] [MarshalAs(UnmanagedType.BStr)] ref string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] ref string TrackName, [In] uint ptsSec, [In] uint ptsMsec, [In] uint dtsSec, [In] uint dtsMsec);
    
    [GuidAttribute("E87A1E84-5887-4DFF-B9E0-79B2B8392DBF")]
    public enum ConnectionState
    {
        
        ConnectionState_Disconnected = 0,
        
        ConnectionState_Connected = 1,
        
        ConnectionState_Reconnected = 2,
    }
    
    /// <summary>
    /// Values sit in two bands, 2003 to 2006 and 2501 to 2520, with gaps such as 2502. Casting an
    /// unlisted int yields an unnamed value whose ToString prints the number itself.
    /// </summary>
    [GuidAttribute("EA959FBC-B981-489C-8A72-92271982C898")]
    public enum EventCode
    {
        
        EventCode_NoLiveStream = 2003,
        
        EventCode_GopGapDetected = 2004,
        
        EventCode_RdtScNotSupported = 2005,
        
        EventCode_SrsActive = 2006,
        
        EventCode_CryptoInternalError = 2501,
        
        EventCode_TicketRejected = 2504,
        
        EventCode_TooManyRequest = 2506,
        
        EventCode_TicketExpired = 2507,
        
        EventCode_NoCryptoKey = 2508,
        
        EventCode_VersionNotSupported = 2509,
        
        EventCode_UnknownSignature = 2510,
        
        EventCode_ServerRejected = 2511,
        
        EventCode_CmdProtocolNotComplete = 2516,
        
        EventCode_NotImplemented = 2519,
        
        EventCode_UnAuthorized = 2520,
    }
    
    /// <summary>
    /// Only two levels. AlertEventSeverity reuses the word Major for 2, not 1, so casting between
    /// the two enums changes meaning.
    /// </summary>
    [GuidAttribute("80AAD98C-2AA7-4958-93DF-59436C7B1EEC")]
    public enum EventSeverity
    {
        
        EventSeverity_Minor = 0,
        
        EventSeverity_Major = 1,
    }
    
    /// <summary>
    /// Codes fall in separate numeric bands rather than one run: 0–15, 101–114, 190, 200–220,
    /// 301–303, 500–587, 10001–10007, 20001–20004 and 30001–30002. default(ResultCode) is
    /// ResultCode_Success. An unlisted value such as (ResultCode)216 has no name, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [GuidAttribute("46210EF6-EACB-4271-AA3E-97A2E6471CC7")]
    public enum ResultCode
    {
        
        ResultCode_Success = 0,
        
        ResultCode_GeneralError = 1,
        
        ResultCode_XmlParseError = 2,
        
        ResultCode_ScriptNotFound = 3,
        
        ResultCode_ScriptReadFail = 4,
        
        ResultCode_ScriptInvalidArgument = 5,
        
        ResultCode_ScriptExecuteFail = 6,
        
        ResultCode_ThreadError = 7,
        
        ResultCode_SocketCreateFail = 8,
        
        ResultCode_SocketConnectFail = 9,
        
        ResultCode_SocketSendFail = 10,
        
        ResultCode_SocketRecvFail = 11,
        
        ResultCode_SocketCloseFail = 12,
        
        ResultCode_EncoderIndexInvalid = 13,
        
        ResultCode_ResourceExhausted = 14,
        
        /// <summary>
        /// Non-zero despite its name, so an equality test against ResultCode_Success counts it as
        /// not equal.
        /// </summary>
        ResultCode_PartialSuccess = 15,
        
        ResultCode_InvalidArgument = 101,
        
        ResultCode_InvalidData = 102,
        
        ResultCode_CommandUnknown = 103,
        
        ResultCode_NotImplemented = 104,
        
        ResultCode_PropertyReadonly = 105,
        
        ResultCode_AccessDenied = 106,
        
        ResultCode_CommandParseFail = 107,
        
        ResultCode_PropertyNotWritable = 108,
        
        ResultCode_ResourceNotFound = 109,
        
        ResultCode_ResourceNotConfigured = 110,
        
        ResultCode_Failure = 111,
        
        ResultCode_ExecuteConflict = 112,
        
        ResultCode_ConnectionLost = 113,
        
        ResultCode_ParameterExist = 114,
        
        ResultCode_SessionTimeout = 190,
        
        ResultCode_DeviceGeneralError = 200,
        
        ResultCode_InputNotConfigrued = 201,
        
        ResultCode_DeviceDown = 202,
        
        ResultCode_DeviceHandlerGeneralError = 203,
        
        ResultCode_DeviceTimeout = 204,
        
        ResultCode_DeviceConnectionLost = 205,
        
        ResultCode_DeviceBadAuth = 206,
        
        ResultCode_DeviceAccessDenied = 207,
        
        ResultCode_DeviceException = 208,
        
        ResultCode_DeviceInputUnsupported = 209,
        
        ResultCode_DeviceResourceExhausted = 210,
        
        ResultCode_DeviceBusy = 211,
        
        ResultCode_RTSPTimeout = 217,
        
        ResultCode_RTPTimeout = 219,
        
        ResultCode_UDPNoPortsAvailable = 220,
        
        ResultCode_SysErrInvalidParameter = 301,
        
        ResultCode_IPAddrRetrievalFail = 302,
        
        ResultCode_PostgreSQLAccessFail = 303,
        
        ResultCode_InvalidFormat = 500,
        
        ResultCode_InvalidSize = 501,
        
        ResultCode_InvalidCodec = 502,
        
        ResultCode_CtxCreateFailure = 503,
        
        ResultCode_FrameCreateFailure = 504,
        
        ResultCode_InvalidProtocol = 505,
        
        ResultCode_UriSyntaxError = 506,
        
        ResultCode_NoTransport = 507,
        
        ResultCode_ListenerNotFound = 508,
        
        ResultCode_CodecOpenFailure = 509,
        
        ResultCode_StreamCreateFailure = 510,
        
        ResultCode_FileWriteError = 511,
        
        ResultCode_FileNotFoundError = 512,
        
        ResultCode_FailedOpenRegistryKey = 513,
        
        ResultCode_FailedReadRegistryKey = 514,
        
        ResultCode_InvalidDataPacket = 515,
        
        ResultCode_InvalidTimeZone = 516,
        
        ResultCode_InvalidTransportDll = 517,
        
        ResultCode_UnsupportedTransport = 518,
        
        ResultCode_FeatureNotSupported = 519,
        
        ResultCode_InvalidServerName = 520,
        
        ResultCode_ConnectError = 521,
        
        ResultCode_SocketNotFound = 522,
        
        ResultCode_SocketCloseError = 523,
        
        ResultCode_AlreadyConnected = 524,
        
        ResultCode_NoSocket = 525,
        
        ResultCode_InvalidSource = 526,
        
        ResultCode_SocketWriteError = 527,
        
        ResultCode_OutOfPoolMemory = 528,
        
        ResultCode_PoolMaxSize = 529,
        
        ResultCode_SourceNotRendering = 530,
        
        ResultCode_Busy = 531,
        
        ResultCode_NoStreaming = 532,
        
        ResultCode_UDPPacketsNotReceived = 533,
        
        ResultCode_RTSPConnectionError = 534,
        
        ResultCode_D3DErrorSetRenderTarget = 535,
        
        ResultCode_D3DErrorBeginScene = 536,
        
        ResultCode_D3DErrorSetPixelShader = 537,
        
        ResultCode_D3DErrorEndScene = 538,
        
        ResultCode_D3DErrorInit = 539,
        
        ResultCode_WaitingForFlip = 540,
        
        ResultCode_D3DResetRequired = 541,
        
        ResultCode_D3DSurfaceLockFail = 542,
        
        ResultCode_XAudio2Create = 543,
        
        ResultCode_XAudio2MasteringVoice = 544,
        
        ResultCode_AudioDeviceUnavailable = 545,
        
        ResultCode_AudioVolumeOutOfRange = 546,
        
        ResultCode_RedrawRequired = 547,
        
        ResultCode_InvalidXmlFormat = 548,
        
        ResultCode_TransferNoMedia = 549,
        
        ResultCode_TransferError = 550,
        
        ResultCode_TransferProgress = 551,
        
        ResultCode_TransferBusy = 552,
        
        ResultCode_TransferDisconnect = 553,
        
        ResultCode_TransferComplete = 554,
        
        ResultCode_TransferCanceled = 555,
        
        ResultCode_TransferFileFull = 556,
        
        ResultCode_TransferDriveFull = 557,
        
        ResultCode_PlayBackNoMedia = 558,
        
        ResultCode_PlayBackDecompress = 559,
        
        ResultCode_PlayBackLoading = 560,
        
        ResultCode_NotInitialized = 561,
        
        ResultCode_AlreadyInitialized = 562,
        
        ResultCode_NoSurface = 563,
        
        ResultCode_OutOfMemory = 564,
        
        ResultCode_SourceNotFound = 565,
        
        ResultCode_InvalidPaneId = 566,
        
        ResultCode_InvalidSourceState = 567,
        
        ResultCode_InvalidPlaySpeed = 568,
        
        ResultCode_CCTerminated = 569,
        
        ResultCode_CCLocked = 570,
        
        ResultCode_CCTimeOut = 571,
        
        ResultCode_CCPriority = 572,
        
        ResultCode_CCAuthentication = 573,
        
        ResultCode_CCAuthorization = 574,
        
        ResultCode_CCClosed = 575,
        
        ResultCode_CCStarted = 576,
        
        ResultCode_AlreadyStreaming = 577,
        
        ResultCode_StreamingNotSupported = 578,
        
        ResultCode_RecorderMaxLiveConnection = 579,
        
        ResultCode_RecorderMaxStreamingConnection = 580,
        
        ResultCode_InfoSocketClosed = 581,
        
        ResultCode_ArchiveSuccess = 582,
        
        ResultCode_ArchivePending = 583,
        
        ResultCode_ArchiveFailMediaId = 584,
        
        ResultCode_ArchiveFailPermissionDenied = 585,
        
        ResultCode_ArchiveFailNoStorageAvailable = 586,
        
        ResultCode_TimeSyncError = 587,
        
        /// <summary>
        /// A separate band starting at 10001. Its members are not contiguous with the 500–587 band
        /// above.
        /// </summary>
        ResultCode_Unknown = 10001,
        
        ResultCode_NotSupported = 10002,
        
        ResultCode_SdkNotInit = 10003,
        
        ResultCode_AlertsAlreadyInit = 10004,
        
        ResultCode_AlertsNotInit = 10005,
        
        ResultCode_SdkClosing = 10006,
        
        ResultCode_NoValue = 10007,
        
        ResultCode_InvalidStartTime = 20001,
        
        ResultCode_InvalidEndTime = 20002,
        
        ResultCode_NoMediaFound = 20003,
        
        ResultCode_QuotaExceeded = 20004,
        
        // The names the media renderer uses for a control not set up and an absent control.
        SDK_NotInitialized = 30001,
        
        Control = 30002,
    }
    
    [GuidAttribute("A8F74014-EA20-42B8-BA62-70F2E3E56DB0")]
    public enum ResultType
    {
        
        ResultType_Play = 0,
        
        ResultType_Stop = 1,
        
        ResultType_Seek = 2,
    }
    
    /// <summary>
    /// Unlike the CodecStreamingEvents handlers, these strings carry no MarshalAs, so the runtime's
    /// default string marshaling applies to them.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void CodecSyncStreamEvents_ServerConnectionHandler([In] ref string ServerName, [In] ConnectionState state);
    
    [ComVisibleAttribute(false)]
    public delegate void CodecSyncStreamEvents_EventLogHandler([In] EventCode code, [In] EventSeverity severity, [In] ref string msg);
    
    /// <summary>
    /// In hexadecimal every value has the form 0xN0xx, so code &gt;&gt; 12 gives a block number.
    /// For example, 36866 is 0x9002 and 36866 &gt;&gt; 12 = 9, and 4097 is 0x1001, giving 1. Values
    /// inside a block are not all consecutive: 4101 to 4103 and 61442 are absent.
    /// </summary>
    [GuidAttribute("07DDC229-5DB2-46F7-8E93-340033B34B9C")]
    public enum AlertEventCodes
    {
        
        AlertEv_Overspeed = 4097,
        
        AlertEv_Speedbump = 4098,
        
        AlertEv_TimeThreshold = 4099,
        
        AlertEv_Halt = 4100,
        
        AlertEv_HarshCornering = 4104,
        
        AlertEv_HarshAcceleration = 4105,
        
        AlertEv_HarshBraking = 4106,
        
        AlertEv_AuxSensor = 4107,
        
        AlertEv_FormatFail = 8193,
        
        AlertEv_NoStorage = 8194,
        
        AlertEv_MissingStorage = 8195,
        
        AlertEv_MissingVolume = 8196,
        
        AlertEv_FailedVolume = 8197,
        
        AlertEv_DegradedStorage = 8198,
        
        AlertEv_NewStorage = 8199,
        
        AlertEv_NewVolume = 8200,
        
        AlertEv_GenericSystemError = 8201,
        
        AlertEv_CorruptVolume = 8202,
        
        AlertEv_StorageMaintenance = 8203,
        
        AlertEv_HotSwap = 8204,
        
        AlertEv_NotRecording = 12289,
        
        AlertEv_RecordingOff = 12290,
        
        AlertEv_RecordingOn = 12291,
        
        AlertEv_OpenNonDefault = 12292,
        
        AlertEv_OpenCustom = 12293,
        
        AlertEv_OpenSingle = 12294,
        
        AlertEv_OpenRegularDay = 12295,
        
        AlertEv_PressRecordMode = 12296,
        
        AlertEv_ConflictingRecordingMode = 12297,
        
        AlertEv_RecorderThermal = 12298,
        
        AlertEv_CmosBatteryFail = 12300,
        
        AlertEv_NoRecordingSchedule = 12303,
        
        AlertEv_TimeZoneError = 16385,
        
        AlertEv_Security = 16386,
        
        AlertEv_Authenticated = 20481,
        
        AlertEv_Login = 20482,
        
        AlertEv_Logout = 20483,
        
        AlertEv_SessionLogout = 20484,
        
        AlertEv_SessionIdle = 20485,
        
        AlertEv_PasswordExpiring = 20486,
        
        AlertEv_PasswordChanged = 20487,
        
        AlertEv_Reboot = 24577,
        
        AlertEv_LockdownActivated = 24578,
        
        AlertEv_SensorAlarmOn = 24581,
        
        AlertEv_SensorAlarmOff = 24582,
        
        AlertEv_SessionMessage = 28673,
        
        AlertEv_LegacyClientSettings = 32769,
        
        AlertEv_KeyFrameTrigger = 32770,
        
        AlertEv_AudioPacketCounter = 32771,
        
        AlertEv_BurnFailMightHaveFiles = 36865,
        
        AlertEv_BurnOpenFailure = 36866,
        
        AlertEv_BurnOpenTracksNotFound = 36867,
        
        AlertEv_BurnWriteFailure = 36868,
        
        AlertEv_BurnWriteTracksNotFound = 36869,
        
        AlertEv_BurnWriteOperationAborted = 36870,
        
        AlertEv_BurnWriteMediumFull = 36871,
        
        AlertEv_BurnWriteHardwareError = 36872,
        
        AlertEv_BurnWriteMissing = 36873,
        
        AlertEv_BurnWriteRecordingInUse = 36874,
        
        AlertEv_BurnWriteRecordingRecovery = 36875,
        
        AlertEv_CriticalAlert = 40961,
        
        AlertEv_CriticalAlertReset = 40962,
        
        AlertEv_RaidRebuild = 45057,
        
        AlertEv_RaidRebuildComplete = 45058,
        
        AlertEv_FileWriteError = 49153,
        
        AlertEv_FileReadError = 49154,
        
        AlertEv_FileError = 49155,
        
        AlertEv_GA_VsysRestarting = 53249,
        
        AlertEv_GA_DiagnosticMessage = 53250,
        
        AlertEv_GA_VsysClosing = 53251,
        
        AlertEv_Analytic1 = 61441,
        
        AlertEv_Analytic2 = 61443,
    }
    
    /// <summary>
    /// Values rise from 0 to 3 in order, so numeric comparison works. For example, severity &gt;=
    /// AlertSev_Major selects Major (2) and Critical (3).
    /// </summary>
    [GuidAttribute("CA26E08D-2320-4E4A-8F2F-4DB9AA43E7E5")]
    public enum AlertEventSeverity
    {
        
        AlertSev_Info = 0,
        
        AlertSev_Minor = 1,
        
        AlertSev_Major = 2,
        
        AlertSev_Critical = 3,
    }
    
    /// <summary>
    /// code is a plain int rather than AlertEventCodes. Cast it and check Enum.IsDefined, because
    /// any int can arrive.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void ICodecAlertEvents_EventHandler([In] int code, [In] AlertEventSeverity severity, [In] ref AlertElement msgElem);
}
