using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum TimingPattern
    {
        // reader outputs/wiegand LED scheme
        // The 100ms off pressure pulse 500ms after the end of the pattern is added by the reader.
        // All time intervals +/- 10ms with a filter for changes less than 8ms.

        [EnumMember]
        AlwaysOff, // Don't need a timing pattern for Off requests.

        [EnumMember]
        AlwaysOn,                           // Don't need a timing pattern for On requests.

        /// <summary>
        /// Pattern names read as alternating on and off times, starting with on: here 100 ms on,
        /// 200 ms off, 400 ms on.
        /// </summary>
        [EnumMember]
        P100msOn200Off400On,                // Secure.

        [EnumMember]
        P1000msOn,                          // Active / Unlocked.

        /// <summary>
        /// Repeat patterns cycle until changed, e.g. 600 ms on then 400 ms off gives a 1000 ms
        /// period.
        /// </summary>
        [EnumMember]
        P600msOn400OffRepeat,               // Invalid Access.

        [EnumMember]
        P400msOn700OffRepeat,               // Valid Access.

        [EnumMember]
        P700msOn,                           // Timed unlock. Restore after timeout.

        [EnumMember]
        P400msOn300OffRepeat,               // Access Granted + Schedule Unlock.

        [EnumMember]
        P400msOn200Off100On,                // PIN Invalid.
        
        // P400msOn200Off100On now obsolete so should use(P100msOn200Off400On200Off100On200Off100On)
        [EnumMember]
        P100msOn200Off400On200Off100On200Off100On,  // Obsolete.
        
        [EnumMember]
        P300msOn300OffRepeat,               // Pre-Alarm.

        /// <summary>
        /// Repeats with an 800 ms on and 800 ms off cycle, a 1600 ms period.
        /// </summary>
        [EnumMember]
        P800msOn800OffRepeat,

        [EnumMember]
        P500msOn500OffRepeat,
        // names that callers use (113)
        [EnumMember]
        Flash12 = 13,
        [EnumMember]
        Long1Time = 14,
        [EnumMember]
        Long3Times = 15,
        [EnumMember]
        Off = 16,
        [EnumMember]
        Permanent = 17,
        [EnumMember]
        PulseOff = 18,
        [EnumMember]
        PulseShort = 19,
        [EnumMember]
        Short3Times = 20,
    }
}
