/*
 * Lists keypad command validation levels as a data contract enum with explicit values 0 to 6. None
 * is 0, so it is also the value of an unset field.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Keypad Validation
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum KeypadCommandValidation
    {
        /// <remarks/>
        [EnumMember]
        None = 0,

        /// <remarks/>
        [EnumMember]
        ClearanceOnly = 1,

        /// <remarks/>
        [EnumMember]
        ClearanceAndGroup = 2,

        /// <remarks/>
        [EnumMember]
        ClearanceAndPIN = 3,

        /// <remarks/>
        [EnumMember]
        ClearanceGroupAndPIN = 4,
        // names that callers use (113)
        [EnumMember]
        PersonnelAndPIN = 5,
        /// <summary>
        /// PersonnelValidation is 6, one past PersonnelAndPIN, so a member appended without a value
        /// would take 7.
        /// </summary>
        [EnumMember]
        PersonnelValidation = 6,
    }
}
