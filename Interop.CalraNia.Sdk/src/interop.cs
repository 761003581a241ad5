/*
 * Declares managed views of COM dual interfaces from the CalraNia SDK type library: argument
 * objects for media search events (clip found, complete, error, progress), descriptions of
 * recorded media streams, their associations, stream events and text frames, notification
 * arguments and a notification connection, and relay output control. Every interface is ComImport
 * with a fixed GUID. When a native COM object is cast to one of them, the runtime calls
 * QueryInterface for that GUID. Calls then go through the vtable in declared order, while the
 * DispId attributes serve late-bound IDispatch callers. Each getter read crosses into COM and
 * marshals a fresh value, with BSTRs becoming strings and SAFEARRAYs becoming System.Array; no
 * managed state is kept.
 */
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// The GUID is the interface identifier used in QueryInterface when an object is cast to this
    /// type. It differs from the GUID of IMediaSearchClipFoundEventArgs2 despite the similar name,
    /// and the two diverge at DispId 6, where this one returns TextStream and the other returns
    /// RecognizedId. FDual with FDispatchable records that the native interface derives from
    /// IDispatch and also offers vtable calls; FNonExtensible records that its member set is fixed.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("74807C24-336E-4E17-A5F4-7C04584204E5")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaSearchClipFoundEvent2Args
    {
        /// <summary>
        /// Members of a ComImport interface map to vtable slots in declaration order after the
        /// IUnknown and IDispatch slots. Reordering, inserting or removing a member here shifts
        /// every later call onto the wrong native method. DispId 1 must also stay matched to the
        /// type library for late-bound callers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int CameraChannelNumber
        {
            // InternalCall marks the accessor as having no managed body; the runtime forwards it
            // to the native getter, and a failing HRESULT from that getter surfaces as an
            // exception rather than a return value.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// A plain int read from the native object. It can be compared with the SearchId carried by
        /// the complete, error and progress argument interfaces, but nothing here checks or
        /// enforces that the values match.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        int SearchId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        /// <summary>
        /// Start and stop times come back as text, not DateTime, and the marshaler does not parse
        /// them. Their format is whatever the native side writes, so callers must parse them and
        /// decide how to treat null or unparsable values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        string StartDateTimeUtc
        {
            // For a BStr return, the runtime converts the callee-allocated BSTR into a managed
            // string and frees the native copy, so the string stays usable after the COM object is
            // released; a null BSTR comes back as null.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }

        /// <summary>
        /// Read through its own COM call, separate from StartDateTimeUtc. The pair is therefore not
        /// one atomic snapshot if the native object changes between the two reads.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        string StopDateTimeUtc
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        /// <summary>
        /// Declared as System.Array rather than double[], so the marshaler can return whatever rank
        /// and lower bounds the native SAFEARRAY has. Check Rank and GetLowerBound(0) before
        /// casting to double[] or indexing from zero; how the doubles group into regions is not
        /// defined by this declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        global::System.Array RegionsOfInterest
        {
            // SafeArraySubType VT_R8 tells the marshaler to expect 8-byte floating point elements,
            // which become System.Double; a SAFEARRAY of another element type fails to marshal
            // with an exception instead of being converted. Each read builds a new managed array,
            // so cache the result rather than reading it inside a loop.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_R8)]
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }

        /// <summary>
        /// Extra member at DispId 6, present only on IMediaSearchClipFoundEvent2Args. Code holding
        /// an IMediaSearchClipFoundEventArgs reference must cast to this interface to read it, and
        /// that cast throws InvalidCastException if the object does not implement it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        string TextStream
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Unlike most interfaces here, its flags omit FNonExtensible, so the native IDispatch may
    /// expose more than the five declared members. Any such members are reachable only through
    /// IDispatch, not through this interface. It is the base of IMediaSearchClipFoundEventArgs2.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("DB5CFC7C-48DD-41A5-9EEC-85D25B5D41E7")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaSearchClipFoundEventArgs
    {
        /// <summary>
        /// Same DispIds 1 to 5 and same member order as the first five members of
        /// IMediaSearchClipFoundEvent2Args, but under a different GUID. The object is queried
        /// separately for each interface, so success of one cast says nothing about the other.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int CameraChannelNumber
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        int SearchId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        string StartDateTimeUtc
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        string StopDateTimeUtc
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        /// <summary>
        /// Same VT_R8 SAFEARRAY contract as the other RegionsOfInterest: the marshaler checks the
        /// element type but the declaration fixes no rank, length or bounds, and an empty or null
        /// array must be handled by the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        global::System.Array RegionsOfInterest
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_R8)]
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Inherits IMediaSearchClipFoundEventArgs but redeclares its five members first, with the same
    /// order and DispIds. A ComImport interface's vtable holds only its own declared members, so
    /// these redeclarations are what put them in the first five slots, ahead of RecognizedId and
    /// RecognizedName. Removing them would move the two new members into the base slots and
    /// misroute every call.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("76BDD2AD-F925-47F8-9540-F434204E773C")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaSearchClipFoundEventArgs2 : IMediaSearchClipFoundEventArgs
    {
        /// <summary>
        /// These redeclarations hide the base members of the same name. A call through an
        /// IMediaSearchClipFoundEventArgs2 reference uses this interface's slot, while a call
        /// through a base reference queries the base GUID; both reach the same native object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int CameraChannelNumber
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        int SearchId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        string StartDateTimeUtc
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        string StopDateTimeUtc
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        global::System.Array RegionsOfInterest
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_R8)]
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }

        /// <summary>
        /// RecognizedId and RecognizedName sit in slots six and seven, after the redeclared base
        /// members. Any new member must go after them, since inserting one earlier would misroute
        /// every later call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        string RecognizedId
        {
            // Same BSTR path as the time strings: the native string is freed after conversion, and
            // a null BSTR yields null.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }

        /// <summary>
        /// Fetched by a separate call from RecognizedId, so the two strings are not read together;
        /// handle null for each one independently.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        string RecognizedName
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Carries only a search identifier and a search type string. DispIds are scoped to each
    /// interface, so SearchId is DispId 1 here but DispId 2 on the clip found interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("718DF0C4-17D4-42BA-8DC6-AFF123378B48")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaSearchCompleteEventArgs
    {
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int SearchId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// SearchType is free text from the native side, not an enum. Any comparison against it
        /// depends on the exact spelling and case chosen there.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        string SearchType
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Pairs a search identifier with an error value, so a handler can match this SearchId against
    /// identifiers seen on clip found and progress arguments.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("3E60F59A-F005-4142-9311-E5262BE82E17")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaSearchErrorEventArgs
    {
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int SearchId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// This is the reported error value itself, delivered through a getter call that succeeded.
        /// A failing HRESULT from the getter would instead throw, which is a separate failure from
        /// the search error being reported.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.MediaSearchError SearchError
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Reports progress for one search as a progress type plus an int value; each is read through
    /// its own COM call from the same argument object.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("8776F61C-20BF-405A-8212-7D6AB477140D")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaSearchProgressEventArgs
    {
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int SearchId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.tagSearchProgressType ProgressType
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        /// <summary>
        /// A signed int. Nothing here bounds it or ties its unit to ProgressType, so validate it
        /// before using it as a percentage or an index.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        int ProgressValue
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Small record returned as the elements of IMediaStreamInfo.AssociatedStreams. It exposes
    /// fileStreamId and Type at DispIds 1 and 2, while IMediaStreamInfo carries members of the same
    /// names at DispIds 2 and 3, so late-bound code must use the ids of the interface it actually
    /// holds.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("F56C406B-D85C-4E6A-A7A0-B35C932FF492")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaStreamAssociation
    {
        /// <summary>
        /// Marshaled as an unsigned 32-bit value. Values above int.MaxValue stay positive here but
        /// turn negative under an unchecked cast to int; for example, 3000000000 becomes
        /// -1294967296.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        uint fileStreamId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// Returns the same StreamType type as IMediaStreamInfo.Type, so the two can be compared
        /// directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.StreamType Type
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Describes one event on a recorded stream: a type, a start given by the two members Start and
    /// StartHundreds, a duration and an info string. Each is a separate getter, and the managed
    /// side shares no state between them.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("C6B17528-3EEE-464B-B593-9EEFC8337AC6")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaStreamEvent
    {
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        CalraNia.Sdk.MediaStreamEventType Type
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// A DateTime return uses the default OLE Automation DATE marshaling, a floating point day
        /// count with no time zone. The value arrives with Kind Unspecified, so treat it as UTC or
        /// local only by agreement with the native side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        System.DateTime Start
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        /// <summary>
        /// A separate unsigned count read by its own call. Its unit and how it combines with Start
        /// are not defined by this declaration, so keep it alongside Start rather than dropping it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        uint StartHundreds
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }

        /// <summary>
        /// A ulong whose name carries no unit, unlike IMediaStreamInfo.DurationMs. An unchecked
        /// cast to long turns any value above long.MaxValue negative, so range-check it before
        /// converting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        ulong duration
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        /// <summary>
        /// Free text returned as a BSTR and converted to a managed string; a null BSTR becomes
        /// null, not an empty string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        string info
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// The largest interface here, with seventeen getters describing one recorded stream. They
    /// cover identifiers, type, recorder and stream names, frame count and rate, start time parts,
    /// duration, time offsets, time zone text, associated streams and flags. All seventeen occupy
    /// consecutive vtable slots in declaration order, so a member added anywhere but the end
    /// misroutes every later call.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("116BF784-1D5B-44A2-860B-9BA1CBF0E35B")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaStreamInfo
    {
        /// <summary>
        /// SourceStreamId and fileStreamId are distinct uint identifiers read through separate
        /// calls; fileStreamId is the one that also appears on IMediaStreamAssociation.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        uint SourceStreamId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        uint fileStreamId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.StreamType Type
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        string recorderName
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        string StreamName
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }

        /// <summary>
        /// Both FrameCount and Fps are unsigned ints. If a caller divides one by the other, for
        /// example 250 by 25 giving 10, Fps must be checked first, because an Fps of 0 throws
        /// DivideByZeroException in integer division.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        uint FrameCount
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        uint Fps
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
        }

        /// <summary>
        /// Despite the name, the marshaled DateTime comes from an OLE DATE and has Kind
        /// Unspecified. Call DateTime.SpecifyKind with Utc before comparing it with other UTC
        /// values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        System.DateTime UtcStart
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        uint StartHundreds
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
        }

        /// <summary>
        /// Unsigned 64-bit. Values above long.MaxValue turn negative under an unchecked cast to
        /// long, so check the range before passing the value to TimeSpan or other long-based APIs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        ulong DurationMs
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            get;
        }

        /// <summary>
        /// startTimeOffset and endTimeOffset are signed ints, so negative offsets are
        /// representable; their unit is not given here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        int startTimeOffset
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(11)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        int endTimeOffset
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(12)]
            get;
        }

        /// <summary>
        /// Time zone values arrive as plain strings, not TimeZoneInfo, and the runtime does not
        /// validate or look them up. Any of the three may be null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        string startShortTimeZone
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(13)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        string endShortTimeZone
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(14)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        string timeZoneName
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(15)]
            get;
        }

        /// <summary>
        /// A SafeArray of VT_DISPATCH with IMediaStreamAssociation as the user-defined subtype, so
        /// each IDispatch element is wrapped as an object implementing that interface. Every read
        /// marshals a new array, so read it once and iterate the result. An empty SAFEARRAY gives
        /// length zero, and a null element pointer gives a null entry.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        global::System.Array AssociatedStreams
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(CalraNia.Sdk.IMediaStreamAssociation))]
            [global::System.Runtime.InteropServices.DispIdAttribute(16)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        CalraNia.Sdk.MediaStreamFlagType StreamFlags
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(17)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Describes one text frame: a ulong Pts, a Start with its separate StartHundreds, the text
    /// itself, an info string and a 64-bit Flags value, each read through its own getter.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("1D258263-ACBA-4E8E-B929-96C4190E6464")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IMediaTextFrame
    {
        /// <summary>
        /// Unsigned 64-bit with no unit given. Subtracting a larger Pts from a smaller one wraps
        /// around in unchecked code; for example, 5 minus 10 gives 18446744073709551611, so compare
        /// the values before subtracting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        ulong Pts
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// Same OLE DATE marshaling as the other Start members, so the DateTime has Kind
        /// Unspecified.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        System.DateTime Start
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        uint StartHundreds
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }

        /// <summary>
        /// The frame's text as a BSTR; a null BSTR becomes null rather than an empty string, so
        /// test for both.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        string Text
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        string info
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }

        /// <summary>
        /// A raw 64-bit value with no named bits declared here. Test bits with a mask, as in (Flags
        /// &amp; mask) != 0, and keep it as ulong so a set top bit does not turn the value negative
        /// under a cast to long.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        ulong Flags
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// The only interface here whose members are all void methods with no parameters. Because
    /// neither call returns a status, the only failure signal is a failing HRESULT, which the
    /// interop layer raises as an exception.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("06B068BF-9B5D-4E1E-8AA1-C613C6190F8B")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface INotificationConnection
    {
        /// <summary>
        /// Declared void without PreserveSig, so the runtime consumes the HRESULT itself; wrap the
        /// call to handle COMException if connecting can fail.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void ConnectNotificationStream();

        /// <summary>
        /// The counterpart of ConnectNotificationStream. The interface keeps no state, so whether a
        /// second call, or a call before connecting, is allowed depends entirely on the native
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void DisconnectNotificationStream();
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Carries one notification's time and an array of parameter objects, each read through its own
    /// getter.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("2414CB85-AE35-45D4-89BE-F819B1E88FC6")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface INotificationEventArgs
    {
        /// <summary>
        /// Marshaled from an OLE DATE with Kind Unspecified, like the other DateTime members here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        System.DateTime Time
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        global::System.Array Parameters
        {
            // A SAFEARRAY of IDispatch pointers typed as KeyValuePair, returned as System.Array,
            // so cast the elements individually and allow for zero elements or null entries. Order
            // and duplicate keys are whatever the native array holds; nothing here sorts or
            // deduplicates them.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(KeyValuePair))]
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
    }
}
namespace CalraNia.Sdk
{
#pragma warning disable 1591
    /// <summary>
    /// Drives relay outputs through three calls, activate, deactivate and pulse, each addressed by
    /// a deviceIndex and relayIndex pair. Like IMediaSearchClipFoundEventArgs, its flags omit
    /// FNonExtensible. A failing HRESULT throws, while a call that completes returns a ResultCode
    /// the caller still needs to inspect.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("F7489E3D-E04E-4CB6-A6FC-A0029A72E31D")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IOutput
    {
        /// <summary>
        /// InAttribute marks both ints as passed in only. They get no range check on the managed
        /// side, so a negative or out of range index reaches the native method unchanged, and the
        /// native method decides the ResultCode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        CalraNia.Sdk.ResultCode ActivateOutput([System.Runtime.InteropServices.InAttribute()] int deviceIndex, [System.Runtime.InteropServices.InAttribute()] int relayIndex);

        /// <summary>
        /// Uses the same addressing as ActivateOutput. Activation and deactivation are independent
        /// calls, and the interface keeps no record of which relays are on.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.ResultCode DeactivateOutput([System.Runtime.InteropServices.InAttribute()] int deviceIndex, [System.Runtime.InteropServices.InAttribute()] int relayIndex);

        /// <summary>
        /// pulseDuration is marshaled to a BSTR that the runtime allocates for the call and frees
        /// afterwards. Its expected format and unit are not defined by this declaration, and the
        /// managed side does no parsing or validation of it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.ResultCode PulseOutput([System.Runtime.InteropServices.InAttribute()] int deviceIndex, [System.Runtime.InteropServices.InAttribute()] int relayIndex, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pulseDuration);
    }
}
