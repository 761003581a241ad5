/*
 * Declares the managed view of a COM recorder interface so .NET code can call a native recorder
 * object through the runtime's COM marshaler. Every member is an extern stub (InternalCall) with
 * no managed body. The runtime dispatches early-bound calls by vtable slot, which follows
 * declaration order; late-bound IDispatch callers use the DispId instead. Strings cross as BSTRs,
 * lists as SAFEARRAYs and dates as OLE DATEs. No member carries PreserveSig, so a failing HRESULT
 * is raised as an exception, and each returned ResultCode is a separate status value from the
 * native method's trailing out-retval parameter.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport means the runtime never instantiates this type itself. Casting an existing COM
    /// wrapper to it issues a QueryInterface for the GUID below, and the cast throws
    /// InvalidCastException if the native object does not answer for that IID. Method slots are
    /// taken from the order of the declarations in this interface, so inserting, removing or
    /// reordering members shifts every later slot and misroutes calls at run time.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("729A91FA-2B21-4147-8276-B82AC1FE7DBC")]
    [TypeLibTypeAttribute(4288)]
    public interface IRecorder3 : IRecorder2
    {
        /// <summary>
        /// This is the only member that returns its payload directly instead of a ResultCode. The
        /// name goes in as a BSTR, and the result is an IDispatch pointer that the marshaler wraps
        /// in a runtime callable wrapper. Callers must cast that wrapper to a concrete interface
        /// themselves, and the cast succeeds only if QueryInterface does.
        /// </summary>
        [DispIdAttribute(1000)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object GetInterface([In()] [MarshalAs(UnmanagedType.BStr)] string interfaceName);
        
        /// <summary>
        /// For each out BSTR, the marshaler copies the native string into a managed string and
        /// frees the BSTR. The caller therefore owns no native memory afterwards.
        /// </summary>
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetApiVersion([MarshalAs(UnmanagedType.BStr)] out string apiVersion);
        
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecorderName([MarshalAs(UnmanagedType.BStr)] out string recorderName);
        
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetVersion([MarshalAs(UnmanagedType.BStr)] out string version);
        
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetLicenseInfo(out int licenseInfo);
        
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetLicenseVersion([MarshalAs(UnmanagedType.BStr)] out string licenseVersion);
        
        /// <summary>
        /// Enum out parameters travel as their underlying integer. A number the native side returns
        /// that matches no declared member still arrives unchanged, so switch statements over the
        /// result need a default branch.
        /// </summary>
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecorderType(out RecorderType RecorderType);
        
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetNotificationStream([MarshalAs(UnmanagedType.BStr)] out string notificationURL);
        
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetNotificationPort(out int eventPort);
        
        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetMediaStream([MarshalAs(UnmanagedType.BStr)] out string mediaURI);
        
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetMediaPort(out int mediaPort);
        
        [DispIdAttribute(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetProductId([MarshalAs(UnmanagedType.BStr)] out string productId);
        
        [DispIdAttribute(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecorderStatus(out RecorderState recorderStatus);
        
        [DispIdAttribute(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetProtectionMode(out RecorderProtectionStatus protectionMode);
        
        [DispIdAttribute(14)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetSecurityMode(out RecorderSecurityStatus securityMode);
        
        [DispIdAttribute(15)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetAnalogVideoStandard(out VideoStandard VideoStandard);
        
        /// <summary>
        /// In COM interop a bool defaults to a VARIANT_BOOL. The marshaler maps zero to false and
        /// any non-zero value to true.
        /// </summary>
        [DispIdAttribute(16)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetIsIPSource(out bool isIPSource);
        
        [DispIdAttribute(17)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetIsAnalogSource(out bool isAnalogSource);
        
        [DispIdAttribute(18)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetAnalogBaseImageSize(out int baseImageSize);
        
        [DispIdAttribute(19)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetAutoNormalRate(out int AutoNormalRate);
        
        /// <summary>
        /// Each setter sits directly after its getter, with the next DispId. The pair shares one
        /// int value passed by value, so nothing changes on the managed side until the native call
        /// returns.
        /// </summary>
        [DispIdAttribute(20)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetAutoNormalRate([In()] int AutoNormalRate);
        
        [DispIdAttribute(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetAutoAlarmRate(out int AutoAlarmRate);
        
        [DispIdAttribute(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetAutoAlarmRate([In()] int AutoAlarmRate);
        
        [DispIdAttribute(23)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetSingleCamRate(out int SingleCamRate);
        
        [DispIdAttribute(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetSingleCamRate([In()] int SingleCamRate);
        
        [DispIdAttribute(25)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetDatalifetimeMode(out Datalifetime DatalifetimeMode);
        
        [DispIdAttribute(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetDatalifetimeMode(Datalifetime DatalifetimeMode);
        
        /// <summary>
        /// DateTime marshals as an OLE Automation DATE, which is a double. DateTime.Kind is not
        /// carried across, so the native side receives no indication of whether a value is local or
        /// UTC. Callers must agree on one convention for both this getter and SetDatalifetimeStart.
        /// </summary>
        [DispIdAttribute(27)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetDatalifetimeStart(out System.DateTime DatalifetimeStart);
        
        [DispIdAttribute(28)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetDatalifetimeStart([In()] System.DateTime DatalifetimeStart);
        
        [DispIdAttribute(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetDatalifetimeDays(out int DatalifetimeDays);
        
        [DispIdAttribute(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetDatalifetimeDays([In()] int DatalifetimeDays);
        
        [DispIdAttribute(31)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecordMode(out RecordMode RecordMode);
        
        [DispIdAttribute(32)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecordState(out RecordState RecordState);
        
        [DispIdAttribute(33)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecordRate(out int RecordRate);
        
        /// <summary>
        /// DispIds 50 and 51 are declared between 33 and 34. The vtable follows declaration
        /// position, not DispId, so these two occupy the slots ahead of GetTimeSpan. Sorting the
        /// members by DispId would move every slot from here on.
        /// </summary>
        [DispIdAttribute(50)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetStorageStatus(out StorageStatus StorageStatus);
        
        [DispIdAttribute(51)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetDiskStatus([In()] [MarshalAs(UnmanagedType.BStr)] string disk, out DiskStatus status);
        
        /// <summary>
        /// The value is a plain int, not a System.TimeSpan. The parameter name only shadows the
        /// type inside this declaration.
        /// </summary>
        [DispIdAttribute(34)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetTimeSpan(out int TimeSpan);
        
        [DispIdAttribute(35)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetTotalNumImages(out int TotalNumImages);
        
        [DispIdAttribute(36)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRemainNumImages(out int RemainNumImages);
        
        [DispIdAttribute(37)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetScheduleMode(out ScheduleMode ScheduleMode);
        
        [DispIdAttribute(38)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetAutoRateMode(out bool AutoRateMode);
        
        [DispIdAttribute(39)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetAutoRateMode([In()] bool AutoRateMode);
        
        [DispIdAttribute(40)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetCameraCount(out int cameraCount);
        
        [DispIdAttribute(41)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetAudioInputCount(out int audioInputCount);
        
        [DispIdAttribute(42)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetDryContactCount(out int dryContactCount);
        
        [DispIdAttribute(43)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetEncoderCount(out int encoderCount);
        
        /// <summary>
        /// The bool travels as a VARIANT_BOOL, like the other flags here.
        /// </summary>
        [DispIdAttribute(44)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode Reboot([In()] bool fschk);
        
        /// <summary>
        /// Uses the same DATE conversion as the data-lifetime start, so Kind is dropped here too.
        /// </summary>
        [DispIdAttribute(45)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SyncTime([In()] System.DateTime syncDateTime);
        
        /// <summary>
        /// The interface pointer comes back wrapped in a runtime callable wrapper. Its native
        /// reference is released when that wrapper is finalized, or earlier through
        /// Marshal.ReleaseComObject.
        /// </summary>
        [DispIdAttribute(46)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecorderInfo([MarshalAs(UnmanagedType.Interface)] out IRecorderInfo info);
        
        /// <summary>
        /// A SAFEARRAY of VT_I4 arrives as a System.Array of Int32. If the native array has a lower
        /// bound other than zero or more than one dimension, a direct cast to int[] fails. Check
        /// Rank and GetLowerBound first, or read the values with GetValue.
        /// </summary>
        [DispIdAttribute(47)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetCameraList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array cameraList);
        
        [DispIdAttribute(48)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetCameraIndex([In()] [MarshalAs(UnmanagedType.BStr)] string cameraName, out int cameraIndex);
        
        [DispIdAttribute(52)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode LoadVaultInfo([MarshalAs(UnmanagedType.BStr)] out string vaultTable);
        
        [DispIdAttribute(53)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode LoadCameraVaultInfo([In()] [MarshalAs(UnmanagedType.BStr)] string camera, [MarshalAs(UnmanagedType.BStr)] out string vaultTable);
        
        /// <summary>
        /// Because ids is passed by ref, the marshaler converts the managed array to a SAFEARRAY on
        /// the way in and converts whatever comes back on the way out. After the call, the variable
        /// may refer to a different array with a different length.
        /// </summary>
        [DispIdAttribute(54)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode UpdateVaultInfo([In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] ref System.Array ids, [MarshalAs(UnmanagedType.BStr)] out string vaultTable);
        
        [DispIdAttribute(55)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetVaultInfo([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array ids);
        
        /// <summary>
        /// All three inputs are plain BSTRs, so the interop layer performs no format check on the
        /// time strings; any parsing happens natively. Three strings come back: two time values and
        /// a vault id. The id has the same string form that DeleteVaultClip takes.
        /// </summary>
        [DispIdAttribute(56)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode VaultClip([In()] [MarshalAs(UnmanagedType.BStr)] string camera, [In()] [MarshalAs(UnmanagedType.BStr)] string startTime, [In()] [MarshalAs(UnmanagedType.BStr)] string endTime, [MarshalAs(UnmanagedType.BStr)] out string actualStartTime, [MarshalAs(UnmanagedType.BStr)] out string actualEndTime, [MarshalAs(UnmanagedType.BStr)] out string vaultId);
        
        [DispIdAttribute(57)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode DeleteVaultClip([In()] [MarshalAs(UnmanagedType.BStr)] string vaultId);
        
        [DispIdAttribute(58)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetPublicKey([MarshalAs(UnmanagedType.BStr)] out string publicKey);
        
        [DispIdAttribute(59)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetSerialNumber([MarshalAs(UnmanagedType.BStr)] out string serialNumber);
        
        [DispIdAttribute(60)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetUniqueHostId([MarshalAs(UnmanagedType.BStr)] out string uniqueHostId);
        
        /// <summary>
        /// This method and GetUnusedLicensesNumber take the same feature selector and each yield
        /// one int. Reading the two values in separate calls gives no guarantee that they reflect a
        /// single moment.
        /// </summary>
        [DispIdAttribute(61)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetTotalLicensesNumber([In()] RecorderLicenseFeatureType licenseFeature, out int numberOfLicenses);
        
        [DispIdAttribute(62)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetUnusedLicensesNumber([In()] RecorderLicenseFeatureType licenseFeature, out int numberOfUnusedLicenses);
        
        /// <summary>
        /// Six inputs go across in this order: three BSTRs and ints interleaved, with the bool last
        /// as a VARIANT_BOOL. passwordGroupId is an int of the same form that AddPasswordGroup and
        /// AddPasswordGroupWithSecurity produce.
        /// </summary>
        [DispIdAttribute(63)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode AddCamera([In()] [MarshalAs(UnmanagedType.BStr)] string ipAddress, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] int inputNumber, [In()] int passwordGroupId, [In()] [MarshalAs(UnmanagedType.BStr)] string deviceString, [In()] bool defaultAssociations);
        
        [DispIdAttribute(64)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode RemoveCamera([In()] int cameraId, [In()] bool removeAssociations);
        
        /// <summary>
        /// The SAFEARRAY holds VT_DISPATCH elements, so each element is wrapped as a
        /// PasswordGroupDetails runtime callable wrapper. Each wrapper holds its own native
        /// reference.
        /// </summary>
        [DispIdAttribute(65)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetPasswordGroupList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(PasswordGroupDetails))] out System.Array passwordGroupList);
        
        [DispIdAttribute(66)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetPasswordGroupDetails([In()] int passwordGroupId, [MarshalAs(UnmanagedType.Interface)] out PasswordGroupDetails passwordGroupDetails);
        
        /// <summary>
        /// The password is copied into a temporary BSTR for the duration of the call. The new
        /// group's id is delivered through the trailing out int.
        /// </summary>
        [DispIdAttribute(67)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode AddPasswordGroup([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.BStr)] string password, [In()] [MarshalAs(UnmanagedType.BStr)] string Description, out int passwordGroupId);
        
        [DispIdAttribute(68)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode RemovePasswordGroup([In()] int passwordGroupId);
        
        [DispIdAttribute(69)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetRecorderName([In()] [MarshalAs(UnmanagedType.BStr)] string recorderName);
        
        /// <summary>
        /// Elements arrive as DeviceInterfaceDetails wrappers, following the same VT_DISPATCH
        /// SAFEARRAY rules as the password group list.
        /// </summary>
        [DispIdAttribute(70)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode GetRecorderNetworkInterfaceList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(DeviceInterfaceDetails))] out System.Array networkInterfaceList);
        
        /// <summary>
        /// This method takes AddPasswordGroup's three strings plus a username, a port and an enum
        /// security level, and returns the id the same way. It is declared last with the highest
        /// DispId, so adding it left every earlier vtable slot unchanged.
        /// </summary>
        [DispIdAttribute(71)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode AddPasswordGroupWithSecurity([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.BStr)] string password, [In()] [MarshalAs(UnmanagedType.BStr)] string Description, [In()] [MarshalAs(UnmanagedType.BStr)] string username, [In()] int port, [In()] PasswordGroupSecurityType securityLevel, out int passwordGroupId);
    }
}
