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
    };
}
