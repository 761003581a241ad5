using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Used when initialising the type of the output.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
     public enum OutputTypes
    {
        /// <remarks/>
        [EnumMember]
        Unknown = 0,

        /// <remarks/>
        [EnumMember]
        DoorLock,

        /// <remarks/>
        [EnumMember]
        Elevator,

        /// <remarks/>
        [EnumMember]
        AlternateShuntRelay,

        /// <remarks/>
        [EnumMember]
        ShuntExpirationRelay,

        /// <remarks/>
        [EnumMember]
        General,

        /// <remarks/>
        [EnumMember]
        ElevatorButton,
        
        /// <remarks/>
        [EnumMember]
        SchlageWirelessDoorLatchRelay,

        /// <remarks/>
        [EnumMember]
        AperioDoorLatchRelay,

        // output types the controllers' boards and doors set (113); values of their own
        /// <remarks/>
        [EnumMember]
        REX,

        /// <remarks/>
        [EnumMember]
        ALERT,

        /// <remarks/>
        [EnumMember]
        WBIReader,

        /// <remarks/>
        [EnumMember]
        ANSIExtended,

        /// <remarks/>
        [EnumMember]
        Interlock,

        /// <remarks/>
        [EnumMember]
        AlternateUnlockRelay,

        /// <remarks/>
        [EnumMember]
        Relay,

        // the outputs that 107 makes on an Apc and an iStar controller
        /// <remarks/>
        [EnumMember]
        ApcOutput,

        /// <remarks/>
        [EnumMember]
        TO_ISTAR_OUTPUT,

        // an output released from its door (107)
        /// <remarks/>
        [EnumMember]
        Ignore,

        // an output on an iSTAR output board (107)
        [EnumMember]
        Onboard = 100,

        // event, constant and alarm outputs, kept out of the journal (107)
        [EnumMember]
        Constant = 101,

        [EnumMember]
        Event = 102,

        [EnumMember]
        Alarm = 103,

        // a reader's beeper (107)
        [EnumMember]
        READER_BEEPER = 104
    }
}
