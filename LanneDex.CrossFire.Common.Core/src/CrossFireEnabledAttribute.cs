using System;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Layer Attribute, used to mark a project as containing CrossFire Entities.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    public sealed class CrossFireEnabledAttribute : Attribute
    {
        private bool _enabled;

        /// <summary>
        /// Sets the Layer attribute.
        /// </summary>
        public CrossFireEnabledAttribute()
        {
            // Enabled has no setter and is always true, so the attribute's presence on the
            // assembly is the marker.
            _enabled = true;
        }

        /// <summary>
        /// Gets whether the assembly is enabled.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
        }

    }
}
