/*
 * Declares the managed view of a COM recorder interface so .NET code can call a recorder object
 * through a runtime callable wrapper, with XML-doc warnings switched off for its undocumented
 * members. The interface is dual: early-bound calls go through vtable slots taken from declaration
 * order, while late-bound callers use the DispId on each member, so both must stay matched to the
 * native type library. No member carries PreserveSig, so the runtime treats each native return as
 * an HRESULT, throws a COMException when it signals failure, and hands back ResultCode from the
 * trailing out-retval slot.
 */
#pragma warning disable 1591

namespace CalraNia.Sdk
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface ID the runtime queries for when a recorder object is cast to this
    /// type, so it must equal the native IID. The flags mark the interface as dual, dispatchable
    /// and not extensible at run time. For a ComImport interface, members of IRecorder3 are not
    /// added to this vtable by inheritance; the slots come only from the members declared here, in
    /// order.
    /// </summary>
    [Guid("803650E2-1ABA-4DAD-ACAA-C7FA7C5A887C")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IRecorder4 : IRecorder3
    {
        /// <summary>
        /// Looks up another interface by name and returns it marshalled as an IDispatch pointer, so
        /// the managed result is a late-bound object that callers must cast or invoke through
        /// dispatch; its DispId of 1000 sits apart from the numbered block that starts at 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1000)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string interfaceName);

        /// <summary>
        /// String outputs arrive as BSTRs; the marshaler copies each into a managed string and
        /// releases the native buffer, so callers free nothing. The same holds for every BStr out
        /// parameter below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        ResultCode GetApiVersion([Out, MarshalAs(UnmanagedType.BStr)] out string apiVersion);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetRecorderName([Out, MarshalAs(UnmanagedType.BStr)] out string recorderName);

        /// <summary>
        /// This out parameter has no explicit Out attribute, but a C# out parameter already
        /// marshals in the out direction only, so it behaves like its neighbours.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        ResultCode GetVersion([MarshalAs(UnmanagedType.BStr)] out string version);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        ResultCode GetLicenseInfo([Out] out int licenseInfo);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetLicenseVersion([Out, MarshalAs(UnmanagedType.BStr)] out string licenseVersion);

        /// <summary>
        /// Enum outputs such as RecorderType cross COM as their underlying integer, so the native
        /// value must be one the managed enum declares for a name to be shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        ResultCode GetRecorderType([Out] out RecorderType RecorderType);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetNotificationStream([Out, MarshalAs(UnmanagedType.BStr)] out string notificationURL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        ResultCode GetNotificationPort([Out] out int eventPort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        ResultCode GetMediaStream([Out, MarshalAs(UnmanagedType.BStr)] out string mediaURI);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        ResultCode GetMediaPort([Out] out int mediaPort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        ResultCode GetProductId([MarshalAs(UnmanagedType.BStr), Out] out string productId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        ResultCode GetRecorderStatus([Out] out RecorderState recorderStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        ResultCode GetProtectionMode([Out] out RecorderProtectionStatus protectionMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        ResultCode GetSecurityMode([Out] out RecorderSecurityStatus securityMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        ResultCode GetAnalogVideoStandard([Out] out VideoStandard VideoStandard);

        /// <summary>
        /// Booleans on this interface marshal as VARIANT_BOOL by default, where true is -1 and
        /// false is 0; the managed side sees an ordinary bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        ResultCode GetIsIPSource([Out] out bool isIPSource);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetIsAnalogSource([Out] out bool isAnalogSource);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        ResultCode GetAnalogBaseImageSize([Out] out int baseImageSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        ResultCode GetAutoNormalRate([Out] out int AutoNormalRate);

        /// <summary>
        /// Each rate setter pairs with the getter declared just before it and uses the same integer
        /// unit; the interface itself does no range check, so any validation is left to the
        /// recorder.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAutoNormalRate([In] int AutoNormalRate);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAutoAlarmRate([Out] out int AutoAlarmRate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        ResultCode SetAutoAlarmRate([In] int AutoAlarmRate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        ResultCode GetSingleCamRate([Out] out int SingleCamRate);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetSingleCamRate([In] int SingleCamRate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        ResultCode GetDatalifetimeMode([Out] out Datalifetime DatalifetimeMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        ResultCode SetDatalifetimeMode(Datalifetime DatalifetimeMode);

        /// <summary>
        /// DateTime crosses COM as an OLE Automation DATE, a double whose integer part counts days
        /// and whose fraction is the time of day, so sub-millisecond precision is lost on the way
        /// through.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetDatalifetimeStart([Out] out DateTime DatalifetimeStart);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        ResultCode SetDatalifetimeStart([In] DateTime DatalifetimeStart);

        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetDatalifetimeDays([Out] out int DatalifetimeDays);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        ResultCode SetDatalifetimeDays([In] int DatalifetimeDays);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        ResultCode GetRecordMode([Out] out RecordMode RecordMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        ResultCode GetRecordState([Out] out RecordState RecordState);

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetRecordRate([Out] out int RecordRate);

        /// <summary>
        /// DispIds here are not in declaration order: GetStorageStatus and GetDiskStatus use 50 and
        /// 51 (0x33), and the block then resumes at 34, so a new member needs a DispId chosen
        /// against the whole list, not the previous line plus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        ResultCode GetStorageStatus([Out] out StorageStatus StorageStatus);

        /// <summary>
        /// Takes the disk name as a BSTR and fills the status for that one disk, unlike
        /// GetStorageStatus, which takes no argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x33)]
        ResultCode GetDiskStatus([In, MarshalAs(UnmanagedType.BStr)] string disk, [Out] out DiskStatus status);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        ResultCode GetTimeSpan([Out] out int TimeSpan);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        ResultCode GetTotalNumImages([Out] out int TotalNumImages);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        ResultCode GetRemainNumImages([Out] out int RemainNumImages);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        ResultCode GetScheduleMode([Out] out ScheduleMode ScheduleMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        ResultCode GetAutoRateMode([Out] out bool AutoRateMode);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAutoRateMode([In] bool AutoRateMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        ResultCode GetCameraCount([Out] out int cameraCount);

        [DispId(0x29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAudioInputCount([Out] out int audioInputCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2a)]
        ResultCode GetDryContactCount([Out] out int dryContactCount);

        [DispId(0x2b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetEncoderCount([Out] out int encoderCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2c)]
        ResultCode Reboot([In] bool fschk);

        /// <summary>
        /// The sync time goes through the same DATE conversion as the data-lifetime start, so only
        /// millisecond precision reaches the recorder.
        /// </summary>
        [DispId(0x2d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SyncTime([In] DateTime syncDateTime);

        [DispId(0x2e)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetRecorderInfo([MarshalAs(UnmanagedType.Interface), Out] out IRecorderInfo info);

        /// <summary>
        /// Camera lists come back as a SAFEARRAY of 32-bit integers that the marshaler turns into a
        /// System.Array; read elements as Int32 and check GetLowerBound rather than assuming the
        /// index starts at zero.
        /// </summary>
        [DispId(0x2f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetCameraList([Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array cameraList);

        /// <summary>
        /// Maps a camera name to its integer index; the name is passed as a BSTR and only the index
        /// comes back.
        /// </summary>
        [DispId(0x30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetCameraIndex([In, MarshalAs(UnmanagedType.BStr)] string cameraName, [Out] out int cameraIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x34)]
        ResultCode LoadVaultInfo([Out, MarshalAs(UnmanagedType.BStr)] out string vaultTable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x35)]
        ResultCode LoadCameraVaultInfo([In, MarshalAs(UnmanagedType.BStr)] string camera, [MarshalAs(UnmanagedType.BStr), Out] out string vaultTable);

        /// <summary>
        /// The id array travels by reference as a SAFEARRAY of 32-bit integers, and the refreshed
        /// vault table comes back as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x36)]
        ResultCode UpdateVaultInfo([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array ids, [MarshalAs(UnmanagedType.BStr), Out] out string vaultTable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x37)]
        ResultCode GetVaultInfo([Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array ids);

        /// <summary>
        /// Clip bounds go in as strings and the bounds the recorder used come back in separate
        /// outputs, so callers should read those rather than reuse their inputs; the returned
        /// vaultId is the key DeleteVaultClip takes.
        /// </summary>
        [DispId(0x38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode VaultClip([In, MarshalAs(UnmanagedType.BStr)] string camera, [MarshalAs(UnmanagedType.BStr), In] string startTime, [MarshalAs(UnmanagedType.BStr), In] string endTime, [Out, MarshalAs(UnmanagedType.BStr)] out string actualStartTime, [Out, MarshalAs(UnmanagedType.BStr)] out string actualEndTime, [Out, MarshalAs(UnmanagedType.BStr)] out string vaultId);

        [DispId(0x39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode DeleteVaultClip([MarshalAs(UnmanagedType.BStr), In] string vaultId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3a)]
        ResultCode GetPublicKey([MarshalAs(UnmanagedType.BStr), Out] out string publicKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3b)]
        ResultCode GetSerialNumber([Out, MarshalAs(UnmanagedType.BStr)] out string serialNumber);

        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetUniqueHostId([Out, MarshalAs(UnmanagedType.BStr)] out string uniqueHostId);

        /// <summary>
        /// License counts are per feature, so the total and unused counts for the same
        /// RecorderLicenseFeatureType together give the number in use: 16 total and 4 unused means
        /// 12 taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3d)]
        ResultCode GetTotalLicensesNumber([In] RecorderLicenseFeatureType licenseFeature, [Out] out int numberOfLicenses);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3e)]
        ResultCode GetUnusedLicensesNumber([In] RecorderLicenseFeatureType licenseFeature, [Out] out int numberOfUnusedLicenses);

        /// <summary>
        /// passwordGroupId names a group such as one created by AddPasswordGroup or
        /// AddPasswordGroupWithSecurity. Only a ResultCode comes back, so this call yields no
        /// camera id to pass later to RemoveCamera.
        /// </summary>
        [DispId(0x3f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode AddCamera([MarshalAs(UnmanagedType.BStr), In] string ipAddress, [MarshalAs(UnmanagedType.BStr), In] string Name, [In] int inputNumber, [In] int passwordGroupId, [In, MarshalAs(UnmanagedType.BStr)] string deviceString, [In] bool defaultAssociations);

        [DispId(0x40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode RemoveCamera([In] int cameraId, [In] bool removeAssociations);

        /// <summary>
        /// Each element is a COM object reached through IDispatch and typed as
        /// PasswordGroupDetails, so the managed array holds wrappers rather than plain values.
        /// </summary>
        [DispId(0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetPasswordGroupList([Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(PasswordGroupDetails))] out Array passwordGroupList);

        [DispId(0x42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetPasswordGroupDetails([In] int passwordGroupId, [Out, MarshalAs(UnmanagedType.Interface)] out PasswordGroupDetails passwordGroupDetails);

        /// <summary>
        /// The new group's id comes back in passwordGroupId and is the value
        /// GetPasswordGroupDetails, RemovePasswordGroup and AddCamera take.
        /// </summary>
        [DispId(0x43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode AddPasswordGroup([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr), In] string password, [MarshalAs(UnmanagedType.BStr), In] string Description, [Out] out int passwordGroupId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x44)]
        ResultCode RemovePasswordGroup([In] int passwordGroupId);

        [DispId(0x45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetRecorderName([MarshalAs(UnmanagedType.BStr), In] string recorderName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        ResultCode GetRecorderNetworkInterfaceList([Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(DeviceInterfaceDetails))] out Array networkInterfaceList);

        /// <summary>
        /// Same inputs and output as AddPasswordGroup, plus a username, a port and a
        /// PasswordGroupSecurityType passed as its integer value.
        /// </summary>
        [DispId(0x47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode AddPasswordGroupWithSecurity([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.BStr), In] string password, [MarshalAs(UnmanagedType.BStr), In] string Description, [MarshalAs(UnmanagedType.BStr), In] string username, [In] int port, [In] PasswordGroupSecurityType securityLevel, [Out] out int passwordGroupId);

        /// <summary>
        /// The three face-enrollment queries return SAFEARRAYs of BSTRs, so each element of the
        /// managed Array is a string.
        /// </summary>
        [DispId(0x48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetFaceEnrollmentProperties([Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array enrollmentProperties);

        [DispId(0x49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetFaceEnrollmentMethods([Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array enrollmentMethods);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x4a)]
        ResultCode GetFaceEnrollmentList([Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array enrollmentList);

        /// <summary>
        /// uID is the key shared by every face-enrollment member from here down; this one returns
        /// the name stored for it.
        /// </summary>
        [DispId(0x4b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetFaceEnrollmentName([In, MarshalAs(UnmanagedType.BStr)] string uID, [MarshalAs(UnmanagedType.BStr), Out] out string enrolledName);

        /// <summary>
        /// The added flag is reported apart from ResultCode, so callers need to check both to know
        /// whether the entry was stored.
        /// </summary>
        [DispId(0x4c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode FaceEnrollmentAdd([MarshalAs(UnmanagedType.BStr), In] string uID, [MarshalAs(UnmanagedType.BStr), In] string enrolledName, [Out] out bool added);

        [DispId(0x4d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode FaceEnrollmentDelete([In, MarshalAs(UnmanagedType.BStr)] string uID, [Out] out bool deleted);

        /// <summary>
        /// Portraits go in as a SAFEARRAY of IDispatch objects typed as Utility.Image, and
        /// acceptance comes back as a SAFEARRAY of VARIANT_BOOL values that read as bool elements.
        /// </summary>
        [DispId(0x4e)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetFaceEnrollmentPortraits([MarshalAs(UnmanagedType.BStr), In] string uID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(Utility.Image)), In] Array portraits, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), Out] out Array acceptance);

        /// <summary>
        /// Renames an existing enrollment by its uID; unlike FaceEnrollmentAdd it returns no
        /// success flag, only the ResultCode.
        /// </summary>
        [DispId(0x4f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetFaceEnrollmentName([MarshalAs(UnmanagedType.BStr), In] string uID, [In, MarshalAs(UnmanagedType.BStr)] string enrolledName);
    }
}
