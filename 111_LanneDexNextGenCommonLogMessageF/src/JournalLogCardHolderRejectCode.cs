namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Reject codes keep a sequence number (0x01 to 0x45) in the high 16 bits. The low 16 bits are
    /// 0, 2 or 3 depending on the member. For example, UnknownCard is 0x0002 in the high half and 2
    /// in the low half. Code that matches on the full value needs the exact low half as well as the
    /// sequence number.
    /// </summary>
    public enum JournalLogCardHolderRejectCode
    {
        Admit = 0x00010003,
        UnknownCard = 0x00020002,
        Clearance = 0x00030000,
        FacilityCode = 0x00040000,
        SiteCode = 0x00050000,
        PIN = 0x00060000,
        IssueCode = 0x00070000,
        Lost = 0x00080000,
        Disabled = 0x00090000,
        Expired = 0x000A0000,
        NotActivited = 0x000B0000,
        NotDownloaded = 0x000C0000,
        IllegalRejectCode = 0x000D0000,
        Misread = 0x000E0002,
        Tailgate = 0x000F0000,
        Passback = 0x00100000,
        TimedAntipassback = 0x00110000,
        Floor = 0x00120000,
        LinkedAsset = 0x00130000,
        InvalidEscort = 0x00140000,
        NoEscort = 0x00150000,
        UnknownCommand = 0x00160000,
        CommandDisabled = 0x00170000,
        Door = 0x00180000,
        Permission = 0x00190000,
        NoCard = 0x001A0002,
        NoPin = 0x001B0000,
        Misconfigured = 0x001C0002,
        CommandFormat = 0x001D0000,
        Timeout = 0x001E0000,
        KPCNotEnabled = 0x001F0000,
        RdrRptMisread = 0x00200002,
        ExpClearance = 0x00210000,
        ActClearance = 0x00220000,
        AreaLockout = 0x00230000,
        CardStatus = 0x00240000,
        AreaMaximum = 0x00250000,
        AreaMinimum = 0x00260000,
        AreaPGroupMax = 0x00270000,
        AreaPGroupMin = 0x00280000,
        AreaMixPerson = 0x00290000,
        AreaMixPGroup = 0x002A0000,
        AreaNotInPGroup = 0x002B0000,
        AreaNoSupervisor = 0x002C0000,
        AreaNoEscort = 0x002D0000,
        AreaUnattendedSuper = 0x002E0000,
        AreaUnattendedEscortedVisitor = 0x002F0000,
        AreaCountMismatch = 0x00300000,
        AreaPGCountMismatch = 0x00310000,
        Busy = 0x00320000,
        CarpoolDriverMismatch = 0x00330000,
        GAPBPassbackCommFailure = 0x00340000,
        CardDisabled = 0x00350000,
        Stolen = 0x00360000,
        MultipleCard = 0x00370000,
        ExtendedCard = 0x00380000,
        NotTime = 0x00390002,
        ISCNotTime = 0x003A0000,
        UnknownPIN = 0x003B0002,
        AccessLevel = 0x003C0000,
        AfterHoursNotEnabled = 0x003D0000,
        AfterHoursNotEnabledForReader = 0x003E0000,
        DoubbleSwipePriorityFail = 0x003F0000,
        DoubleSwipeLock = 0x00400000,
        DoubleSwipeUnlock = 0x00410000,
        DoubleSwipeFail = 0x00420000,
        WASUnknownPin = 0x00430000,
        Pending = 0x00440000,
        UnassignedCredential = 0x00450002,
        /// <summary>
        /// These last four depart from the sequence layout. Their high half is 0x0004, the same as
        /// FacilityCode's, and the differing part sits in bits 12 to 15 of the low half. Decoding
        /// only the high half maps all four onto FacilityCode.
        /// </summary>
        RandomScreenSelection = 0x00046000,
        TwoManRuleFailed = 0x00047000,
        TwoManRuleNoSecondCard = 0x00048000,
        PassThroughFailed = 0x00049000
    }
}
