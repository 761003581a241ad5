/*
 * Declares the managed shapes of COM dual interfaces, plus one enum, so the runtime can marshal
 * calls into a native component that implements them. Each ComImport interface is bound by its
 * GUID, and its members by declaration order and DispId. Strings cross as BSTRs, and collections
 * cross as SAFEARRAYs that surface as untyped System.Array values the caller must cast. No logic
 * runs here: every member is supplied by the COM object the interface is cast from. Some objects
 * lead to others, as when a stream config exposes video and audio sub-configs or clip info exposes
 * stream infos.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A read-only snapshot delivered for a clip transfer. Without FNonExtensible, the dispatch
    /// side of this interface may expose members beyond those declared here.
    /// </summary>
    [ComImport, Guid("4046AEAB-C064-42F8-965A-4E5AB531EE5B"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IClipRetrieveProgressEventArgs : IClipRetrieveCompleteEventArgs
    {
        [DispId(1)]
        string FileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string SourceId { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        string recorderName { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        string RecorderIp { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Marshalled from a SAFEARRAY of VT_I4, so the elements are Int32 values; a
        /// one-dimensional result can be cast to int[] before indexing.
        /// </summary>
        [DispId(5)]
        Array AvailableCameraChannel { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] get; }
        [DispId(11)]
        int EstimateTimeRemaining { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12)]
        int PercentageComplete { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; }
        [DispId(13)]
        bool IsThrottled { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; }
    }

    /// <summary>
    /// Extends the previous interface but redeclares every inherited member in the same order
    /// before adding MediaStatus. Managed COM interop lays out vtable slots only from members
    /// declared on the interface itself, so reordering, removing or inserting any of these shifts
    /// the slots and calls land on the wrong native method.
    /// </summary>
    [ComImport, TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("AE307852-B386-4F68-8D70-2AADF391161F")]
    public interface IClipRetrieveProgressEventArgs2 : IClipRetrieveProgressEventArgs
    {
        [DispId(1)]
        string FileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string SourceId { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        string recorderName { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        string RecorderIp { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(5)]
        Array AvailableCameraChannel { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] get; }
        [DispId(11)]
        int EstimateTimeRemaining { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12)]
        int PercentageComplete { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; }
        [DispId(13)]
        bool IsThrottled { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; }
        /// <summary>
        /// Appended after the redeclared members so it takes the next slot. It is a raw int, so
        /// callers interpret the value themselves.
        /// </summary>
        [DispId(14)]
        int MediaStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; }
    }

    [ComImport, Guid("B9BAA59B-B5A2-4071-9716-02F5F6F889B9"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface IConnectionStatusChangedEventArgs
    {
        [DispId(1)]
        RecorderConnectionStatus ConnectionStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
    }

    /// <summary>
    /// The members are listed out of numeric order, but only their values matter: IDLWall is 0 and
    /// so is also what default(IDLMountType) yields.
    /// </summary>
    [Guid("B54E4D4C-45DD-4376-9B4E-0F0876787EEF")]
    public enum IDLMountType
    {
        IDLCeiling = 1,
        IDLFloor = 2,
        IDLWall = 0
    }

    [ComImport, Guid("D5BA1544-6964-4668-AF7D-8782B0BD7CFE"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface IDeviceDiscovery
    {
        /// <summary>
        /// These methods lack PreserveSig, so a failed HRESULT is raised as a COMException and the
        /// ResultCode is the separate return value; callers need to handle both. The filter array
        /// must hold objects implementing IDiscoveryFilter, since it is marshalled as a SAFEARRAY
        /// of dispatch pointers of that type.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode DiscoverDevice([In] DiscoveredDeviceType DeviceType, [In] int duration, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IDiscoveryFilter))] Array arDiscoveryFilter, out int DiscoveryId);
        /// <summary>
        /// Takes an int id of the same name and type as the one DiscoverDevice writes to its out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ResultCode CancelDiscovery([In] int DiscoveryId);
    }

    [Guid("70F69669-A2A6-497E-8E3C-00517BE49973"), ComImport, TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface IDiscoveredDeviceInfo : INotificationEventArgs
    {
        /// <summary>
        /// A managed DateTime with no MarshalAs attribute, so it maps to the COM DATE type.
        /// </summary>
        [DispId(1)]
        DateTime Time { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// Each element is a dispatch pointer typed as the SDK's KeyValuePair, not the generic
        /// collection type, and must be cast to that interface when read.
        /// </summary>
        [DispId(2)]
        Array Parameters { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(KeyValuePair))] get; }
        [DispId(3)]
        int DiscoveryId { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        DiscoveredDeviceType DeviceType { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
    }

    [Guid("47EDC4FB-29CE-4517-A51D-05714DB095EE"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), ComImport]
    public interface IDryContact
    {
        /// <summary>
        /// Every accessor takes the same contact index. Valid indices can be read from
        /// GetDryContactList, whose SAFEARRAY of VT_I4 arrives as an Array of Int32.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode GetDryContactInputState([In] int drycontactIndex, out bool state);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetDryContactInputDeBounce([In] int drycontactIndex, out int DeBounce);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetDryContactInputDeBounce([In] int drycontactIndex, [In] int DeBounce);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        ResultCode GetDryContactInputActiveState([In] int drycontactIndex, [MarshalAs(UnmanagedType.BStr)] out string ActiveState);
        /// <summary>
        /// ActiveState is exchanged as free-form BSTR text, so values accepted by the setter are
        /// defined by the native side, not by a managed enum.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetDryContactInputActiveState([In] int drycontactIndex, [In, MarshalAs(UnmanagedType.BStr)] string ActiveState);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetDryContactInputCameraAssociation([In] int drycontactIndex, out int CameraAssociation);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetDryContactInputCameraAssociation([In] int drycontactIndex, [In] int CameraAssociation);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetDryContactList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array dryContactList);
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), ComImport, Guid("23856BEC-E08A-4DC5-B64B-4AEE8469B94C")]
    public interface IExternalInteraction
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode SetPaneExternalControlState([In] int paneId, [In] bool externallyControlled);
        /// <summary>
        /// Returns the bool directly instead of a ResultCode, so the only failure signal is a
        /// COMException.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetPaneExternalControlState([In] int paneId);
        /// <summary>
        /// The array must contain VirtualPresetItem objects, marshalled as a SAFEARRAY of dispatch
        /// pointers for the given pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        ResultCode SetVirtualPresets([In] int paneId, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(VirtualPresetItem))] Array virtualPresets);
    }

    [Guid("1BA1E9D0-4BD8-4E87-A2ED-8D4AE6FBC7A0"), ComImport, TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IImageCapture
    {
        /// <summary>
        /// Time is passed as a BSTR string, not a DateTime, so its format is whatever the native
        /// side parses. The image comes back as a SAFEARRAY of VT_UI1, so a one-dimensional result
        /// can be cast to byte[], with the dimensions reported separately through imageHeight and
        /// imageWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode GetSnapshot([In, MarshalAs(UnmanagedType.BStr)] string streamUri, [In, MarshalAs(UnmanagedType.BStr)] string dateTime, [In] int timeout, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] out Array imageBuffer);
    }

    [ComImport, Guid("5228E333-4635-42C6-9420-F855FCC4B868"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface ILiveImageCaptureAudioStreamConfig
    {
        [DispId(1)]
        string Codec
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        /// <summary>
        /// Unsigned, so negative values cannot be assigned without an explicit cast that would wrap
        /// them.
        /// </summary>
        [DispId(2)]
        uint SampleRate
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get;
            [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
    }

    [ComImport, Guid("09FD31D1-2491-4A4C-BAD9-24FC62A181C4"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface ILiveImageCaptureStreamConfig
    {
        [DispId(1)]
        StreamType StreamTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set;
        }
        /// <summary>
        /// Video and Audio are sub-objects passed as interface pointers; assigning one hands a COM
        /// reference to the native object rather than copying its fields.
        /// </summary>
        [DispId(2)]
        ILiveImageCaptureVideoStreamConfig Video
        {
            [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.Interface)] set;
        }
        [DispId(3)]
        ILiveImageCaptureAudioStreamConfig Audio
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.Interface)] set;
        }
        [DispId(4)]
        string Container
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(5)]
        string Path
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(6)]
        string FileName
        {
            [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
    }

    [ComImport, TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)), Guid("27FE269C-B766-4471-A21D-0C9C4DD7EFD9")]
    public interface ILiveImageCaptureVideoStreamConfig
    {
        [DispId(1)]
        string Codec
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(2)]
        uint width
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get;
            [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
        [DispId(3)]
        uint height
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get;
            [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
        [DispId(4)]
        uint VideoQuality
        {
            [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set;
        }
        [DispId(5)]
        uint frameRate
        {
            [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set;
        }
    }

    /// <summary>
    /// Describes a clip by its container type and the list of streams it holds.
    /// </summary>
    [ComImport, Guid("3C0BAB03-138E-48B0-A199-B58DE7274023"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface IMediaClipInfo
    {
        [DispId(1)]
        MediaClipContainerType containerType { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Each element is a dispatch pointer that must be cast to IMediaStreamInfo; an empty clip
        /// still yields an Array, so check its Length before indexing.
        /// </summary>
        [DispId(2)]
        Array Streams { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IMediaStreamInfo))] get; }
    }
}
