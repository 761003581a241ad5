/*
 * Declares APC types as a data-contract enum; every member carries EnumMember, so each serializes
 * by its name and renaming one changes the wire form.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions", Name = "APCTypes")]
    public enum APCTypes
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        apC,

        [EnumMember]
        apCL,

        [EnumMember]
        apC8X,
        // names that callers use (107, 113)
        [EnumMember]
        APC_Unknown = 5,
        [EnumMember]
        Concept3008E = 6,
        [EnumMember]
        ExtendedPanel = 7,
        [EnumMember]
        MODEL3_0 = 8,
        [EnumMember]
        MODEL5_0 = 9,
        [EnumMember]
        MODEL6_0_MINI = 10,
        [EnumMember]
        SA_8034CP_v3_00 = 11,
        [EnumMember]
        Standard = 12,
        [EnumMember]
        Standard_24x8Mapping = 13,
    }
}
