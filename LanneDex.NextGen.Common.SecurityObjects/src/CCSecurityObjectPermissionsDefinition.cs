using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The permission a read-only child collection of a security object asks of its child type.
    /// ChildCollectionAttribute takes it in its fifth place, where it stands as the child order
    /// until the named ChildOrder that its callers give replaces it.
    /// </summary>
    public static class CCSecurityObjectPermissionsDefinition
    {
        public static class Visit
        {
            public const int Read = (int)PermissionSetting.ReadOnlyAccess;
        }

        public static class Personnel
        {
            public const int Read = (int)PermissionSetting.ReadOnlyAccess;
        }
    }
}
