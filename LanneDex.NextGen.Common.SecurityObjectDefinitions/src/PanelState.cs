using System;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Input object offline state definition.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [Flags]
    public enum PanelState
    {
        /// <summary>
        /// The state of the object is not currently known.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Normal condition.
        /// </summary>
        [EnumMember]
        PanelNormal = 0x00000001,

        /// <summary>
        /// An tamper condition exists at the panel.
        /// </summary>
        [EnumMember]
        PanelTamper = 0x00000002,

        /// <summary>
        /// The panel has lost mains power.
        /// </summary>
        [EnumMember]
        PanelPowerFailure = 0x00000003,

        /// <summary>
        /// The panel has been forced offline to achieve full configuration download.
        /// </summary>
        [EnumMember]
        ConfigurationDownload = 0x00000004,

        /// <summary>
        /// The panel has been forced offline to achieve full personnel download.
        /// </summary>
        [EnumMember]
        FullPersonnelDownload = 0x00000005,

        /// <summary>
        /// The panel has been forced offline to achieve full database download.
        /// </summary>
        [EnumMember]
        FullDownload = 0x00000007,

        /// <summary>
        /// The panel has been forced offline because the host is in single user backup mode.
        /// </summary>
        [EnumMember]
        DatabasBackup = 0x00000008,

        /// <summary>
        /// A panel battery low condition exists.
        /// </summary>
        [EnumMember]
        PanelBatteryLow = 0x00000009,

        /// <summary>
        /// The panel has lost communication with the host.
        /// </summary>
        [EnumMember]
        ResetComm = 0x0000000A,

        /// <summary>
        /// The panel has been forced offline to achieve fast personnel download.
        /// </summary>
        [EnumMember]
        FastPersonnelDownload = 0x0000000B,

        /// <summary>
        /// The controller's on board battery is low. (How to test?) (IPAC)
        /// </summary>
        [EnumMember]
        OnboardBatteryLow = 0x0000000C,

        /// <summary>
        /// Local field controller power supervision detected an error..
        /// </summary>
        [EnumMember]
        FAISupervisionState = 0x0000000D,

        /// <summary>
        /// Local field controller relay fuse blown (aux power reached a max amp threshold that tripped a resetting fuse).   
        /// </summary>
        [EnumMember]
        FAIRelayControl = 0x0000000E,

        /// <summary>
        /// Local field controller key supervision detected an error.
        /// </summary>
        [EnumMember]
        FAIKeySupervisionState  = 0x0000000F,

        /// <summary>
        ///  Panel state is mismatched between ManagedBy field and actual panel state
        /// </summary>
        [EnumMember]
        MismatchState = 0x00000010,
        // names that callers use (109, 113)
        [EnumMember]
        BeingBooted = 32,
        [EnumMember]
        ChallengeFailed = 64,
        [EnumMember]
        ModePending = 512,
        [EnumMember]
        NotInService = 1024,
        [EnumMember]
        OutThreshold = 2048,
        [EnumMember]
        SmartCardLineSecure = 4096,
        [EnumMember]
        SmartCardLineSecureModePending = 8192,
        [EnumMember]
        SmartCardPending = 16384,
        [EnumMember]
        UIOffline = 32768,
        [EnumMember]
        UnderOnlineMaintenance = 65536,

    }
}
