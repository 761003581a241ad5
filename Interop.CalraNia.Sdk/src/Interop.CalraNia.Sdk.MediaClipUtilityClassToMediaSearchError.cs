/*
 * Binds a COM media clip component into .NET with two creatable COM classes and two enums that
 * carry pane states and search error codes across the boundary. The runtime forwards each extern
 * member of the classes to the native object created from that class's GUID. MediaClipUtilityClass
 * covers clip loading, inspection, extraction, signature checks and export metadata, and it
 * reports retrieval progress and playback changes as events through COM connection points. Its
 * info and stream queries take no clip path, so the clip they describe is state held inside the
 * COM object, not anything the caller passes in. MediaPlaybackPlaylistItemClass holds a clip path,
 * stream id, start offset and duration, each read and written through COM property calls. Strings
 * cross as BSTRs, DateTime values as OLE dates and arrays as SAFEARRAYs.
 */
namespace CalraNia.Sdk {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// With ComImportAttribute and this GUID, new MediaClipUtilityClass() creates the native object
    /// through CoCreateInstance, so construction throws a COMException when the class is not
    /// registered on the machine. ClassInterfaceType.None means no class interface is generated, so
    /// callers use the public members or the implemented interfaces. The ComSourceInterfaces string
    /// lists two event source interfaces, separated by \0 and ended by a double \0, which is how
    /// one attribute names more than one source. A call through an IMediaClipUtility to
    /// IMediaClipUtility4 reference reaches the explicit copies further down, not the public
    /// members.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D869E77B-918A-4AE9-83F4-DBC186F4AFC0")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("CalraNia.Sdk.ClipRetrieveEvents\0CalraNia.Sdk.PlaybackEvents\0\0")]
    public class MediaClipUtilityClass : IMediaClipUtility5, MediaClipUtility, ClipRetrieveEvents_Event, IMediaClipUtility, IMediaClipUtility2, IMediaClipUtility3, IMediaClipUtility4, PlaybackEvents_Event {
        /// <summary>
        /// This event and the next two come from the ClipRetrieveEvents source interface named in
        /// ComSourceInterfaces. Adding or removing a handler goes through the COM object's
        /// connection point, and no managed code here raises them.
        /// </summary>
        public virtual extern event ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler ClipRetrieveProgressEvent;
        public virtual extern event ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler ClipRetrieveErrorEvent;
        public virtual extern event ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler ClipRetrieveCompleteEvent;
        /// <summary>
        /// This event and PlaybackOffsetChange come from the second source interface,
        /// PlaybackEvents, and are subscribed the same way through its connection point.
        /// </summary>
        public virtual extern event PlaybackEvents_PlaybackStatusEventHandler PlaybackStatus;
        public virtual extern event PlaybackEvents_PlaybackOffsetChangeEventHandler PlaybackOffsetChange;
        
        /// <summary>
        /// ClipPath is passed as a BSTR, and a null string goes across as a null BSTR. Because
        /// there is no PreserveSig, a failing HRESULT becomes a thrown exception (a COMException or
        /// a mapped type such as ArgumentException), and the bool is the retval converted from
        /// VARIANT_BOOL. Callers must handle both a false result and an exception, and the same
        /// holds for each bool-returning method below. DispIds 1 to 16 follow declaration order and
        /// are what late-bound IDispatch callers use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern bool LoadClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        /// <summary>
        /// Takes no clip path, so it reports on the clip held by the COM object. Despite their
        /// names, both times arrive from OLE dates with DateTimeKind.Unspecified, so
        /// ToUniversalTime would treat them as local: at UTC+2 it turns 10:00 into 08:00. Use
        /// DateTime.SpecifyKind(value, DateTimeKind.Utc) instead. streamIds is a SAFEARRAY of
        /// 32-bit ints typed as System.Array, so read its bounds with GetLowerBound and
        /// GetUpperBound rather than assuming index 0. Its elements have the int type that
        /// GetClipStreamInfo takes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool GetClipInfo(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_I4)] out global::System.Array streamIds);
        
        /// <summary>
        /// Takes one int stream id, the element type GetClipInfo returns, and gives back Name as a
        /// BSTR and HasAudio converted from VARIANT_BOOL. A null BSTR from the COM side arrives as
        /// a null Name, so test for null as well as empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern bool GetClipStreamInfo([global::System.Runtime.InteropServices.InAttribute()] int streamId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out bool HasAudio);
        
        /// <summary>
        /// Returns a ResultCode value instead of a bool, so outcomes are read from that enum, while
        /// a failing HRESULT still throws before any ResultCode is seen. The source ClipPath and
        /// target extractedPath are both strings, so swapping them compiles without complaint and
        /// their order must be kept by hand.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern ResultCode ExtractMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string extractedPath);
        
        /// <summary>
        /// Names its target only by a path string, because ExtractMediaClip returns no handle that
        /// could identify the operation instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern bool CancelMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        /// <summary>
        /// All three arguments are strings, so the order publicKey, clipPackageFilename,
        /// tempLocation is checked only by position. Here the key travels as a BSTR string, while
        /// ValidateDigitalSignature takes its key as a byte SAFEARRAY, so the two calls need the
        /// key in different forms.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern bool VerifySignedClipPackage([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string publicKey, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string clipPackageFilename, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string tempLocation);
        
        /// <summary>
        /// Takes a signed int and no clip path, so it acts on the COM object rather than on one
        /// clip. This binding does no range check: zero or negative values reach the native side
        /// unchanged, and their handling is decided there.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern bool ClipPurgeTimeOut([global::System.Runtime.InteropServices.InAttribute()] int timeout);
        
        /// <summary>
        /// Has the same signature and marshaling as LoadClip, so a caller can switch between the
        /// two without changing arguments, and it throws on a failing HRESULT in the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern bool LoadClipWithExportedText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        /// <summary>
        /// Returns the container type as an out BSTR and takes no path, so the answer describes the
        /// clip held by the object. A null BSTR becomes a null string, which callers should test
        /// for alongside empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern bool GetContainerType([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string containerType);
        
        /// <summary>
        /// Returns the same first four outputs as GetClipInfo, then an extra int, timeZoneID, in
        /// fifth place before the two zone names, so argument lists copied from GetClipInfo need
        /// one more int out variable there. Streams come back as a SAFEARRAY of IDispatch objects,
        /// each wrapped so it can be used as StreamItem, instead of plain int ids. The DateTimeKind
        /// caveat from GetClipInfo applies here too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern bool GetClipInfo2(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, out int timeZoneID, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(StreamItem))] out global::System.Array streamItems);
        
        /// <summary>
        /// Returns all clip information as one IMediaClipInfo interface instead of separate out
        /// values. A null pointer from the COM side arrives as null, and a returned wrapper holds a
        /// COM reference until it is released or collected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern bool GetClipInfo3([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IMediaClipInfo clipInfo);
        
        /// <summary>
        /// Type and fileStreamId are ref parameters marked InAttribute, so callers must pass
        /// assignable variables, not constants or expressions. events is a SAFEARRAY of IDispatch
        /// objects usable as IMediaStreamEvent, typed as System.Array, so iterate it with foreach
        /// or its own bounds rather than assuming it starts at index 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern bool GetStreamEvents([global::System.Runtime.InteropServices.InAttribute()] ref StreamType Type, [global::System.Runtime.InteropServices.InAttribute()] ref uint fileStreamId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(IMediaStreamEvent))] out global::System.Array events);
        
        /// <summary>
        /// keyBytes goes across as a SAFEARRAY of unsigned bytes, and a managed byte[] becomes a
        /// one-dimensional array starting at index 0. This is the byte-array counterpart of the
        /// string key taken by VerifySignedClipPackage.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern bool ValidateDigitalSignature([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI1)] global::System.Array keyBytes);
        
        /// <summary>
        /// Needs only the clip path and no key, unlike ValidateDigitalSignature, so it can be
        /// called without any key material at hand.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool HasDigitalSignature([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        /// <summary>
        /// Both ids are uint, the same type as the fileStreamId used by GetStreamEvents and the
        /// playlist item, so an int must be cast, and in an unchecked context (uint)-1 becomes
        /// 4294967295 instead of failing. The frame comes back as an IMediaTextFrame interface,
        /// which is null when the COM side returns a null pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern bool GetTextStreamFrame([global::System.Runtime.InteropServices.InAttribute()] uint fileStreamId, [global::System.Runtime.InteropServices.InAttribute()] uint frame, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IMediaTextFrame Text);
        
        /// <summary>
        /// Fills nine out values from one path. exportTime is a string rather than a DateTime, so
        /// parsing it is left to the caller. fileCount arrives separately from the filenames array,
        /// and nothing in this binding ties it to that array's length. The three filename lists are
        /// SAFEARRAYs of BSTRs typed as System.Array, and a null SAFEARRAY comes back as null, so
        /// check each list before iterating it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern bool ExtractExportMetadata([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string exportId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string username, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string exportTime, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string machineName, out uint fileCount, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] out global::System.Array filenames, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] out global::System.Array missingFilenames, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] out global::System.Array renamedFilenames);
        
        /// <summary>
        /// This member and the next three are the explicit IMediaClipUtility members. A call
        /// through an IMediaClipUtility reference lands here instead of on the public methods, and
        /// the runtime forwards it through that interface on the COM object, with the same
        /// marshaling as the public copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility.LoadClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility.GetClipInfo(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_I4)] out global::System.Array streamIds);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility.GetClipStreamInfo([global::System.Runtime.InteropServices.InAttribute()] int streamId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out bool HasAudio);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern ResultCode IMediaClipUtility.ExtractMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string extractedPath);
        
        /// <summary>
        /// IMediaClipUtility2 repeats the four IMediaClipUtility members and adds CancelMediaClip,
        /// five explicit copies in all, each reached only through an IMediaClipUtility2 reference.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility2.LoadClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility2.GetClipInfo(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_I4)] out global::System.Array streamIds);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility2.GetClipStreamInfo([global::System.Runtime.InteropServices.InAttribute()] int streamId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out bool HasAudio);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern ResultCode IMediaClipUtility2.ExtractMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string extractedPath);
        
        /// <summary>
        /// The one member IMediaClipUtility2 adds, with the same single-path marshaling as the
        /// public CancelMediaClip.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility2.CancelMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        /// <summary>
        /// IMediaClipUtility3 carries ten explicit copies: the five from IMediaClipUtility2 plus
        /// VerifySignedClipPackage, ClipPurgeTimeOut, LoadClipWithExportedText, GetContainerType
        /// and GetClipInfo2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.LoadClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.GetClipInfo(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_I4)] out global::System.Array streamIds);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.GetClipStreamInfo([global::System.Runtime.InteropServices.InAttribute()] int streamId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out bool HasAudio);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern ResultCode IMediaClipUtility3.ExtractMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string extractedPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.CancelMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.VerifySignedClipPackage([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string publicKey, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string clipPackageFilename, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string tempLocation);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.ClipPurgeTimeOut([global::System.Runtime.InteropServices.InAttribute()] int timeout);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.LoadClipWithExportedText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.GetContainerType([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string containerType);
        
        /// <summary>
        /// Keeps the StreamItem SAFEARRAY subtype of the public GetClipInfo2, so elements returned
        /// through IMediaClipUtility3 cast the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility3.GetClipInfo2(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, out int timeZoneID, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(StreamItem))] out global::System.Array streamItems);
        
        /// <summary>
        /// IMediaClipUtility4 carries twelve explicit copies: the ten from IMediaClipUtility3 plus
        /// GetClipInfo3 and GetStreamEvents. The digital signature, text frame and export metadata
        /// calls have no explicit copies in this class, so on this class they are reached through
        /// the public members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.LoadClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.GetClipInfo(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_I4)] out global::System.Array streamIds);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.GetClipStreamInfo([global::System.Runtime.InteropServices.InAttribute()] int streamId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out bool HasAudio);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern ResultCode IMediaClipUtility4.ExtractMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string extractedPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.CancelMediaClip([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.VerifySignedClipPackage([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string publicKey, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string clipPackageFilename, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string tempLocation);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.ClipPurgeTimeOut([global::System.Runtime.InteropServices.InAttribute()] int timeout);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.LoadClipWithExportedText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ClipPath);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.GetContainerType([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string containerType);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.GetClipInfo2(out global::System.DateTime UtcStartTime, out global::System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, out int timeZoneID, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(StreamItem))] out global::System.Array streamItems);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.GetClipInfo3([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IMediaClipInfo clipInfo);
        
        /// <summary>
        /// Keeps the ref-with-InAttribute form of the public GetStreamEvents, so callers using an
        /// IMediaClipUtility4 reference also need assignable variables.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMediaClipUtility4.GetStreamEvents([global::System.Runtime.InteropServices.InAttribute()] ref StreamType Type, [global::System.Runtime.InteropServices.InAttribute()] ref uint fileStreamId, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(IMediaStreamEvent))] out global::System.Array events);
    }
    
    /// <summary>
    /// The GUID ties this enum to its type library entry. default(MediaPaneState) and a fresh field
    /// are 0, which is MediaPaneState_Unknown, not NONE. An int from the COM side outside the
    /// listed values still casts without error and prints as its number (for example
    /// (MediaPaneState)12 prints 12), so use Enum.IsDefined when the value must be one of these.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("FABC5F01-31C1-41CA-A91B-17F33CD2DE20")]    
    public enum MediaPaneState {
        
        /// <summary>
        /// Zero, so this is the value of any unassigned MediaPaneState.
        /// </summary>
        MediaPaneState_Unknown = 0,
        
        MediaPaneState_Disconnected = 1,
        
        MediaPaneState_Connected = 2,
        
        MediaPaneState_Live = 3,
        
        MediaPaneState_Trick = 4,
        
        MediaPaneState_Idle = 5,
        
        MediaPaneState_PendingLive = 6,
        
        MediaPaneState_PendingTrick = 7,
        
        MediaPaneState_Retrieve = 8,
        
        MediaPaneState_Playback = 9,
        
        // The states the media renderer gives a pane with no state yet and one still loading, and
        // the one the video clients test for a finished clip retrieval.
        NONE = -1,
        
        /// <summary>
        /// Numbering continues from MediaPaneState_Playback at 9 while NONE sits at -1, so a range
        /// test such as state &gt;= MediaPaneState_Unknown leaves NONE out.
        /// </summary>
        MediaPaneState_Loading = 10,
        
        /// <summary>
        /// 11 is the highest value, so the defined values are -1 and 0 through 11 with no gaps.
        /// </summary>
        MediaRetrievalComplete = 11,
    }
    
    /// <summary>
    /// A second creatable COM class, created through CoCreateInstance on its GUID. It names no
    /// event sources, and every member is an explicit IMediaPlaybackPlaylistItem property, so the
    /// class type shows no public members and callers must cast to IMediaPlaybackPlaylistItem. Each
    /// get and each set is a separate call into the COM object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("DCDC2313-1B37-4887-9BF5-5A5EDD1571EA")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MediaPlaybackPlaylistItemClass : IMediaPlaybackPlaylistItem2, CalraNia.Sdk.MediaPlaybackPlaylistItem, IMediaPlaybackPlaylistItem {
        
        /// <summary>
        /// Read and written as a BSTR: setting null sends a null BSTR, and a null BSTR read back
        /// arrives as null.
        /// </summary>
        extern string IMediaPlaybackPlaylistItem.uID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A BSTR path, passed the same way as the ClipPath arguments of MediaClipUtilityClass.
        /// </summary>
        extern string IMediaPlaybackPlaylistItem.ClipPath {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A uint, the type GetTextStreamFrame and GetStreamEvents use for fileStreamId, so values
        /// move between them without a cast.
        /// </summary>
        extern uint IMediaPlaybackPlaylistItem.fileStreamId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Unsigned, so negative offsets cannot be stored: (uint)-5 becomes 4294967291 in an
        /// unchecked context and throws OverflowException in a checked one.
        /// </summary>
        extern uint IMediaPlaybackPlaylistItem.StartOffsetSecs {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Also unsigned, so adding it to StartOffsetSecs in uint arithmetic can wrap: 4294967000 +
        /// 1000 gives 704 unchecked. Widen both to long or ulong before computing an end offset.
        /// </summary>
        extern uint IMediaPlaybackPlaylistItem.DurationSecs {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Values run from 0 to 21 without gaps, so testing that (int)value lies between 0 and 21
    /// matches Enum.IsDefined. There is no success member: 0 is MediaSearchError_ScriptError, so an
    /// unassigned field reads as a script error, and whether an error happened at all must be
    /// tracked separately.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("770A15C6-70B9-45E5-9A2B-9723C9582542")]    
    public enum MediaSearchError {
        
        /// <summary>
        /// Zero, so this is also the value of default(MediaSearchError).
        /// </summary>
        MediaSearchError_ScriptError = 0,
        
        MediaSearchError_XMLParseError = 1,
        
        MediaSearchError_ScriptNotFound = 2,
        
        MediaSearchError_ErrorReadingScript = 3,
        
        MediaSearchError_InvalidScriptArgument = 4,
        
        MediaSearchError_ErrorInvalidParameter = 5,
        
        MediaSearchError_InvalidData = 6,
        
        MediaSearchError_NotImplemented = 7,
        
        MediaSearchError_ErrorExecutingScript = 8,
        
        MediaSearchError_ErrorExecutingThread = 9,
        
        /// <summary>
        /// This member through MediaSearchError_ErrorSocketClosed, values 10 to 16, are the socket
        /// and connection errors, so a range test of 10 to 16 selects them as a group.
        /// </summary>
        MediaSearchError_ErrorCreatingSocket = 10,
        
        MediaSearchError_ErrorConnectingSocket = 11,
        
        MediaSearchError_ErrorSendingSocket = 12,
        
        MediaSearchError_ErrorReceivingSocket = 13,
        
        MediaSearchError_ErrorClosingSocket = 14,
        
        MediaSearchError_ErrorCouldNotConnect = 15,
        
        MediaSearchError_ErrorSocketClosed = 16,
        
        MediaSearchError_AccessDenied = 17,
        
        MediaSearchError_SQLAccessFailure = 18,
        
        MediaSearchError_MetaDataOff = 19,
        
        MediaSearchError_CameraNotFound = 20,
        
        /// <summary>
        /// 21 is the highest value. A member added after it would raise the upper bound that range
        /// checks on this enum rely on.
        /// </summary>
        MediaSearchError_UnknownException = 21,
    }
}
