/*
 * Declares access methods as a data-contract enum whose members serialize by name.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions", Name = "AccessMethod")]
    public enum AccessMethod
    {
        [EnumMember]
        Unknown,

        /// <summary>
        /// Values are implicit, from Reader at 1 through DoorUnlocked at 8, so inserting a member
        /// renumbers every later one.
        /// </summary>
        [EnumMember]
        Reader,

        [EnumMember]
        Keypad,

        [EnumMember]
        ReaderThenKeypad,

        [EnumMember]
        KeypadThenReader,

        [EnumMember]
        ReaderOrKeypad,

        [EnumMember]
        RequestToExit,

        [EnumMember]
        AlternateRTE,

        [EnumMember]
        DoorUnlocked
    }
}
