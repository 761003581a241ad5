using System;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Attribute indicating that a certain Property should not be audit
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class NoAuditDetailAttribute : Attribute
    {
        private NoAuditDetailAttributeOptions _auditOption;

        /// <summary>
        /// With no option given, this defaults to NotAuditForDetail.
        /// </summary>
        public NoAuditDetailAttribute()
        {
            _auditOption = NoAuditDetailAttributeOptions.NotAuditForDetail;
        }

        /// <summary>
        /// The option is stored as given. The attribute applies to properties and is inherited by
        /// overrides.
        /// </summary>
        public NoAuditDetailAttribute(NoAuditDetailAttributeOptions option)
        {
            _auditOption = option;
        }

        /// <summary>
        /// Indicates which audit record this property should not be audited on.
        /// </summary>
        public NoAuditDetailAttributeOptions AuditOption
        {
            get
            {
                return _auditOption;
            }
        }
    }
}
