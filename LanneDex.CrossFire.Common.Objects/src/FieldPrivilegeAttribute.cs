using System;

using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The operator's access to a field (a user-defined field's descriptor hands it on), read by
    /// the data query to mark the column no-access or read-only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class FieldPrivilegeAttribute : Attribute
    {
        public FieldPrivilegeAttribute(FieldPrivilege privilege)
        {
            Privilege = privilege;
        }

        public FieldPrivilege Privilege { get; private set; }
    }
}
