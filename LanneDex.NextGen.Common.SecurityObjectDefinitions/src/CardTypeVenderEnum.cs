using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents CardTypeVenderEnum
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CardTypeVenderEnum
    {
        /// <summary>
        /// The value indicating an unknown card type.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The value indicating a card Prox format.
        /// </summary>
        [EnumMember]
        Prox = 1,

        /// <summary>
        /// The value indicating a card Mifare format.
        /// </summary>
        [EnumMember]
        Mifare = 2,

        /// <summary>
        /// The value indicating a card iClass format.
        /// </summary>
        [EnumMember]
        iClass = 3,

        /// <summary>       
        /// The value indicating a card Seos format.
        /// </summary>
        [EnumMember]
        Seos = 4,

        /// <summary>
        /// The value indicating a card HID_BLE format.
        /// </summary>
        [EnumMember]
        HID_BLE = 5,

        /// <summary>
        /// The value indicating a card Fasc-N format.
        /// </summary>
        [EnumMember]
        FASC_N = 6,
        // names that callers use (107, 113)
        [EnumMember]
        CROSSFIRE_STANDARD = 7,
    }
}
