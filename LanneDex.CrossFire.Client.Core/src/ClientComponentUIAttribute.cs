using System;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Attribute class for the Client properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ClientComponentUIAttribute : System.Attribute
    {
        /// <summary>
        /// Stays -1 unless a usage sets Max, so an unset limit can be told from any given count.
        /// The edit, rename and view markers derive from this class and share Max; as distinct
        /// types, all three can sit on one property despite AllowMultiple being false.
        /// </summary>
        private int _max = -1;

        /// <summary>
        /// Initializes a new instance of the ClientComponentUIAttribute class.
        /// </summary>
        public ClientComponentUIAttribute()
        {
        }

        /// <summary>
        /// Gets or sets maximum number of the characters.
        /// </summary>
        public int Max
        {
            // A lookup by this type also matches the three derived markers, but not
            // ClientComponentStaticViewUIAttribute.
            get
            {
                return _max;
            }

            // Stored as given, with no range check.
            set
            {
                _max = value;
            }
        }
    }

    /// <summary>
    /// Attribute class for edit form Client properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ClientComponentEditUIAttribute : ClientComponentUIAttribute
    {
        /// <summary>
        /// Initializes a new instance of the ClientComponentEditUIAttribute class.
        /// </summary>
        public ClientComponentEditUIAttribute()
        {
        }
    }

    /// <summary>
    /// Attribute class for rename form Client properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ClientComponentRenameUIAttribute : ClientComponentUIAttribute
    {
        /// <summary>
        /// Initializes a new instance of the ClientComponentRenameUIAttribute class.
        /// </summary>
        public ClientComponentRenameUIAttribute()
        {
        }
    }

    /// <summary>
    /// Attribute class for view Client properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ClientComponentViewUIAttribute : ClientComponentUIAttribute
    {
        /// <summary>
        /// Initializes a new instance of the ClientComponentViewUIAttribute class.
        /// </summary>
        public ClientComponentViewUIAttribute()
        {
        }
    }

    /// <summary>
    /// Attribute class for Client properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ClientComponentStaticViewUIAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the ClientComponentStaticViewUIAttribute class.
        /// </summary>
        public ClientComponentStaticViewUIAttribute()
        {
        }
    }
}
