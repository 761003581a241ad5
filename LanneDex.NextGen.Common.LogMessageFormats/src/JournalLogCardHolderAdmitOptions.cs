/*
 * Admit option bits: each member but DoorUnused is a single distinct bit from 0x02 up to 0x200000,
 * so options can be combined with bitwise OR and tested with AND.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalLogCardHolderAdmitOptions
    {
        /// <summary>
        /// Zero means no bits set, so testing it with a bitwise AND always gives zero.
        /// </summary>
        DoorUnused = 0x00,
        Noticed = 0x02,
        Duress = 0x04,
        Host = 0x08,
        Manual = 0x10,
        Deleted = 0x20,
        DirectionIN = 0x40,
        DirectionOUT = 0x80,
        ExtReaderStatusMsg = 0x100,
        GroupAccess = 0x200,
        PinOnlyAccess = 0x400,
        ComplexCHUID = 0x800,
        NoEscort = 0x1000,
        GuardTour = 0x2000,
        ConditionalAccess = 0x4000,
        PINExempt = 0x8000,
        OfflineMode = 0x10000,
        AccessViaSecondaryReader = 0x20000,
        HostCredentialNonDual = 0x40000,
        HostCredentialDual = 0x80000,
        EnforcePeriodicGuardTour = 0x100000,
        CardSpecialFunction = 0x200000
    }
}
