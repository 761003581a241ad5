using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Whether, and how, a user may select a property (or a class) in views, queries and reports.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public sealed class UserSelectableAttribute : Attribute
    {
        private readonly UserSelectableParams _userSelectableParam;

        public UserSelectableAttribute()
            : this(UserSelectableParams.True)
        {
        }

        public UserSelectableAttribute(UserSelectableParams userSelectableParams)
        {
            _userSelectableParam = userSelectableParams;
        }

        public UserSelectableAttribute(UserSelectableParams userSelectableParam, UserSelectableParams additionalParam)
            : this(userSelectableParam | additionalParam)
        {
        }

        public UserSelectableParams UserSelectableParam
        {
            get { return _userSelectableParam; }
        }

        /// <summary>
        /// The oldest server version that offers the property, or null for all.
        /// </summary>
        public string MinimumSupportedVersion { get; set; }

        /// <summary>
        /// Where the property is available: an AvailabilityScope or a UserSelectableParams value.
        /// </summary>
        public object Availability { get; set; }

        public bool CrossAudit { get; set; }

        public bool SupportedByStandalone { get; set; }

        public bool SupportedByAppServer { get; set; }

        /// <summary>
        /// For a class: the comma separated columns shown when it is selected.
        /// </summary>
        public string SelectionColumns { get; set; }

        /// <summary>
        /// For a class: the comma separated columns its rows are grouped by.
        /// </summary>
        public string GroupbyColumns { get; set; }
    }
}
