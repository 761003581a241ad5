using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Defines the type of access that a personnel has.
    /// Pin Only and Card Access are supported by SysDesigner Support,
    /// Unknown access indicates some type of field corruption and is not supported for input.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum PersonnelAccessTypes : short
    {
        /// <summary>
        /// Personnel has a card access.
        /// </summary>
        [EnumMember]
        CardAccess = 0,
        /// <summary>
        /// Personnel has Pin only access.
        /// </summary>
        [EnumMember]
        PINOnly = 1,
        /// <summary>
        /// Personnel is corrupted - should not be used for input.
        /// </summary>
        [EnumMember]
        Unknown = 2,
        // names that callers use (051, 107, 113)
        [EnumMember]
        CHUID = 4,
        [EnumMember]
        CardAndPIN = 6,
        [EnumMember]
        CardReader = 8,
        [EnumMember]
        Manual = 9,
        [EnumMember]
        None = 10,
    }

}
