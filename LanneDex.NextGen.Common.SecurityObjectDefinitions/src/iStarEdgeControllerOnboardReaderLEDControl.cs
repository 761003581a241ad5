/*
 * Chooses the onboard reader LED control. With no Unknown member, a zeroed value reads as
 * ThreeWire, while the member named Default is 3.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarEdgeControllerOnboardReaderLEDControl
    {
        [EnumMember]
        ThreeWire = 0,
        [EnumMember]
        ExternalBiColor = 1,
        [EnumMember]
        OneWire = 2,
        // names that callers use (113)
        [EnumMember]
        Default = 3,
        [EnumMember]
        LEDControlForceOff = 4,
        [EnumMember]
        SATP = 5,
    };
}
