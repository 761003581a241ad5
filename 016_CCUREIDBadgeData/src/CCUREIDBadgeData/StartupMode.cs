namespace CCUREIDBadgeData
{
    /// <summary>
    /// Mode in which the badge designer is started.
    /// </summary>
    public enum StartupMode
    {
        SM_NONE = 0,
        SM_NEW = 1,
        SM_EDIT = 2,
        SM_PREVIEW = 3,
        SM_PRINT = 4,
        SM_BATCH = 5,
        SM_SHEET = 6,
        SM_SMARTCARD = 7,
        SM_GETPDF = 8,
        // Names the badge designer (014), image control (019), client (107) and stored object (015)
        // use, here and in the enums below; each has its own value, so that the names 018 writes to
        // badge files keep reading back.
        None = 9,
        New = 10,
        Exist = 11,
        Save = 12,
        Design = 13,
        Preview = 14,
        Sample = 15,
        Wizard = 16,
        WizzPreview = 17,
        ExportSingle = 18,
        ExportBatch = 19,
        PrintSingle = 20,
        PrintBatch = 21,
        BADGEEXECUTE = 22,
        BADGEPREVIEW = 23,
        BADGESETTINGS = 24,
        BADGESTOCK = 25,
        PRINTSTOCK = 26,
        Runtime = 27
    }

    /// <summary>
    /// Badge file formats; NONE means unset.
    /// </summary>
    public enum BadgeTypes
    {
        BADGE_TYPE_NONE,
        BADGE_TYPE_BDG,
        BADGE_TYPE_SWB,
        BDG = 3,
        SWB = 4
    }
}
