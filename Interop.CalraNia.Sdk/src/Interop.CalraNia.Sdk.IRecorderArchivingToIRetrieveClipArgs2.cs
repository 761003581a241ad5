/*
 * Declares managed views of COM interfaces on a recorder component: archiving, the recorder clock
 * and time zone, still-frame capture, read-only recorder status, a status notification payload and
 * a clip-retrieval argument object. Every member is InternalCall with no managed body, so each
 * call goes through runtime COM interop to the native object. Managed callers reach a member by
 * its vtable slot, and late-bound IDispatch callers reach it by its DispId. Methods return a
 * ResultCode and hand data back through out parameters, with strings carried as BSTRs and lists as
 * SAFEARRAYs. IRecorderImageCapture2 and IRetrieveClipArgs2 repeat their base members first, so
 * their slot layout extends the base layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk {

  /// <summary>
  /// The GUID binds this interface to the native one. The order of the four methods fixes their
  /// vtable slots after the IUnknown and IDispatch entries, so reordering or inserting members in
  /// the middle would send calls to the wrong native method.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
   global::System.Runtime.InteropServices.GuidAttribute("4F1F3F5B-2B3A-4963-A6C0-041EFD4712AD")]
  [global::System.Runtime.InteropServices.ComImport]
  public interface IRecorderArchiving {
    /// <summary>
    /// No PreserveSig is set, so the runtime treats the native return as an HRESULT and throws an
    /// exception when it reports failure. The managed return value comes from the hidden trailing
    /// retval slot. The same holds for every ResultCode method and property getter in this file.
    /// The bool return crosses as a VARIANT_BOOL.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(1)]
    bool IsArchiveManagerWritable();

    /// <summary>
    /// The name arrives as a BSTR and is turned into a managed string. A null BSTR comes back as
    /// null, so check the string as well as the ResultCode.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(2)]
    ResultCode GetArchiveName([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string archiveName);

    /// <summary>
    /// The out SAFEARRAY holds IDispatch pointers declared as IArchiveCameraDetails. It surfaces as
    /// a System.Array of COM objects, so each element needs a cast before use. Despite the
    /// parameter name, the elements are details objects, not strings.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(3)]
    ResultCode GetArchiveCameraNames([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(global::CalraNia.Sdk.IArchiveCameraDetails))] out global::System.Array archiveCameraNames);

    /// <summary>
    /// Media identifiers go in as a SAFEARRAY of BSTR, so the managed array must hold strings. The
    /// time bounds travel as plain strings rather than DateTime, so their format is whatever the
    /// native side parses. Error details come back in a separate array of IArchiveErrorDetails
    /// objects alongside the overall ResultCode.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(4)]
    ResultCode ArchiveByMediaIdentifiers([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] [global::System.Runtime.InteropServices.In] global::System.Array mediaIds, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In] string startTime, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In] string endTime, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(global::CalraNia.Sdk.IArchiveErrorDetails))] out global::System.Array archiveErrorDetails);
  }

  /// <summary>
  /// FNonExtensible marks this dispatch interface as closed, so late-bound callers can rely only on
  /// the three members declared here.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport]
  [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [global::System.Runtime.InteropServices.Guid("EB1DBFBD-0905-4DFA-A60A-0BBCA6913B00")]
  public interface IRecorderDateTime {

    /// <summary>
    /// A single call returns the local and UTC readings together with the time-zone registry name
    /// and index. DateTime values cross as Automation DATE values, which carry no DateTimeKind, so
    /// both times arrive with Kind Unspecified whatever they mean.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
	ResultCode GetCurrentTimeDetails([Out] out System.DateTime localTime,
                       [Out] out System.DateTime utcTime, 
                       [Out] [MarshalAs(UnmanagedType.BStr)] out string registryName,
                       [Out] out int tzIndex); 

    /// <summary>
    /// Returns the same pair of zone outputs that GetCurrentTimeDetails includes, without the clock
    /// readings.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ResultCode GetTimeZone ([Out] [MarshalAs(UnmanagedType.BStr)] out string registryName, [Out] out int tzIndex);

    /// <summary>
    /// The offset is a bare int whose unit and sign are set by the native side, not by this
    /// declaration.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ResultCode GetTimeOffset([Out] out int offset);

  }

  /// <summary>
  /// The vtable of a ComImport interface is built only from the members it declares. For that
  /// reason the three base methods are redeclared with new, in the base order and with the base
  /// DispIds. GetAnalyticHeatMap then takes the next slot, and moving it ahead of them would break
  /// every call.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
   global::System.Runtime.InteropServices.GuidAttribute("D77B8412-70E2-402C-A2D8-50BB4E91F8EB")]
  [global::System.Runtime.InteropServices.ComImport]
  public interface IRecorderImageCapture2 : global::CalraNia.Sdk.IRecorderImageCapture {
    /// <summary>
    /// This is a redeclared copy of IRecorderImageCapture.GetFrameAtTime. Its signature has to
    /// match the base declaration exactly, so calls through either interface marshal identically.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(1)]
    new ResultCode GetFrameAtTime([global::System.Runtime.InteropServices.In] int cameraIndex, [global::System.Runtime.InteropServices.In] global::System.DateTime dateTime, [global::System.Runtime.InteropServices.In] int imageWidth, [global::System.Runtime.InteropServices.In] int imageHeight, [global::System.Runtime.InteropServices.In] int timeout, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out global::CalraNia.Sdk.ICapturedImage capturedImage);

    /// <summary>
    /// Requests imageCount frames between the two times and returns them as a SAFEARRAY of
    /// ICapturedImage dispatch objects. The times cross as DATE values without a kind, so nothing
    /// in the marshalling enforces that they are UTC.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(2)]
    new ResultCode GetFramesInTimeRange([global::System.Runtime.InteropServices.In] int cameraIndex, [global::System.Runtime.InteropServices.In] global::System.DateTime StartDateTimeUtc, [global::System.Runtime.InteropServices.In] global::System.DateTime finishDateTimeUtc, [global::System.Runtime.InteropServices.In] int imageCount, [global::System.Runtime.InteropServices.In] int imageWidth, [global::System.Runtime.InteropServices.In] int imageHeight, [global::System.Runtime.InteropServices.In] int timeout, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(global::CalraNia.Sdk.ICapturedImage))] out global::System.Array capturedImages);

    /// <summary>
    /// Frame ids go in as a BSTR SAFEARRAY, so an array holding anything other than strings fails
    /// to marshal before the native call is made.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(3)]
    new ResultCode GetFramesById([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] [global::System.Runtime.InteropServices.In] global::System.Array frameIds, [global::System.Runtime.InteropServices.In] int imageWidth, [global::System.Runtime.InteropServices.In] int imageHeight, [global::System.Runtime.InteropServices.In] int timeout, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(global::CalraNia.Sdk.ICapturedImage))] out global::System.Array capturedImages);

    /// <summary>
    /// This is the only member new to this interface, at DispId 4 in the slot after GetFramesById.
    /// Unlike the frame methods, it takes its three times as BSTR strings, so the caller formats
    /// them. It returns a single image for the given camera index.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(4)]
    ResultCode GetAnalyticHeatMap([global::System.Runtime.InteropServices.In] int cameraIndex, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In] string imageTime, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In] string UtcStartTime, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In] string UtcEndTime, [global::System.Runtime.InteropServices.In] int timeout, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out global::CalraNia.Sdk.ICapturedImage capturedImage);
  }

  /// <summary>
  /// Base capture interface. Its three methods keep DispIds 1 to 3 and the slot order that
  /// IRecorderImageCapture2 repeats, so neither interface can change without the other.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
   global::System.Runtime.InteropServices.GuidAttribute("DD23FDDD-33BE-4590-A2BC-2DEEAA014E11")]
  [global::System.Runtime.InteropServices.ComImport]
  public interface IRecorderImageCapture {
	/// <summary>
	/// capturedImage is marshalled as an ICapturedImage interface pointer. imageWidth, imageHeight
	/// and timeout pass through as plain ints whose units the native side defines.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(1)]
    ResultCode GetFrameAtTime([global::System.Runtime.InteropServices.In] int cameraIndex, [global::System.Runtime.InteropServices.In] global::System.DateTime dateTime, [global::System.Runtime.InteropServices.In] int imageWidth, [global::System.Runtime.InteropServices.In] int imageHeight, [global::System.Runtime.InteropServices.In] int timeout, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out global::CalraNia.Sdk.ICapturedImage capturedImage);

	/// <summary>
	/// imageCount is only a request, and the native object decides how many images the returned
	/// array holds. Read the array's Length rather than assuming it equals imageCount.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[global::System.Runtime.InteropServices.DispId(2)]
    ResultCode GetFramesInTimeRange([global::System.Runtime.InteropServices.In] int cameraIndex, [global::System.Runtime.InteropServices.In] global::System.DateTime StartDateTimeUtc, [global::System.Runtime.InteropServices.In] global::System.DateTime finishDateTimeUtc, [global::System.Runtime.InteropServices.In] int imageCount, [global::System.Runtime.InteropServices.In] int imageWidth, [global::System.Runtime.InteropServices.In] int imageHeight, [global::System.Runtime.InteropServices.In] int timeout, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(global::CalraNia.Sdk.ICapturedImage))] out global::System.Array capturedImages);

    /// <summary>
    /// Takes the same image size and timeout as the time-based methods, but selects frames by
    /// string id instead of by camera and time.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(3)]
    ResultCode GetFramesById([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] [global::System.Runtime.InteropServices.In] global::System.Array frameIds, [global::System.Runtime.InteropServices.In] int imageWidth, [global::System.Runtime.InteropServices.In] int imageHeight, [global::System.Runtime.InteropServices.In] int timeout, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(global::CalraNia.Sdk.ICapturedImage))] out global::System.Array capturedImages);
  }

  /// <summary>
  /// Read-only status interface in which every property has only a getter. The DispId on each
  /// property and on its getter agree, so late-bound reads and vtable reads reach the same native
  /// member.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport]
  [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [global::System.Runtime.InteropServices.Guid("76457694-60F5-4A66-BA0F-E3575BAF1C28")]
  public interface IRecorderInfo {
    /// <summary>
    /// Each getter is a separate native call. Reading several properties therefore costs several
    /// cross-boundary calls, and the values may reflect different moments.
    /// </summary>
    [DispId(1)]
    int audioInputCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; }

    [DispId(2)]
    int cameraCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get; }

    [DispId(3)]
    int dryContactCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get; }

    [DispId(4)]
    bool isIPSource { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get; }

    [DispId(5)]
    bool isAnalogSource { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] get; }

    /// <summary>
    /// The BSTR return becomes a managed string, and a null BSTR yields null.
    /// </summary>
    [DispId(6)]
    string MediaStream { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(7)]
    string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(8)]
    string NotificationStream { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    /// <summary>
    /// Enum-typed getters arrive as their underlying integer. A value the managed enum does not
    /// name is still returned, not rejected.
    /// </summary>
    [DispId(9)]
    RecorderProtectionStatus protectionMode { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] get; }

    [DispId(10)]
    RecordMode RecordMode { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] get; }

    [DispId(11)]
    RecordState RecordState { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] get; }

    [DispId(12)]
    int RemainNumImages { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] get; }

    [DispId(13)]
    RecorderSecurityStatus securityMode { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(13)] get; }

    [DispId(14)]
    StorageStatus StorageStatus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(14)] get; }

    [DispId(15)]
    RecorderState status { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(15)] get; }

    /// <summary>
    /// This int property shares its name with System.TimeSpan. Inside this interface the name means
    /// the property, and its value is a plain integer.
    /// </summary>
    [DispId(16)]
    int TimeSpan { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(16)] get; }

    [DispId(17)]
    int TotalNumImages { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(17)] get; }

    [DispId(18)]
    RecorderType Type { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(18)] get; }

    [DispId(19)]
    string version { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(19)] [return: MarshalAs(UnmanagedType.BStr)] get; }
  }

  /// <summary>
  /// Time and Parameters are redeclared from INotificationEventArgs with new and DispIds 1 and 2,
  /// so they keep the leading slots. AlarmType follows as the one added member.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
   global::System.Runtime.InteropServices.GuidAttribute("FDA158F0-5418-48A7-8AD1-5CEB941A86D9")]
  [global::System.Runtime.InteropServices.ComImport]
  public interface IRecorderStatusNotificationEventArgs : global::CalraNia.Sdk.INotificationEventArgs {
    [global::System.Runtime.InteropServices.DispId(1)]
    new global::System.DateTime Time { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [global::System.Runtime.InteropServices.DispId(1)] get; }

    /// <summary>
    /// The SAFEARRAY elements are dispatch objects of this SDK's own KeyValuePair interface, not
    /// System.Collections.Generic.KeyValuePair.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(2)]
    new global::System.Array Parameters { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(global::CalraNia.Sdk.KeyValuePair))] [global::System.Runtime.InteropServices.DispId(2)] get; }

    /// <summary>
    /// Despite its name, AlarmType is typed as RecorderState, the same enum that
    /// IRecorderInfo.status returns.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(3)]
    global::CalraNia.Sdk.RecorderState AlarmType { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [global::System.Runtime.InteropServices.DispId(3)] get; }
  }

  /// <summary>
  /// Argument object with five read-write properties. Each getter and setter share one DispId,
  /// matching an Automation propget/propput pair. The native side reads the values when the object
  /// is used, so set them first.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport]
  [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [global::System.Runtime.InteropServices.Guid("9902CE58-FB0D-4A5A-A39C-9476058ED66C")]
  public interface IRetrieveClipArgs {
    [DispId(1)]
    Array CameraIndices
    {
        // The getter returns a VT_I4 SAFEARRAY, which surfaces as an int array behind the
        // System.Array type.
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]get;

	    // The assigned array must hold Int32 elements to match VT_I4. An array of another element
	    // type fails to marshal.
	    [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)]
        [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4), In]
	    set;
    }

    /// <summary>
    /// Start and end times cross as DATE values without a DateTimeKind, so passing a local time
    /// here is not caught by the marshaller.
    /// </summary>
    [DispId(2)]
	System.DateTime UtcStartTime
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In]
        set;
    }

    [DispId(3)]
	System.DateTime UtcEndTime
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In]
        set;
    }

    /// <summary>
    /// Format is a free BSTR. The values it accepts are defined by the native side, not by this
    /// declaration.
    /// </summary>
    [DispId(4)]
	string Format
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)]get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [param: MarshalAs(UnmanagedType.BStr), In]
        set;
    }

    /// <summary>
    /// GetAudio is a read-write bool property despite its verb-like name. It crosses as a
    /// VARIANT_BOOL.
    /// </summary>
    [DispId(5)]
	bool GetAudio
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: In]
        set;
    }
  }

  /// <summary>
  /// Repeats all five base properties with new, in the same order and with the same DispIds, so the
  /// vtable extends the base layout. FileName is then added as the sixth member.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
   global::System.Runtime.InteropServices.GuidAttribute("D470BA6C-FC5B-47FE-8B90-45E9544F5901")]
  [global::System.Runtime.InteropServices.ComImport]
  public interface IRetrieveClipArgs2 : global::CalraNia.Sdk.IRetrieveClipArgs {
    /// <summary>
    /// Marshalling attributes here must stay identical to the base CameraIndices, or calls through
    /// the two interfaces would marshal differently.
    /// </summary>
    [DispId(1)]
    new Array CameraIndices
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]get;

	    [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)]
        [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4), In]
	    set;

    }

    [DispId(2)]
	new System.DateTime UtcStartTime
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In]
        set;
    }

    [DispId(3)]
	new System.DateTime UtcEndTime
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In]
        set;
    }

    [DispId(4)]
	new string Format
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)]get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [param: MarshalAs(UnmanagedType.BStr), In]
        set;
    }

    [DispId(5)]
	new bool GetAudio
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: In]
        set;
    }

    /// <summary>
    /// FileName is the only property new to this interface. It sits in the slot and DispId after
    /// GetAudio.
    /// </summary>
    [DispId(6)]
	string FileName
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)]get;
        [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [param: MarshalAs(UnmanagedType.BStr), In]
        set;
    }
  }

}
