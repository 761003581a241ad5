using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an AreaViolationStatus
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AreaViolationStatus
    {
        /// <summary>
        /// No violation
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// APB entry violation
        /// </summary>
        [EnumMember]
        APBEntryViolation = 1,

        /// <summary>
        /// APB exit violation
        /// </summary>
        [EnumMember]
        APBExitViolation = 2,

        /// <summary>
        /// Access over max violation
        /// </summary>
        [EnumMember]
        AccessOverMaxViolation = 6,

        /// <summary>
        /// Access under min violation
        /// </summary>
        [EnumMember]
        AccessUnderMinViolation = 7,

        /// <summary>
        /// Fail to enter additional card violation
        /// </summary>
        [EnumMember]
        FailToEnterAdditionalcardViolation = 8,

        /// <summary>
        /// Area lockout violation
        /// </summary>
        [EnumMember]
        AreaLockoutViolation = 9,

        /// <summary>
        /// Passthrough violation
        /// </summary>
        [EnumMember]
        PassThroughViolation = 10,

        /// <summary>
        /// Group passthrough violation
        /// </summary>
        [EnumMember]
        GroupPassthroughViolation = 11,
        // names that callers use (107, 109, 113)
        [EnumMember]
        AudittedUserCount = 13,
        [EnumMember]
        AudittedVisitorCount = 14,
        [EnumMember]
        CardholderLocked = 15,
        [EnumMember]
        CardholderUnlocked = 16,
        [EnumMember]
        EnterNotPermitted = 17,
        [EnumMember]
        ExitNotPermitted = 18,
        [EnumMember]
        GroupMax = 19,
        [EnumMember]
        GroupMin = 20,
        [EnumMember]
        LockIn = 21,
        [EnumMember]
        Max = 22,
        [EnumMember]
        Min = 23,
        [EnumMember]
        Unknown = 24,
    }
}
