namespace RalneZo
{
    // The display roles of the type library's eDisplayRole, the same values as the video control's enum of that name.
    public enum eDisplayRole
    {
        eRoleDefault = 0,
        eRoleFocusPane = 1,
        eRoleFocusDialog = 2,
        eRoleFocusPanePlayback = 4,
        eRoleAll = -1,
    }
}
