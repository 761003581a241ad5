namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Journal formats of an operator-privilege pair's entry: with the privilege's group name
    /// (1000100), or by its GUID when it has no name (1000101).
    /// </summary>
    public enum PrivilegeEntryType
    {
        GroupPrivilegeName = 1000100,
        PrivilegeGuid = 1000101
    }
}
