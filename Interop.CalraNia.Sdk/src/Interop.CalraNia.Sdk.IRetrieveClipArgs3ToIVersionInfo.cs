/*
 * Declares managed views of COM dual interfaces exposed by an unmanaged SDK, so .NET code can call
 * the native objects through runtime-callable wrappers without hand-written marshaling. One
 * interface holds clip-retrieval arguments as read-write properties. Others read storage-status
 * notification data, drive pane-based streaming and playback, protect and list media ranges,
 * describe one protected item, and return a version string. Every member is an InternalCall stub:
 * the runtime forwards each call to the native object and converts BSTR, SAFEARRAY, DATE and
 * VARIANT_BOOL values in both directions. The interfaces declare no fields, so all state lives in
 * the COM object behind the wrapper.
 */
namespace CalraNia.Sdk {

    /// <summary>
    /// ComImport with this Guid makes the runtime reach the interface by QueryInterface on that
    /// IID, so the GUID must match the native type library exactly. With no InterfaceType attribute
    /// the runtime treats it as dual, as the FDual flag records. Calls bind to vtable slots in
    /// declaration order, so reordering, inserting or removing members misaligns every later slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("D2E6C0EC-C44B-4C46-AA9F-FB5AAAFF00C8")]
    public interface IRetrieveClipArgs3 : CalraNia.Sdk.IRetrieveClipArgs2 {

        /// <summary>
        /// Read-write list marshaled as a SAFEARRAY of 32-bit integers (VT_I4). It is typed as
        /// System.Array rather than int[], so the marshaler can return a SAFEARRAY of any rank or
        /// lower bound; read it with GetLowerBound and GetUpperBound rather than assuming index 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        System.Array CameraIndices {
            // The marshaler builds a new managed array from the native SAFEARRAY on each read.
            // Editing that array changes nothing on the COM object until it is passed back through
            // the setter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
            get;
            // [In] marshals one way only. The native side receives a copy of the array, and any
            // change it makes to that copy is not written back into the caller's array.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
            set;
        }

        /// <summary>
        /// DateTime crosses as an OLE Automation DATE, which has no time-zone field, so
        /// DateTimeKind is not carried and values read back arrive as Unspecified. Nothing here
        /// converts to or from UTC; the value is passed exactly as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        System.DateTime UtcStartTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Uses the same DATE marshaling as UtcStartTime. Nothing in this declaration relates the
        /// two values or checks their order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        System.DateTime UtcEndTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// BStr marshaling copies the managed string into a freshly allocated BSTR for the call. On
        /// a read, it copies the returned BSTR into a managed string and frees the native copy. A
        /// null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string Format {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// By default, a bool in a COM interface marshals as VARIANT_BOOL, so the native side sees
        /// -1 for true and 0 for false rather than a one-byte value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool GetAudio {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Marshaled as a BSTR in the same way as Format. Nothing on the managed side checks the
        /// string as a path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string FileName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Another VT_I4 SAFEARRAY, with the same copy-on-read and one-way setter rules as
        /// CameraIndices.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        System.Array MediaIndices {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
            set;
        }

        /// <summary>
        /// Unlike the other index lists, this SAFEARRAY uses VT_BSTR, so its elements cross as
        /// strings rather than integers and the setter expects a string array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        System.Array MediaGuidIndices {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
            set;
        }
    }

    /// <summary>
    /// Read-only view of one storage-status notification, extending INotificationEventArgs. Each
    /// member here has only a getter, so every value is fixed by the native object that raised the
    /// notification.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("052149DB-7917-485D-B745-46425E7F26B5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IStorageStatusNotificationEventArgs : CalraNia.Sdk.INotificationEventArgs {

        /// <summary>
        /// A DATE, converted the same way as the clip-argument times, so the returned DateTime
        /// carries no Kind. The time zone it refers to is not stated by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        System.DateTime Time {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// SAFEARRAY of IDispatch pointers (VT_DISPATCH). SafeArrayUserDefinedSubType tells the
        /// marshaler to surface each element as a CalraNia.Sdk.KeyValuePair COM object rather than
        /// a bare object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        System.Array Parameters {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.KeyValuePair))]
            get;
        }

        /// <summary>
        /// The native integer is cast to the RecorderStorageStatus enum without any range check, so
        /// values outside its named members can still arrive and should be handled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.RecorderStorageStatus AlarmType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
    }

    /// <summary>
    /// Pane-based streaming control. Callers add panes one at a time or all at once, start from a
    /// time string, drive streaming with an action or frame steps, stop it, and read back status
    /// and pane details. Every call returns a ResultCode.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("F8D01696-E5A0-45F0-8E3A-22D541C7C001")]
    public interface IStreaming {

        /// <summary>
        /// With no PreserveSig, the runtime treats the native return value as an HRESULT. A failing
        /// HRESULT is thrown as an exception, and the ResultCode seen here is the method's [out,
        /// retval] value, so callers must handle both the exception path and a non-success
        /// ResultCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        CalraNia.Sdk.ResultCode StreamingAddPane([System.Runtime.InteropServices.In()] int paneId);

        /// <summary>
        /// Takes no pane id; which panes are covered is decided entirely on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.ResultCode StreamingAddAllPanes();

        /// <summary>
        /// Pane ids are plain ints passed unchanged. Nothing on the managed side checks that the
        /// pane was added earlier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.ResultCode StreamingRemovePane([System.Runtime.InteropServices.In()] int paneId);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        CalraNia.Sdk.ResultCode StreamingRemoveAllPanes();

        /// <summary>
        /// The start time is passed as a BSTR string rather than a DateTime, so its format is
        /// whatever the native side parses. Nothing here validates it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        CalraNia.Sdk.ResultCode StreamingStartFrom([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string startTime);

        /// <summary>
        /// Adds a startPaused flag, marshaled as VARIANT_BOOL, to the StreamingStartFrom arguments.
        /// Its separate DispId, 6, keeps it distinct from StreamingStartFrom for late-bound
        /// callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        CalraNia.Sdk.ResultCode StreamingStartFromEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string startTime, [System.Runtime.InteropServices.In()] bool startPaused);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        CalraNia.Sdk.ResultCode StreamingStop();

        /// <summary>
        /// StreamingAction is an enum passed by value as its underlying integer. Here the caller
        /// supplies the action, whereas the playback interface's FastForward and Reverse hand one
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        CalraNia.Sdk.ResultCode StreamingExecute([System.Runtime.InteropServices.In()] CalraNia.Sdk.StreamingAction action);

        /// <summary>
        /// Speed crosses as a plain int of any sign. The marshaler applies no range, so valid
        /// values are set by the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        CalraNia.Sdk.ResultCode StreamingFrameStep([System.Runtime.InteropServices.In()] int speed);

        /// <summary>
        /// All four values are outputs written by the native object. The two BSTRs it allocates are
        /// copied into managed strings and freed by the marshaler. If a failing HRESULT throws, the
        /// caller's out variables are never assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        CalraNia.Sdk.ResultCode GetStreamingStatus(out int speed, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeUTC, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

        /// <summary>
        /// Returns the pane list as a VT_I4 SAFEARRAY, alongside a master pane id, a VARIANT_BOOL
        /// flag and a time-zone BSTR. The array follows the same System.Array lower-bound rule as
        /// the other index lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        CalraNia.Sdk.ResultCode GetStreamingPaneDetails([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array streamingPaneList, out int streamingMasterPane, out bool IsStreaming, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string timeZone);
    }

    /// <summary>
    /// Playback bound to panes. OpenStream, OpenStreamEx and OpenClip target a pane by id, and
    /// Close releases one by id, but Play, Pause, Stop, FastForward, Reverse and FrameStep take no
    /// pane id and so act on whatever the native object treats as current.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("979B3C55-59C2-4D01-AE1B-D36918558006")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IStreamingPlayback {

        /// <summary>
        /// The timeout is a plain int passed through unchanged; its unit is not stated in this
        /// declaration. The media URI crosses as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        CalraNia.Sdk.ResultCode OpenStream([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string mediaURI, [System.Runtime.InteropServices.In()] int timeout);

        /// <summary>
        /// Opens a clip from a location string into a pane, with a separate streamId integer. All
        /// three inputs are one-way [In] values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.ResultCode OpenClip([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] int streamId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string clipLocation);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.ResultCode Close([System.Runtime.InteropServices.In()] int paneId);

        /// <summary>
        /// Parameterless transport call. Its result comes back only through the ResultCode retval
        /// or an exception from a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        CalraNia.Sdk.ResultCode Play();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        CalraNia.Sdk.ResultCode Pause();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        CalraNia.Sdk.ResultCode Stop();

        /// <summary>
        /// Unlike StreamingExecute, the StreamingAction here is an out value written by the native
        /// object, so the call reports an action back rather than taking one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        CalraNia.Sdk.ResultCode FastForward(out CalraNia.Sdk.StreamingAction action);

        /// <summary>
        /// Mirrors FastForward. The StreamingAction is an output, unassigned on the caller's side
        /// if a failing HRESULT throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        CalraNia.Sdk.ResultCode Reverse(out CalraNia.Sdk.StreamingAction action);

        /// <summary>
        /// The step count crosses as a plain int, and the marshaler applies no bound to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        CalraNia.Sdk.ResultCode FrameStep([System.Runtime.InteropServices.In()] int steps);

        /// <summary>
        /// Combines OpenStream's pane, URI and timeout with a start-time string and two
        /// VARIANT_BOOL flags. As the last declared member, it holds the final vtable slot of this
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        CalraNia.Sdk.ResultCode OpenStreamEx([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string mediaURI, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string startTime, [System.Runtime.InteropServices.In()] bool startPaused, [System.Runtime.InteropServices.In()] bool startAudio, [System.Runtime.InteropServices.In()] int timeout);
    }

    /// <summary>
    /// Media protection. ProtectMedia marks a channel's time range and yields an id string,
    /// UnprotectMedia takes such an id, and the list methods return or accept arrays of IVaultItem
    /// objects.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F4932A50-4069-4E5C-B69B-CC3F2F750A26")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IVault {

        /// <summary>
        /// Start and end times are strings in whatever format the native side parses. vaultId is an
        /// out BSTR allocated natively and copied into a managed string; UnprotectMedia takes a
        /// vaultId string of the same name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        CalraNia.Sdk.ResultCode ProtectMedia([System.Runtime.InteropServices.In()] int channelNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string startTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string endTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultId);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.ResultCode UnprotectMedia([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string vaultId);

        /// <summary>
        /// Returns a VT_DISPATCH SAFEARRAY whose elements surface as IVaultItem objects, as
        /// directed by SafeArrayUserDefinedSubType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.ResultCode GetProtectedMediaList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.IVaultItem))] out System.Array vaultItems);

        /// <summary>
        /// Overload taking a MediaId argument. C# picks between the two by parameter list, while
        /// COM keeps them apart through separate DispIds and vtable slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        CalraNia.Sdk.ResultCode GetProtectedMediaList([System.Runtime.InteropServices.In()] int MediaId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.IVaultItem))] out System.Array vaultItems);

        /// <summary>
        /// Passed by ref with both [In] and [Out]. The caller's array is marshaled to the native
        /// side, and the array it returns is marshaled back, replacing the caller's reference, so
        /// the variable may point at a different array afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        CalraNia.Sdk.ResultCode UpdateProtectedMediaList([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.IVaultItem))] ref System.Array vaultItems);
    }

    /// <summary>
    /// Read-only description of one protected range. Every property has only a getter, and the
    /// three times are strings rather than DateTime, so parsing and time zone are left to the
    /// caller.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("764780F0-C61C-4C4C-8A59-4631C414F591")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IVaultItem {

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Id {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A plain int read from the native object. GetProtectedMediaList's overload takes a
        /// MediaId argument of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int MediaId {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        /// <summary>
        /// Returned as a BSTR and copied into a managed string. The lowercase name is the declared
        /// member name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string startTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string endTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Also a string, unlike the DateTime properties elsewhere in this namespace, so no DATE
        /// conversion happens.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string CreationTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00754AF3-1F86-4045-9663-68EE15BFFE9F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IVersionInfo {

        /// <summary>
        /// Returns the BSTR as the method's retval. The marshaler copies it into a managed string
        /// and frees the native one, and a failing HRESULT throws instead of returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSdkVersionString();
    }
}
