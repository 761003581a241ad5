using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the door access methods
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorAccessMethod
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Represents Reader.
        /// </summary>
        [EnumMember]
        Reader = 1,

        /// <summary>
        /// Represents Keypad.
        /// </summary>
        [EnumMember]
        Keypad = 2,

        /// <summary>
        /// Represents Reader then Keypad.
        /// </summary>
        [EnumMember]
        ReaderThenKeypad,

        /// <summary>
        /// Represents Keypad then Reader.
        /// </summary>
        [EnumMember]
        KeypadThenReader,

        /// <summary>
        /// Represents Reader OR Keypad.
        /// </summary>
        [EnumMember]
        ReaderOrKeypad = 5,

        /// <summary>
        /// Represents Request To Exit.
        /// </summary>
        [EnumMember]
        RequestToExit,

        /// <summary>
        /// Represents Alternative RTE.
        /// </summary>
        [EnumMember]
        AlternateRTE,

        /// <summary>
        /// Represents Door Unlocked.
        /// </summary>
        [EnumMember]
        DoorUnlocked,
        // names that callers use (107, 113)
        [EnumMember]
        ACCESS_MANAGEMENT = 9,
        [EnumMember]
        CardOnly = 10,
    }
}
