/*
 * Names the port an apC communicates over. Members 0–3 are implicit, the AP400 names take 4–7, and
 * Serial1 and Serial2 sit at 11 and 12, leaving 8–10 unused.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum apCPortCommunicationTypes
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Network,
        [EnumMember]
        COM,
        [EnumMember]
        Redirect,
        // names that callers use (107, 113)
        [EnumMember]
        AP400_DIRECT = 4,
        [EnumMember]
        AP400_MODEM = 5,
        [EnumMember]
        AP400_RAS = 6,
        [EnumMember]
        AP400_TCPIP = 7,
        [EnumMember]
        Serial1 = 11,
        [EnumMember]
        Serial2 = 12,
    };
}
