namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILayoutObject interface.
    /// </summary>
    public interface ILayoutObject
    {
        /// <summary>
        /// The unique identifier of the application layout object which contains this object.
        /// </summary>
        int ApplicationLayoutID
        {
            // Implementations keep this in step with ApplicationLayout, since both name the same
            // containing layout.
            get;
            set;
        }

        /// <summary>
        /// A reference to the <see cref="IApplicationLayout"/> object which contains this object.
        /// </summary>
        IApplicationLayout ApplicationLayout
        {
            // Setting the reference alone does not change ApplicationLayoutID unless the
            // implementation syncs them.
            get;
            set;
        }

        /// <summary>
        /// A unique identifier of the given layout object. This identifier is often a number between 1 and 9999 inclusive
        /// which is unique within an ApplicationLayout object.
        /// </summary>
        string Identifier
        {
            // Held as a string, so numeric identifiers compare as text and ordering is not
            // numeric.
            get;
            set;
        }
    }
}
