/*
 * Declares the managed COM interop surface for the remote unit API: event delegates, creatable COM
 * classes for unit status, VDB position, video info and a text display, and two dispatch event
 * interfaces. Each class is marked ComImport, so constructing one creates the COM object, and
 * every extern member has no managed body; the runtime forwards the call to that object by
 * interface and DispId. Remote events carry a session ID and a reason enum; status and unit-info
 * events also pass an INTLXUnitStatus or INTLXUnitInfo object. The status class exposes the same
 * properties through INTLXUnitStatus and INTLXUnitStatus2, sharing DispIds 170–184.
 */
namespace INTELLEXAPILib
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// _INTLXRemoteEvents_OnGetVideoEventEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _INTLXRemoteEvents_OnGetVideoEventEventHandler([In]System.Int32 lSessionID, [In]eVideoReason eReason, [In]System.Int32 lData1, [In]System.Int32 lData2);
	/// <summary>
	/// _INTLXRemoteEvents_OnGetAlarmEventEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _INTLXRemoteEvents_OnGetAlarmEventEventHandler([In]System.Int32 lSessionID, [In]eAlarmReason eReason, [In]System.Int32 lData1, [In]System.Int32 lData2);
	/// <summary>
	/// _INTLXRemoteEvents_OnGetStatusEventEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _INTLXRemoteEvents_OnGetStatusEventEventHandler([In]System.Int32 lSessionID, [In]eStatusReason eReason, [In][MarshalAs(UnmanagedType.Interface)]INTLXUnitStatus pIUnitStatus);
	/// <summary>
	/// _INTLXRemoteEvents_OnTimeSyncEventEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _INTLXRemoteEvents_OnTimeSyncEventEventHandler([In]System.Int32 lSessionID, [In]eTimeSyncReason eReason, [In]System.Int32 lData1, [In]System.Int32 lData2);
	/// <summary>
	/// _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler([In]System.Int32 lSessionID, [In]eStatusReason eReason, [In][MarshalAs(UnmanagedType.Interface)]INTLXUnitInfo pIUnitInfo);
	/// <summary>
	/// _INTLXRemoteEvents_OnFileSegmentEventEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _INTLXRemoteEvents_OnFileSegmentEventEventHandler([In]System.Int32 lSessionID, [In]System.DateTime dtSegment, [In]System.Int32 lDuration, [In][MarshalAs(UnmanagedType.BStr)]System.String bstrFileName);

	/// <summary>
	/// _IVelnerioTextEvents_TextStreamSelChangedEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IVelnerioTextEvents_TextStreamSelChangedEventHandler([In]System.Int16 nIndex, [In]System.Int32 nID);
	/// <summary>
	/// _IVelnerioTextEvents_CameraSelChangedEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IVelnerioTextEvents_CameraSelChangedEventHandler([In]System.Int16 nIndex, [In]System.Int32 nID);
	/// <summary>
	/// _IVelnerioTextEvents_TextDisplayDblClkEventHandler delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IVelnerioTextEvents_TextDisplayDblClkEventHandler([In]System.Int32 lDateTime);

	/// <summary>
	/// VELNERIOUnitStatus Class
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("B632A537-E54A-11D4-BF3C-00A0CC511FBA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class VELNERIOUnitStatusClass : INTLXUnitStatus3, VELNERIOUnitStatus, INTLXUnitStatus, INTLXUnitStatus2
	{
		/// <summary>
		/// Method Sensitivity
		/// </summary>
		// Methods:
		[return: ComAliasName("INTELLEXAPILib.eSensitivityType")]
		[DispId(12)]
		public virtual extern  eSensitivityType get_Sensitivity([In] System.Int16 iCameraNum);
		/// <summary>
		/// Method CameraMode
		/// </summary>
		[return: ComAliasName("INTELLEXAPILib.eCameraModeType")]
		[DispId(13)]
		public virtual extern  eCameraModeType get_CameraMode([In] System.Int16 iCameraNum);
		/// <summary>
		/// Method CameraStopped
		/// </summary>
		[DispId(14)]
		public virtual extern  System.Int16 get_CameraStopped([In] System.Int16 iCameraNum);
		/// <summary>
		/// Method CameraConnected
		/// </summary>
		[DispId(15)]
		public virtual extern  System.Int16 get_CameraConnected([In] System.Int16 iCameraNum);
		/// <summary>
		/// Method PreAlarmTime
		/// </summary>
		[DispId(16)]
		public virtual extern  System.Int32 get_PreAlarmTime([In] System.Int16 iCameraNum);
		/// <summary>
		/// Method CameraRecordRate
		/// </summary>
		[return: ComAliasName("INTELLEXAPILib.eRecordRateType")]
		[DispId(17)]
		public virtual extern  eRecordRateType get_CameraRecordRate([In] System.Int16 iCameraNum);
		/// <summary>
		/// Method CameraRecordRateString
		/// </summary>
		[DispId(102)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  System.String get_CameraRecordRateString([In] System.Int16 iCameraNum);

		/// <summary>
		/// An explicit interface implementation, so it can only be reached through a reference
		/// typed as INTLXUnitStatus (for example the pIUnitStatus passed to OnGetStatusEvent), not
		/// through a VELNERIOUnitStatusClass variable.
		/// </summary>
		[DispId(170)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus.EstimatedRemainingImages
		{
			// Read-only with no managed field behind it, so every read is a separate call into the
			// COM object; keep the value in a local if it is needed several times.
			get;
		}

		[DispId(171)]
		extern  System.Int16 INTELLEXAPILib.INTLXUnitStatus.NTSC
		{
			get;
		}

		/// <summary>
		/// Returned as Int16, the same type as the iCameraNum argument taken by the per-camera
		/// getters and the quality indexer.
		/// </summary>
		[DispId(172)]
		extern  System.Int16 INTELLEXAPILib.INTLXUnitStatus.NumCameras
		{
			get;
		}

		/// <summary>
		/// Unit-wide rate, unlike get_CameraRecordRate, which asks for one camera. ComAliasName
		/// keeps the type library's name for the enum. A C# enum does not limit its values, so a
		/// number the COM side returns outside eRecordRateType still arrives as that enum type.
		/// </summary>
		[DispId(173)]
		[ComAliasName("INTELLEXAPILib.eRecordRateType")]
		extern  eRecordRateType INTELLEXAPILib.INTLXUnitStatus.RecordRate
		{
			get;
		}

		/// <summary>
		/// As with RecordRate, callers that switch on eRecordMode need a default branch, because a
		/// value other than the declared members can still be returned.
		/// </summary>
		[ComAliasName("INTELLEXAPILib.eRecordMode")]
		[DispId(174)]
		extern  eRecordMode INTELLEXAPILib.INTLXUnitStatus.RecordMode
		{
			get;
		}

		[DispId(175)]
		[ComAliasName("INTELLEXAPILib.eScheduleMode")]
		extern  eScheduleMode INTELLEXAPILib.INTLXUnitStatus.ScheduleMode
		{
			get;
		}

		/// <summary>
		/// An Int32 property that happens to be named TimeSpan, not a System.TimeSpan value; inside
		/// this class the system type has to be written with its full name to avoid the clash.
		/// </summary>
		[DispId(176)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus.TimeSpan
		{
			get;
		}

		[DispId(177)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus.TotalImages
		{
			get;
		}

		/// <summary>
		/// The COM getter returns a BSTR; the MarshalAs on the accessor below makes the marshaller
		/// turn it into a managed string.
		/// </summary>
		[DispId(178)]
		extern  System.String INTELLEXAPILib.INTLXUnitStatus.Version
		{
			// Without BStr here the interop layer would treat the returned pointer with a
			// different string convention, so this attribute must match the COM signature.
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(179)]
		extern  System.Int16 INTELLEXAPILib.INTLXUnitStatus.IsRecording
		{
			get;
		}

		/// <summary>
		/// A C# indexer, DispId 180, that returns the per-camera quality; through the interface it
		/// is read as status[cameraNumber] with an Int16 camera number.
		/// </summary>
		[DispId(180)]
		[ComAliasName("INTELLEXAPILib.eQualityType")]
		extern  eQualityType INTELLEXAPILib.INTLXUnitStatus.this[[In] System.Int16 iCameraNum]
		{
			get;
		}

		/// <summary>
		/// The only member on the status object with a setter; the getter returns a BSTR and the
		/// setter takes one.
		/// </summary>
		[DispId(181)]
		extern  System.String INTELLEXAPILib.INTLXUnitStatus.XmlString
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// FHidden only hides the setter from type library browsers; it can still be called
			// from code that holds an INTLXUnitStatus reference.
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(181)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Unit-wide text form of the record rate; get_CameraRecordRateString (DispId 102) gives
		/// the same kind of string for a single camera.
		/// </summary>
		[DispId(182)]
		extern  System.String INTELLEXAPILib.INTLXUnitStatus.RecordRateString
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Int32 value passed through as-is; no bit meanings are defined on the managed side.
		/// </summary>
		[DispId(183)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus.LiveVideoPermissions
		{
			get;
		}

		/// <summary>
		/// Int32 delta passed through unchanged; this layer applies no conversion or units.
		/// </summary>
		[DispId(184)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus.TimeZoneDelta
		{
			get;
		}

		/// <summary>
		/// From here the INTLXUnitStatus2 members repeat DispIds 170–184 of the INTLXUnitStatus
		/// members above, so both casts reach the same dispatch members. A DispId changed in one
		/// set and not the other would make the two interfaces disagree about the same property.
		/// </summary>
		[DispId(170)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus2.EstimatedRemainingImages
		{
			// Like its INTLXUnitStatus counterpart, each read goes to the COM object; there is no
			// shared managed cache between the two interface views.
			get;
		}

		[DispId(171)]
		extern  System.Int16 INTELLEXAPILib.INTLXUnitStatus2.NTSC
		{
			get;
		}

		[DispId(172)]
		extern  System.Int16 INTELLEXAPILib.INTLXUnitStatus2.NumCameras
		{
			get;
		}

		/// <summary>
		/// Same ComAliasName and DispId 173 as the INTLXUnitStatus version, so either reference
		/// returns the same rate.
		/// </summary>
		[DispId(173)]
		[ComAliasName("INTELLEXAPILib.eRecordRateType")]
		extern  eRecordRateType INTELLEXAPILib.INTLXUnitStatus2.RecordRate
		{
			get;
		}

		[DispId(174)]
		[ComAliasName("INTELLEXAPILib.eRecordMode")]
		extern  eRecordMode INTELLEXAPILib.INTLXUnitStatus2.RecordMode
		{
			get;
		}

		[DispId(175)]
		[ComAliasName("INTELLEXAPILib.eScheduleMode")]
		extern  eScheduleMode INTELLEXAPILib.INTLXUnitStatus2.ScheduleMode
		{
			get;
		}

		/// <summary>
		/// Again an Int32 named TimeSpan, not System.TimeSpan.
		/// </summary>
		[DispId(176)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus2.TimeSpan
		{
			get;
		}

		[DispId(177)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus2.TotalImages
		{
			get;
		}

		/// <summary>
		/// BSTR return marshalled to a managed string, the same as the INTLXUnitStatus copy.
		/// </summary>
		[DispId(178)]
		extern  System.String INTELLEXAPILib.INTLXUnitStatus2.Version
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(179)]
		extern  System.Int16 INTELLEXAPILib.INTLXUnitStatus2.IsRecording
		{
			get;
		}

		/// <summary>
		/// Second view of the DispId 180 per-camera quality indexer; it needs the same Int16 camera
		/// number.
		/// </summary>
		[DispId(180)]
		[ComAliasName("INTELLEXAPILib.eQualityType")]
		extern  eQualityType INTELLEXAPILib.INTLXUnitStatus2.this[[In] System.Int16 iCameraNum]
		{
			get;
		}

		/// <summary>
		/// Mirrors the INTLXUnitStatus XmlString. The attributes on the setter are listed in a
		/// different order, which changes nothing, since attribute order has no meaning.
		/// </summary>
		[DispId(181)]
		extern  System.String INTELLEXAPILib.INTLXUnitStatus2.XmlString
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// Hidden setter reachable through INTLXUnitStatus2, sharing DispId 181 with the
			// getter, as a property put and get do.
			[DispId(181)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(182)]
		extern  System.String INTELLEXAPILib.INTLXUnitStatus2.RecordRateString
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(183)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus2.LiveVideoPermissions
		{
			get;
		}

		[DispId(184)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus2.TimeZoneDelta
		{
			get;
		}

		/// <summary>
		/// The one member that exists only on INTLXUnitStatus2 (DispId 185). A reference typed as
		/// INTLXUnitStatus, such as the one passed to OnGetStatusEvent, must be cast to
		/// INTLXUnitStatus2 before it can read this value.
		/// </summary>
		[DispId(185)]
		extern  System.Int32 INTELLEXAPILib.INTLXUnitStatus2.CurrentLiveClients
		{
			// Read-only; each access is a live call to the COM object.
			get;
		}
	}

	/// <summary>
	/// NTLXVDBPosition Class
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("0F8CEAF0-C65C-486F-B8E6-5A066C919174")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class NTLXVDBPositionClass : INTLXVDBPosition, NTLXVDBPosition
	{
		/// <summary>
		/// Method GetPosition
		/// </summary>
		// Methods:
		[DispId(2)]
		public virtual extern  void GetPosition([Out][ComAliasName("INTELLEXAPILib.eVDBStreamType")] out eVDBStreamType peStreamType, [Out] out System.Int32 plStream, [Out] out System.DateTime pdtDateTime, [Out] out System.Int16 psHundredths, [Out] out System.Int32 plFrame);
		/// <summary>
		/// Method SetPosition
		/// </summary>
		[DispId(8)]
		public virtual extern  void SetPosition([In][ComAliasName("INTELLEXAPILib.eVDBStreamType")] eVDBStreamType eStreamType, [In] System.Int32 lStream, [In] System.DateTime dtDateTime, [In] System.Int16 sHundredths, [In] System.Int32 lFrame);
		/// <summary>
		/// Method SetVDBPosition
		/// </summary>
		[DispId(9)]
		public virtual extern  void SetVDBPosition([In][MarshalAs(UnmanagedType.IUnknown)] System.Object pIVDBPosition);
		/// <summary>
		/// Method GetVDBPosition
		/// </summary>
		[DispId(10)]
		public virtual extern  void GetVDBPosition([Out][MarshalAs(UnmanagedType.IUnknown)] out System.Object ppIVDBPosition);
	}

	/// <summary>
	/// VELNERIOVideoInfo Class
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("B632A535-E54A-11D4-BF3C-00A0CC511FBA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class VELNERIOVideoInfoClass : INTLXVideoInfo3, VELNERIOVideoInfo
	{
		/// <summary>
		/// Method GetStreamInfo
		/// </summary>
		// Methods:
		[DispId(24)]
		public virtual extern  void GetStreamInfo([In][ComAliasName("INTELLEXAPILib.eVDBStreamType")] eVDBStreamType eStreamType, [In] System.Int32 lStreamIndex, [Out][MarshalAs(UnmanagedType.BStr)] out System.String bstrStreamName, [Out] out System.Int32 plStreamNum, [Out] out System.DateTime pdtStartDateTime, [Out] out System.Int16 psStartHundredths, [Out] out System.DateTime pdtEndDateTime, [Out] out System.Int16 psEndHundredths, [Out] out System.Int32 plNumFrames);
		/// <summary>
		/// Method StreamNumber
		/// </summary>
		[DispId(26)]
		public virtual extern  System.Int32 get_StreamNumber([In] eVDBStreamType eStreamType, [In] System.Int32 lStreamIndex);
		/// <summary>
		/// Method StreamStartDate
		/// </summary>
		[DispId(27)]
		public virtual extern  System.DateTime get_StreamStartDate([In] eVDBStreamType eStreamType, [In] System.Int32 lStreamIndex);
		/// <summary>
		/// Method StreamStartHundredths
		/// </summary>
		[DispId(28)]
		public virtual extern  System.Int16 get_StreamStartHundredths([In] eVDBStreamType eStreamType, [In] System.Int32 lStreamIndex);
		/// <summary>
		/// Method StreamEndDate
		/// </summary>
		[DispId(29)]
		public virtual extern  System.DateTime get_StreamEndDate([In] eVDBStreamType eStreamType, [In] System.Int32 lStreamIndex);
		/// <summary>
		/// Method StreamEndHundredths
		/// </summary>
		[DispId(30)]
		public virtual extern  System.Int16 get_StreamEndHundredths([In] eVDBStreamType eStreamType, [In] System.Int32 lStreamIndex);
		/// <summary>
		/// Method StreamNumFrames
		/// </summary>
		[DispId(31)]
		public virtual extern  System.Int32 get_StreamNumFrames([In] eVDBStreamType eStreamType, [In] System.Int32 lStreamIndex);
		/// <summary>
		/// Method AlarmTag
		/// </summary>
		[DispId(33)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  System.String get_AlarmTag([In] System.Byte bTagNum);
	}

	/// <summary>
	/// VELNERIORemote Component Support
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("B632A530-E54A-11D4-BF3C-00A0CC511FBA")]
	[ComImport()]
	public interface _INTLXRemoteEvents
	{
		/// <summary>
		/// Method OnGetVideoEvent
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnGetVideoEvent([In]System.Int32 lSessionID, [In]eVideoReason eReason, [In]System.Int32 lData1, [In]System.Int32 lData2);
		/// <summary>
		/// Method OnGetAlarmEvent
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnGetAlarmEvent([In]System.Int32 lSessionID, [In]eAlarmReason eReason, [In]System.Int32 lData1, [In]System.Int32 lData2);
		/// <summary>
		/// Method OnGetStatusEvent
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnGetStatusEvent([In]System.Int32 lSessionID, [In]eStatusReason eReason, [In][MarshalAs(UnmanagedType.Interface)]INTLXUnitStatus pIUnitStatus);
		/// <summary>
		/// Method OnTimeSyncEvent
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnTimeSyncEvent([In]System.Int32 lSessionID, [In]eTimeSyncReason eReason, [In]System.Int32 lData1, [In]System.Int32 lData2);
		/// <summary>
		/// Method OnGetUnitInfoEvent
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnGetUnitInfoEvent([In]System.Int32 lSessionID, [In]eStatusReason eReason, [In][MarshalAs(UnmanagedType.Interface)]INTLXUnitInfo pIUnitInfo);
		/// <summary>
		/// Method OnFileSegmentEvent
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnFileSegmentEvent([In]System.Int32 lSessionID, [In]System.DateTime dtSegment, [In]System.Int32 lDuration, [In][MarshalAs(UnmanagedType.BStr)]System.String bstrFileName);
	}

	/// <summary>
	/// VelnerioText Class
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("F18BE095-9408-46DD-8B86-AE9CA6E3496C")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(INTELLEXAPILib._IVelnerioTextEvents))]
	[ComImport()]
	public class VelnerioTextClass : IVelnerioText, VelnerioText, _IVelnerioTextEvents_Event
	{
	    /// <summary>
	    /// Event supplied by the runtime for this ComImport class. The class names
	    /// _IVelnerioTextEvents as its source interface, and its CameraSelChanged method (DispId 2)
	    /// has the same Int16 index and Int32 ID parameters as this delegate.
	    /// </summary>
	    public virtual extern event _IVelnerioTextEvents_CameraSelChangedEventHandler CameraSelChanged;
	    /// <summary>
	    /// The handler receives the single Int32 lDateTime that TextDisplayDblClk (DispId 3)
	    /// declares; no conversion to DateTime is done here.
	    /// </summary>
	    public virtual extern event _IVelnerioTextEvents_TextDisplayDblClkEventHandler TextDisplayDblClk;
	    /// <summary>
	    /// Matches the TextStreamSelChanged method (DispId 1) of _IVelnerioTextEvents, which has
	    /// the same Int16 index and Int32 ID parameters as CameraSelChanged.
	    /// </summary>
	    public virtual extern event _IVelnerioTextEvents_TextStreamSelChangedEventHandler TextStreamSelChanged;
		/// <summary>
		/// Method Create
		/// </summary>
		// Methods:
		[DispId(1)]
		public virtual extern  void Create([In] System.Int16 sX, [In] System.Int16 sY, [In] System.Int16 sWidth, [In] System.Int16 sHeight);
		/// <summary>
		/// Method Size
		/// </summary>
		[DispId(3)]
		public virtual extern  void Size([In] System.Int16 sCX, [In] System.Int16 sCY);
		/// <summary>
		/// Method Reinitialize
		/// </summary>
		[DispId(4)]
		public virtual extern  void Reinitialize();
		/// <summary>
		/// Method CleanUp
		/// </summary>
		[DispId(5)]
		public virtual extern  void CleanUp();
	}

	/// <summary>
	/// _IVelnerioTextEvents interface
	/// </summary>
	[ComImport()]
	[Guid("6A5A8DAC-8763-4A7C-8E59-67E25ACF1A7D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IVelnerioTextEvents
	{
		/// <summary>
		/// Method TextStreamSelChanged
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void TextStreamSelChanged([In]System.Int16 nIndex, [In]System.Int32 nID);
		/// <summary>
		/// Method CameraSelChanged
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CameraSelChanged([In]System.Int16 nIndex, [In]System.Int32 nID);
		/// <summary>
		/// Method TextDisplayDblClk
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void TextDisplayDblClk([In]System.Int32 lDateTime);
	}
}
