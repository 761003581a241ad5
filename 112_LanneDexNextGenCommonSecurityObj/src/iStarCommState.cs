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
        [EnumMember]
        iStarWaitForFastCardDownload
    };
}
