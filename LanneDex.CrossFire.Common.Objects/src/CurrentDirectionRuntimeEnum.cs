namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Strongly typed enumeration for the current synchronization direction.
    /// </summary>
    public class CurrentDirectionRuntimeEnum : RuntimeEnum<CurrentDirectionEnum>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentDirectionRuntimeEnum"/> class.
        /// </summary>
        public CurrentDirectionRuntimeEnum()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentDirectionRuntimeEnum"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public CurrentDirectionRuntimeEnum(String name)
            : base(name)
        {
        }
    }
}
