/*
 * Reports an iSTAR communication state. Members 0–14 run implicitly and the rest are pinned from
 * 15 to 26, leaving 16, 18 and 24 unused.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarCommState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        iStarCommNormal,
        [EnumMember]
        iStarCommLoss,
        [EnumMember]
        iStarCommPasswordFail,
        [EnumMember]
        iStarFirmwareDownload,
        [EnumMember]
        iStarCardDownload,
        [EnumMember]
        iStarCommTamper,
        /// <summary>
        /// The name is spelled iStarCOmmPowerFail. Data contract enums travel by member name, so
        /// changing the capital O changes what is serialized.
        /// </summary>
        [EnumMember]
        iStarCOmmPowerFail,
        [EnumMember]
        iStarCommBatteryLow,
        [EnumMember]
        FAISupervisionState,
        [EnumMember]
        FAIRelayControl,
        [EnumMember]
        FAIKeySupervisionState,
        [EnumMember]
        OnboardBatteryLow,
        [EnumMember]
        EncryptionMismatch,
        /// <summary>
        /// Implicitly 14. Closed is pinned at 15, so a member inserted above would collide with it.
        /// </summary>
        [EnumMember]
        iStarWaitForFastCardDownload,
        // names that callers use (107, 113)
        [EnumMember]
        Closed = 15,
        [EnumMember]
        Discontinue = 17,
        [EnumMember]
        OutThreshold = 19,
        [EnumMember]
        Restoring = 20,
        [EnumMember]
        SCLineSecure = 21,
        [EnumMember]
        SCPending = 22,
        [EnumMember]
        SCPendingSmartCardLineSecure = 23,
        [EnumMember]
        TerminatingCommunication = 25,
        [EnumMember]
        UIOffline = 26,
    };
}
