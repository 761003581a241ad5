/*
 * Declares the COM interface IRecorder5, through which managed code calls a native recorder
 * object. Every member is implemented by a COM call stub that the runtime generates, not by
 * managed code. Each member returns a ResultCode and passes data out through out parameters:
 * strings as BSTRs, lists as SAFEARRAYs and nested objects as COM interfaces wrapped by the
 * runtime. A caller gets an instance by casting an existing COM object, which makes the runtime
 * call QueryInterface for the GUID below. It can then call members early-bound by vtable slot or
 * late-bound through IDispatch by DispId. Declaration order fixes the vtable slots and the DispId
 * attributes fix the dispatch numbers, so both must match the native definition exactly.
 */
namespace CalraNia.Sdk {
    
    
    /// <summary>
    /// With ComImport and no InterfaceTypeAttribute, the runtime treats the interface as dual,
    /// which agrees with the FDual flag here. The TypeLibType flags are cast to Int16 because that
    /// attribute constructor takes a short.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible) 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.GuidAttribute("40D400DE-2D10-4A0F-990B-15660B498AF6")]
    public interface IRecorder5 : IRecorder4 {
        
        /// <summary>
        /// DispId 1000 is outside the 1–81 range used by the other members. This is the only member
        /// that returns its result directly instead of a ResultCode: the native IDispatch pointer
        /// comes back wrapped in a runtime callable wrapper typed as object. None of these members
        /// uses PreserveSig, so a failing HRESULT from any of them throws a COMException instead of
        /// returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(1000)]
        object GetInterface([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string interfaceName);
        
        /// <summary>
        /// The marshaler copies the native BSTR into a managed string and frees the BSTR itself, so
        /// the caller has no native memory to release. The same holds for every out string
        /// parameter in this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        ResultCode GetApiVersion([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string apiVersion);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ResultCode GetRecorderName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string recorderName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ResultCode GetVersion([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string version);
        
        /// <summary>
        /// The license information comes back as a plain 32-bit int. Nothing here decodes it, so
        /// its meaning lies entirely with the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ResultCode GetLicenseInfo(out int licenseInfo);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        ResultCode GetLicenseVersion([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string licenseVersion);
        
        /// <summary>
        /// An out enum is marshaled as its underlying integer. A native value that matches no
        /// declared member still arrives as that number, so a switch over the result needs a
        /// default branch. The same applies to every enum out parameter below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        ResultCode GetRecorderType(out RecorderType RecorderType);
        
        /// <summary>
        /// The notification stream string and the port from the next member come from two separate
        /// calls. No member in this interface returns both at once, so each value reflects the
        /// native state when its own call ran.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        ResultCode GetNotificationStream([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string notificationURL);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        ResultCode GetNotificationPort(out int eventPort);
        
        /// <summary>
        /// Like the notification pair, the media stream string and the media port below are read by
        /// two independent calls, each at its own moment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        ResultCode GetMediaStream([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string mediaURI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        ResultCode GetMediaPort(out int mediaPort);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        ResultCode GetProductId([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string productId);
        
        /// <summary>
        /// The status enum is read when the call runs. A caller that caches the value sees no later
        /// change unless it calls again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        ResultCode GetRecorderStatus(out RecorderState recorderStatus);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        ResultCode GetProtectionMode(out RecorderProtectionStatus protectionMode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        ResultCode GetSecurityMode(out RecorderSecurityStatus securityMode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        ResultCode GetAnalogVideoStandard(out VideoStandard VideoStandard);
        
        /// <summary>
        /// By default, COM interop marshals a bool parameter on an interface method as a
        /// VARIANT_BOOL. That applies here and to every other bool in this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        ResultCode GetIsIPSource(out bool isIPSource);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        ResultCode GetIsAnalogSource(out bool isAnalogSource);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        ResultCode GetAnalogBaseImageSize(out int baseImageSize);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        ResultCode GetAutoNormalRate(out int AutoNormalRate);
        
        /// <summary>
        /// The rate is passed by value with no range check on the managed side. Whether the native
        /// side accepted the value is reported only through the returned ResultCode, or through an
        /// exception if the HRESULT fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        ResultCode SetAutoNormalRate([System.Runtime.InteropServices.In()] int AutoNormalRate);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        ResultCode GetAutoAlarmRate(out int AutoAlarmRate);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        ResultCode SetAutoAlarmRate([System.Runtime.InteropServices.In()] int AutoAlarmRate);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        ResultCode GetSingleCamRate(out int SingleCamRate);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        ResultCode SetSingleCamRate([System.Runtime.InteropServices.In()] int SingleCamRate);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        ResultCode GetDatalifetimeMode(out Datalifetime DatalifetimeMode);
        
        /// <summary>
        /// This parameter has no In attribute, but a by-value parameter is marshaled inbound
        /// anyway, so it behaves like the setters that carry one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        ResultCode SetDatalifetimeMode(Datalifetime DatalifetimeMode);
        
        /// <summary>
        /// A DateTime is marshaled as an OLE Automation DATE, which does not carry the DateTime
        /// Kind. Whether the value is local or UTC must be agreed with the native side, and a round
        /// trip can drop sub-millisecond ticks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        ResultCode GetDatalifetimeStart(out System.DateTime DatalifetimeStart);
        
        /// <summary>
        /// The same DATE conversion applies on the way in. A DateTime with Kind Utc and one with
        /// Kind Local that share the same clock reading reach native code as the same DATE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        ResultCode SetDatalifetimeStart([System.Runtime.InteropServices.In()] System.DateTime DatalifetimeStart);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        ResultCode GetDatalifetimeDays(out int DatalifetimeDays);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        ResultCode SetDatalifetimeDays([System.Runtime.InteropServices.In()] int DatalifetimeDays);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        ResultCode GetRecordMode(out RecordMode RecordMode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        ResultCode GetRecordState(out RecordState RecordState);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        ResultCode GetRecordRate(out int RecordRate);
        
        /// <summary>
        /// DispIds 50 and 51 are declared here, between 33 and 34. The vtable follows declaration
        /// order, so sorting these members by DispId would move their slots and break early-bound
        /// callers, even though late-bound calls by DispId would keep working.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        ResultCode GetStorageStatus(out StorageStatus StorageStatus);
        
        /// <summary>
        /// The disk is named by a BSTR passed inbound. A null managed string arrives as a null
        /// BSTR, and how that is handled is up to the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        ResultCode GetDiskStatus([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string disk, out DiskStatus status);
        
        /// <summary>
        /// The DispId sequence resumes at 34 after the two storage members above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        ResultCode GetTimeSpan(out int TimeSpan);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        ResultCode GetTotalNumImages(out int TotalNumImages);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        ResultCode GetRemainNumImages(out int RemainNumImages);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        ResultCode GetScheduleMode(out ScheduleMode ScheduleMode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        ResultCode GetAutoRateMode(out bool AutoRateMode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        ResultCode SetAutoRateMode([System.Runtime.InteropServices.In()] bool AutoRateMode);
        
        /// <summary>
        /// The camera, audio input, dry contact and encoder counts come from four separate calls.
        /// They are not read together, so they may not describe one single moment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        ResultCode GetCameraCount(out int cameraCount);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        ResultCode GetAudioInputCount(out int audioInputCount);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        ResultCode GetDryContactCount(out int dryContactCount);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        ResultCode GetEncoderCount(out int encoderCount);
        
        /// <summary>
        /// The flag crosses as a VARIANT_BOOL. As with every member here, a ResultCode returned at
        /// all means the call came back to managed code rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        ResultCode Reboot([System.Runtime.InteropServices.In()] bool fschk);
        
        /// <summary>
        /// The time crosses as a DATE without DateTime Kind. A caller must pass whichever of local
        /// or UTC time the native side expects; the marshaler does not convert between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        ResultCode SyncTime([System.Runtime.InteropServices.In()] System.DateTime syncDateTime);
        
        /// <summary>
        /// UnmanagedType.Interface makes the marshaler wrap the returned native pointer in a
        /// runtime callable wrapper typed as IRecorderInfo. The wrapper keeps a native reference
        /// until it is released or collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        ResultCode GetRecorderInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IRecorderInfo info);
        
        /// <summary>
        /// A SAFEARRAY of VT_I4 arrives as a System.Array of ints that keeps the native bounds. A
        /// SAFEARRAY can have a nonzero lower bound, so index with GetLowerBound and GetUpperBound
        /// rather than assuming zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        ResultCode GetCameraList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array cameraList);
        
        /// <summary>
        /// A BSTR name goes in and an int comes out. A null name crosses as a null BSTR, and the
        /// native side decides what ResultCode that produces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        ResultCode GetCameraIndex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cameraName, out int cameraIndex);
        
        /// <summary>
        /// The sequence jumps from 48 to 52 here, and no member in this interface uses DispId 49.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        ResultCode LoadVaultInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultTable);
        
        /// <summary>
        /// This works like the member above, except that it takes a camera BSTR and returns its
        /// table as a separate BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        ResultCode LoadCameraVaultInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string camera, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultTable);
        
        /// <summary>
        /// The In attribute on this by-reference array limits marshaling to the inbound direction.
        /// A caller should not expect to see native changes to ids after the call; the result comes
        /// back through vaultTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        ResultCode UpdateVaultInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] ref System.Array ids, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultTable);
        
        /// <summary>
        /// The ids come back as a System.Array built from a VT_I4 SAFEARRAY, with the same bounds
        /// caveat as the camera list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        ResultCode GetVaultInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array ids);
        
        /// <summary>
        /// The start and end times are passed as BSTR strings, not DateTime, so the marshaler does
        /// no date conversion and the string format is set entirely by the native side. Three
        /// separate BSTRs come back, each copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        ResultCode VaultClip([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string camera, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string startTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string endTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string actualStartTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string actualEndTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultId);
        
        /// <summary>
        /// This takes a vault id as a BSTR, the same type that VaultClip returns in its vaultId out
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        ResultCode DeleteVaultClip([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string vaultId);
        
        /// <summary>
        /// The key is returned as one BSTR. Nothing in this interface parses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        ResultCode GetPublicKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string publicKey);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        ResultCode GetSerialNumber([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string serialNumber);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        ResultCode GetUniqueHostId([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string uniqueHostId);
        
        /// <summary>
        /// The feature enum crosses as its underlying integer. A value outside the declared members
        /// is passed through unchanged, so range checking happens only on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        ResultCode GetTotalLicensesNumber([System.Runtime.InteropServices.In()] RecorderLicenseFeatureType licenseFeature, out int numberOfLicenses);
        
        /// <summary>
        /// This uses the same feature enum as the member above, but is a separate call. The total
        /// and unused counts are not read together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        ResultCode GetUnusedLicensesNumber([System.Runtime.InteropServices.In()] RecorderLicenseFeatureType licenseFeature, out int numberOfUnusedLicenses);
        
        /// <summary>
        /// Six inbound values cross in declaration order. The int passwordGroupId has the same type
        /// as the id that AddPasswordGroup returns, and defaultAssociations crosses as a
        /// VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        ResultCode AddCamera([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ipAddress, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] int inputNumber, [System.Runtime.InteropServices.In()] int passwordGroupId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string deviceString, [System.Runtime.InteropServices.In()] bool defaultAssociations);
        
        /// <summary>
        /// The camera is identified by an int, and removeAssociations crosses as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        ResultCode RemoveCamera([System.Runtime.InteropServices.In()] int cameraId, [System.Runtime.InteropServices.In()] bool removeAssociations);
        
        /// <summary>
        /// A SAFEARRAY of VT_DISPATCH with a PasswordGroupDetails subtype arrives as an array whose
        /// elements are runtime callable wrappers. Each element holds its own native reference
        /// until it is released or collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        ResultCode GetPasswordGroupList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(PasswordGroupDetails))] out System.Array passwordGroupList);
        
        /// <summary>
        /// The single details object is wrapped through UnmanagedType.Interface, like
        /// GetRecorderInfo, and holds a native reference in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        ResultCode GetPasswordGroupDetails([System.Runtime.InteropServices.In()] int passwordGroupId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out PasswordGroupDetails passwordGroupDetails);
        
        /// <summary>
        /// The three strings go in as BSTRs, and the new group's int id comes back through the out
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        ResultCode AddPasswordGroup([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string password, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Description, out int passwordGroupId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        ResultCode RemovePasswordGroup([System.Runtime.InteropServices.In()] int passwordGroupId);
        
        /// <summary>
        /// The new name goes in as a BSTR. The ResultCode is the only report of whether it was
        /// applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        ResultCode SetRecorderName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string recorderName);
        
        /// <summary>
        /// Each element is a wrapper for a DeviceInterfaceDetails COM object. Read the array's
        /// bounds from the array itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        ResultCode GetRecorderNetworkInterfaceList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(DeviceInterfaceDetails))] out System.Array networkInterfaceList);
        
        /// <summary>
        /// This takes the same three strings as AddPasswordGroup, plus a username, an int port and
        /// a security enum, and returns an int id in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        ResultCode AddPasswordGroupWithSecurity([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string password, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Description, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string username, [System.Runtime.InteropServices.In()] int port, [System.Runtime.InteropServices.In()] PasswordGroupSecurityType securityLevel, out int passwordGroupId);
        
        /// <summary>
        /// A SAFEARRAY of VT_BSTR arrives as a System.Array of strings. Each native BSTR element is
        /// copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        ResultCode GetFaceEnrollmentProperties([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out System.Array enrollmentProperties);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        ResultCode GetFaceEnrollmentMethods([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out System.Array enrollmentMethods);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        ResultCode GetFaceEnrollmentList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out System.Array enrollmentList);
        
        /// <summary>
        /// A BSTR id goes in and a BSTR name comes out. Both are converted by the marshaler, as
        /// with the other string parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        ResultCode GetFaceEnrollmentName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string uID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string enrolledName);
        
        /// <summary>
        /// The call reports its outcome twice, through the ResultCode and through the added flag.
        /// Nothing in this interface ties one to the other, so a caller should check both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        ResultCode FaceEnrollmentAdd([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string uID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string enrolledName, out bool added);
        
        /// <summary>
        /// As with the add member, both the ResultCode and the deleted flag come back. Each should
        /// be checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        ResultCode FaceEnrollmentDelete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string uID, out bool deleted);
        
        /// <summary>
        /// Each element of portraits must be a COM-visible object of the Utility.Image type. The
        /// whole array is marshaled inbound. The acceptance array is returned as a SAFEARRAY of
        /// VT_BOOL and arrives as a System.Array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        ResultCode SetFaceEnrollmentPortraits([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string uID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.Utility.Image))] System.Array portraits, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] out System.Array acceptance);
        
        /// <summary>
        /// This takes an id and a name, both passed as BSTRs, and reports success only through the
        /// ResultCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        ResultCode SetFaceEnrollmentName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string uID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string enrolledName);
        
        /// <summary>
        /// Two separate string arrays come back from one call. Each keeps its own native bounds, so
        /// read both arrays' bounds before indexing either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        ResultCode GetFaceEnrollmentIDsWithNames([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out System.Array enrollmentList, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out System.Array enrolledName);
        
        /// <summary>
        /// This is the highest DispId in the sequence. It returns a VT_I4 SAFEARRAY, so the same
        /// lower-bound caveat as the camera list applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        ResultCode GetRecorderDryContactList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array dryContactList);
    }
}
