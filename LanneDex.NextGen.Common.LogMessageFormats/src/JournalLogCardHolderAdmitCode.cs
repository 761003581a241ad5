/*
 * Admit codes keep a code number in the upper 16 bits, with the low 16 bits zero for most members,
 * so a code can be read by shifting right 16.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalLogCardHolderAdmitCode
    {
        Admit = 0x00010000,
        DoorUnused = 0x00020000,
        Noticed = 0x00030000,
        Duress = 0x00040000,
        Host = 0x00050000,
        Manual = 0x00060000,
        Deleted = 0x00070000,
        DirectionIN = 0x00080000,
        DirectionOUT = 0x00090000,
        ExtReaderStatusMsg = 0x000A0000,
        GroupAccess = 0x000B0000,
        PinOnlyAccess = 0x000C0000,
        ComplexCHUID = 0x000D0000,
        /// <summary>
        /// Shares upper half 0x000D with ComplexCHUID and adds 5 in the low half, so the two
        /// compare unequal.
        /// </summary>
        AdmitNoPersonnel = 0x000D0005,
        AdmitUnknown = 0x000E000A,
        /// <summary>
        /// Upper half 0x0001 matches Admit, while the low half holds 0x000B.
        /// </summary>
        AdmitToArea = 0x0001000B,
        LanneDexUnknown = 0x000F0000,
        CpJpSecurityLevelOverrideGranted = 0x00100000
    }
}
