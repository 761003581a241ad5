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
        // Names the badge designer (014), image control (019), client (107), stored object (015)
        // and badge file reader (018) use, here and in the enums below. A name that stands for a
        // member above takes its value; the others have their own. The enums whose names 018
        // writes to badge files (aspect, alignment, border, gradient, barcode background) give
        // each name its own value, so that a written name is the one read back.
        Exist = 11,
        Save = 12,
        Design = 13,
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
    }
}
