/*
 * Declares a creatable COM class that holds the arguments for retrieving a clip, along with enums,
 * a dispatch event interface and the handler delegates that mirror it. The class keeps no managed
 * state: every property accessor is an extern call into the COM object. Each property is reached
 * through a public virtual member and again through explicit implementations for
 * IRetrieveClipArgs, IRetrieveClipArgs2 and IRetrieveClipArgs3. The explicit property sets grow
 * with each interface, from five to six to eight. A caller creates the object and sets camera or
 * media indices, the time range, the format, the audio flag and the file name. The enums are fixed
 * numbers shared with native code.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    /// <summary>
    /// ComImport with a GuidAttribute makes new RetrieveClipArgsClass() create the COM object
    /// registered under that class id, not a managed instance. FCanCreate marks it creatable in the
    /// type library, and ClassInterfaceType.None suppresses a generated class interface.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("17ED824B-F8E1-40F9-B294-D2A081EACABD")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class RetrieveClipArgsClass : IRetrieveClipArgs4, RetrieveClipArgs, IRetrieveClipArgs, IRetrieveClipArgs2, IRetrieveClipArgs3
    {

        /// <summary>
        /// Marshaled as a SAFEARRAY of VT_I4, so pass an int[]. The property type is System.Array,
        /// so the compiler accepts any array and a wrong element type surfaces only at run time.
        /// </summary>
        extern public virtual System.Array CameraIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_I4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_I4)]
            set;
        }
        
        /// <summary>
        /// The DateTime crosses as an OLE Automation DATE, which holds no DateTimeKind. A value
        /// read back has Kind Unspecified, whatever the property name suggests.
        /// </summary>
        extern public virtual System.DateTime UtcStartTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// No managed code checks that UtcStartTime comes before UtcEndTime. Both setters pass
        /// their value straight to the COM object, so ordering rules, if any, are applied natively.
        /// </summary>
        extern public virtual System.DateTime UtcEndTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// A BSTR in both directions. The accepted values are not listed in the managed code.
        /// </summary>
        extern public virtual string Format
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// In COM interop a bool crosses as VARIANT_BOOL by default.
        /// </summary>
        extern public virtual bool GetAudio
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// A BSTR, like Format. The same property is reachable through IRetrieveClipArgs2 and
        /// IRetrieveClipArgs3 but not through IRetrieveClipArgs.
        /// </summary>
        extern public virtual string FileName
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Another VT_I4 SAFEARRAY, so pass an int[], as with CameraIndices.
        /// </summary>
        extern public virtual System.Array MediaIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            set;
        }
        
        /// <summary>
        /// A SAFEARRAY of VT_BSTR, so this takes a string[], not an int[] like the other two index
        /// properties.
        /// </summary>
        extern public virtual System.Array MediaGuidIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            set;
        }
        
        /// <summary>
        /// Explicit implementations are reached only through a reference typed as that interface,
        /// for example ((IRetrieveClipArgs)args).CameraIndices. Each repeats the MarshalAs settings
        /// of the matching public member, so every path sends the same wire types; a change to one
        /// must be copied to all. IRetrieveClipArgs covers five properties: CameraIndices,
        /// UtcStartTime, UtcEndTime, Format and GetAudio.
        /// </summary>
        extern System.Array IRetrieveClipArgs.CameraIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            set;
        }
        
        extern System.DateTime IRetrieveClipArgs.UtcStartTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern System.DateTime IRetrieveClipArgs.UtcEndTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern string IRetrieveClipArgs.Format
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern bool IRetrieveClipArgs.GetAudio
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// IRetrieveClipArgs2 covers the same five as IRetrieveClipArgs plus FileName, six in all.
        /// </summary>
        extern System.Array IRetrieveClipArgs2.CameraIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            set;
        }
        
        extern System.DateTime IRetrieveClipArgs2.UtcStartTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern System.DateTime IRetrieveClipArgs2.UtcEndTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern string IRetrieveClipArgs2.Format
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern bool IRetrieveClipArgs2.GetAudio
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// FileName first appears here, so a caller holding only an IRetrieveClipArgs reference
        /// cannot set it.
        /// </summary>
        extern string IRetrieveClipArgs2.FileName
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// IRetrieveClipArgs3 adds MediaIndices and MediaGuidIndices, eight in all.
        /// IRetrieveClipArgs4 and RetrieveClipArgs get no explicit members here, so any of their
        /// members with a matching public signature are satisfied by the public virtual properties.
        /// </summary>
        extern System.Array IRetrieveClipArgs3.CameraIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            set;
        }
        
        extern System.DateTime IRetrieveClipArgs3.UtcStartTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern System.DateTime IRetrieveClipArgs3.UtcEndTime
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern string IRetrieveClipArgs3.Format
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern bool IRetrieveClipArgs3.GetAudio
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        extern string IRetrieveClipArgs3.FileName
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern System.Array IRetrieveClipArgs3.MediaIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            set;
        }
        
        /// <summary>
        /// Keeps the VT_BSTR element type of the public MediaGuidIndices. The two must stay in
        /// step.
        /// </summary>
        extern System.Array IRetrieveClipArgs3.MediaGuidIndices
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            set;
        }
    }
    
    /// <summary>
    /// default(AetMetaType) is AetMetaType_Unknown (0), so an unset value reads as unknown, not as
    /// Bool.
    /// </summary>
    [GuidAttribute("9C7CD269-5A90-4240-9A26-5B1C52FDC98D")]
    public enum AetMetaType
    {
        
        AetMetaType_Unknown = 0,
        
        AetMetaType_Bool = 1,
        
        AetMetaType_Int = 2,
        
        AetMetaType_Double = 3,
        
        AetMetaType_String = 4,
    }
    
    /// <summary>
    /// Values are positions 0 to 14, not pixel sizes, and they do not run in size order. For
    /// example, 3 names 704x576 while 5 names 352x288, so never derive width or height from the
    /// number.
    /// </summary>
    [GuidAttribute("BB29B803-2958-4C18-991D-AB7D00F857FC")]
    public enum RecordResolution
    {
        
        RecordResolution_640x480 = 0,
        
        RecordResolution_640x240 = 1,
        
        RecordResolution_320x240 = 2,
        
        RecordResolution_704x576 = 3,
        
        RecordResolution_704x288 = 4,
        
        RecordResolution_352x288 = 5,
        
        RecordResolution_704x480 = 6,
        
        RecordResolution_704x240 = 7,
        
        RecordResolution_352x240 = 8,
        
        RecordResolution_720x480 = 9,
        
        RecordResolution_720x240 = 10,
        
        RecordResolution_360x240 = 11,
        
        RecordResolution_720x576 = 12,
        
        RecordResolution_720x288 = 13,
        
        RecordResolution_360x288 = 14,
    }
    
    /// <summary>
    /// default(RecordSensitivity) is Normal (0).
    /// </summary>
    [GuidAttribute("4FE08520-A182-4913-A976-51ABD340F28C")]
    public enum RecordSensitivity
    {
        
        RecordSensitivity_Normal = 0,
        
        RecordSensitivity_High = 1,
    }
    
    /// <summary>
    /// Zero here means recording, so a default-initialized RecordState reads as recording until it
    /// is set.
    /// </summary>
    [GuidAttribute("AAB4416E-386B-4E0B-93EB-030A7A4031C4")]
    public enum RecordState
    {
        
        RECORDSTATE_RECORDING = 0,
        
        RECORDSTATE_NOTRECORDING = 1,
    }

    /// <summary>
    /// default(RecorderConnectionStatus) is Offline (0), and Error (2) is distinct from it.
    /// </summary>
    [GuidAttribute("F452C0F4-F726-422B-BE03-809F6A2C79A6")]
    public enum RecorderConnectionStatus
    {
        
        RecorderConnectionStatus_Offline = 0,
        
        RecorderConnectionStatus_Online = 1,
        
        RecorderConnectionStatus_Error = 2,
    }
    
    /// <summary>
    /// Selects which licensed quantity is meant. The values run from 0 to 4 with no gaps.
    /// </summary>
    [GuidAttribute("2F6E0FCC-178C-4077-AAAF-43BBEE26AB7A")]
    public enum RecorderLicenseFeatureType
    {
        
        LicenseFeature_Slots = 0,
        
        LicenseFeature_VideoSlots = 1,
        
        LicenseFeature_Devices = 2,
        
        LicenseFeature_AnalyticDevices = 3,
        
        LicenseFeature_CalraNiaDevices = 4,
    }
    
    /// <summary>
    /// default(RecorderProtectionStatus) is None (0). The two Primary states are separate values, 3
    /// and 4.
    /// </summary>
    [GuidAttribute("72230181-339F-45FD-9748-395E3693DECB")]
    public enum RecorderProtectionStatus
    {
        
        RecorderProtectionStatus_None = 0,
        
        RecorderProtectionStatus_Monitor = 1,
        
        RecorderProtectionStatus_Failover = 2,
        
        RecorderProtectionStatus_Primary_Active = 3,
        
        RecorderProtectionStatus_Primary_Not_Active = 4,
    }
    
    [GuidAttribute("E96F34D8-48EB-45EB-A902-5C4A93EDDDE8")]
    public enum RecorderSecurityStatus
    {
        
        RecorderSecurityStatus_None = 0,
        
        RecorderSecurityStatus_Classic = 1,
        
        RecorderSecurityStatus_Advanced = 2,
    }
    
    [GuidAttribute("DC04D7C6-B850-4269-A26B-5D7FBA2DB57A")]
    public enum RecorderState
    {
        
        RecorderState_Normal = 0,
        
        RecorderState_Reboot = 1,
        
        RecorderState_SensorAlarm = 2,
        
        RecorderState_Lockdown = 3,
    }
    
    /// <summary>
    /// Runs from 0 to 13 and overlaps StorageStatus only in spirit: Backup is 10 here but 2 in
    /// StorageStatus. Never cast one enum to the other.
    /// </summary>
    [GuidAttribute("1E27CDC1-68A2-4FE0-8255-AEAEBE57E9F0")]
    public enum RecorderStorageStatus
    {
        
        RecorderStorageStatus_Normal = 0,
        
        RecorderStorageStatus_NoVolumes = 1,
        
        RecorderStorageStatus_VolumeMissing = 2,
        
        RecorderStorageStatus_VolumeCorrupt = 3,
        
        RecorderStorageStatus_VolumeFailed = 4,
        
        RecorderStorageStatus_NewVolume = 5,
        
        RecorderStorageStatus_VolumeReAdded = 6,
        
        RecorderStorageStatus_UnhealthyDisk = 7,
        
        RecorderStorageStatus_DiskTemperature = 8,
        
        RecorderStorageStatus_RaidDegradation = 9,
        
        RecorderStorageStatus_Backup = 10,
        
        RecorderStorageStatus_HardDiskFull = 11,
        
        RecorderStorageStatus_HardDiskUnformatted = 12,
        
        RecorderStorageStatus_IOExceeded = 13,
    }
    
    /// <summary>
    /// default(RecorderType) is the first named type (0), not an unknown marker, so an unset value
    /// looks like a real recorder type.
    /// </summary>
    [GuidAttribute("E98D50CC-5FB4-4693-8F99-C2B7D14E0A3E")]
    public enum RecorderType
    {
        
        RecorderType_Intellex = 0,
        
        RecorderType_VideoEdgeNVR = 1,
        
        RecorderType_Hdvr = 2,
        
        RecorderType_Tvr = 3,
        
        RecorderType_Holis = 4,
    }
    
    /// <summary>
    /// Unlike the other enums in this file, it carries no GuidAttribute. 0 is
    /// RegionEncodeType_None.
    /// </summary>
    public enum RegionEncodeType
    {

        RegionEncodeType_None = 0,

        RegionEncodeType_RunLengthEncodedHex = 1,
    }
    
    /// <summary>
    /// default(ScheduleMode) is SCHEDULEMODE_CUSTOM (0).
    /// </summary>
    [GuidAttribute("43455F1B-8870-45A4-9AFA-F09929F7D894")]
    public enum ScheduleMode
    {
        
        SCHEDULEMODE_CUSTOM = 0,
        
        SCHEDULEMODE_SINGLE = 1,
        
        SCHEDULEMODE_REGULAR = 2,
    }
    
    /// <summary>
    /// Only four states, numbered differently from RecorderStorageStatus; MISSING is 3 here.
    /// </summary>
    [GuidAttribute("E72B56DB-2D67-4237-8671-888003FF6A09")]
    public enum StorageStatus
    {
        
        STORAGESTATUS_NORMAL = 0,
        
        STORAGESTATUS_DEGRADED = 1,
        
        STORAGESTATUS_BACKUP = 2,
        
        STORAGESTATUS_MISSING = 3,
    }
    
    /// <summary>
    /// default(StreamSelectorPreference) is ePreferLiveStream (0).
    /// </summary>
    [GuidAttribute("CEF227AF-44F9-4FF6-BD3F-3D7A6838903C")]
    public enum StreamSelectorPreference
    {
        
        ePreferLiveStream = 0,
        
        eOptimizeStream = 1,
    }
    
    /// <summary>
    /// Values 0 to 8. PlayExAudio and PlayExVideo take their stream type as a raw uint, so this
    /// enum must be cast explicitly before passing.
    /// </summary>
    [GuidAttribute("ADA1DFD3-3AE2-4C8B-A374-2D7A1560208D")]
    public enum StreamType
    {
        
        StreamType_Video = 0,
        
        StreamType_VideoAudio = 1,
        
        StreamType_Audio = 2,
        
        StreamType_Text = 3,
        
        StreamType_File = 4,
        
        StreamType_Incident = 5,
        
        StreamType_IncidentVideo = 6,
        
        StreamType_IncidentAudio = 7,
        
        StreamType_IncidentText = 8,
    }
    
    /// <summary>
    /// Numeric order is not speed order. FwdSpeedX4 is 6 but FwdSpeedX8 is 13, and RevSpeedX16 (12)
    /// sits between them, so speeds cannot be stepped by adding to the value.
    /// </summary>
    [GuidAttribute("727DB638-CD3C-4F22-9A34-C303C86E4623")]
    public enum StreamingAction
    {
        
        StreamingAction_None = 0,
        
        StreamingAction_Play = 1,
        
        StreamingAction_Pause = 2,
        
        StreamingAction_FwdSpeedX1 = 3,
        
        StreamingAction_FwdSpeedX2 = 4,
        
        StreamingAction_FwdSpeedX3 = 5,
        
        StreamingAction_FwdSpeedX4 = 6,
        
        StreamingAction_RevSpeedX1 = 7,
        
        StreamingAction_RevSpeedX2 = 8,
        
        StreamingAction_RevSpeedX3 = 9,
        
        StreamingAction_RevSpeedX4 = 10,
        
        StreamingAction_RevSpeedX8 = 11,
        
        StreamingAction_RevSpeedX16 = 12,
        
        StreamingAction_FwdSpeedX8 = 13,
        
        StreamingAction_FwdSpeedX16 = 14,
    }
    
    /// <summary>
    /// An IDispatch event interface: callbacks are matched by DispId 1 to 4, not by member order,
    /// so those ids must not change. PreserveSig keeps each call's HRESULT from being turned into
    /// an exception.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("416CEAEE-1212-432C-997B-448D6B0F5DA5")]
    public interface StreamingEvents
    {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void StreamingStarted([In] ResultCode result);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void StreamingStopped([In] ResultCode result);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void StreamingStatus([In] int speed, [In] bool isPaused, [In] ResultCode result);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void StreamingSelectionChange([In] bool isValidSelection, [In] ResultCode result);
    }

    /// <summary>
    /// The four StreamingEvents_* delegates repeat the parameters of the matching StreamingEvents
    /// methods. A change to one signature must be made in both.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void StreamingEvents_StreamingSelectionChangeEventHandler([In] bool isValidSelection, [In] ResultCode result);
    
    [ComVisibleAttribute(false)]
    public delegate void StreamingEvents_StreamingStartedEventHandler([In] ResultCode result);
    
    [ComVisibleAttribute(false)]
    public delegate void StreamingEvents_StreamingStatusEventHandler([In] int speed, [In] bool isPaused, [In] ResultCode result);
    
    [ComVisibleAttribute(false)]
    public delegate void StreamingEvents_StreamingStoppedEventHandler([In] ResultCode result);
    
    /// <summary>
    /// Values 1 to 32768 are single bits, so they combine with | and test with &amp;. Without
    /// [Flags], ToString on a combination prints a number: BasicMediaRetrieval | MotionDetection1
    /// is 3 and prints "3".
    /// </summary>
    [GuidAttribute("5319D4D4-8A56-432A-91BE-D22F2108F76B")]
    public enum SupportedSearchTypes
    {
        
        NotSet = 0,
        
        BasicMediaRetrieval = 1,
        
        MotionDetection1 = 2,
        
        MotionDetection2 = 4,

        MotionDetection3 = 8,
        
        MotionDetection4 = 16,
        
        AnalyticsForeground1 = 32,
        
        AnalyticsBackground1 = 64,

        AnalyticsDirection1 = 128,
        
        AnalyticsLinger1 = 256,
        
        AnalyticsEnter1 = 512,
        
        AnalyticsExit1 = 1024,

        AnalyticFaceDetection1 = 2048,
        
        AnalyticCustomer1 = 4096,
        
        AnalyticsDwell1 = 8192,
        
        TextStream = 16384,
        
        heatmap = 32768,
    }
    
    /// <summary>
    /// Numbered in sequence, not as bits, so values cannot be combined. For example, 2 | 1 = 3 is
    /// SupportedSearchTypes2_MotionDetection2, while MotionDetection2 is 4 in SupportedSearchTypes.
    /// </summary>
    [GuidAttribute("52DE7530-1EDF-4D70-A048-FDD4B80F9101")]
    public enum SupportedSearchTypes2
    {
        
        SupportedSearchTypes2_NotSet = 0,
        
        SupportedSearchTypes2_BasicMediaRetrieval = 1,
        
        SupportedSearchTypes2_MotionDetection1 = 2,
        
        SupportedSearchTypes2_MotionDetection2 = 3,
        
        SupportedSearchTypes2_MotionDetection3 = 4,
        
        SupportedSearchTypes2_MotionDetection4 = 5,
        
        SupportedSearchTypes2_AnalyticsForeground1 = 6,
        
        SupportedSearchTypes2_AnalyticsForeground2 = 7,
        
        SupportedSearchTypes2_AnalyticsBackground1 = 8,
        
        SupportedSearchTypes2_AnalyticsDirection1 = 9,
        
        SupportedSearchTypes2_AnalyticsDirection2 = 10,
        
        SupportedSearchTypes2_AnalyticsLinger1 = 11,
        
        SupportedSearchTypes2_AnalyticsLinger2 = 12,
        
        SupportedSearchTypes2_AnalyticsEnter1 = 13,
        
        SupportedSearchTypes2_AnalyticsEnter2 = 14,
        
        SupportedSearchTypes2_AnalyticsExit1 = 15,
        
        SupportedSearchTypes2_AnalyticsExit2 = 16,
        
        SupportedSearchTypes2_AnalyticsFaceDetection1 = 17,
        
        SupportedSearchTypes2_AnalyticsFaceDetection2 = 18,
        
        SupportedSearchTypes2_AnalyticsCustomer1 = 19,
        
        SupportedSearchTypes2_AnalyticsDwell1 = 20,
        
        SupportedSearchTypes2_AnalyticsDwell2 = 21,
        
        SupportedSearchTypes2_TextStream = 22,
        
        SupportedSearchTypes2_Heatmap = 23,
        
        SupportedSearchTypes2_AnalyticQueueMeasurement1 = 24,
        
        SupportedSearchTypes2_AnalyticCrowdFormation1 = 25,
        
        SupportedSearchTypes2_SearchFaceVerification = 26,
        
        SupportedSearchTypes2_SearchLpr = 27,
        
        SupportedSearchTypes2_PerimeterProtection = 28,
    }
    
    /// <summary>
    /// default(ThrottlingStreamingPreference) is eFrameRate (0).
    /// </summary>
    [GuidAttribute("031A2DB5-C98B-4BFC-8002-B3FA10693E49")]
    public enum ThrottlingStreamingPreference
    {
        
        eFrameRate = 0,
        
        eResolution = 1,
        
        eNativeOnly = 2,
    }
}
