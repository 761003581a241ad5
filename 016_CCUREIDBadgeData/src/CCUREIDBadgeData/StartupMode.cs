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
        SM_GETPDF = 8
    }

    /// <summary>
    /// Badge file formats; NONE means unset.
    /// </summary>
    public enum BadgeTypes
    {
        BADGE_TYPE_NONE,
        BADGE_TYPE_BDG,
        BADGE_TYPE_SWB
    }
}
